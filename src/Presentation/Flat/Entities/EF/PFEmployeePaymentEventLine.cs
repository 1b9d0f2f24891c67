/*
 * Maps one row of the EmployeePaymentEventLine table as an Entity Framework Core entity that keeps
 * both ends of its relations in step and reports changes made through its properties. Scalar
 * setters skip equal values, check decimals and dates against SQL Server ranges, then raise
 * PropertyChanging, store the value, raise PropertyChanged and ask the injected change detector to
 * run. Reference setters unlink this line from the old related entity's collection, link it into
 * the new one and copy the new entity's RealId into the matching foreign key field. Collection
 * properties wrap fixed notifying sets whose attach and detach callbacks point each child back at
 * this line. Getters first let the lazy loader and then the load invoker fill a relation; the
 * services can be injected, filled later through SetServices, or dropped through ClearServices.
 */
namespace VALNEVIK.Huxley.Presentation.Flat.Entities.EF
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Data.SqlTypes;
    using VALNEVIK.Huxley.API;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    using VALNEVIK.Huxley.Utilities.Collections;
    using VALNEVIK.Huxley.Utilities.Context;
    
    /// <summary>
    /// Serializable, but the three service fields and both event fields are marked NonSerialized,
    /// so a deserialized copy has no lazy loading, load invoking, change detection or listeners
    /// until SetServices is called and handlers are added again.
    /// </summary>
    [Serializable]
    [Table("EmployeePaymentEventLine")]
    public class PFEmployeePaymentEventLine : IEFFlatPresentationEntity, IEntity, INotifyPropertyChanging, INotifyPropertyChanged, IEntityServices
    {
        /// <summary>
        /// Backing fields for the mapped columns; property setters write them with notifications,
        /// while the relation setters and ResetEntityId write some of them directly and raise no
        /// events for them.
        /// </summary>
        private int _RecordID;
        private byte[] _ChangeCtr;
        private int _Type;
        private Nullable<decimal> _Amount;
        private Nullable<decimal> _Hours;
        private Nullable<System.DateTime> _StartDate;
        private Nullable<System.DateTime> _EndDate;
        private Nullable<bool> _IsLiabilityPaid;
        private string _Notes;
        private int _EmployeePaymentEventId;
        private Nullable<int> _AccountId;
        private int _PayrollCategoryId;
        private Nullable<int> _ExpenseAccountId;
        private Nullable<int> _EntitlementPayrollCategoryId;
    
        /// <summary>
        /// Navigation backing fields; they start null and are filled either by the relation setters
        /// below or by the lazy loader when a getter runs.
        /// </summary>
        private PFBusinessEvent _BusinessEvent;
        private PFAccount _Account;
        private PFPayrollCategory _PayrollCategory;
        private PFAccount _ExpenseAccount;
        private PFPayrollCategory _EntitlementPayrollCategory;
    
    	/// <summary>
    	/// Readonly, so the set created in the constructor is the only instance for the object's
    	/// life; the collection setter changes its contents rather than replacing it.
    	/// </summary>
    	private readonly ICollection<PFBusinessEventLine> _BusinessEventLine;
    
    	private readonly ICollection<PFEmployeePaymentEventFinancialLineJobAllocation> _EmployeePaymentEventFinancialLineJobAllocation;
    
    	private readonly ICollection<PFPayLiabilityDetails> _PayLiabilityDetails;
    
    	/// <summary>
    	/// Injected through the second constructor or SetServices; while null, relation getters
    	/// skip the lazy-load step.
    	/// </summary>
    	[NonSerialized]
        protected Microsoft.EntityFrameworkCore.Infrastructure.ILazyLoader _LazyLoader;
    
    	/// <summary>
    	/// Called by every relation getter after lazy loading, with the current field value, which
    	/// may still be null.
    	/// </summary>
    	[NonSerialized]
    	protected ILoadInvoker _LoadInvoker;
    
    	/// <summary>
    	/// Only SetServices assigns this; both constructors leave it null, so changes made before
    	/// SetServices run no change detection.
    	/// </summary>
    	[NonSerialized]
    	protected IForceDetectChanges _ForceDetectChanges;
    
    
    	/// <summary>
    	/// Builds the three child sets with this line as owner and its attach and detach methods as
    	/// callbacks, so each set can keep its members' back-references pointing at this line.
    	/// </summary>
    	public PFEmployeePaymentEventLine()
    	{
    		_BusinessEvent = null;
    		_Account = null;
    		_PayrollCategory = null;
    		_ExpenseAccount = null;
    		_EntitlementPayrollCategory = null;
    		_BusinessEventLine = new NotifyingHashSet<PFBusinessEventLine>(this, attach_BusinessEventLine, detach_BusinessEventLine);
    		_EmployeePaymentEventFinancialLineJobAllocation = new NotifyingHashSet<PFEmployeePaymentEventFinancialLineJobAllocation>(this, attach_EmployeePaymentEventFinancialLineJobAllocation, detach_EmployeePaymentEventFinancialLineJobAllocation);
    		_PayLiabilityDetails = new NotifyingHashSet<PFPayLiabilityDetails>(this, attach_PayLiabilityDetails, detach_PayLiabilityDetails);
    	}
    	/// <summary>
    	/// Chains to the parameterless constructor first so the child sets exist before the
    	/// services are stored; EF Core can supply an ILazyLoader through a constructor parameter
    	/// like this one.
    	/// </summary>
    	public PFEmployeePaymentEventLine(Microsoft.EntityFrameworkCore.Infrastructure.ILazyLoader lazyLoader, ILoadInvoker loadInvoker) : this()
        {
            _LazyLoader = lazyLoader;
            _LoadInvoker = loadInvoker;
        }
    
        [Mapped]
        [Key]
        [Column("RecordID")]
        public int RecordID
        {
        	get
            {
                return _RecordID;
            }
            set
            {
                // Equal values return early, so re-assigning the same key raises no events and
                // forces no change detection.
                if (_RecordID != value)
                {
                    // PropertyChanging fires while the old value is still in place,
                    // PropertyChanged after the new one is stored, and change detection runs last
                    // so it sees the final state.
                    SendPropertyChanging();
                    _RecordID = value;
                    SendPropertyChanged("RecordID");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }
    
        /// <summary>
        /// EF Core treats a [Timestamp] byte array as a row version used for optimistic concurrency
        /// checks.
        /// </summary>
        [Mapped]
        [Timestamp]
        [Column("ChangeCtr")]
        public byte[] ChangeCtr
        {
        	get
            {
                return _ChangeCtr;
            }
            set
            {
                // Arrays compare by reference here, so assigning a new array with the same bytes
                // still counts as a change and raises both events.
                if (_ChangeCtr != value)
                {
                    SendPropertyChanging();
                    _ChangeCtr = value;
                    SendPropertyChanged("ChangeCtr");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }
    
        [Mapped]
        [Column("Type")]
        public int Type
        {
        	get
            {
                return _Type;
            }
            set
            {
                if (_Type != value)
                {
                    SendPropertyChanging();
                    _Type = value;
                    SendPropertyChanged("Type");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }
    
        [Mapped]
        [Column("Amount")]
        public Nullable<decimal> Amount
        {
        	get
            {
                return _Amount;
            }
            set
            {
                // Nullable decimals compare by value, so with 1.0 stored, assigning 1.00 counts as
                // equal, raises nothing and keeps the old scale.
                if (_Amount != value)
                {
                    // The check runs before any event, so a rejected value leaves the old amount
                    // in place and raises nothing.
                    try {
                        if (value != null)
    			{
                            // Checks that the value fits decimal(19,6), which leaves 13 digits
                            // before the point: 1234567890123.5 passes while 12345678901234 (14
                            // integer digits) fails; the converted result is discarded and the
                            // original value is what gets stored.
                            SqlDecimal.ConvertToPrecScale(new SqlDecimal(value.Value), (byte)19, 6);
                        }
                    }
                    catch(System.Exception exception) {
                        // Any failure from the check, whatever its type, is rethrown as the
                        // out-of-range data error with the original exception inside.
                        throw new HuxleyDataException(Huxley.API.ExceptionCodes.IOValidationFieldValueIsOutOfRange, exception);
                    }
                    SendPropertyChanging();
                    _Amount = value;
                    SendPropertyChanged("Amount");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }
    
        [Mapped]
        [Column("Hours")]
        public Nullable<decimal> Hours
        {
        	get
            {
                return _Hours;
            }
            set
            {
                if (_Hours != value)
                {
                    try {
                        if (value != null)
    			{
                            // Same decimal(19,6) check as Amount; a null value skips it, so
                            // clearing Hours is never range-checked.
                            SqlDecimal.ConvertToPrecScale(new SqlDecimal(value.Value), (byte)19, 6);
                        }
                    }
                    catch(System.Exception exception) {
                        throw new HuxleyDataException(Huxley.API.ExceptionCodes.IOValidationFieldValueIsOutOfRange, exception);
                    }
                    SendPropertyChanging();
                    _Hours = value;
                    SendPropertyChanged("Hours");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }
    
        [Mapped]
        [Column("StartDate", TypeName="datetime")]
        public Nullable<System.DateTime> StartDate
        {
        	get
            {
                return _StartDate;
            }
            set
            {
                if (_StartDate != value)
                {
                    // Rejects dates that SQL Server's datetime type cannot store; for example
                    // default(DateTime), which is DateTime.MinValue, lies before
                    // SqlDateTime.MinValue and throws here, while null is accepted.
                    if (value != null && (value.Value < SqlDateTime.MinValue.Value || value.Value > SqlDateTime.MaxValue.Value))
                        throw new HuxleyDataException(ExceptionCodes.IOValidationFieldValueIsOutOfRange, "Invalid Date", value);
                    SendPropertyChanging();
                    _StartDate = value;
                    SendPropertyChanged("StartDate");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }
    
        [Mapped]
        [Column("EndDate", TypeName="datetime")]
        public Nullable<System.DateTime> EndDate
        {
        	get
            {
                return _EndDate;
            }
            set
            {
                if (_EndDate != value)
                {
                    // Same datetime range check as StartDate; the two dates are checked
                    // independently, so nothing here compares EndDate with StartDate.
                    if (value != null && (value.Value < SqlDateTime.MinValue.Value || value.Value > SqlDateTime.MaxValue.Value))
                        throw new HuxleyDataException(ExceptionCodes.IOValidationFieldValueIsOutOfRange, "Invalid Date", value);
                    SendPropertyChanging();
                    _EndDate = value;
                    SendPropertyChanged("EndDate");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }
    
        [Mapped]
        [Column("IsLiabilityPaid")]
        public Nullable<bool> IsLiabilityPaid
        {
        	get
            {
                return _IsLiabilityPaid;
            }
            set
            {
                if (_IsLiabilityPaid != value)
                {
                    SendPropertyChanging();
                    _IsLiabilityPaid = value;
                    SendPropertyChanged("IsLiabilityPaid");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }
    
        [Mapped]
        [StringLength(255)]
        [Column("Notes")]
        public string Notes
        {
        	get
            {
                return _Notes;
            }
            set
            {
                // String inequality compares contents, so assigning an equal string from another
                // source raises no events.
                if (_Notes != value)
                {
                    SendPropertyChanging();
                    _Notes = value;
                    SendPropertyChanged("Notes");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }
    
        /// <summary>
        /// AccountId, ExpenseAccountId and EntitlementPayrollCategoryId are nullable, while this
        /// key and PayrollCategoryId are not; the relation setters reset them to null and 0
        /// respectively when a relation is cleared.
        /// </summary>
        [Mapped]
        [Column("EmployeePaymentEventId")]
        public int EmployeePaymentEventId
        {
        	get
            {
                return _EmployeePaymentEventId;
            }
            set
            {
                // Setting the key here does not touch the BusinessEvent navigation; only the
                // navigation setter keeps the two in step.
                if (_EmployeePaymentEventId != value)
                {
                    SendPropertyChanging();
                    _EmployeePaymentEventId = value;
                    SendPropertyChanged("EmployeePaymentEventId");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }
    
        [Mapped]
        [Column("AccountId")]
        public Nullable<int> AccountId
        {
        	get
            {
                return _AccountId;
            }
            set
            {
                if (_AccountId != value)
                {
                    SendPropertyChanging();
                    _AccountId = value;
                    SendPropertyChanged("AccountId");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }
    
        [Mapped]
        [Column("PayrollCategoryId")]
        public int PayrollCategoryId
        {
        	get
            {
                return _PayrollCategoryId;
            }
            set
            {
                if (_PayrollCategoryId != value)
                {
                    SendPropertyChanging();
                    _PayrollCategoryId = value;
                    SendPropertyChanged("PayrollCategoryId");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }
    
        [Mapped]
        [Column("ExpenseAccountId")]
        public Nullable<int> ExpenseAccountId
        {
        	get
            {
                return _ExpenseAccountId;
            }
            set
            {
                if (_ExpenseAccountId != value)
                {
                    SendPropertyChanging();
                    _ExpenseAccountId = value;
                    SendPropertyChanged("ExpenseAccountId");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }
    
        [Mapped]
        [Column("EntitlementPayrollCategoryId")]
        public Nullable<int> EntitlementPayrollCategoryId
        {
        	get
            {
                return _EntitlementPayrollCategoryId;
            }
            set
            {
                if (_EntitlementPayrollCategoryId != value)
                {
                    SendPropertyChanging();
                    _EntitlementPayrollCategoryId = value;
                    SendPropertyChanged("EntitlementPayrollCategoryId");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }
    
        [Mapped]
        public PFBusinessEvent BusinessEvent
        {
        	// Runs on every read, not only the first: the lazy loader is asked each time, then the
        	// load invoker receives whatever the field holds after that, and the field is
        	// returned.
        	get
            {
                // try to automatically load the relation
                // LazyLoad first before fire QueryGraph
                if (_LazyLoader != null)
                {
                    // The navigation is named by string, which must match the property name for
                    // the lazy loader to find it.
                    _LazyLoader.Load(this, "BusinessEvent");
                }
                if (_LoadInvoker != null)
                {
                    _LoadInvoker.Invoke(_BusinessEvent);
                }
                return _BusinessEvent;
            }
            set
            {
                // Keeps the old related event so it can be unlinked after the field has been
                // cleared.
                PFBusinessEvent backupValue = _BusinessEvent;
                // Reference identity, not Equals, decides whether anything changes, so two
                // distinct objects for the same row still count as a switch.
                if (!ReferenceEquals(_BusinessEvent, value))
                {
                    SendPropertyChanging();
                    if (backupValue != null)
                    {
                        // Clearing the field before removing from the old owner's collection means
                        // any callback from that removal that sets this property to null finds it
                        // already null and returns at once instead of recursing.
                        _BusinessEvent = null;
                        backupValue.EmployeePaymentEventLine.Remove(this);
                    }
                    // The field is set before adding to the new owner's collection, so a callback
                    // that assigns the same object back is likewise a no-op.
                    _BusinessEvent = value;
                    if (value != null)
                    {
                        value.EmployeePaymentEventLine.Add(this);
                        // Copies the key straight into the field, so EmployeePaymentEventId
                        // changes without its own PropertyChanging or PropertyChanged; an event
                        // whose RealId is 42 leaves EmployeePaymentEventId at 42.
                        _EmployeePaymentEventId = ((IEntityServices)value).RealId;
                    }
    		    else
    		    {
                        // The key column is not nullable, so clearing the relation writes 0 rather
                        // than null.
                        _EmployeePaymentEventId = default(int);
                    }
                    // Only one PropertyChanged fires, named for the navigation, even though the
                    // key field changed too.
                    SendPropertyChanged("BusinessEvent");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }
    
        [Mapped]
        public PFAccount Account
        {
        	get
            {
                // try to automatically load the relation
                // LazyLoad first before fire QueryGraph
                if (_LazyLoader != null)
                {
                    _LazyLoader.Load(this, "Account");
                }
                if (_LoadInvoker != null)
                {
                    _LoadInvoker.Invoke(_Account);
                }
                return _Account;
            }
            set
            {
                PFAccount backupValue = _Account;
                if (!ReferenceEquals(_Account, value))
                {
                    SendPropertyChanging();
                    if (backupValue != null)
                    {
                        _Account = null;
                        backupValue.EmployeePaymentEventLine.Remove(this);
                    }
                    _Account = value;
                    if (value != null)
                    {
                        value.EmployeePaymentEventLine.Add(this);
                        // Same direct key copy as for the event, with no separate AccountId
                        // events.
                        _AccountId = ((IEntityServices)value).RealId;
                    }
    		    else
    		    {
                        // Unlike the event key, AccountId is nullable, so clearing the account
                        // stores null.
                        _AccountId = default(Nullable<int>);
                    }
                    SendPropertyChanged("Account");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }
    
        [Mapped]
        public PFPayrollCategory PayrollCategory
        {
        	get
            {
                // try to automatically load the relation
                // LazyLoad first before fire QueryGraph
                if (_LazyLoader != null)
                {
                    _LazyLoader.Load(this, "PayrollCategory");
                }
                if (_LoadInvoker != null)
                {
                    _LoadInvoker.Invoke(_PayrollCategory);
                }
                return _PayrollCategory;
            }
            set
            {
                PFPayrollCategory backupValue = _PayrollCategory;
                if (!ReferenceEquals(_PayrollCategory, value))
                {
                    SendPropertyChanging();
                    if (backupValue != null)
                    {
                        _PayrollCategory = null;
                        backupValue.EmployeePaymentEventLine.Remove(this);
                    }
                    _PayrollCategory = value;
                    if (value != null)
                    {
                        value.EmployeePaymentEventLine.Add(this);
                        _PayrollCategoryId = ((IEntityServices)value).RealId;
                    }
    		    else
    		    {
                        // Clearing the category stores 0 because PayrollCategoryId is not
                        // nullable.
                        _PayrollCategoryId = default(int);
                    }
                    SendPropertyChanged("PayrollCategory");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }
    
        [Mapped]
        public PFAccount ExpenseAccount
        {
        	get
            {
                // try to automatically load the relation
                // LazyLoad first before fire QueryGraph
                if (_LazyLoader != null)
                {
                    _LazyLoader.Load(this, "ExpenseAccount");
                }
                if (_LoadInvoker != null)
                {
                    _LoadInvoker.Invoke(_ExpenseAccount);
                }
                return _ExpenseAccount;
            }
            set
            {
                PFAccount backupValue = _ExpenseAccount;
                if (!ReferenceEquals(_ExpenseAccount, value))
                {
                    SendPropertyChanging();
                    if (backupValue != null)
                    {
                        _ExpenseAccount = null;
                        // ExpenseAccount uses the account's EmployeePaymentEventLine_Account1
                        // collection rather than EmployeePaymentEventLine, so one account assigned
                        // as both Account and ExpenseAccount holds this line in both collections.
                        backupValue.EmployeePaymentEventLine_Account1.Remove(this);
                    }
                    _ExpenseAccount = value;
                    if (value != null)
                    {
                        value.EmployeePaymentEventLine_Account1.Add(this);
                        _ExpenseAccountId = ((IEntityServices)value).RealId;
                    }
    		    else
    		    {
                        _ExpenseAccountId = default(Nullable<int>);
                    }
                    SendPropertyChanged("ExpenseAccount");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }
    
        [Mapped]
        public PFPayrollCategory EntitlementPayrollCategory
        {
        	get
            {
                // try to automatically load the relation
                // LazyLoad first before fire QueryGraph
                if (_LazyLoader != null)
                {
                    _LazyLoader.Load(this, "EntitlementPayrollCategory");
                }
                if (_LoadInvoker != null)
                {
                    _LoadInvoker.Invoke(_EntitlementPayrollCategory);
                }
                return _EntitlementPayrollCategory;
            }
            set
            {
                PFPayrollCategory backupValue = _EntitlementPayrollCategory;
                if (!ReferenceEquals(_EntitlementPayrollCategory, value))
                {
                    SendPropertyChanging();
                    if (backupValue != null)
                    {
                        _EntitlementPayrollCategory = null;
                        // The entitlement category links through the category's Record collection,
                        // separate from the EmployeePaymentEventLine collection used by
                        // PayrollCategory, so one category can fill both roles.
                        backupValue.Record.Remove(this);
                    }
                    _EntitlementPayrollCategory = value;
                    if (value != null)
                    {
                        value.Record.Add(this);
                        _EntitlementPayrollCategoryId = ((IEntityServices)value).RealId;
                    }
    		    else
    		    {
                        _EntitlementPayrollCategoryId = default(Nullable<int>);
                    }
                    SendPropertyChanged("EntitlementPayrollCategory");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }
    
        [Mapped]
        public ICollection<PFBusinessEventLine> BusinessEventLine
        {
        	get
            {
                // try to automatically load the relation
                // LazyLoad first before fire QueryGraph
                if (_LazyLoader != null)
                {
                    _LazyLoader.Load(this, "BusinessEventLine");
                }
                if (_LoadInvoker != null)
                {
                    _LoadInvoker.Invoke<PFBusinessEventLine>(_BusinessEventLine);
                }
                // Always returns the readonly set built in the constructor, so callers can hold on
                // to it across loads.
                return _BusinessEventLine;
            }
            // The set instance is never swapped; if value is itself a notifying collection it is
            // handled with RemoveFrom then AddTo against the existing set, otherwise Replace is
            // applied to the existing set, and either way change detection is forced with no
            // PropertyChanged event.
            set
            {
                // Notifying collection can't be replaced, instead transform value collection into Notifying collection.
                if (value.IsNotifying())
                {
                    value.RemoveFrom(_BusinessEventLine);
                    value.AddTo(_BusinessEventLine);
                }
                else
                {
                    _BusinessEventLine.Replace(value);
                }
                ((IEntityServices)this).ForceDetectChanges();
            }
        }
    
        [Mapped]
        public ICollection<PFEmployeePaymentEventFinancialLineJobAllocation> EmployeePaymentEventFinancialLineJobAllocation
        {
        	get
            {
                // try to automatically load the relation
                // LazyLoad first before fire QueryGraph
                if (_LazyLoader != null)
                {
                    _LazyLoader.Load(this, "EmployeePaymentEventFinancialLineJobAllocation");
                }
                if (_LoadInvoker != null)
                {
                    _LoadInvoker.Invoke<PFEmployeePaymentEventFinancialLineJobAllocation>(_EmployeePaymentEventFinancialLineJobAllocation);
                }
                return _EmployeePaymentEventFinancialLineJobAllocation;
            }
            set
            {
                // Notifying collection can't be replaced, instead transform value collection into Notifying collection.
                if (value.IsNotifying())
                {
                    value.RemoveFrom(_EmployeePaymentEventFinancialLineJobAllocation);
                    value.AddTo(_EmployeePaymentEventFinancialLineJobAllocation);
                }
                else
                {
                    _EmployeePaymentEventFinancialLineJobAllocation.Replace(value);
                }
                ((IEntityServices)this).ForceDetectChanges();
            }
        }
    
        [Mapped]
        public ICollection<PFPayLiabilityDetails> PayLiabilityDetails
        {
        	get
            {
                // try to automatically load the relation
                // LazyLoad first before fire QueryGraph
                if (_LazyLoader != null)
                {
                    _LazyLoader.Load(this, "PayLiabilityDetails");
                }
                if (_LoadInvoker != null)
                {
                    _LoadInvoker.Invoke<PFPayLiabilityDetails>(_PayLiabilityDetails);
                }
                return _PayLiabilityDetails;
            }
            // Every call forces change detection, even when value holds the same members as
            // before.
            set
            {
                // Notifying collection can't be replaced, instead transform value collection into Notifying collection.
                if (value.IsNotifying())
                {
                    value.RemoveFrom(_PayLiabilityDetails);
                    value.AddTo(_PayLiabilityDetails);
                }
                else
                {
                    _PayLiabilityDetails.Replace(value);
                }
                ((IEntityServices)this).ForceDetectChanges();
            }
        }
    	/// <summary>
    	/// Exposes RecordID as the id that relation setters copy into foreign keys, the same way
    	/// this class copies the related entities' RealId; after ResetEntityId it returns 0.
    	/// </summary>
    	int IEntityServices.RealId
    	{
    		get { return this.RecordID; }
    	}
    
    	#region INotifyPropertyChanging
        /// <summary>
        /// One shared args object with an empty property name serves every PropertyChanging call,
        /// so listeners learn that the line is about to change but not which property, and no
        /// allocation is made per call.
        /// </summary>
        private static System.ComponentModel.PropertyChangingEventArgs emptyChangingEventArgs = new System.ComponentModel.PropertyChangingEventArgs(String.Empty);
    	
    	[field: NonSerialized]
        public event PropertyChangingEventHandler PropertyChanging;
    
    	/// <summary>
    	/// Virtual, so subclasses may override how the event is raised; with no subscribers it does
    	/// nothing.
    	/// </summary>
    	protected virtual void SendPropertyChanging()
        {
            if (PropertyChanging != null)
            {
                PropertyChanging(this, emptyChangingEventArgs);   
            }
        }
        #endregion
           
        #region INotifyPropertyChanged
    
        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;
    
        /// <summary>
        /// Unlike SendPropertyChanging, this allocates fresh args carrying the property name on
        /// each call.
        /// </summary>
        protected virtual void SendPropertyChanged(String propertyName)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    
        #endregion
    
        #region Relation - Association Key
    
        /// <summary>
        /// Runs as the BusinessEventLine set's attach callback: it raises PropertyChanging on this
        /// line, then points the child's EmployeePaymentEventLine at this line through the child's
        /// own setter.
        /// </summary>
        private void attach_BusinessEventLine(PFBusinessEventLine entity)
        {
            SendPropertyChanging();
    		entity.EmployeePaymentEventLine = this;
    	}
    
        /// <summary>
        /// Detach counterpart of the method above, clearing the child's back-reference instead; no
        /// PropertyChanged follows on this line.
        /// </summary>
        private void detach_BusinessEventLine(PFBusinessEventLine entity)
        {
            SendPropertyChanging();
    		entity.EmployeePaymentEventLine = null;
    	}
    
        /// <summary>
        /// Same attach and detach pattern for the job allocation set here and for the pay liability
        /// set below.
        /// </summary>
        private void attach_EmployeePaymentEventFinancialLineJobAllocation(PFEmployeePaymentEventFinancialLineJobAllocation entity)
        {
            SendPropertyChanging();
    		entity.EmployeePaymentEventLine = this;
    	}
    
        private void detach_EmployeePaymentEventFinancialLineJobAllocation(PFEmployeePaymentEventFinancialLineJobAllocation entity)
        {
            SendPropertyChanging();
    		entity.EmployeePaymentEventLine = null;
    	}
    
        private void attach_PayLiabilityDetails(PFPayLiabilityDetails entity)
        {
            SendPropertyChanging();
    		entity.EmployeePaymentEventLine = this;
    	}
    
        private void detach_PayLiabilityDetails(PFPayLiabilityDetails entity)
        {
            SendPropertyChanging();
    		entity.EmployeePaymentEventLine = null;
    	}
        #endregion
    
    	/// <summary>
    	/// Each service is filled only if currently null, and its factory is called only then, so
    	/// services passed to the constructor or set earlier survive a repeated call; call
    	/// ClearServices first to swap them.
    	/// </summary>
    	void IEntityServices.SetServices(Func<Microsoft.EntityFrameworkCore.Infrastructure.ILazyLoader> lazyLoader, Func<ILoadInvoker> loadInvoker, Func<IForceDetectChanges> forceDetectChanges)
        {
    		if (_LazyLoader == null)
            {
                _LazyLoader = lazyLoader();
            }
    		if (_LoadInvoker == null)
            {
                _LoadInvoker = loadInvoker();
            }
    		if (_ForceDetectChanges == null)
            {
                _ForceDetectChanges = forceDetectChanges();
            }
    	}
    
        /// <summary>
        /// After this, relation getters return their fields without loading, and every setter's
        /// change-detection call becomes a no-op.
        /// </summary>
        void IEntityServices.ClearServices()
        {
    		_LazyLoader = null;
    		_LoadInvoker = null;
    		_ForceDetectChanges = null;
        }
    
        /// <summary>
        /// Every setter ends here; with no detector, for example before SetServices or after
        /// ClearServices, the call does nothing.
        /// </summary>
        void IEntityServices.ForceDetectChanges()
        {
    		if (_ForceDetectChanges != null)
    		{
    			_ForceDetectChanges.ForceDetectChanges();
    		}
        }
    
        /// <summary>
        /// Writes the field directly, so RecordID drops to 0 without PropertyChanging,
        /// PropertyChanged or forced change detection; a line with RecordID 57 reports RealId 0
        /// afterwards.
        /// </summary>
        void IEntityServices.ResetEntityId()
        {
    		_RecordID = 0;
        }
    }
}
