/*
 * Maps one row of the BusinessEventLine table to an object that validates its values, raises
 * change notifications and asks an external change detector to rescan whenever a value really
 * changes. Scalar setters compare with the stored value and return quietly on equality; the
 * decimal and date setters range-check first and throw HuxleyDataException before any event fires
 * or any field changes. Navigation setters keep both ends of a relationship in step: they move
 * this line out of the old parent's collection and into the new one, then copy the new parent's
 * RealId into the matching foreign-key field. Navigation and collection getters first call the
 * lazy loader and the load invoker. Those services come from the second constructor or from
 * SetServices, and ClearServices removes them.
 */
using VALNEVIK.Huxley.API;
using VALNEVIK.Huxley.Utilities;
using VALNEVIK.Huxley.Utilities.Context;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.SqlTypes;
using External = Microsoft.EntityFrameworkCore;

namespace VALNEVIK.Huxley.Presentation.Flat.Entities.EF
{
    /// <summary>
    /// The serializable marking covers the data fields only. The three service fields and both
    /// events are excluded, so a deserialized copy has no loader, no change detector and no
    /// subscribers until SetServices runs and handlers are attached again.
    /// </summary>
    [Serializable]
    [Table("BusinessEventLine")]
    public class PFBusinessEventLine: IEFFlatPresentationEntity, IEntity, INotifyPropertyChanging, INotifyPropertyChanged, IEntityServices
    {
        /// <summary>
        /// One shared args object with an empty name is reused by every SendPropertyChanging call.
        /// PropertyChanging therefore never says which property is about to change, and handlers
        /// that need the name must read it from the PropertyChanged event that follows.
        /// </summary>
        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

        /// <summary>
        /// Other entities read this key through RealId when they point at this line, just as the
        /// navigation setters here read RealId from their parents. It returns the raw field, so a
        /// value written by ResetEntityId is seen at once.
        /// </summary>
        int IEntityServices.RealId => _RecordID;

        /// <summary>
        /// The key field is written by the RecordID setter, which raises events, and by
        /// ResetEntityId, which does not.
        /// </summary>
        private int _RecordID;
        /// <summary>
        /// Holds the row-version bytes for the Timestamp column. The setter stores the array
        /// reference it is given and makes no copy.
        /// </summary>
        private byte[] _ChangeCtr;
        private int _Type;
        private decimal? _Amount;
        private decimal? _AmountForeign;
        private string _Description;
        private DateTime? _Date;
        private int _LineNumber;
        private decimal? _UnitCount;
        private decimal? _UnitAmount;
        private decimal? _UnitAmountForeign;
        private bool _IsReimbursed;
        private bool? _IsCredit;
        private decimal? _GainLossAmount;
        private string _UnitOfMeasure;
        private decimal? _UnitAmountInclusive;
        private decimal? _UnitAmountInclusiveForeign;
        private decimal? _PercentDiscount;
        /// <summary>
        /// Foreign-key fields. Each one is written in two ways: by its own Id property, which
        /// raises an event under the Id name, and directly by the matching navigation setter, which
        /// raises an event only under the navigation's name.
        /// </summary>
        private int? _AccountId;
        private int? _JobId;
        private int? _TaxTransactionId;
        /// <summary>
        /// Paired with the BusinessEvent navigation, not with a property named ParentBusinessEvent.
        /// </summary>
        private int? _ParentBusinessEventId;
        private int? _ItemId;
        private int? _LocationId;
        private int? _GainLossAccountId;
        private int? _PayrollCategoryId;
        private int? _SaleEventId;
        private int? _SuperannuationFundId;
        private int? _EmployeePaymentEventId;
        private int? _EmployeePaymentEventLineId;
        /// <summary>
        /// Paired with the PurchaseOrderLine navigation; the id name and the navigation name
        /// differ.
        /// </summary>
        private int? _PurchaseOrderItemLineId;
        private int? _PurchaseEventId;
        private int? _OriginalEventId;
        private int? _PurchaseOrderId;

        private int? _SaleOrderId;
        private int? _ActivityId;

        /// <summary>
        /// Cached parent objects, one per foreign key. The cache and the id agree only after a set
        /// through the navigation property; setting an Id property alone leaves the cached object
        /// as it was.
        /// </summary>
        private PFAccount _Account;
        private PFJob _Job;
        private PFTaxTransaction _TaxTransaction;
        private PFBusinessEvent _BusinessEvent;
        private PFItem _Item;
        private PFLocation _Location;
        private PFAccount _GainLossAccount;
        private PFPayrollCategory _PayrollCategory;
        /// <summary>
        /// Five navigations share the PFBusinessEvent type, and each adds this line to a different
        /// collection on the event, so one event can hold the same line under several roles.
        /// </summary>
        private PFBusinessEvent _SaleEvent;
        private PFSuperannuationFund _SuperannuationFund;
        private PFBusinessEvent _EmployeePaymentEvent;
        private PFEmployeePaymentEventLine _EmployeePaymentEventLine;
        private PFPurchaseOrderLine _PurchaseOrderLine;
        private PFBusinessEvent _PurchaseEvent;
        private PFBusinessEvent _OriginalEvent;
        private PFPurchaseOrder _PurchaseOrder;
        private PFSaleOrder _SaleOrder;
        private PFActivity _Activity;
        /// <summary>
        /// Child collections. The constructor creates them as NotifyingHashSet, and the property
        /// setters may replace them with any ICollection.
        /// </summary>
        private ICollection<PFSuperPortalEventLineInfo> _SuperPortalEventLineInfo;
        private ICollection<PFPayLiabilityDetails> _PayLiabilityDetails;

        /// <summary>
        /// EF Core lazy loader used by every navigation and collection getter. When it is null, the
        /// getters return the cached field without loading anything.
        /// </summary>
        [NonSerialized]
        protected External.Infrastructure.ILazyLoader _LazyLoader;
        /// <summary>
        /// Called by each getter after the load, with the field's current value, which may be null.
        /// </summary>
        [NonSerialized]
        protected ILoadInvoker _LoadInvoker;
        /// <summary>
        /// Only SetServices fills this field; neither constructor does. Until then, every
        /// ForceDetectChanges call from a setter is a no-op.
        /// </summary>
        [NonSerialized]
        protected IForceDetectChanges _ForceDetectChanges;

    /// <summary>
    /// The field: target puts NonSerialized on the compiler-generated delegate field, so
    /// subscribers are never serialized with the entity.
    /// </summary>
    [field: NonSerialized]
        public event PropertyChangingEventHandler PropertyChanging;

    [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

    /// <summary>
    /// Creates a detached line with no services. Setters still raise events here, but they skip
    /// change detection and getters skip loading until services arrive.
    /// </summary>
    public PFBusinessEventLine()
        {
            // These assignments match the default values of the fields. They fix the starting
            // state of all eighteen parent references before the collections are built.
            _Account = null;
    _Job = null;
    _TaxTransaction = null;
    _BusinessEvent = null;
    _Item = null;
    _Location = null;
    _GainLossAccount = null;
    _PayrollCategory = null;
    _SaleEvent = null;
    _SuperannuationFund = null;
    _EmployeePaymentEvent = null;
    _EmployeePaymentEventLine = null;
    _PurchaseOrderLine = null;
    _PurchaseEvent = null;
    _OriginalEvent = null;
    _PurchaseOrder = null;
    _SaleOrder = null;
    _Activity = null;

            // Both sets receive this entity and the attach and detach callbacks below. Adding a
            // child to a set therefore points that child's BusinessEventLine back at this line,
            // and removing a child clears that back-reference.
            _SuperPortalEventLineInfo = new NotifyingHashSet<PFSuperPortalEventLineInfo>(this, attach_SuperPortalEventLineInfo, detach_SuperPortalEventLineInfo );
    _PayLiabilityDetails = new NotifyingHashSet<PFPayLiabilityDetails>(this, attach_PayLiabilityDetails, detach_PayLiabilityDetails );
        }

	/// <summary>
	/// Chains to the parameterless constructor first, so both child sets exist before the services
	/// are stored. The change detector is not among the parameters and stays null until
	/// SetServices.
	/// </summary>
	public PFBusinessEventLine(External.Infrastructure.ILazyLoader lazyLoader, ILoadInvoker loadInvoker) : this()
		{
			// Set here, these services win over SetServices, which fills only the slots that are
			// still null.
			_LazyLoader = lazyLoader;
			_LoadInvoker = loadInvoker;
		}

        /// <summary>
        /// The table key. Setting it through this property raises events and forces change
        /// detection, while ResetEntityId zeroes the same field silently.
        /// </summary>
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
                // Every scalar setter follows this shape. On an equal value it returns without
                // events, so repeated assignment of the same value costs nothing and marks nothing
                // dirty.
                if (_RecordID != value)
                {
                    // PropertyChanging fires before the field changes, so a handler that reads the
                    // entity during the event still sees the old value.
                    SendPropertyChanging();
                    _RecordID = value;
                    SendPropertyChanged("RecordID");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }
    
        /// <summary>
        /// The Timestamp attribute makes this column the row-version concurrency token in EF Core.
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
                // For arrays, != compares references, not contents. Assigning a new array with
                // identical bytes still counts as a change and raises both events.
                if (_ChangeCtr != value)
                {
                    SendPropertyChanging();
                    _ChangeCtr = value;
                    SendPropertyChanged("ChangeCtr");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }
    
        /// <summary>
        /// A plain int stored without any range or lookup check; any int is accepted.
        /// </summary>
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
    
        /// <summary>
        /// Decimal columns in this class share one rule: a non-null value must fit precision 19 and
        /// scale 6. Otherwise the setter throws before raising any event, so the old value and the
        /// listeners stay untouched.
        /// </summary>
        [Mapped]
        [Column("Amount")]
        public decimal? Amount
        {
            get
            {
                return _Amount;
            }
            set
            {
                // Lifted comparison for decimal?: null and 0 differ, so going from null to 0 is a
                // change. Decimal equality ignores trailing zeros, so assigning 1.00 when 1.0 is
                // stored does nothing, and the stored value keeps its old scale.
                if (_Amount != value)
                {
                    // Null skips the range check and is always accepted.
                    if (value.HasValue)
                    {
                        try
                        {
                            // Used only as a range test; the adjusted SqlDecimal is discarded, and
                            // the original decimal is stored with all its digits. Precision 19
                            // with scale 6 leaves 13 digits before the point: 9,999,999,999,999.5
                            // passes, while 10,000,000,000,000 has 14 integer digits and throws.
                            SqlDecimal.ConvertToPrecScale(value.Value, 19, 6);
                        }
                        catch (Exception ex)
                        {
                            // Any exception from the conversion is wrapped with the transfer error
                            // code and the original as the inner exception, so callers catch one
                            // exception type for every bad decimal in this class.
                            throw new HuxleyDataException(ExceptionCodes.P_TRANSFER_TO_HUXLEY_DATAEXCEPTION, ex);
                        }
                    }
                    // Reached only once the value has passed the check, so a rejected value never
                    // produces a PropertyChanging without a matching PropertyChanged.
                    SendPropertyChanging();
                    _Amount = value;
                    SendPropertyChanged("Amount");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }
    
        /// <summary>
        /// Foreign-currency counterpart of Amount. It runs the same 19,6 check and is not derived
        /// from Amount or tied to it in any way.
        /// </summary>
        [Mapped]
        [Column("AmountForeign")]
        public decimal? AmountForeign
        {
            get
            {
                return _AmountForeign;
            }
            set
            {
                if (_AmountForeign != value)
                {
                    if (value.HasValue)
                    {
                        try
                        {
                            SqlDecimal.ConvertToPrecScale(value.Value, 19, 6);
                        }
                        catch (Exception ex)
                        {
                            throw new HuxleyDataException(ExceptionCodes.P_TRANSFER_TO_HUXLEY_DATAEXCEPTION, ex);
                        }
                    }
                    SendPropertyChanging();
                    _AmountForeign = value;
                    SendPropertyChanged("AmountForeign");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }
    
        /// <summary>
        /// The 1000-character limit is declared to the model only. The setter accepts longer
        /// strings, and any rejection of them happens outside this class.
        /// </summary>
        [Mapped]
        [StringLength(1000)]
            [Column("Description")]
        public string Description
        {
            get
            {
                return _Description;
            }
            set
            {
                // String inequality compares text ordinally, so assigning an equal string held in
                // a different instance is not a change.
                if (_Description != value)
                {
                    SendPropertyChanging();
                    _Description = value;
                    SendPropertyChanged("Description");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }
    
        /// <summary>
        /// Stored in the SQL datetime type, whose range is narrower than the range of .NET
        /// DateTime; the setter below enforces that range.
        /// </summary>
        [Mapped]
            [Column("Date", TypeName = "datetime")]
        public DateTime? Date
        {
            get
            {
                return _Date;
            }
            set
            {
                // DateTime equality compares ticks only, so a value that differs only in
                // DateTimeKind counts as unchanged and the old Kind is kept.
                if (_Date != value)
                {
					// Both ends of the SQL datetime range are checked. An unset DateTime,
					// DateTime.MinValue, lies below the minimum and throws, while null is accepted
					// and clears the date.
					if (value.HasValue)
					{
						//SQL DateTime has a minimum value of 1/1/1753
						if (value.Value < (DateTime) SqlDateTime.MinValue || value.Value > (DateTime) SqlDateTime.MaxValue)
						{
							// Unlike the decimal setters, this throws with a message and the
							// rejected value and has no inner exception.
							throw new HuxleyDataException(ExceptionCodes.P_TRANSFER_TO_HUXLEY_DATAEXCEPTION, "Invalid Date", value);
						}
					}
                    SendPropertyChanging();
                    _Date = value;
                    SendPropertyChanged("Date");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }
    
        /// <summary>
        /// Stored as given; the setter enforces no ordering or uniqueness among the lines of one
        /// event.
        /// </summary>
        [Mapped]
            [Column("LineNumber")]
        public int LineNumber
        {
            get
            {
                return _LineNumber;
            }
            set
            {
                if (_LineNumber != value)
                {
                    SendPropertyChanging();
                    _LineNumber = value;
                    SendPropertyChanged("LineNumber");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }
    
        /// <summary>
        /// Same 19,6 range check as Amount. UnitCount, UnitAmount and Amount are independent
        /// fields, and no setter recomputes one from the others.
        /// </summary>
        [Mapped]
        [Column("UnitCount")]
        public decimal? UnitCount
        {
            get
            {
                return _UnitCount;
            }
            set
            {
                if (_UnitCount != value)
                {
                    if (value.HasValue)
                    {
                        try
                        {
                            SqlDecimal.ConvertToPrecScale(value.Value, 19, 6);
                        }
                        catch (Exception ex)
                        {
                            throw new HuxleyDataException(ExceptionCodes.P_TRANSFER_TO_HUXLEY_DATAEXCEPTION, ex);
                        }
                    }
                    SendPropertyChanging();
                    _UnitCount = value;
                    SendPropertyChanged("UnitCount");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }
    
        /// <summary>
        /// Range-checked like Amount and not kept in step with UnitAmountInclusive or
        /// UnitAmountForeign.
        /// </summary>
        [Mapped]
        [Column("UnitAmount")]
        public decimal? UnitAmount
        {
            get
            {
                return _UnitAmount;
            }
            set
            {
                if (_UnitAmount != value)
                {
                    if (value.HasValue)
                    {
                        try
                        {
                            SqlDecimal.ConvertToPrecScale(value.Value, 19, 6);
                        }
                        catch (Exception ex)
                        {
                            throw new HuxleyDataException(ExceptionCodes.P_TRANSFER_TO_HUXLEY_DATAEXCEPTION, ex);
                        }
                    }
                    SendPropertyChanging();
                    _UnitAmount = value;
                    SendPropertyChanged("UnitAmount");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }
    
        /// <summary>
        /// Foreign-currency unit price with the same 19,6 check.
        /// </summary>
        [Mapped]
        [Column("UnitAmountForeign")]
        public decimal? UnitAmountForeign
        {
            get
            {
                return _UnitAmountForeign;
            }
            set
            {
                if (_UnitAmountForeign != value)
                {
                    if (value.HasValue)
                    {
                        try
                        {
                            SqlDecimal.ConvertToPrecScale(value.Value, 19, 6);
                        }
                        catch (Exception ex)
                        {
                            throw new HuxleyDataException(ExceptionCodes.P_TRANSFER_TO_HUXLEY_DATAEXCEPTION, ex);
                        }
                    }
                    SendPropertyChanging();
                    _UnitAmountForeign = value;
                    SendPropertyChanged("UnitAmountForeign");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }
    
        /// <summary>
        /// Non-nullable, so a new line starts as false and the setter can never clear it to null.
        /// </summary>
        [Mapped]
            [Column("IsReimbursed")]
        public bool IsReimbursed
        {
            get
            {
                return _IsReimbursed;
            }
            set
            {
                if (_IsReimbursed != value)
                {
                    SendPropertyChanging();
                    _IsReimbursed = value;
                    SendPropertyChanged("IsReimbursed");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }
    
        /// <summary>
        /// Three-state. The lifted != treats null and false as different, so assigning false to a
        /// line that holds null raises both events.
        /// </summary>
        [Mapped]
            [Column("IsCredit")]
        public bool? IsCredit
        {
            get
            {
                return _IsCredit;
            }
            set
            {
                if (_IsCredit != value)
                {
                    SendPropertyChanging();
                    _IsCredit = value;
                    SendPropertyChanged("IsCredit");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }
    
        /// <summary>
        /// Range-checked like Amount; its account is the one held in GainLossAccountId.
        /// </summary>
        [Mapped]
        [Column("GainLossAmount")]
        public decimal? GainLossAmount
        {
            get
            {
                return _GainLossAmount;
            }
            set
            {
                if (_GainLossAmount != value)
                {
                    if (value.HasValue)
                    {
                        try
                        {
                            SqlDecimal.ConvertToPrecScale(value.Value, 19, 6);
                        }
                        catch (Exception ex)
                        {
                            throw new HuxleyDataException(ExceptionCodes.P_TRANSFER_TO_HUXLEY_DATAEXCEPTION, ex);
                        }
                    }
                    SendPropertyChanging();
                    _GainLossAmount = value;
                    SendPropertyChanged("GainLossAmount");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }
    
        /// <summary>
        /// The five-character limit is declared to the model only; this setter accepts any length.
        /// </summary>
        [Mapped]
        [StringLength(5)]
            [Column("UnitOfMeasure")]
        public string UnitOfMeasure
        {
            get
            {
                return _UnitOfMeasure;
            }
            set
            {
                if (_UnitOfMeasure != value)
                {
                    SendPropertyChanging();
                    _UnitOfMeasure = value;
                    SendPropertyChanged("UnitOfMeasure");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }
    
        /// <summary>
        /// Unit price that includes tax, range-checked like Amount; nothing here derives it from
        /// UnitAmount.
        /// </summary>
        [Mapped]
        [Column("UnitAmountInclusive")]
        public decimal? UnitAmountInclusive
        {
            get
            {
                return _UnitAmountInclusive;
            }
            set
            {
                if (_UnitAmountInclusive != value)
                {
                    if (value.HasValue)
                    {
                        try
                        {
                            SqlDecimal.ConvertToPrecScale(value.Value, 19, 6);
                        }
                        catch (Exception ex)
                        {
                            throw new HuxleyDataException(ExceptionCodes.P_TRANSFER_TO_HUXLEY_DATAEXCEPTION, ex);
                        }
                    }
                    SendPropertyChanging();
                    _UnitAmountInclusive = value;
                    SendPropertyChanged("UnitAmountInclusive");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }
    
        /// <summary>
        /// Foreign-currency counterpart of UnitAmountInclusive with the same check.
        /// </summary>
        [Mapped]
        [Column("UnitAmountInclusiveForeign")]
        public decimal? UnitAmountInclusiveForeign
        {
            get
            {
                return _UnitAmountInclusiveForeign;
            }
            set
            {
                if (_UnitAmountInclusiveForeign != value)
                {
                    if (value.HasValue)
                    {
                        try
                        {
                            SqlDecimal.ConvertToPrecScale(value.Value, 19, 6);
                        }
                        catch (Exception ex)
                        {
                            throw new HuxleyDataException(ExceptionCodes.P_TRANSFER_TO_HUXLEY_DATAEXCEPTION, ex);
                        }
                    }
                    SendPropertyChanging();
                    _UnitAmountInclusiveForeign = value;
                    SendPropertyChanged("UnitAmountInclusiveForeign");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }
    
        /// <summary>
        /// Only the 19,6 fit is checked; no percentage range is enforced, so values such as 150 or
        /// -5 are accepted.
        /// </summary>
        [Mapped]
        [Column("PercentDiscount")]
        public decimal? PercentDiscount
        {
            get
            {
                return _PercentDiscount;
            }
            set
            {
                if (_PercentDiscount != value)
                {
                    if (value.HasValue)
                    {
                        try
                        {
                            SqlDecimal.ConvertToPrecScale(value.Value, 19, 6);
                        }
                        catch (Exception ex)
                        {
                            throw new HuxleyDataException(ExceptionCodes.P_TRANSFER_TO_HUXLEY_DATAEXCEPTION, ex);
                        }
                    }
                    SendPropertyChanging();
                    _PercentDiscount = value;
                    SendPropertyChanged("PercentDiscount");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }
    
        /// <summary>
        /// Setting the id directly does not load or replace the cached Account; the Account getter
        /// may then return an object whose RealId differs from this id.
        /// </summary>
        [Mapped]
            [Column("AccountId")]
        public int? AccountId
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
    
        /// <summary>
        /// Also written by the Job navigation setter without a JobId event.
        /// </summary>
        [Mapped]
            [Column("JobId")]
        public int? JobId
        {
            get
            {
                return _JobId;
            }
            set
            {
                if (_JobId != value)
                {
                    SendPropertyChanging();
                    _JobId = value;
                    SendPropertyChanged("JobId");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }
    
        /// <summary>
        /// Also written by the TaxTransaction navigation setter.
        /// </summary>
        [Mapped]
            [Column("TaxTransactionId")]
        public int? TaxTransactionId
        {
            get
            {
                return _TaxTransactionId;
            }
            set
            {
                if (_TaxTransactionId != value)
                {
                    SendPropertyChanging();
                    _TaxTransactionId = value;
                    SendPropertyChanged("TaxTransactionId");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }
    
        /// <summary>
        /// Written by the BusinessEvent navigation setter under the event name BusinessEvent, never
        /// under this name.
        /// </summary>
        [Mapped]
            [Column("ParentBusinessEventId")]
        public int? ParentBusinessEventId
        {
            get
            {
                return _ParentBusinessEventId;
            }
            set
            {
                if (_ParentBusinessEventId != value)
                {
                    SendPropertyChanging();
                    _ParentBusinessEventId = value;
                    SendPropertyChanged("ParentBusinessEventId");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }
    
        /// <summary>
        /// Also written by the Item navigation setter.
        /// </summary>
        [Mapped]
            [Column("ItemId")]
        public int? ItemId
        {
            get
            {
                return _ItemId;
            }
            set
            {
                if (_ItemId != value)
                {
                    SendPropertyChanging();
                    _ItemId = value;
                    SendPropertyChanged("ItemId");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }
    
        /// <summary>
        /// Also written by the Location navigation setter.
        /// </summary>
        [Mapped]
            [Column("LocationId")]
        public int? LocationId
        {
            get
            {
                return _LocationId;
            }
            set
            {
                if (_LocationId != value)
                {
                    SendPropertyChanging();
                    _LocationId = value;
                    SendPropertyChanged("LocationId");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }
    
        /// <summary>
        /// Written by the GainLossAccount navigation. It refers to the same PFAccount type as
        /// AccountId but in a separate role.
        /// </summary>
        [Mapped]
            [Column("GainLossAccountId")]
        public int? GainLossAccountId
        {
            get
            {
                return _GainLossAccountId;
            }
            set
            {
                if (_GainLossAccountId != value)
                {
                    SendPropertyChanging();
                    _GainLossAccountId = value;
                    SendPropertyChanged("GainLossAccountId");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }
    
        /// <summary>
        /// Also written by the PayrollCategory navigation setter.
        /// </summary>
        [Mapped]
            [Column("PayrollCategoryId")]
        public int? PayrollCategoryId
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
    
        /// <summary>
        /// Written by the SaleEvent navigation, one of the five PFBusinessEvent roles.
        /// </summary>
        [Mapped]
            [Column("SaleEventId")]
        public int? SaleEventId
        {
            get
            {
                return _SaleEventId;
            }
            set
            {
                if (_SaleEventId != value)
                {
                    SendPropertyChanging();
                    _SaleEventId = value;
                    SendPropertyChanged("SaleEventId");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }
    
        /// <summary>
        /// Also written by the SuperannuationFund navigation setter.
        /// </summary>
        [Mapped]
            [Column("SuperannuationFundId")]
        public int? SuperannuationFundId
        {
            get
            {
                return _SuperannuationFundId;
            }
            set
            {
                if (_SuperannuationFundId != value)
                {
                    SendPropertyChanging();
                    _SuperannuationFundId = value;
                    SendPropertyChanged("SuperannuationFundId");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }
    
        /// <summary>
        /// Written by the EmployeePaymentEvent navigation, another PFBusinessEvent role.
        /// </summary>
        [Mapped]
            [Column("EmployeePaymentEventId")]
        public int? EmployeePaymentEventId
        {
            get
            {
                return _EmployeePaymentEventId;
            }
            set
            {
                if (_EmployeePaymentEventId != value)
                {
                    SendPropertyChanging();
                    _EmployeePaymentEventId = value;
                    SendPropertyChanged("EmployeePaymentEventId");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }
    
        /// <summary>
        /// Written by the EmployeePaymentEventLine navigation setter.
        /// </summary>
        [Mapped]
            [Column("EmployeePaymentEventLineId")]
        public int? EmployeePaymentEventLineId
        {
            get
            {
                return _EmployeePaymentEventLineId;
            }
            set
            {
                if (_EmployeePaymentEventLineId != value)
                {
                    SendPropertyChanging();
                    _EmployeePaymentEventLineId = value;
                    SendPropertyChanged("EmployeePaymentEventLineId");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
            }
            
        /// <summary>
        /// Written by the PurchaseOrderLine navigation setter, whose name differs from this
        /// column's.
        /// </summary>
        [Mapped]
        [Column("PurchaseOrderItemLineId")]
        public int? PurchaseOrderItemLineId
        {
            get
            {
                return _PurchaseOrderItemLineId;
            }
            set
            {
                if (_PurchaseOrderItemLineId != value)
                {
                    SendPropertyChanging();
                    _PurchaseOrderItemLineId = value;
                    SendPropertyChanged("PurchaseOrderItemLineId");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        /// <summary>
        /// Written by the PurchaseEvent navigation setter.
        /// </summary>
        [Mapped]
        [Column("PurchaseEventId")]
        public int? PurchaseEventId
        {
            get
            {
                return _PurchaseEventId;
            }
            set
            {
                if (_PurchaseEventId != value)
                {
                    SendPropertyChanging();
                    _PurchaseEventId = value;
                    SendPropertyChanged("PurchaseEventId");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        /// <summary>
        /// Written by the OriginalEvent navigation setter.
        /// </summary>
        [Mapped]
        [Column("OriginalEventId")]
        public int? OriginalEventId
        {
            get
            {
                return _OriginalEventId;
            }
            set
            {
                if (_OriginalEventId != value)
                {
                    SendPropertyChanging();
                    _OriginalEventId = value;
                    SendPropertyChanged("OriginalEventId");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        /// <summary>
        /// Also written by the PurchaseOrder navigation setter.
        /// </summary>
        [Mapped]
        [Column("PurchaseOrderId")]
        public int? PurchaseOrderId
        {
            get
            {
                return _PurchaseOrderId;
            }
            set
            {
                if (_PurchaseOrderId != value)
                {
                    SendPropertyChanging();
                    _PurchaseOrderId = value;
                    SendPropertyChanged("PurchaseOrderId");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        /// <summary>
        /// Also written by the SaleOrder navigation setter.
        /// </summary>
        [Mapped]
        [Column("SaleOrderId")]
        public int? SaleOrderId
        {
            get
            {
                return _SaleOrderId;
            }
            set
            {
                if (_SaleOrderId != value)
                {
                    SendPropertyChanging();
                    _SaleOrderId = value;
                    SendPropertyChanged("SaleOrderId");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        /// <summary>
        /// Also written by the Activity navigation setter.
        /// </summary>
        [Mapped]
        [Column("ActivityId")]
        public int? ActivityId
        {
            get
            {
                return _ActivityId;
            }
            set
            {
                if (_ActivityId != value)
                {
                    SendPropertyChanging();
                    _ActivityId = value;
                    SendPropertyChanged("ActivityId");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }
        
        /// <summary>
        /// Reading this property can trigger a database load, so even a getter has side effects
        /// while services are attached.
        /// </summary>
        [Mapped]
        public PFAccount Account { get
			{
				// Asks EF Core to load the Account navigation by name. The name string must match
				// the property name, or the loader will not find the navigation.
				_LazyLoader?.Load(this, "Account");
				// The invoker receives whatever the field holds after the load, including null
				// when the line has no account.
				_LoadInvoker?.Invoke(_Account);
				return _Account;
			} set
            {
    		// The old parent is captured before any change, so it can still be detached after the
    		// field has moved on.
    		var currentValue = _Account;
            // Reference comparison is used rather than Equals, so a different object that compares
            // equal still counts as a new parent and is moved.
            if (!ReferenceEquals(currentValue, value))
            {
                SendPropertyChanging();
                  if (currentValue != null)
                  {
                      // The field is cleared before Remove. A reentrant set from the old parent's
                      // collection then finds the field null, sees ReferenceEquals succeed, and
                      // returns without looping.
                      _Account = null;
                      currentValue.BusinessEventLine.Remove(this);
                  }
                // Assigned before Add for the same reason: a callback from the new parent's
                // collection that sets Account back to this value stops at the ReferenceEquals
                // check.
                _Account = value;
                if (value != null) {
                    value.BusinessEventLine.Add(this);
                    // Example: moving the line from account A to account B clears the field,
                    // removes the line from A's BusinessEventLine, sets the field to B, adds the
                    // line to B's collection, copies B's RealId into _AccountId, and then raises
                    // one Account event.
                    _AccountId = ((IEntityServices)value).RealId;
                } else {
                    // Clearing the navigation also clears the foreign key, so the id can never
                    // point at a parent the object no longer holds.
                    _AccountId = default(int?);
                }
                SendPropertyChanged("Account");
                    ((IEntityServices)this).ForceDetectChanges();
            }
            }
        }
        
        /// <summary>
        /// Same load-and-sync pattern as Account, acting on JobId and the job's BusinessEventLine
        /// collection.
        /// </summary>
        [Mapped]
        public PFJob Job { get
			{
				_LazyLoader?.Load(this, "Job");
				_LoadInvoker?.Invoke(_Job);
				return _Job;
			} set
            {
    		var currentValue = _Job;
            if (!ReferenceEquals(currentValue, value))
            {
                SendPropertyChanging();
                  if (currentValue != null)
                  {
                      _Job = null;
                      currentValue.BusinessEventLine.Remove(this);
                  }
                _Job = value;
                if (value != null) {
                    value.BusinessEventLine.Add(this);
                    _JobId = ((IEntityServices)value).RealId;
                } else {
                    _JobId = default(int?);
                }
                SendPropertyChanged("Job");
                    ((IEntityServices)this).ForceDetectChanges();
            }
            }
        }
        
        /// <summary>
        /// Same pattern as Account, acting on TaxTransactionId.
        /// </summary>
        [Mapped]
        public PFTaxTransaction TaxTransaction { get
			{
				_LazyLoader?.Load(this, "TaxTransaction");
				_LoadInvoker?.Invoke(_TaxTransaction);
				return _TaxTransaction;
			} set
            {
    		var currentValue = _TaxTransaction;
            if (!ReferenceEquals(currentValue, value))
            {
                SendPropertyChanging();
                  if (currentValue != null)
                  {
                      _TaxTransaction = null;
                      currentValue.BusinessEventLine.Remove(this);
                  }
                _TaxTransaction = value;
                if (value != null) {
                    value.BusinessEventLine.Add(this);
                    _TaxTransactionId = ((IEntityServices)value).RealId;
                } else {
                    _TaxTransactionId = default(int?);
                }
                SendPropertyChanged("TaxTransaction");
                    ((IEntityServices)this).ForceDetectChanges();
            }
            }
        }
        
        /// <summary>
        /// Same pattern as Account, but the key goes into _ParentBusinessEventId, and this line
        /// joins the event's BusinessEventLine collection.
        /// </summary>
        [Mapped]
        public PFBusinessEvent BusinessEvent { get
			{
				_LazyLoader?.Load(this, "BusinessEvent");
				_LoadInvoker?.Invoke(_BusinessEvent);
				return _BusinessEvent;
			} set
            {
    		var currentValue = _BusinessEvent;
            if (!ReferenceEquals(currentValue, value))
            {
                SendPropertyChanging();
                  if (currentValue != null)
                  {
                      _BusinessEvent = null;
                      currentValue.BusinessEventLine.Remove(this);
                  }
                _BusinessEvent = value;
                if (value != null) {
                    value.BusinessEventLine.Add(this);
                    _ParentBusinessEventId = ((IEntityServices)value).RealId;
                } else {
                    _ParentBusinessEventId = default(int?);
                }
                SendPropertyChanged("BusinessEvent");
                    ((IEntityServices)this).ForceDetectChanges();
            }
            }
        }
        
        /// <summary>
        /// Same pattern as Account, acting on ItemId.
        /// </summary>
        [Mapped]
        public PFItem Item { get
			{
				_LazyLoader?.Load(this, "Item");
				_LoadInvoker?.Invoke(_Item);
				return _Item;
			} set
            {
    		var currentValue = _Item;
            if (!ReferenceEquals(currentValue, value))
            {
                SendPropertyChanging();
                  if (currentValue != null)
                  {
                      _Item = null;
                      currentValue.BusinessEventLine.Remove(this);
                  }
                _Item = value;
                if (value != null) {
                    value.BusinessEventLine.Add(this);
                    _ItemId = ((IEntityServices)value).RealId;
                } else {
                    _ItemId = default(int?);
                }
                SendPropertyChanged("Item");
                    ((IEntityServices)this).ForceDetectChanges();
            }
            }
        }
        
        /// <summary>
        /// Same pattern as Account, acting on LocationId.
        /// </summary>
        [Mapped]
        public PFLocation Location { get
			{
				_LazyLoader?.Load(this, "Location");
				_LoadInvoker?.Invoke(_Location);
				return _Location;
			} set
            {
    		var currentValue = _Location;
            if (!ReferenceEquals(currentValue, value))
            {
                SendPropertyChanging();
                  if (currentValue != null)
                  {
                      _Location = null;
                      currentValue.BusinessEventLine.Remove(this);
                  }
                _Location = value;
                if (value != null) {
                    value.BusinessEventLine.Add(this);
                    _LocationId = ((IEntityServices)value).RealId;
                } else {
                    _LocationId = default(int?);
                }
                SendPropertyChanged("Location");
                    ((IEntityServices)this).ForceDetectChanges();
            }
            }
        }
        
        /// <summary>
        /// Uses the account's PayBillEventLine collection, not BusinessEventLine. If one account is
        /// both Account and GainLossAccount, the line sits in two of its collections.
        /// </summary>
        [Mapped]
        public PFAccount GainLossAccount { get
			{
				_LazyLoader?.Load(this, "GainLossAccount");
				_LoadInvoker?.Invoke(_GainLossAccount);
				return _GainLossAccount;
			} set
            {
    		var currentValue = _GainLossAccount;
            if (!ReferenceEquals(currentValue, value))
            {
                SendPropertyChanging();
                  if (currentValue != null)
                  {
                      _GainLossAccount = null;
                      currentValue.PayBillEventLine.Remove(this);
                  }
                _GainLossAccount = value;
                if (value != null) {
                    value.PayBillEventLine.Add(this);
                    _GainLossAccountId = ((IEntityServices)value).RealId;
                } else {
                    _GainLossAccountId = default(int?);
                }
                SendPropertyChanged("GainLossAccount");
                    ((IEntityServices)this).ForceDetectChanges();
            }
            }
        }
        
        /// <summary>
        /// Same pattern as Account, acting on PayrollCategoryId.
        /// </summary>
        [Mapped]
        public PFPayrollCategory PayrollCategory { get
			{
				_LazyLoader?.Load(this, "PayrollCategory");
				_LoadInvoker?.Invoke(_PayrollCategory);
				return _PayrollCategory;
			} set
            {
    		var currentValue = _PayrollCategory;
            if (!ReferenceEquals(currentValue, value))
            {
                SendPropertyChanging();
                  if (currentValue != null)
                  {
                      _PayrollCategory = null;
                      currentValue.BusinessEventLine.Remove(this);
                  }
                _PayrollCategory = value;
                if (value != null) {
                    value.BusinessEventLine.Add(this);
                    _PayrollCategoryId = ((IEntityServices)value).RealId;
                } else {
                    _PayrollCategoryId = default(int?);
                }
                SendPropertyChanged("PayrollCategory");
                    ((IEntityServices)this).ForceDetectChanges();
            }
            }
        }
        
        /// <summary>
        /// The sale role joins BusinessEventLine_SaleEvent, so this membership stays apart from the
        /// parent role held by BusinessEvent.
        /// </summary>
        [Mapped]
        public PFBusinessEvent SaleEvent { get
			{
				_LazyLoader?.Load(this, "SaleEvent");
				_LoadInvoker?.Invoke(_SaleEvent);
				return _SaleEvent;
			} set
            {
    		var currentValue = _SaleEvent;
            if (!ReferenceEquals(currentValue, value))
            {
                SendPropertyChanging();
                  if (currentValue != null)
                  {
                      _SaleEvent = null;
                      currentValue.BusinessEventLine_SaleEvent.Remove(this);
                  }
                _SaleEvent = value;
                if (value != null) {
                    value.BusinessEventLine_SaleEvent.Add(this);
                    _SaleEventId = ((IEntityServices)value).RealId;
                } else {
                    _SaleEventId = default(int?);
                }
                SendPropertyChanged("SaleEvent");
                    ((IEntityServices)this).ForceDetectChanges();
            }
            }
        }
        
        /// <summary>
        /// Same pattern as Account, acting on SuperannuationFundId.
        /// </summary>
        [Mapped]
        public PFSuperannuationFund SuperannuationFund { get
			{
				_LazyLoader?.Load(this, "SuperannuationFund");
				_LoadInvoker?.Invoke(_SuperannuationFund);
				return _SuperannuationFund;
			} set
            {
    		var currentValue = _SuperannuationFund;
            if (!ReferenceEquals(currentValue, value))
            {
                SendPropertyChanging();
                  if (currentValue != null)
                  {
                      _SuperannuationFund = null;
                      currentValue.BusinessEventLine.Remove(this);
                  }
                _SuperannuationFund = value;
                if (value != null) {
                    value.BusinessEventLine.Add(this);
                    _SuperannuationFundId = ((IEntityServices)value).RealId;
                } else {
                    _SuperannuationFundId = default(int?);
                }
                SendPropertyChanged("SuperannuationFund");
                    ((IEntityServices)this).ForceDetectChanges();
            }
            }
        }
        
        /// <summary>
        /// The employee-payment role joins the event's BusinessEventLine_BusinessEvent1 collection
        /// and sets EmployeePaymentEventId.
        /// </summary>
        [Mapped]
        public PFBusinessEvent EmployeePaymentEvent { get
			{
				_LazyLoader?.Load(this, "EmployeePaymentEvent");
				_LoadInvoker?.Invoke(_EmployeePaymentEvent);
				return _EmployeePaymentEvent;
			} set
            {
    		var currentValue = _EmployeePaymentEvent;
            if (!ReferenceEquals(currentValue, value))
            {
                SendPropertyChanging();
                  if (currentValue != null)
                  {
                      _EmployeePaymentEvent = null;
                      currentValue.BusinessEventLine_BusinessEvent1.Remove(this);
                  }
                _EmployeePaymentEvent = value;
                if (value != null) {
                    value.BusinessEventLine_BusinessEvent1.Add(this);
                    _EmployeePaymentEventId = ((IEntityServices)value).RealId;
                } else {
                    _EmployeePaymentEventId = default(int?);
                }
                SendPropertyChanged("EmployeePaymentEvent");
                    ((IEntityServices)this).ForceDetectChanges();
            }
            }
        }
        
        /// <summary>
        /// Links to a payroll payment line rather than to an event, and joins that line's
        /// BusinessEventLine collection.
        /// </summary>
        [Mapped]
        public PFEmployeePaymentEventLine EmployeePaymentEventLine { get
			{
				_LazyLoader?.Load(this, "EmployeePaymentEventLine");
				_LoadInvoker?.Invoke(_EmployeePaymentEventLine);
				return _EmployeePaymentEventLine;
			} set
            {
    		var currentValue = _EmployeePaymentEventLine;
            if (!ReferenceEquals(currentValue, value))
            {
                SendPropertyChanging();
                  if (currentValue != null)
                  {
                      _EmployeePaymentEventLine = null;
                      currentValue.BusinessEventLine.Remove(this);
                  }
                _EmployeePaymentEventLine = value;
                if (value != null) {
                    value.BusinessEventLine.Add(this);
                    _EmployeePaymentEventLineId = ((IEntityServices)value).RealId;
                } else {
                    _EmployeePaymentEventLineId = default(int?);
                }
                SendPropertyChanged("EmployeePaymentEventLine");
                    ((IEntityServices)this).ForceDetectChanges();
            }
            }
        }
        
        /// <summary>
        /// Writes _PurchaseOrderItemLineId; no field here is named after the navigation.
        /// </summary>
        [Mapped]
        public PFPurchaseOrderLine PurchaseOrderLine { get
			{
				_LazyLoader?.Load(this, "PurchaseOrderLine");
				_LoadInvoker?.Invoke(_PurchaseOrderLine);
				return _PurchaseOrderLine;
			} set
            {
    		var currentValue = _PurchaseOrderLine;
            if (!ReferenceEquals(currentValue, value))
            {
                SendPropertyChanging();
                  if (currentValue != null)
                  {
                      _PurchaseOrderLine = null;
                      currentValue.BusinessEventLine.Remove(this);
                  }
                _PurchaseOrderLine = value;
                if (value != null) {
                    value.BusinessEventLine.Add(this);
                    _PurchaseOrderItemLineId = ((IEntityServices)value).RealId;
                } else {
                    _PurchaseOrderItemLineId = default(int?);
                }
                SendPropertyChanged("PurchaseOrderLine");
                    ((IEntityServices)this).ForceDetectChanges();
            }
            }
        }

        /// <summary>
        /// The purchase role joins the event's BusinessEventLine_PurchaseEvent collection.
        /// </summary>
        [Mapped]
        public PFBusinessEvent PurchaseEvent
        {
            get
            {
                _LazyLoader?.Load(this, "PurchaseEvent");
                _LoadInvoker?.Invoke(_PurchaseEvent);
                return _PurchaseEvent;
            }
            set
            {
                var currentValue = _PurchaseEvent;
                if (!ReferenceEquals(currentValue, value))
                {
                    SendPropertyChanging();
                    if (currentValue != null)
                    {
                        _PurchaseEvent = null;
                        currentValue.BusinessEventLine_PurchaseEvent.Remove(this);
                    }
                    _PurchaseEvent = value;
                    if (value != null)
                    {
                        value.BusinessEventLine_PurchaseEvent.Add(this);
                        _PurchaseEventId = ((IEntityServices)value).RealId;
                    }
                    else
                    {
                        _PurchaseEventId = default(int?);
                    }
                    SendPropertyChanged("PurchaseEvent");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        /// <summary>
        /// The original-event role joins BusinessEventLine_BusinessEventOriginal, the fifth
        /// distinct collection on PFBusinessEvent.
        /// </summary>
        [Mapped]
        public PFBusinessEvent OriginalEvent
        {
            get
            {
                _LazyLoader?.Load(this, "OriginalEvent");
                _LoadInvoker?.Invoke(_OriginalEvent);
                return _OriginalEvent;
            }
            set
            {
                var currentValue = _OriginalEvent;
                if (!ReferenceEquals(currentValue, value))
                {
                    SendPropertyChanging();
                    if (currentValue != null)
                    {
                        _OriginalEvent = null;
                        currentValue.BusinessEventLine_BusinessEventOriginal.Remove(this);
                    }
                    _OriginalEvent = value;
                    if (value != null)
                    {
                        value.BusinessEventLine_BusinessEventOriginal.Add(this);
                        _OriginalEventId = ((IEntityServices)value).RealId;
                    }
                    else
                    {
                        _OriginalEventId = default(int?);
                    }
                    SendPropertyChanged("OriginalEvent");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        /// <summary>
        /// Same pattern as Account, acting on PurchaseOrderId.
        /// </summary>
        [Mapped]
        public PFPurchaseOrder PurchaseOrder
        {
            get
            {
                _LazyLoader?.Load(this, "PurchaseOrder");
                _LoadInvoker?.Invoke(_PurchaseOrder);
                return _PurchaseOrder;
            }
            set
            {
                var currentValue = _PurchaseOrder;
                if (!ReferenceEquals(currentValue, value))
                {
                    SendPropertyChanging();
                    if (currentValue != null)
                    {
                        _PurchaseOrder = null;
                        currentValue.BusinessEventLine.Remove(this);
                    }
                    _PurchaseOrder = value;
                    if (value != null)
                    {
                        value.BusinessEventLine.Add(this);
                        _PurchaseOrderId = ((IEntityServices)value).RealId;
                    }
                    else
                    {
                        _PurchaseOrderId = default(int?);
                    }
                    SendPropertyChanged("PurchaseOrder");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        /// <summary>
        /// Same pattern as Account, acting on SaleOrderId.
        /// </summary>
        [Mapped]
        public PFSaleOrder SaleOrder
        {
            get
            {
                _LazyLoader?.Load(this, "SaleOrder");
                _LoadInvoker?.Invoke(_SaleOrder);
                return _SaleOrder;
            }
            set
            {
                var currentValue = _SaleOrder;
                if (!ReferenceEquals(currentValue, value))
                {
                    SendPropertyChanging();
                    if (currentValue != null)
                    {
                        _SaleOrder = null;
                        currentValue.BusinessEventLine.Remove(this);
                    }
                    _SaleOrder = value;
                    if (value != null)
                    {
                        value.BusinessEventLine.Add(this);
                        _SaleOrderId = ((IEntityServices)value).RealId;
                    }
                    else
                    {
                        _SaleOrderId = default(int?);
                    }
                    SendPropertyChanged("SaleOrder");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        /// <summary>
        /// Same pattern as Account, acting on ActivityId.
        /// </summary>
        [Mapped]
        public PFActivity Activity
        {
            get
            {
                _LazyLoader?.Load(this, "Activity");
                _LoadInvoker?.Invoke(_Activity);
                return _Activity;
            }
            set
            {
                var currentValue = _Activity;
                if (!ReferenceEquals(currentValue, value))
                {
                    SendPropertyChanging();
                    if (currentValue != null)
                    {
                        _Activity = null;
                        currentValue.BusinessEventLine.Remove(this);
                    }
                    _Activity = value;
                    if (value != null)
                    {
                        value.BusinessEventLine.Add(this);
                        _ActivityId = ((IEntityServices)value).RealId;
                    }
                    else
                    {
                        _ActivityId = default(int?);
                    }
                    SendPropertyChanged("Activity");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        /// <summary>
        /// The getter loads the children on first access and returns the live set, so adding to it
        /// runs the attach callback below.
        /// </summary>
        [Mapped]
        public ICollection<PFSuperPortalEventLineInfo> SuperPortalEventLineInfo { get
			{
				_LazyLoader?.Load(this, "SuperPortalEventLineInfo");
				_LoadInvoker?.Invoke(_SuperPortalEventLineInfo);
				return _SuperPortalEventLineInfo;
			} set
            {
                // Replaces the set without detaching the members of the old one and without
                // raising change events. A value that is not a NotifyingHashSet gets no attach or
                // detach callbacks.
                _SuperPortalEventLineInfo = value;
                ((value as NotifyingHashSet<PFSuperPortalEventLineInfo>)) ?.InjectEntityServices(this);
                ((IEntityServices)this).ForceDetectChanges();
            }
        }
        
        /// <summary>
        /// The getter loads the details on first access; adds and removes go through the callbacks
        /// below.
        /// </summary>
        [Mapped]
        public ICollection<PFPayLiabilityDetails> PayLiabilityDetails { get
			{
				_LazyLoader?.Load(this, "PayLiabilityDetails");
				_LoadInvoker?.Invoke(_PayLiabilityDetails);
				return _PayLiabilityDetails;
			} set
            {
                // Same replacement rule as SuperPortalEventLineInfo: only a NotifyingHashSet gets
                // this entity's services injected.
                _PayLiabilityDetails = value;
                ((value as NotifyingHashSet<PFPayLiabilityDetails>)) ?.InjectEntityServices(this);
                ((IEntityServices)this).ForceDetectChanges();
            }
            }

        /// <summary>
        /// Virtual, so a subclass can change or suppress the notification; every setter and
        /// callback in this class goes through here.
        /// </summary>
        protected virtual void SendPropertyChanging()
        {
            if ((PropertyChanging != null))
            {
                PropertyChanging(this, emptyChangingEventArgs);
            }
        }

        /// <summary>
        /// Allocates fresh args for each call, unlike the shared changing args, because these carry
        /// the property name.
        /// </summary>
        protected virtual void SendPropertyChanged(String propertyName)
        {
            if ((PropertyChanged != null))
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        /// <summary>
        /// Runs when a child is added to the set. Setting the child's back-reference lets the
        /// child's own setter record the link from its side.
        /// </summary>
        private void attach_SuperPortalEventLineInfo(PFSuperPortalEventLineInfo entity)
        {
            SendPropertyChanging();
            entity.BusinessEventLine = this;
        }

        /// <summary>
        /// Runs on removal and leaves the child with no parent line.
        /// </summary>
        private void detach_SuperPortalEventLineInfo(PFSuperPortalEventLineInfo entity)
        {
            SendPropertyChanging();
            entity.BusinessEventLine = null;
        }
        /// <summary>
        /// Mirrors attach_SuperPortalEventLineInfo for the pay liability set.
        /// </summary>
        private void attach_PayLiabilityDetails(PFPayLiabilityDetails entity)
        {
            SendPropertyChanging();
            entity.BusinessEventLine = this;
        }
        /// <summary>
        /// Clears the back-reference of a removed pay liability child.
        /// </summary>
        private void detach_PayLiabilityDetails(PFPayLiabilityDetails entity)
        {
            SendPropertyChanging();
            entity.BusinessEventLine = null;
        }

        /// <summary>
        /// Takes factories instead of instances, so a service is built only when its slot is empty.
        /// A second call keeps the services from the first call.
        /// </summary>
        void IEntityServices.SetServices
        (
            Func<External::Infrastructure.ILazyLoader> lazyLoader,
            Func<ILoadInvoker> loadInvoker,
            Func<IForceDetectChanges> forceDetectChanges
        )
        {
            // A loader passed to the constructor already fills this slot, so the factory is never
            // called in that case.
            if (_LazyLoader == null)
                _LazyLoader = lazyLoader();

            if (_LoadInvoker == null)
                _LoadInvoker = loadInvoker();

            if (_ForceDetectChanges == null)
                _ForceDetectChanges = forceDetectChanges();
        }

        /// <summary>
        /// Clears all three services together. Afterwards, getters return the cached fields without
        /// loading, and setters raise events without forcing change detection.
        /// </summary>
        void IEntityServices.ClearServices()
        {
            _LazyLoader = null;
            _LoadInvoker = null;
            _ForceDetectChanges = null;
        }

        /// <summary>
        /// Every setter ends with this call. It does nothing while no change detector is attached.
        /// </summary>
        void IEntityServices.ForceDetectChanges()
        {
            _ForceDetectChanges?.ForceDetectChanges();
        }

        /// <summary>
        /// Zeroes the key without events or change detection, so listeners and the change detector
        /// are not told.
        /// </summary>
        void IEntityServices.ResetEntityId()
        {
            _RecordID = 0;
        }
    }
}
