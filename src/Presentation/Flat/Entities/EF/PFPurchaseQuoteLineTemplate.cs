/*
 * Holds one row of the PurchaseQuoteLineTemplate table as an Entity Framework entity with change
 * notification. Every property setter follows the same path: it ignores a value equal to the
 * current one, checks decimals and dates against SQL Server limits, raises PropertyChanging,
 * stores the value, raises PropertyChanged and asks the injected change-detection service to run.
 * The six navigation properties keep both sides of each relation in step. They remove this line
 * from the old parent's PurchaseQuoteLineTemplate collection, add it to the new one and copy the
 * parent's RealId into the matching foreign-key field. Lazy loading, load hooks and change
 * detection come from three service fields that are set through the constructor or SetServices and
 * dropped by ClearServices.
 */
namespace VALNEVIK.Huxley.Presentation.Flat.Entities.EF {
    using Microsoft.EntityFrameworkCore.Infrastructure;
    using VALNEVIK.Huxley.API;
    using VALNEVIK.Huxley.Utilities.Context;
    using System;
    using System.ComponentModel;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    using System.Data.SqlTypes;
    using System.Runtime.CompilerServices;

    /// <summary>
    /// Flat entity for one purchase quote line template, exposed to EF through the Mapped, Column
    /// and Key attributes. All other code talks to it through IEntityServices (RealId, SetServices,
    /// ClearServices, ForceDetectChanges, ResetEntityId) and the two property-change events.
    /// Services and event handlers are non-serialized, so a deserialized copy has no lazy loading
    /// or change detection until SetServices runs again.
    /// </summary>
    [Serializable]
	[Table("PurchaseQuoteLineTemplate")]
    public class PFPurchaseQuoteLineTemplate : IEFFlatPresentationEntity
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="PFPurchaseQuoteLineTemplate" /> class.
        /// <para>Used by EntityFramework.</para>
        /// </summary>
        public PFPurchaseQuoteLineTemplate()
        {
            // Every navigation reference starts empty, so until EF or a caller fills one, its
            // getter returns null unless the lazy loader supplies the related row.
            this._PurchaseQuoteTemplate = null;
			this._Account = null;
			this._Job = null;
			this._TaxCode = null;
			this._Item = null;
			this._Activity = null;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="PFPurchaseQuoteLineTemplate" /> class.
        /// <para>Used by EntityFramework.</para>
        /// </summary>
        public PFPurchaseQuoteLineTemplate(ILazyLoader lazyLoader, ILoadInvoker loadInvoker)
            : this()
        {
            // Services passed here are kept: SetServices later fills only the slots that are still
            // null, so it cannot replace them. _ForceDetectChanges is not set here and stays null
            // until SetServices provides it.
            _LazyLoader = lazyLoader;
            _LoadInvoker = loadInvoker;
        }

        /// <summary>
        /// RecordID mapped from database column [PurchaseQuoteLineTemplate.RecordID].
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
                // The guard makes assigning the same key a no-op with no events. ResetEntityId
                // writes the backing field directly, so that path raises no notifications at all.
                if (_RecordID != value)
				{
                    // PropertyChanging must fire before the field changes and PropertyChanged
                    // after it, so listeners see the old value, then the new one.
                    // ForceDetectChanges runs last so the tracker sees the final state.
                    SendPropertyChanging();
			        _RecordID = value;
                    SendPropertyChanged("RecordID");
				    ((IEntityServices)this).ForceDetectChanges();
                }
			}
		}
		
        /// <summary>
        /// ChangeCtr mapped from database column [PurchaseQuoteLineTemplate.ChangeCtr].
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
                // Because byte[] uses reference comparison here, a new array with the same bytes
                // counts as a change and raises events, while changing bytes inside the current
                // array does not. [Timestamp] makes EF treat this column as a row-version
                // concurrency token.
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
        /// Type mapped from database column [PurchaseQuoteLineTemplate.Type].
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
                // A plain int with no range check; any value, including 0 and negatives, is stored
                // and notified.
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
        /// Description mapped from database column [PurchaseQuoteLineTemplate.Description].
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
                // String != compares contents, so assigning an equal string is a no-op. The setter
                // does no length check; the 1000 limit exists only as attribute metadata for EF
                // and validators.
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
        /// LineNumber mapped from database column [PurchaseQuoteLineTemplate.LineNumber].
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
                // No uniqueness or ordering among lines is enforced here; duplicate or gapped line
                // numbers are stored as given.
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
        /// Amount mapped from database column [PurchaseQuoteLineTemplate.Amount].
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
                if (_Amount != value)
				{
				    // Null skips validation and is stored directly. A non-null value must fit SQL
				    // decimal(19,6), which leaves 13 digits before the point. For example,
				    // 9999999999999.5 fits, but 10000000000000 needs 14 integer digits plus 6
				    // scale digits (20 > 19), so the conversion throws.
				    if (value.HasValue)
				    {
				        try {
				            // The converted result is discarded. The call only tests whether the
				            // value fits, and the original decimal is what gets stored.
				            SqlDecimal.ConvertToPrecScale(new System.Data.SqlTypes.SqlDecimal(value.Value), 19, 6);
				        }
				        catch(Exception ex) {
				            // Any conversion failure is rethrown as InvalidValue with the original
				            // exception inside. Nothing has been assigned or notified yet, so the
				            // entity keeps its previous value.
				            throw new HuxleyDataException(ExceptionCodes.InvalidValue, ex);
				        }
				    }
                    SendPropertyChanging();
			        _Amount = value;
                    SendPropertyChanged("Amount");
				    ((IEntityServices)this).ForceDetectChanges();
                }
			}
		}
		
        /// <summary>
        /// AmountForeign mapped from database column [PurchaseQuoteLineTemplate.AmountForeign].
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
				    // The same decimal(19,6) check as Amount. Checking happens before
				    // PropertyChanging, so a rejected value raises no event.
				    if (value.HasValue)
				    {
				        try {
				            SqlDecimal.ConvertToPrecScale(new System.Data.SqlTypes.SqlDecimal(value.Value), 19, 6);
				        }
				        catch(Exception ex) {
				            throw new HuxleyDataException(ExceptionCodes.InvalidValue, ex);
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
        /// Date mapped from database column [PurchaseQuoteLineTemplate.Date].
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
                if (_Date != value)
				{
				    if (value.HasValue)
				    {
				        // SqlDateTime covers a narrower range than DateTime. For example,
				        // DateTime.MinValue, the default of an unset DateTime, falls below
				        // SqlDateTime.MinValue and is rejected here, not at save time. Null skips
				        // the check.
				        if (value.Value < (DateTime)SqlDateTime.MinValue || value.Value > (DateTime)SqlDateTime.MaxValue)
				        {
				            // The rejected value goes into the exception, and the field, events
				            // and change detection are left untouched.
				            throw new HuxleyDataException(ExceptionCodes.InvalidValue, "Invalid Date", value);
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
        /// UnitCount mapped from database column [PurchaseQuoteLineTemplate.UnitCount].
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
				    // Same decimal(19,6) limit as the other amounts; a null count is allowed and
				    // skips the check.
				    if (value.HasValue)
				    {
				        try {
				            SqlDecimal.ConvertToPrecScale(new System.Data.SqlTypes.SqlDecimal(value.Value), 19, 6);
				        }
				        catch(Exception ex) {
				            throw new HuxleyDataException(ExceptionCodes.InvalidValue, ex);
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
        /// UnitOfMeasure mapped from database column [PurchaseQuoteLineTemplate.UnitOfMeasure].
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
                // No length check is done, so values longer than the StringLength(5) metadata are
                // accepted here.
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
        /// UnitAmount mapped from database column [PurchaseQuoteLineTemplate.UnitAmount].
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
				    // Same decimal(19,6) check and failure behavior as Amount.
				    if (value.HasValue)
				    {
				        try {
				            SqlDecimal.ConvertToPrecScale(new System.Data.SqlTypes.SqlDecimal(value.Value), 19, 6);
				        }
				        catch(Exception ex) {
				            throw new HuxleyDataException(ExceptionCodes.InvalidValue, ex);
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
        /// UnitAmountForeign mapped from database column [PurchaseQuoteLineTemplate.UnitAmountForeign].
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
				    // Same decimal(19,6) check and failure behavior as Amount.
				    if (value.HasValue)
				    {
				        try {
				            SqlDecimal.ConvertToPrecScale(new System.Data.SqlTypes.SqlDecimal(value.Value), 19, 6);
				        }
				        catch(Exception ex) {
				            throw new HuxleyDataException(ExceptionCodes.InvalidValue, ex);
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
        /// PercentDiscount mapped from database column [PurchaseQuoteLineTemplate.PercentDiscount].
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
				    // Only the decimal(19,6) limit is checked. Nothing here keeps the discount
				    // within a percentage range, so negative or large values pass if they fit.
				    if (value.HasValue)
				    {
				        try {
				            SqlDecimal.ConvertToPrecScale(new System.Data.SqlTypes.SqlDecimal(value.Value), 19, 6);
				        }
				        catch(Exception ex) {
				            throw new HuxleyDataException(ExceptionCodes.InvalidValue, ex);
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
        /// ParentPurchaseQuoteTemplateId mapped from database column [PurchaseQuoteLineTemplate.ParentPurchaseQuoteTemplateId].
        /// </summary>
		[Mapped]
		[Column("ParentPurchaseQuoteTemplateId")]
		public int ParentPurchaseQuoteTemplateId
		{
			get
			{
				return _ParentPurchaseQuoteTemplateId;
			}

			set
			{
                // Setting this id directly does not touch _PurchaseQuoteTemplate, so the id and
                // the navigation reference can disagree. The navigation setter below writes the
                // backing field itself and skips this setter's notifications.
                if (_ParentPurchaseQuoteTemplateId != value)
				{
                    SendPropertyChanging();
			        _ParentPurchaseQuoteTemplateId = value;
                    SendPropertyChanged("ParentPurchaseQuoteTemplateId");
				    ((IEntityServices)this).ForceDetectChanges();
                }
			}
		}
		
        /// <summary>
        /// AccountId mapped from database column [PurchaseQuoteLineTemplate.AccountId].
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
                // Nullable foreign key. Null means no account, and the Account setter writes null
                // here when it is cleared.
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
        /// JobId mapped from database column [PurchaseQuoteLineTemplate.JobId].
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
        /// TaxCodeId mapped from database column [PurchaseQuoteLineTemplate.TaxCodeId].
        /// </summary>
		[Mapped]
		[Column("TaxCodeId")]
		public int? TaxCodeId
		{
			get
			{
				return _TaxCodeId;
			}

			set
			{
                if (_TaxCodeId != value)
				{
                    SendPropertyChanging();
			        _TaxCodeId = value;
                    SendPropertyChanged("TaxCodeId");
				    ((IEntityServices)this).ForceDetectChanges();
                }
			}
		}
		
        /// <summary>
        /// ItemId mapped from database column [PurchaseQuoteLineTemplate.ItemId].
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
        /// ActivityId mapped from database column [PurchaseQuoteLineTemplate.ActivityId].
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
        /// Source mapped from database column [PurchaseQuoteLineTemplate.accessor_ParentPurchaseQuoteTemplateId].
        /// </summary>
		[Mapped]
		public PFPurchaseQuoteTemplate PurchaseQuoteTemplate
		{
			get
			{
                // The lazy loader may fill _PurchaseQuoteTemplate from the database first. The
                // load invoker then gets the current reference, which can still be null, before it
                // is returned. With no services set, only the stored field comes back.
                _LazyLoader?.Load(this, nameof(PurchaseQuoteTemplate));
                _LoadInvoker?.Invoke(_PurchaseQuoteTemplate);
				return _PurchaseQuoteTemplate;
			}

			set
			{
                // The old reference is captured so it can be detached. Comparison is by reference,
                // so assigning the same parent again does nothing.
                var inverseEntity = _PurchaseQuoteTemplate;
                if (inverseEntity != value)
				{
                    SendPropertyChanging();

				    // The field is cleared before Remove, so any code reached through the old
				    // parent's collection already sees this line detached from it.
				    if (inverseEntity != null)
				    {
				        _PurchaseQuoteTemplate = null;
				        inverseEntity.PurchaseQuoteLineTemplate.Remove(this);
				    }

				    _PurchaseQuoteTemplate = value;

                    if (value != null)
				    {
				        // Adding to the new parent's collection keeps the inverse side in step.
				        // The foreign key is copied from the parent's RealId once, so a later
				        // change to that id is not reflected here.
				        value.PurchaseQuoteLineTemplate.Add(this);
				        _ParentPurchaseQuoteTemplateId = ((IEntityServices)value).RealId;
				    }
				    else
				    {
				        // The parent id is a non-nullable int, so clearing the parent writes 0
				        // rather than null.
				        _ParentPurchaseQuoteTemplateId = 0;
				    }

				    // Only the navigation property's name is raised. Listeners get no separate
				    // ParentPurchaseQuoteTemplateId notification even though that field changed.
				    SendPropertyChanged("PurchaseQuoteTemplate");
				    ((IEntityServices)this).ForceDetectChanges();
                }
			}
		}
		
        /// <summary>
        /// Source mapped from database column [PurchaseQuoteLineTemplate.accessor_AccountId].
        /// </summary>
		[Mapped]
		public PFAccount Account
		{
			get
			{
                // Same loading sequence as PurchaseQuoteTemplate: lazy load, then the load hook,
                // then return the field as it stands.
                _LazyLoader?.Load(this, nameof(Account));
                _LoadInvoker?.Invoke(_Account);
				return _Account;
			}

			set
			{
                var inverseEntity = _Account;
                if (inverseEntity != value)
				{
                    SendPropertyChanging();

				    // Detaches this line from the old account's collection before the new one is
				    // attached.
				    if (inverseEntity != null)
				    {
				        _Account = null;
				        inverseEntity.PurchaseQuoteLineTemplate.Remove(this);
				    }

				    _Account = value;

                    if (value != null)
				    {
				        // For example, assigning an account whose RealId is 42 adds this line to
				        // its collection and sets _AccountId to 42 with no AccountId change event.
				        // Assigning null sets _AccountId to null.
				        value.PurchaseQuoteLineTemplate.Add(this);
				        _AccountId = ((IEntityServices)value).RealId;
				    }
				    else
				    {
				        _AccountId = null;
				    }

				    SendPropertyChanged("Account");
				    ((IEntityServices)this).ForceDetectChanges();
                }
			}
		}
		
        /// <summary>
        /// Source mapped from database column [PurchaseQuoteLineTemplate.accessor_JobId].
        /// </summary>
		[Mapped]
		public PFJob Job
		{
			get
			{
                _LazyLoader?.Load(this, nameof(Job));
                _LoadInvoker?.Invoke(_Job);
				return _Job;
			}

			set
			{
                // Same two-sided update as Account, applied to the job and _JobId.
                var inverseEntity = _Job;
                if (inverseEntity != value)
				{
                    SendPropertyChanging();

				    if (inverseEntity != null)
				    {
				        _Job = null;
				        inverseEntity.PurchaseQuoteLineTemplate.Remove(this);
				    }

				    _Job = value;

                    if (value != null)
				    {
				        value.PurchaseQuoteLineTemplate.Add(this);
				        _JobId = ((IEntityServices)value).RealId;
				    }
				    else
				    {
				        // A nullable key, so clearing the job leaves no job id instead of 0.
				        _JobId = null;
				    }

				    SendPropertyChanged("Job");
				    ((IEntityServices)this).ForceDetectChanges();
                }
			}
		}
		
        /// <summary>
        /// Source mapped from database column [PurchaseQuoteLineTemplate.accessor_TaxCodeId].
        /// </summary>
		[Mapped]
		public PFTaxCode TaxCode
		{
			get
			{
                _LazyLoader?.Load(this, nameof(TaxCode));
                _LoadInvoker?.Invoke(_TaxCode);
				return _TaxCode;
			}

			set
			{
                // Same two-sided update as Account, applied to the tax code and _TaxCodeId.
                var inverseEntity = _TaxCode;
                if (inverseEntity != value)
				{
                    SendPropertyChanging();

				    if (inverseEntity != null)
				    {
				        _TaxCode = null;
				        inverseEntity.PurchaseQuoteLineTemplate.Remove(this);
				    }

				    _TaxCode = value;

                    if (value != null)
				    {
				        value.PurchaseQuoteLineTemplate.Add(this);
				        _TaxCodeId = ((IEntityServices)value).RealId;
				    }
				    else
				    {
				        _TaxCodeId = null;
				    }

				    SendPropertyChanged("TaxCode");
				    ((IEntityServices)this).ForceDetectChanges();
                }
			}
		}
		
        /// <summary>
        /// Source mapped from database column [PurchaseQuoteLineTemplate.accessor_ItemId].
        /// </summary>
		[Mapped]
		public PFItem Item
		{
			get
			{
                _LazyLoader?.Load(this, nameof(Item));
                _LoadInvoker?.Invoke(_Item);
				return _Item;
			}

			set
			{
                // Same two-sided update as Account, applied to the item and _ItemId.
                var inverseEntity = _Item;
                if (inverseEntity != value)
				{
                    SendPropertyChanging();

				    if (inverseEntity != null)
				    {
				        _Item = null;
				        inverseEntity.PurchaseQuoteLineTemplate.Remove(this);
				    }

				    _Item = value;

                    if (value != null)
				    {
				        value.PurchaseQuoteLineTemplate.Add(this);
				        _ItemId = ((IEntityServices)value).RealId;
				    }
				    else
				    {
				        _ItemId = null;
				    }

				    SendPropertyChanged("Item");
				    ((IEntityServices)this).ForceDetectChanges();
                }
			}
		}
		
        /// <summary>
        /// Source mapped from database column [PurchaseQuoteLineTemplate.accessor_ActivityId].
        /// </summary>
		[Mapped]
		public PFActivity Activity
		{
			get
			{
                _LazyLoader?.Load(this, nameof(Activity));
                _LoadInvoker?.Invoke(_Activity);
				return _Activity;
			}

			set
			{
                // Same two-sided update as Account, applied to the activity and _ActivityId.
                var inverseEntity = _Activity;
                if (inverseEntity != value)
				{
                    SendPropertyChanging();

				    if (inverseEntity != null)
				    {
				        _Activity = null;
				        inverseEntity.PurchaseQuoteLineTemplate.Remove(this);
				    }

				    _Activity = value;

                    if (value != null)
				    {
				        value.PurchaseQuoteLineTemplate.Add(this);
				        _ActivityId = ((IEntityServices)value).RealId;
				    }
				    else
				    {
				        _ActivityId = null;
				    }

				    SendPropertyChanged("Activity");
				    ((IEntityServices)this).ForceDetectChanges();
                }
			}
		}
		
		/// <summary>
        /// Occurs when a property is changing.
        /// </summary>
        [field: NonSerialized]
        public event PropertyChangingEventHandler PropertyChanging;

        /// <summary>
        /// Occurs when a property has changed.
        /// </summary>
        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        protected virtual void SendPropertyChanging()
        {
            // With no subscribers the call does nothing, so setters work the same whether or not
            // anything is listening.
            if ((PropertyChanging != null))
            {
                // One shared, static args instance is reused for every property. A changing
                // handler learns that a change is coming but not which property; the
                // PropertyChanged that follows names it.
                PropertyChanging(this, emptyChangingEventArgs);
            }
        }

        protected virtual void SendPropertyChanged(String propertyName)
        {
            if ((PropertyChanged != null))
            {
                // A new args object carries the property name the setter passed in, such as
                // "Amount".
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
        
        int IEntityServices.RealId
        {
            get
            {
                // This is the value the navigation setters read from a referenced entity to fill a
                // foreign key. Here it is RecordID, so while RecordID is 0 a caller gets 0.
                return RecordID;
            }
        }

        void IEntityServices.SetServices(Func<ILazyLoader> lazyLoader, Func<ILoadInvoker> loadInvoker, Func<IForceDetectChanges> forceDetectChanges)
        {
            // Each factory runs only when its slot is empty. Repeated calls keep the first
            // services, including those given to the constructor.
            if (_LazyLoader == null)
            {
                _LazyLoader = lazyLoader.Invoke();
            }

            if (_LoadInvoker == null)
            {
                _LoadInvoker = loadInvoker.Invoke();
            }
            
            if (_ForceDetectChanges == null)
            {
                _ForceDetectChanges = forceDetectChanges.Invoke();
            }
        }

        void IEntityServices.ClearServices()
        {
            // After clearing, navigation getters return stored fields without loading, and setters
            // still notify listeners but trigger no change detection.
            _LazyLoader = null;
            _LoadInvoker = null;
            _ForceDetectChanges = null;
        }

        void IEntityServices.ForceDetectChanges()
        {
            // Does nothing when no detection service is set, for example after ClearServices or
            // deserialization.
            _ForceDetectChanges?.ForceDetectChanges();
        }

        void IEntityServices.ResetEntityId()
        {
            // Writes the backing field directly, so no change events fire and change detection is
            // not forced.
            _RecordID = 0;
        }
        
        /// <summary>
        /// EmptyChangingEventArgs.
        /// </summary>
        private static PropertyChangingEventArgs emptyChangingEventArgs =
                new PropertyChangingEventArgs(String.Empty);
        /// <summary>
        /// RecordID.
        /// </summary>		
		private int _RecordID;
        
        /// <summary>
        /// ChangeCtr.
        /// </summary>		
		private byte[] _ChangeCtr;
        
        /// <summary>
        /// Type.
        /// </summary>		
		private int _Type;
        
        /// <summary>
        /// Description.
        /// </summary>		
		private string _Description;
        
        /// <summary>
        /// LineNumber.
        /// </summary>		
		private int _LineNumber;
        
        /// <summary>
        /// Amount.
        /// </summary>		
		private decimal? _Amount;
        
        /// <summary>
        /// AmountForeign.
        /// </summary>		
		private decimal? _AmountForeign;
        
        /// <summary>
        /// Date.
        /// </summary>		
		private DateTime? _Date;
        
        /// <summary>
        /// UnitCount.
        /// </summary>		
		private decimal? _UnitCount;
        
        /// <summary>
        /// UnitOfMeasure.
        /// </summary>		
		private string _UnitOfMeasure;
        
        /// <summary>
        /// UnitAmount.
        /// </summary>		
		private decimal? _UnitAmount;
        
        /// <summary>
        /// UnitAmountForeign.
        /// </summary>		
		private decimal? _UnitAmountForeign;
        
        /// <summary>
        /// PercentDiscount.
        /// </summary>		
		private decimal? _PercentDiscount;
        
        /// <summary>
        /// ParentPurchaseQuoteTemplateId.
        /// </summary>		
		private int _ParentPurchaseQuoteTemplateId;
        
        /// <summary>
        /// AccountId.
        /// </summary>		
		private int? _AccountId;
        
        /// <summary>
        /// JobId.
        /// </summary>		
		private int? _JobId;
        
        /// <summary>
        /// TaxCodeId.
        /// </summary>		
		private int? _TaxCodeId;
        
        /// <summary>
        /// ItemId.
        /// </summary>		
		private int? _ItemId;
        
        /// <summary>
        /// ActivityId.
        /// </summary>		
		private int? _ActivityId;
        
        /// <summary>
        /// _PurchaseQuoteTemplate.
        /// </summary>		
		private PFPurchaseQuoteTemplate _PurchaseQuoteTemplate;

        /// <summary>
        /// _Account.
        /// </summary>
		private PFAccount _Account;

        /// <summary>
        /// _Job.
        /// </summary>
		private PFJob _Job;

        /// <summary>
        /// _TaxCode.
        /// </summary>
		private PFTaxCode _TaxCode;

        /// <summary>
        /// _Item.
        /// </summary>
		private PFItem _Item;

        /// <summary>
        /// _Activity.
        /// </summary>
		private PFActivity _Activity;

        /// <summary>
        /// Field used by EF Lazy Loading.
        /// </summary>
        [NonSerialized]
        protected ILazyLoader _LazyLoader;

        /// <summary>
        /// Helper used to fire relevant events when hooked properties are queried.
        /// </summary>
        [NonSerialized]
        protected ILoadInvoker _LoadInvoker;

        /// <summary>
        /// Use to fire any relevant events related to preserving collection counts etc.
        /// </summary>
        [NonSerialized]
        protected IForceDetectChanges _ForceDetectChanges;
    }
}
