/*
 * Holds one mapped row of an EF Core entity derived from PBaseTransferEvent. It has scalar
 * columns, two optional parent references and seven child collections, and every one of them is
 * reached through property setters that notify and then call ForceDetectChanges. Scalar setters
 * skip unchanged values and check the dates against the SQL datetime range and the decimal against
 * precision 19, scale 6. They then call SendPropertyChanging, write the field, call
 * SendPropertyChanged and force change detection. Reference setters keep both ends in step: they
 * move this event between the old and new parent's EmployeePaymentEvent sets and copy the parent's
 * RealId into the key field. Collections are NotifyingHashSets, built in the constructor with
 * attach and detach handlers that set or clear each child's back-reference. Reference and
 * collection getters call the injected lazy loader and then the load invoker before returning the
 * field.
 */
#pragma warning disable 1591
namespace VALNEVIK.Huxley.Presentation.Entities.EF
{
    
    /// <summary>
    /// Every persisted member below carries Mapped. Scalars also carry a Column attribute naming
    /// their database column, while references and collections carry Mapped only.
    /// </summary>
    [System.Serializable()]
    public class PEmployeePaymentEvent : PBaseTransferEvent
    {
        /// <summary>
        /// Public static type id for this entity. Its value equals the literal the parameterless
        /// constructor writes to _Type, so the two must be changed together.
        /// </summary>
        [System.NonSerialized]
        public static int PEmployeePaymentEvent_TypeId = 17;


        
        /// <summary>
        /// Backing fields for the mapped scalar columns. Each is written only through its own
        /// setter, except the two transaction id fields, which the reference setters below also
        /// write directly.
        /// </summary>
        private System.Nullable<System.DateTime> _PayPeriodStart;
        
        private System.Nullable<System.DateTime> _PayPeriodEnd;
        
        private System.Nullable<int> _PayPeriodCount;
        
        /// <summary>
        /// Non-nullable int, so a new instance holds 0 until the setter assigns a value.
        /// DeliveryIntention and DeliveryAction start the same way.
        /// </summary>
        private int _EmployeePaymentMethod;
        
        private System.Nullable<int> _TimeSheetEntryTransactionId;
        
        private System.Nullable<int> _ActivitySlipTransactionId;
        
        private System.Nullable<bool> _IsElectronicallyProcessed;
        
        private bool _ChequeAlreadyPrinted;
        
        private int _DeliveryIntention;
        
        private int _DeliveryAction;
        
        private string _Address;
        
        private string _CardFirstName;
        
        private string _CardLastName;
        
        private string _CardCompanyName;
        
        /// <summary>
        /// Stored as a .NET decimal, but its setter only accepts values that fit SQL decimal(19,6).
        /// </summary>
        private decimal _NumberOfPayPeriods;
        
        private System.Nullable<bool> _TaxablePaymentsReporting;
        
        private System.Nullable<int> _EtpReason;
    
        /// <summary>
        /// Parent references, null until assigned or loaded. Their setters keep them in step with
        /// the nullable id fields above.
        /// </summary>
        private PActivitySlipTransaction _ActivitySlipTransaction;
    
        private PTimeSheetEntryTransaction _TimeSheetEntryTransaction;
    
        /// <summary>
        /// Child collections. The constructor fills each one with a NotifyingHashSet, but the
        /// collection setters accept any ICollection, including null.
        /// </summary>
        private System.Collections.Generic.ICollection<PEmployeePaymentEventLineBase> _EmployeePaymentEventLine;
    
        private System.Collections.Generic.ICollection<PCashPaymentEventElectronicPaymentFromEmployeePaymentLine> _ElectronicRecord;
    
        private System.Collections.Generic.ICollection<PEmployeePaymentEventAllocation> _EmployeePaymentEventAllocation;
    
        private System.Collections.Generic.ICollection<PEmployeePaymentEventTimeAllocation> _EmployeePaymentEventTimeAllocation;
    
        private System.Collections.Generic.ICollection<PPaySuperannuationEventLine> _PaySuperannuationEventLine;
    
        private System.Collections.Generic.ICollection<PPayLiabilityDetails> _PayLiabilityDetails;
    
        private System.Collections.Generic.ICollection<PEmployeePayEvent> _EmployeePayEvent;

        /// <summary>
        /// Builds the seven notifying sets, passing this entity and a matching attach/detach
        /// handler pair to each. The sets therefore exist before any property is read or written.
        /// </summary>
        public PEmployeePaymentEvent()
        {
            // default() of a reference type is null, so both parent references start unset.
            _ActivitySlipTransaction = default(VALNEVIK.Huxley.Presentation.Entities.EF.PActivitySlipTransaction);
            _TimeSheetEntryTransaction = default(VALNEVIK.Huxley.Presentation.Entities.EF.PTimeSheetEntryTransaction);
            this._EmployeePaymentEventLine = new VALNEVIK.Huxley.Utilities.Context.NotifyingHashSet<PEmployeePaymentEventLineBase>(this, attach_EmployeePaymentEventLine, detach_EmployeePaymentEventLine);
            this._ElectronicRecord = new VALNEVIK.Huxley.Utilities.Context.NotifyingHashSet<PCashPaymentEventElectronicPaymentFromEmployeePaymentLine>(this, attach_ElectronicRecord, detach_ElectronicRecord);
            this._EmployeePaymentEventAllocation = new VALNEVIK.Huxley.Utilities.Context.NotifyingHashSet<PEmployeePaymentEventAllocation>(this, attach_EmployeePaymentEventAllocation, detach_EmployeePaymentEventAllocation);
            this._EmployeePaymentEventTimeAllocation = new VALNEVIK.Huxley.Utilities.Context.NotifyingHashSet<PEmployeePaymentEventTimeAllocation>(this, attach_EmployeePaymentEventTimeAllocation, detach_EmployeePaymentEventTimeAllocation);
            this._PaySuperannuationEventLine = new VALNEVIK.Huxley.Utilities.Context.NotifyingHashSet<PPaySuperannuationEventLine>(this, attach_PaySuperannuationEventLine, detach_PaySuperannuationEventLine);
            this._PayLiabilityDetails = new VALNEVIK.Huxley.Utilities.Context.NotifyingHashSet<PPayLiabilityDetails>(this, attach_PayLiabilityDetails, detach_PayLiabilityDetails);
            this._EmployeePayEvent = new VALNEVIK.Huxley.Utilities.Context.NotifyingHashSet<PEmployeePayEvent>(this, attach_EmployeePayEvent, detach_EmployeePayEvent);
            // Writes 17 to the base field _Type. This is the same number as
            // PEmployeePaymentEvent_TypeId, but it is written as a literal rather than read from
            // that field.
            _Type = 17;
        }
        /// <summary>
        /// Chains to the parameterless constructor first, so the sets and _Type are ready before
        /// the two loaders are stored. The reference and collection getters use those loaders. EF
        /// Core can supply an ILazyLoader through a constructor parameter when it materializes an
        /// entity.
        /// </summary>
        public PEmployeePaymentEvent(Microsoft.EntityFrameworkCore.Infrastructure.ILazyLoader lazyLoader, VALNEVIK.Huxley.Utilities.Context.ILoadInvoker loadInvoker) : this()
        {
            _LazyLoader = lazyLoader;
            _LoadInvoker = loadInvoker;
        
        }
    
        [VALNEVIK.Huxley.Presentation.Entities.EF.Mapped()]
        [System.ComponentModel.DataAnnotations.Schema.Column("PayPeriodStart", TypeName="datetime")]
        public System.Nullable<System.DateTime> PayPeriodStart
        {
            get
            {
                return _PayPeriodStart;
            }
            set
            {
                // Comparing Nullable<DateTime> values treats null and a date as different, so
                // replacing a date with null, or null with a date, counts as a change.
                if (_PayPeriodStart != value)
                {
                	// Null skips the range check and is stored as it is.
                	if (value.HasValue)
            		{
            			// The bounds come from SqlDateTime, the range of the SQL datetime type
            			// named in the Column attribute. DateTime.MinValue, for example, lies
            			// below that range, so it throws HuxleyDataException before any
            			// notification and the field keeps its old value.
            			if (value.Value < System.Data.SqlTypes.SqlDateTime.MinValue.Value || value.Value > System.Data.SqlTypes.SqlDateTime.MaxValue.Value)
            				throw new VALNEVIK.Huxley.API.HuxleyDataException(VALNEVIK.Huxley.API.ExceptionCodes.DatabaseConversionError, "Invalid Date", value);
            		
            		}
                    // The order matters: SendPropertyChanging runs before the field is written,
                    // and SendPropertyChanged with the property name runs after it, followed by
                    // ForceDetectChanges. Every scalar setter in this class follows the same
                    // sequence.
                    SendPropertyChanging();
                    _PayPeriodStart = value;
                    SendPropertyChanged("PayPeriodStart");
                    ((VALNEVIK.Huxley.Utilities.Context.IEntityServices)this).ForceDetectChanges();
                }
            }
        }
    
        [VALNEVIK.Huxley.Presentation.Entities.EF.Mapped()]
        [System.ComponentModel.DataAnnotations.Schema.Column("PayPeriodEnd", TypeName="datetime")]
        public System.Nullable<System.DateTime> PayPeriodEnd
        {
            get
            {
                return _PayPeriodEnd;
            }
            set
            {
                // Checked on its own against the SqlDateTime range only; the setter does not
                // compare it with PayPeriodStart.
                if (_PayPeriodEnd != value)
                {
                	if (value.HasValue)
            		{
            			if (value.Value < System.Data.SqlTypes.SqlDateTime.MinValue.Value || value.Value > System.Data.SqlTypes.SqlDateTime.MaxValue.Value)
            				throw new VALNEVIK.Huxley.API.HuxleyDataException(VALNEVIK.Huxley.API.ExceptionCodes.DatabaseConversionError, "Invalid Date", value);
            		
            		}
                    SendPropertyChanging();
                    _PayPeriodEnd = value;
                    SendPropertyChanged("PayPeriodEnd");
                    ((VALNEVIK.Huxley.Utilities.Context.IEntityServices)this).ForceDetectChanges();
                }
            }
        }
    
        [VALNEVIK.Huxley.Presentation.Entities.EF.Mapped()]
        [System.ComponentModel.DataAnnotations.Schema.Column("PayPeriodCount")]
        public System.Nullable<int> PayPeriodCount
        {
            get
            {
                return _PayPeriodCount;
            }
            set
            {
                // No range check here: any int or null is stored, including zero or negative
                // values.
                if (_PayPeriodCount != value)
                {
                    SendPropertyChanging();
                    _PayPeriodCount = value;
                    SendPropertyChanged("PayPeriodCount");
                    ((VALNEVIK.Huxley.Utilities.Context.IEntityServices)this).ForceDetectChanges();
                }
            }
        }
    
        [VALNEVIK.Huxley.Presentation.Entities.EF.Mapped()]
        [System.ComponentModel.DataAnnotations.Schema.Column("EmployeePaymentMethod")]
        public int EmployeePaymentMethod
        {
            get
            {
                return _EmployeePaymentMethod;
            }
            set
            {
                // Compared by value, so assigning the current value again does nothing and raises
                // no notifications.
                if (_EmployeePaymentMethod != value)
                {
                    SendPropertyChanging();
                    _EmployeePaymentMethod = value;
                    SendPropertyChanged("EmployeePaymentMethod");
                    ((VALNEVIK.Huxley.Utilities.Context.IEntityServices)this).ForceDetectChanges();
                }
            }
        }
    
        /// <summary>
        /// Writing the id here changes only the key field; the TimeSheetEntryTransaction reference
        /// and its parent's set are left as they are. The reference setter writes
        /// _TimeSheetEntryTransactionId directly, so a change made along that path raises no
        /// notification under this property's name.
        /// </summary>
        [VALNEVIK.Huxley.Presentation.Entities.EF.Mapped()]
        [System.ComponentModel.DataAnnotations.Schema.Column("TimeSheetEntryTransactionId")]
        public System.Nullable<int> TimeSheetEntryTransactionId
        {
            get
            {
                return _TimeSheetEntryTransactionId;
            }
            set
            {
                if (_TimeSheetEntryTransactionId != value)
                {
                    SendPropertyChanging();
                    _TimeSheetEntryTransactionId = value;
                    SendPropertyChanged("TimeSheetEntryTransactionId");
                    ((VALNEVIK.Huxley.Utilities.Context.IEntityServices)this).ForceDetectChanges();
                }
            }
        }
    
        /// <summary>
        /// Same as TimeSheetEntryTransactionId: this setter changes only the key. The
        /// ActivitySlipTransaction setter updates the field without going through here.
        /// </summary>
        [VALNEVIK.Huxley.Presentation.Entities.EF.Mapped()]
        [System.ComponentModel.DataAnnotations.Schema.Column("ActivitySlipTransactionId")]
        public System.Nullable<int> ActivitySlipTransactionId
        {
            get
            {
                return _ActivitySlipTransactionId;
            }
            set
            {
                if (_ActivitySlipTransactionId != value)
                {
                    SendPropertyChanging();
                    _ActivitySlipTransactionId = value;
                    SendPropertyChanged("ActivitySlipTransactionId");
                    ((VALNEVIK.Huxley.Utilities.Context.IEntityServices)this).ForceDetectChanges();
                }
            }
        }
    
        [VALNEVIK.Huxley.Presentation.Entities.EF.Mapped()]
        [System.ComponentModel.DataAnnotations.Schema.Column("IsElectronicallyProcessed")]
        public System.Nullable<bool> IsElectronicallyProcessed
        {
            get
            {
                return _IsElectronicallyProcessed;
            }
            set
            {
                // A nullable bool has three states, so moving between null and false counts as a
                // change and raises notifications.
                if (_IsElectronicallyProcessed != value)
                {
                    SendPropertyChanging();
                    _IsElectronicallyProcessed = value;
                    SendPropertyChanged("IsElectronicallyProcessed");
                    ((VALNEVIK.Huxley.Utilities.Context.IEntityServices)this).ForceDetectChanges();
                }
            }
        }
    
        [VALNEVIK.Huxley.Presentation.Entities.EF.Mapped()]
        [System.ComponentModel.DataAnnotations.Schema.Column("ChequeAlreadyPrinted")]
        public bool ChequeAlreadyPrinted
        {
            get
            {
                return _ChequeAlreadyPrinted;
            }
            set
            {
                if (_ChequeAlreadyPrinted != value)
                {
                    SendPropertyChanging();
                    _ChequeAlreadyPrinted = value;
                    SendPropertyChanged("ChequeAlreadyPrinted");
                    ((VALNEVIK.Huxley.Utilities.Context.IEntityServices)this).ForceDetectChanges();
                }
            }
        }
    
        [VALNEVIK.Huxley.Presentation.Entities.EF.Mapped()]
        [System.ComponentModel.DataAnnotations.Schema.Column("DeliveryIntention")]
        public int DeliveryIntention
        {
            get
            {
                return _DeliveryIntention;
            }
            set
            {
                if (_DeliveryIntention != value)
                {
                    SendPropertyChanging();
                    _DeliveryIntention = value;
                    SendPropertyChanged("DeliveryIntention");
                    ((VALNEVIK.Huxley.Utilities.Context.IEntityServices)this).ForceDetectChanges();
                }
            }
        }
    
        [VALNEVIK.Huxley.Presentation.Entities.EF.Mapped()]
        [System.ComponentModel.DataAnnotations.Schema.Column("DeliveryAction")]
        public int DeliveryAction
        {
            get
            {
                return _DeliveryAction;
            }
            set
            {
                if (_DeliveryAction != value)
                {
                    SendPropertyChanging();
                    _DeliveryAction = value;
                    SendPropertyChanged("DeliveryAction");
                    ((VALNEVIK.Huxley.Utilities.Context.IEntityServices)this).ForceDetectChanges();
                }
            }
        }
    
        /// <summary>
        /// StringLength(4000) is an annotation only. The setter does not check length itself, so a
        /// longer string is accepted into the field here.
        /// </summary>
        [VALNEVIK.Huxley.Presentation.Entities.EF.Mapped()]
        [System.ComponentModel.DataAnnotations.StringLength(4000)]
        [System.ComponentModel.DataAnnotations.Schema.Column("Address")]
        public string Address
        {
            get
            {
                return _Address;
            }
            set
            {
                // String != compares contents, not references, so assigning an equal string held
                // in another instance is treated as no change.
                if (_Address != value)
                {
                    SendPropertyChanging();
                    _Address = value;
                    SendPropertyChanged("Address");
                    ((VALNEVIK.Huxley.Utilities.Context.IEntityServices)this).ForceDetectChanges();
                }
            }
        }
    
        /// <summary>
        /// Annotated with a 255-character limit, like CardLastName and CardCompanyName. As with
        /// Address, the setter does not enforce that limit.
        /// </summary>
        [VALNEVIK.Huxley.Presentation.Entities.EF.Mapped()]
        [System.ComponentModel.DataAnnotations.StringLength(255)]
        [System.ComponentModel.DataAnnotations.Schema.Column("CardFirstName")]
        public string CardFirstName
        {
            get
            {
                return _CardFirstName;
            }
            set
            {
                if (_CardFirstName != value)
                {
                    SendPropertyChanging();
                    _CardFirstName = value;
                    SendPropertyChanged("CardFirstName");
                    ((VALNEVIK.Huxley.Utilities.Context.IEntityServices)this).ForceDetectChanges();
                }
            }
        }
    
        [VALNEVIK.Huxley.Presentation.Entities.EF.Mapped()]
        [System.ComponentModel.DataAnnotations.StringLength(255)]
        [System.ComponentModel.DataAnnotations.Schema.Column("CardLastName")]
        public string CardLastName
        {
            get
            {
                return _CardLastName;
            }
            set
            {
                if (_CardLastName != value)
                {
                    SendPropertyChanging();
                    _CardLastName = value;
                    SendPropertyChanged("CardLastName");
                    ((VALNEVIK.Huxley.Utilities.Context.IEntityServices)this).ForceDetectChanges();
                }
            }
        }
    
        [VALNEVIK.Huxley.Presentation.Entities.EF.Mapped()]
        [System.ComponentModel.DataAnnotations.StringLength(255)]
        [System.ComponentModel.DataAnnotations.Schema.Column("CardCompanyName")]
        public string CardCompanyName
        {
            get
            {
                return _CardCompanyName;
            }
            set
            {
                if (_CardCompanyName != value)
                {
                    SendPropertyChanging();
                    _CardCompanyName = value;
                    SendPropertyChanged("CardCompanyName");
                    ((VALNEVIK.Huxley.Utilities.Context.IEntityServices)this).ForceDetectChanges();
                }
            }
        }
    
        [VALNEVIK.Huxley.Presentation.Entities.EF.Mapped()]
        [System.ComponentModel.DataAnnotations.Schema.Column("NumberOfPayPeriods")]
        public decimal NumberOfPayPeriods
        {
            get
            {
                return _NumberOfPayPeriods;
            }
            set
            {
                // The fit test below runs only when the new value differs from the stored one.
                if (_NumberOfPayPeriods != value)
                {
                    try
                    {
                    	// The converted SqlDecimal is discarded; the call only tests whether the
                    	// value fits decimal(19,6), which leaves 13 digits before the point. For
                    	// example, 26.5 passes, while 12345678901234, with 14 integer digits,
                    	// cannot fit and the call throws.
                    	System.Data.SqlTypes.SqlDecimal.ConvertToPrecScale(new System.Data.SqlTypes.SqlDecimal(value), 19, 6);
                    }
                    catch(System.Exception ex)
                    {
                    	// Any exception from the fit test is passed to a HuxleyDataException with
                    	// the DatabaseConversionError code. This happens before
                    	// SendPropertyChanging, so the field and any listeners are left untouched.
                    	throw new VALNEVIK.Huxley.API.HuxleyDataException(VALNEVIK.Huxley.API.ExceptionCodes.DatabaseConversionError, ex);
                    }
                    SendPropertyChanging();
                    _NumberOfPayPeriods = value;
                    SendPropertyChanged("NumberOfPayPeriods");
                    ((VALNEVIK.Huxley.Utilities.Context.IEntityServices)this).ForceDetectChanges();
                }
            }
        }
    
        [VALNEVIK.Huxley.Presentation.Entities.EF.Mapped()]
        [System.ComponentModel.DataAnnotations.Schema.Column("TaxablePaymentsReporting")]
        public System.Nullable<bool> TaxablePaymentsReporting
        {
            get
            {
                return _TaxablePaymentsReporting;
            }
            set
            {
                if (_TaxablePaymentsReporting != value)
                {
                    SendPropertyChanging();
                    _TaxablePaymentsReporting = value;
                    SendPropertyChanged("TaxablePaymentsReporting");
                    ((VALNEVIK.Huxley.Utilities.Context.IEntityServices)this).ForceDetectChanges();
                }
            }
        }
    
        [VALNEVIK.Huxley.Presentation.Entities.EF.Mapped()]
        [System.ComponentModel.DataAnnotations.Schema.Column("EtpReason")]
        public System.Nullable<int> EtpReason
        {
            get
            {
                return _EtpReason;
            }
            set
            {
                // Any int or null is accepted; the setter does not check the value against a set
                // of allowed reasons.
                if (_EtpReason != value)
                {
                    SendPropertyChanging();
                    _EtpReason = value;
                    SendPropertyChanged("EtpReason");
                    ((VALNEVIK.Huxley.Utilities.Context.IEntityServices)this).ForceDetectChanges();
                }
            }
        }
        
    
        [VALNEVIK.Huxley.Presentation.Entities.EF.Mapped()]
        public PActivitySlipTransaction ActivitySlipTransaction
        {
            get
            {
            	// On every read, the lazy loader is asked for this navigation if one was injected,
            	// and then the current field is passed to the load invoker, so the invoker sees
            	// whatever the loader filled in. With neither injected, as after the parameterless
            	// constructor, the getter just returns the field.
            	if (_LazyLoader != null)
            		_LazyLoader.Load(this, "ActivitySlipTransaction");
            	if (_LoadInvoker != null)
            		_LoadInvoker.Invoke(_ActivitySlipTransaction);
                return _ActivitySlipTransaction;
            }
            set
            {
                // The object casts force a reference comparison, so only a different instance
                // counts as a change. Two distinct parent objects go through the full swap even if
                // they represent the same row.
                if((object)_ActivitySlipTransaction != (object)value)
                {
                    // Keeps the old parent so it can be detached after the field has been cleared.
                    var interlockVar = _ActivitySlipTransaction;
                    SendPropertyChanging();
                    if (interlockVar != null)
                    {
                        // The field is cleared before Remove. If removing this event from the old
                        // parent's set calls back into this setter with null, the guard above then
                        // finds nothing to change and returns, so the swap does not run again.
                        _ActivitySlipTransaction = null;
                        interlockVar.EmployeePaymentEvent.Remove(this);
                    }
                    // The field is set before Add for the same reason: if Add calls back into this
                    // setter with this value, the value matches the field and the guard stops it.
                    _ActivitySlipTransaction = value;
                    if (value != null)
                    {
                        value.EmployeePaymentEvent.Add(this);
                        // The key field is written directly from the parent's RealId, bypassing
                        // the ActivitySlipTransactionId setter and its notifications. For example,
                        // a parent whose RealId is 42 leaves ActivitySlipTransactionId reading 42.
                        _ActivitySlipTransactionId = ((VALNEVIK.Huxley.Utilities.Context.IEntityServices)value).RealId;
                    }
                    else
                    {
                        // Removing the parent also clears the key, so after this setter runs the
                        // id and the reference agree.
                        _ActivitySlipTransactionId = default(int?);
                    }
                    // Only the navigation name is reported as changed; no separate notification is
                    // sent for the id.
                    SendPropertyChanged("ActivitySlipTransaction");
                    ((VALNEVIK.Huxley.Utilities.Context.IEntityServices)this).ForceDetectChanges();
                }
            }
        }
    
        [VALNEVIK.Huxley.Presentation.Entities.EF.Mapped()]
        public PTimeSheetEntryTransaction TimeSheetEntryTransaction
        {
            get
            {
            	// Same load order as ActivitySlipTransaction: the lazy loader first, then the load
            	// invoker, on every read.
            	if (_LazyLoader != null)
                	_LazyLoader.Load(this, "TimeSheetEntryTransaction");
            	if (_LoadInvoker != null)
            		_LoadInvoker.Invoke(_TimeSheetEntryTransaction);
                return _TimeSheetEntryTransaction;
            }
            set
            {
                // Same swap as the ActivitySlipTransaction setter, against
                // PTimeSheetEntryTransaction's EmployeePaymentEvent set. The old parent is
                // detached after the field is cleared, the new parent is attached after the field
                // is set, and the key is copied from RealId or cleared.
                if((object)_TimeSheetEntryTransaction != (object)value)
                {
                    var interlockVar = _TimeSheetEntryTransaction;
                    SendPropertyChanging();
                    if (interlockVar != null)
                    {
                        _TimeSheetEntryTransaction = null;
                        interlockVar.EmployeePaymentEvent.Remove(this);
                    }
                    _TimeSheetEntryTransaction = value;
                    if (value != null)
                    {
                        value.EmployeePaymentEvent.Add(this);
                        _TimeSheetEntryTransactionId = ((VALNEVIK.Huxley.Utilities.Context.IEntityServices)value).RealId;
                    }
                    else
                    {
                        _TimeSheetEntryTransactionId = default(int?);
                    }
                    SendPropertyChanged("TimeSheetEntryTransaction");
                    ((VALNEVIK.Huxley.Utilities.Context.IEntityServices)this).ForceDetectChanges();
                }
            }
        }
    
        [VALNEVIK.Huxley.Presentation.Entities.EF.Mapped()]
        public System.Collections.Generic.ICollection<PEmployeePaymentEventLineBase> EmployeePaymentEventLine
        {
            get
            {
                if (_LazyLoader != null)
                	_LazyLoader.Load(this, "EmployeePaymentEventLine");
            	// The field is cast to IEnumerable before it is handed to the invoker. The same
            	// order, lazy loader first and then invoker, applies to every collection getter
            	// below.
            	if (_LoadInvoker != null)
            		_LoadInvoker.Invoke((System.Collections.Generic.IEnumerable<PEmployeePaymentEventLineBase>)_EmployeePaymentEventLine);
                return _EmployeePaymentEventLine;
            }
            set
            {
                // Replaces the whole set with no equality check and no SendPropertyChanging. Only
                // a NotifyingHashSet is passed this entity through InjectEntityServices; for any
                // other ICollection, or for null, the as-cast yields null and that step is
                // skipped.
                _EmployeePaymentEventLine = value;
                (value as VALNEVIK.Huxley.Utilities.Context.NotifyingHashSet<PEmployeePaymentEventLineBase>)?.InjectEntityServices(this);
                ((VALNEVIK.Huxley.Utilities.Context.IEntityServices)this).ForceDetectChanges();
            }
        }
    
        [VALNEVIK.Huxley.Presentation.Entities.EF.Mapped()]
        public System.Collections.Generic.ICollection<PCashPaymentEventElectronicPaymentFromEmployeePaymentLine> ElectronicRecord
        {
            get
            {
                if (_LazyLoader != null)
                	_LazyLoader.Load(this, "ElectronicRecord");
            	if (_LoadInvoker != null)
            		_LoadInvoker.Invoke((System.Collections.Generic.IEnumerable<PCashPaymentEventElectronicPaymentFromEmployeePaymentLine>)_ElectronicRecord);
                return _ElectronicRecord;
            }
            set
            {
                // Same replacement rules as EmployeePaymentEventLine. These children point back to
                // this event through OriginalEvent, which the attach and detach handlers set and
                // clear.
                _ElectronicRecord = value;
                (value as VALNEVIK.Huxley.Utilities.Context.NotifyingHashSet<PCashPaymentEventElectronicPaymentFromEmployeePaymentLine>)?.InjectEntityServices(this);
                ((VALNEVIK.Huxley.Utilities.Context.IEntityServices)this).ForceDetectChanges();
            }
        }
    
        [VALNEVIK.Huxley.Presentation.Entities.EF.Mapped()]
        public System.Collections.Generic.ICollection<PEmployeePaymentEventAllocation> EmployeePaymentEventAllocation
        {
            get
            {
                if (_LazyLoader != null)
                	_LazyLoader.Load(this, "EmployeePaymentEventAllocation");
            	if (_LoadInvoker != null)
            		_LoadInvoker.Invoke((System.Collections.Generic.IEnumerable<PEmployeePaymentEventAllocation>)_EmployeePaymentEventAllocation);
                return _EmployeePaymentEventAllocation;
            }
            set
            {
                _EmployeePaymentEventAllocation = value;
                (value as VALNEVIK.Huxley.Utilities.Context.NotifyingHashSet<PEmployeePaymentEventAllocation>)?.InjectEntityServices(this);
                ((VALNEVIK.Huxley.Utilities.Context.IEntityServices)this).ForceDetectChanges();
            }
        }
    
        [VALNEVIK.Huxley.Presentation.Entities.EF.Mapped()]
        public System.Collections.Generic.ICollection<PEmployeePaymentEventTimeAllocation> EmployeePaymentEventTimeAllocation
        {
            get
            {
                if (_LazyLoader != null)
                	_LazyLoader.Load(this, "EmployeePaymentEventTimeAllocation");
            	if (_LoadInvoker != null)
            		_LoadInvoker.Invoke((System.Collections.Generic.IEnumerable<PEmployeePaymentEventTimeAllocation>)_EmployeePaymentEventTimeAllocation);
                return _EmployeePaymentEventTimeAllocation;
            }
            set
            {
                // Same replacement rules. Time allocation children point back through
                // BusinessEvent rather than EmployeePaymentEvent.
                _EmployeePaymentEventTimeAllocation = value;
                (value as VALNEVIK.Huxley.Utilities.Context.NotifyingHashSet<PEmployeePaymentEventTimeAllocation>)?.InjectEntityServices(this);
                ((VALNEVIK.Huxley.Utilities.Context.IEntityServices)this).ForceDetectChanges();
            }
        }
    
        [VALNEVIK.Huxley.Presentation.Entities.EF.Mapped()]
        public System.Collections.Generic.ICollection<PPaySuperannuationEventLine> PaySuperannuationEventLine
        {
            get
            {
                if (_LazyLoader != null)
                	_LazyLoader.Load(this, "PaySuperannuationEventLine");
            	if (_LoadInvoker != null)
            		_LoadInvoker.Invoke((System.Collections.Generic.IEnumerable<PPaySuperannuationEventLine>)_PaySuperannuationEventLine);
                return _PaySuperannuationEventLine;
            }
            set
            {
                _PaySuperannuationEventLine = value;
                (value as VALNEVIK.Huxley.Utilities.Context.NotifyingHashSet<PPaySuperannuationEventLine>)?.InjectEntityServices(this);
                ((VALNEVIK.Huxley.Utilities.Context.IEntityServices)this).ForceDetectChanges();
            }
        }
    
        [VALNEVIK.Huxley.Presentation.Entities.EF.Mapped()]
        public System.Collections.Generic.ICollection<PPayLiabilityDetails> PayLiabilityDetails
        {
            get
            {
                if (_LazyLoader != null)
                	_LazyLoader.Load(this, "PayLiabilityDetails");
            	if (_LoadInvoker != null)
            		_LoadInvoker.Invoke((System.Collections.Generic.IEnumerable<PPayLiabilityDetails>)_PayLiabilityDetails);
                return _PayLiabilityDetails;
            }
            set
            {
                _PayLiabilityDetails = value;
                (value as VALNEVIK.Huxley.Utilities.Context.NotifyingHashSet<PPayLiabilityDetails>)?.InjectEntityServices(this);
                ((VALNEVIK.Huxley.Utilities.Context.IEntityServices)this).ForceDetectChanges();
            }
        }
    
        [VALNEVIK.Huxley.Presentation.Entities.EF.Mapped()]
        public System.Collections.Generic.ICollection<PEmployeePayEvent> EmployeePayEvent
        {
            get
            {
                if (_LazyLoader != null)
                	_LazyLoader.Load(this, "EmployeePayEvent");
            	if (_LoadInvoker != null)
            		_LoadInvoker.Invoke((System.Collections.Generic.IEnumerable<PEmployeePayEvent>)_EmployeePayEvent);
                return _EmployeePayEvent;
            }
            set
            {
                // Same replacement rules as the other collections. A set assigned here that is not
                // a NotifyingHashSet has no handlers from this class wired to it.
                _EmployeePayEvent = value;
                (value as VALNEVIK.Huxley.Utilities.Context.NotifyingHashSet<PEmployeePayEvent>)?.InjectEntityServices(this);
                ((VALNEVIK.Huxley.Utilities.Context.IEntityServices)this).ForceDetectChanges();
            }
        }

        
    
        /// <summary>
        /// The constructor gives these handlers to the sets. Each attach handler calls
        /// SendPropertyChanging on this event and then points the child's back-reference at this
        /// event.
        /// </summary>
        private void attach_EmployeePaymentEventLine(PEmployeePaymentEventLineBase entity)
        {
            SendPropertyChanging();
            entity.EmployeePaymentEvent = this;
        }
    
        /// <summary>
        /// Each detach handler also calls SendPropertyChanging first, then sets the same
        /// back-reference property to null.
        /// </summary>
        private void detach_EmployeePaymentEventLine(PEmployeePaymentEventLineBase entity)
        {
            SendPropertyChanging();
            entity.EmployeePaymentEvent = null;
        }
    
        /// <summary>
        /// ElectronicRecord children link back through OriginalEvent, not EmployeePaymentEvent.
        /// </summary>
        private void attach_ElectronicRecord(PCashPaymentEventElectronicPaymentFromEmployeePaymentLine entity)
        {
            SendPropertyChanging();
            entity.OriginalEvent = this;
        }
    
        private void detach_ElectronicRecord(PCashPaymentEventElectronicPaymentFromEmployeePaymentLine entity)
        {
            SendPropertyChanging();
            entity.OriginalEvent = null;
        }
    
        private void attach_EmployeePaymentEventAllocation(PEmployeePaymentEventAllocation entity)
        {
            SendPropertyChanging();
            entity.EmployeePaymentEvent = this;
        }
    
        private void detach_EmployeePaymentEventAllocation(PEmployeePaymentEventAllocation entity)
        {
            SendPropertyChanging();
            entity.EmployeePaymentEvent = null;
        }
    
        /// <summary>
        /// Time allocation children link back through BusinessEvent.
        /// </summary>
        private void attach_EmployeePaymentEventTimeAllocation(PEmployeePaymentEventTimeAllocation entity)
        {
            SendPropertyChanging();
            entity.BusinessEvent = this;
        }
    
        private void detach_EmployeePaymentEventTimeAllocation(PEmployeePaymentEventTimeAllocation entity)
        {
            SendPropertyChanging();
            entity.BusinessEvent = null;
        }
    
        /// <summary>
        /// Superannuation, liability and pay-event children all use EmployeePaymentEvent as their
        /// back-reference, as the line and allocation children do.
        /// </summary>
        private void attach_PaySuperannuationEventLine(PPaySuperannuationEventLine entity)
        {
            SendPropertyChanging();
            entity.EmployeePaymentEvent = this;
        }
    
        private void detach_PaySuperannuationEventLine(PPaySuperannuationEventLine entity)
        {
            SendPropertyChanging();
            entity.EmployeePaymentEvent = null;
        }
    
        private void attach_PayLiabilityDetails(PPayLiabilityDetails entity)
        {
            SendPropertyChanging();
            entity.EmployeePaymentEvent = this;
        }
    
        private void detach_PayLiabilityDetails(PPayLiabilityDetails entity)
        {
            SendPropertyChanging();
            entity.EmployeePaymentEvent = null;
        }
    
        private void attach_EmployeePayEvent(PEmployeePayEvent entity)
        {
            SendPropertyChanging();
            entity.EmployeePaymentEvent = this;
        }
    
        private void detach_EmployeePayEvent(PEmployeePayEvent entity)
        {
            SendPropertyChanging();
            entity.EmployeePaymentEvent = null;
        }

    }

}
#pragma warning restore 1591
