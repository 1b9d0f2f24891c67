/*
 * Maps one row of the PurchaseOrderLineTemplate table to an Entity Framework entity whose property
 * setters do the bookkeeping. Each scalar setter returns early when the value is unchanged.
 * Otherwise it validates decimal and date values, raises PropertyChanging, stores the value,
 * raises PropertyChanged and then asks the injected change-detection service to run. Each
 * navigation getter first asks the lazy loader to fill the reference and then passes it to the
 * load invoker. Each navigation setter moves this line between the related objects'
 * PurchaseOrderLineTemplate collections and copies the related object's RealId into the matching
 * foreign-key field. The loader, invoker and detector come from the two-argument constructor or
 * from SetServices, and ClearServices removes all three.
 */
using VALNEVIK.Huxley.API;
using VALNEVIK.Huxley.Utilities.Context;
using System;
using Microsoft.EntityFrameworkCore.Infrastructure;
using System.Collections.Generic;
using System.Linq;
using System.Data.SqlTypes;
using System.ComponentModel;
using System.Data.Common;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
namespace VALNEVIK.Huxley.Presentation.Flat.Entities.EF
{
    /// <summary>
    /// The three service fields and both events are marked NonSerialized, so a serialized copy
    /// holds only column values and object references. After deserialization it loads nothing and
    /// forces no detection until SetServices is called.
    /// </summary>
    [Serializable]
    [Table("PurchaseOrderLineTemplate")]
    public class PFPurchaseOrderLineTemplate : VALNEVIK.Huxley.Utilities.Context.IEFFlatPresentationEntity, VALNEVIK.Huxley.Utilities.Context.IEntity, INotifyPropertyChanging, INotifyPropertyChanged , IEntityServices
    {
        /// <summary>
        /// One shared instance with an empty property name is passed on every changing
        /// notification. PropertyChanging listeners are therefore not told which property is about
        /// to change.
        /// </summary>
        private static readonly PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
        /// <summary>
        /// Primary key backing field. The RealId property returns it, and the navigation setters
        /// copy RealId from related objects into their foreign-key fields.
        /// </summary>
        private int _RecordID;
        /// <summary>
        /// Concurrency token column. The setter compares arrays by reference, so assigning a new
        /// array with identical bytes still raises the events and forces detection.
        /// </summary>
        private byte[] _ChangeCtr;
        private int _Type;
        private string _Description;
        private int _LineNumber;
        /// <summary>
        /// Every nullable decimal field is checked against decimal(19,6) in its setter before it is
        /// stored.
        /// </summary>
        private decimal? _Amount;
        private decimal? _AmountForeign;
        private DateTime? _Date;
        private decimal? _UnitCount;
        private string _UnitOfMeasure;
        private decimal? _UnitAmount;
        private decimal? _UnitAmountForeign;
        private decimal? _PercentDiscount;
        /// <summary>
        /// Non-nullable foreign key. It is set to 0 when the PurchaseOrderTemplate navigation is
        /// set to null.
        /// </summary>
        private int _ParentPurchaseOrderTemplateId;
        /// <summary>
        /// Nullable foreign keys. Each one becomes null when its navigation property is set to
        /// null.
        /// </summary>
        private int? _AccountId;
        private int? _JobId;
        private int? _TaxCodeId;
        private int? _ItemId;
        private int? _LocationId;
        private int? _ActivityId;
        [NonSerialized]
        protected ILazyLoader _LazyLoader;
        [NonSerialized]
        protected ILoadInvoker _LoadInvoker;
        [NonSerialized]
        protected IForceDetectChanges _ForceDetectChanges;
        /// <summary>
        /// Navigation backing fields. Each stays null until a loader fills it or a setter assigns
        /// it.
        /// </summary>
        private PFPurchaseOrderTemplate _PurchaseOrderTemplate;
        private PFAccount _Account;
        private PFJob _Job;
        private PFTaxCode _TaxCode;
        private PFItem _Item;
        private PFLocation _Location;
        private PFActivity _Activity;
        /// <summary>
        /// parameterless constructor create for mapping entities from view. 
        /// </summary>
        public PFPurchaseOrderLineTemplate()
        {
            _PurchaseOrderTemplate = null;
            _Account = null;
            _Job = null;
            _TaxCode = null;
            _Item = null;
            _Location = null;
            _Activity = null;
        }

        /// <summary>
        /// Constructor that takes the lazy loader and the explicit load invoker.
        /// </summary>
        /// <param name="lazyLoader">The lazy loader used to load navigation properties.</param>
        /// <param name="loadInvoker">The explicit load invoker called when a navigation property is read.</param>
        public PFPurchaseOrderLineTemplate(ILazyLoader lazyLoader, ILoadInvoker loadInvoker) : 
                this()
        {
            // Only the loader and invoker are stored here. The change detector stays null, and
            // SetServices will later keep these two and create only the missing detector.
            this._LazyLoader = lazyLoader;
            this._LoadInvoker = loadInvoker;
        }
		[Mapped]
		[Key]
		[Column("RecordID")]
		public int RecordID
		{
			get
			{
				return this._RecordID;
			}
			set
			{
				// This guard means that assigning the current value raises no events and forces no
				// detection.
				if(this._RecordID != value)
				{
					// Every setter uses the same order: changing notice before the write, changed
					// notice after it, and detection last, so the detector sees the new value.
					this.SendPropertyChanging();
					this._RecordID = value;
					this.SendPropertyChanged("RecordID");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}
		[Mapped]
		[Timestamp]
		[Column("ChangeCtr")]
		public byte[] ChangeCtr
		{
			get
			{
				return this._ChangeCtr;
			}
			set
			{
				// Byte arrays are compared by reference here, not by content.
				if(this._ChangeCtr != value)
				{
					this.SendPropertyChanging();
					this._ChangeCtr = value;
					this.SendPropertyChanged("ChangeCtr");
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
				return this._Type;
			}
			set
			{
				if(this._Type != value)
				{
					this.SendPropertyChanging();
					this._Type = value;
					this.SendPropertyChanged("Type");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}
		[Mapped]
		[StringLength(1000)]
		[Column("Description")]
		public string Description
		{
			get
			{
				return this._Description;
			}
			set
			{
				// String inequality in C# compares text, so assigning an equal string counts as no
				// change. The length limit comes only from the attribute and is not checked in
				// this setter.
				if(this._Description != value)
				{
					this.SendPropertyChanging();
					this._Description = value;
					this.SendPropertyChanged("Description");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}
		[Mapped]
		[Column("LineNumber")]
		public int LineNumber
		{
			get
			{
				return this._LineNumber;
			}
			set
			{
				if(this._LineNumber != value)
				{
					this.SendPropertyChanging();
					this._LineNumber = value;
					this.SendPropertyChanged("LineNumber");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}
		[Mapped]
		[Column("Amount")]
		public decimal? Amount
		{
			get
			{
				return this._Amount;
			}
			set
			{
				if(this._Amount != value)
				{
					// Null skips the range check and is stored as is.
					if(value != null)
					{
						try
						{
							// This conversion is used only as a check, and its result is
							// discarded, so the unconverted value is stored. With precision 19 and
							// scale 6, at most 13 digits fit before the decimal point. For
							// example, 12345678901234 has 14 integer digits and makes the
							// conversion fail.
							SqlDecimal.ConvertToPrecScale(new SqlDecimal(value.Value), 19, 6);
						}
						catch(Exception e)
						{
							// Any failure from the conversion is rewrapped as OutOfRange. The
							// field and events have not been touched yet, so the entity is left as
							// it was.
							throw new HuxleyDataException(ExceptionCodes.OutOfRange, e);
						}
					}
					this.SendPropertyChanging();
					this._Amount = value;
					this.SendPropertyChanged("Amount");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}
		[Mapped]
		[Column("AmountForeign")]
		public decimal? AmountForeign
		{
			get
			{
				return this._AmountForeign;
			}
			set
			{
				if(this._AmountForeign != value)
				{
					if(value != null)
					{
						try
						{
							// Same decimal(19,6) check as Amount: a failure throws OutOfRange
							// before any event is raised.
							SqlDecimal.ConvertToPrecScale(new SqlDecimal(value.Value), 19, 6);
						}
						catch(Exception e)
						{
							throw new HuxleyDataException(ExceptionCodes.OutOfRange, e);
						}
					}
					this.SendPropertyChanging();
					this._AmountForeign = value;
					this.SendPropertyChanged("AmountForeign");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}
		[Mapped]
		[Column("Date" , TypeName = "datetime")]
		public DateTime? Date
		{
			get
			{
				return this._Date;
			}
			set
			{
				if(this._Date != value)
				{
					if(value != null)
					{
						// The column type is datetime, so values outside SqlDateTime's range are
						// rejected. For example, default(DateTime), which equals
						// DateTime.MinValue, is below SqlDateTime.MinValue and throws here.
						if(value.Value < SqlDateTime.MinValue.Value || value.Value > SqlDateTime.MaxValue.Value)
						{
							// The rejected value goes into the exception arguments, and nothing
							// has been stored or raised.
							throw new HuxleyDataException(ExceptionCodes.OutOfRange, "Invalid Date", new object[]{ value });
						}
					}
					this.SendPropertyChanging();
					this._Date = value;
					this.SendPropertyChanged("Date");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}
		[Mapped]
		[Column("UnitCount")]
		public decimal? UnitCount
		{
			get
			{
				return this._UnitCount;
			}
			set
			{
				if(this._UnitCount != value)
				{
					if(value != null)
					{
						try
						{
							// Same decimal(19,6) check as Amount, applied to the unit count.
							SqlDecimal.ConvertToPrecScale(new SqlDecimal(value.Value), 19, 6);
						}
						catch(Exception e)
						{
							throw new HuxleyDataException(ExceptionCodes.OutOfRange, e);
						}
					}
					this.SendPropertyChanging();
					this._UnitCount = value;
					this.SendPropertyChanged("UnitCount");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}
		[Mapped]
		[StringLength(5)]
		[Column("UnitOfMeasure")]
		public string UnitOfMeasure
		{
			get
			{
				return this._UnitOfMeasure;
			}
			set
			{
				if(this._UnitOfMeasure != value)
				{
					this.SendPropertyChanging();
					this._UnitOfMeasure = value;
					this.SendPropertyChanged("UnitOfMeasure");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}
		[Mapped]
		[Column("UnitAmount")]
		public decimal? UnitAmount
		{
			get
			{
				return this._UnitAmount;
			}
			set
			{
				if(this._UnitAmount != value)
				{
					if(value != null)
					{
						try
						{
							SqlDecimal.ConvertToPrecScale(new SqlDecimal(value.Value), 19, 6);
						}
						catch(Exception e)
						{
							throw new HuxleyDataException(ExceptionCodes.OutOfRange, e);
						}
					}
					this.SendPropertyChanging();
					this._UnitAmount = value;
					this.SendPropertyChanged("UnitAmount");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}
		[Mapped]
		[Column("UnitAmountForeign")]
		public decimal? UnitAmountForeign
		{
			get
			{
				return this._UnitAmountForeign;
			}
			set
			{
				if(this._UnitAmountForeign != value)
				{
					if(value != null)
					{
						try
						{
							SqlDecimal.ConvertToPrecScale(new SqlDecimal(value.Value), 19, 6);
						}
						catch(Exception e)
						{
							throw new HuxleyDataException(ExceptionCodes.OutOfRange, e);
						}
					}
					this.SendPropertyChanging();
					this._UnitAmountForeign = value;
					this.SendPropertyChanged("UnitAmountForeign");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}
		[Mapped]
		[Column("PercentDiscount")]
		public decimal? PercentDiscount
		{
			get
			{
				return this._PercentDiscount;
			}
			set
			{
				if(this._PercentDiscount != value)
				{
					if(value != null)
					{
						try
						{
							// Same decimal(19,6) check. Only precision and scale are tested, not
							// whether the value is a sensible percentage.
							SqlDecimal.ConvertToPrecScale(new SqlDecimal(value.Value), 19, 6);
						}
						catch(Exception e)
						{
							throw new HuxleyDataException(ExceptionCodes.OutOfRange, e);
						}
					}
					this.SendPropertyChanging();
					this._PercentDiscount = value;
					this.SendPropertyChanged("PercentDiscount");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}
		[Mapped]
		[Column("ParentPurchaseOrderTemplateId")]
		public int ParentPurchaseOrderTemplateId
		{
			get
			{
				return this._ParentPurchaseOrderTemplateId;
			}
			set
			{
				// Writing the id directly leaves any loaded PurchaseOrderTemplate object and its
				// collection unchanged.
				if(this._ParentPurchaseOrderTemplateId != value)
				{
					this.SendPropertyChanging();
					this._ParentPurchaseOrderTemplateId = value;
					this.SendPropertyChanged("ParentPurchaseOrderTemplateId");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}
		[Mapped]
		[Column("AccountId")]
		public int? AccountId
		{
			get
			{
				return this._AccountId;
			}
			set
			{
				if(this._AccountId != value)
				{
					this.SendPropertyChanging();
					this._AccountId = value;
					this.SendPropertyChanged("AccountId");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}
		[Mapped]
		[Column("JobId")]
		public int? JobId
		{
			get
			{
				return this._JobId;
			}
			set
			{
				if(this._JobId != value)
				{
					this.SendPropertyChanging();
					this._JobId = value;
					this.SendPropertyChanged("JobId");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}
		[Mapped]
		[Column("TaxCodeId")]
		public int? TaxCodeId
		{
			get
			{
				return this._TaxCodeId;
			}
			set
			{
				if(this._TaxCodeId != value)
				{
					this.SendPropertyChanging();
					this._TaxCodeId = value;
					this.SendPropertyChanged("TaxCodeId");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}
		[Mapped]
		[Column("ItemId")]
		public int? ItemId
		{
			get
			{
				return this._ItemId;
			}
			set
			{
				if(this._ItemId != value)
				{
					this.SendPropertyChanging();
					this._ItemId = value;
					this.SendPropertyChanged("ItemId");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}
		[Mapped]
		[Column("LocationId")]
		public int? LocationId
		{
			get
			{
				return this._LocationId;
			}
			set
			{
				if(this._LocationId != value)
				{
					this.SendPropertyChanging();
					this._LocationId = value;
					this.SendPropertyChanged("LocationId");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}
		[Mapped]
		[Column("ActivityId")]
		public int? ActivityId
		{
			get
			{
				return this._ActivityId;
			}
			set
			{
				if(this._ActivityId != value)
				{
					this.SendPropertyChanging();
					this._ActivityId = value;
					this.SendPropertyChanged("ActivityId");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}
		[Mapped]
		public PFPurchaseOrderTemplate PurchaseOrderTemplate
		{
			get
			{
				// Every read calls the lazy loader by navigation name, when one is set, before
				// returning the field. Without services the field is returned exactly as it is.
				if(_LazyLoader != null)
					_LazyLoader.Load(this, "PurchaseOrderTemplate");
				// The invoker receives the field after the lazy load, which may still be null.
				if(_LoadInvoker != null)
					_LoadInvoker.Invoke(_PurchaseOrderTemplate);
				return _PurchaseOrderTemplate;
			}
			set
			{
				PFPurchaseOrderTemplate oldValue = this._PurchaseOrderTemplate;
				// Casting both sides to object forces a reference comparison, so reassigning the
				// same instance does nothing.
				if((object)oldValue != (object)value)
				{
					this.SendPropertyChanging();
					if(oldValue != null)
					{
						// The field is already null while the old parent's collection is being
						// edited. The new value is stored only after the removal.
						_PurchaseOrderTemplate = null;
						oldValue.PurchaseOrderLineTemplate.Remove(this);
					}
					_PurchaseOrderTemplate = value;
					if(value != null)
					{
						// Adding this line to the new parent's collection keeps both sides of the
						// relationship consistent without a reload.
						value.PurchaseOrderLineTemplate.Add(this);
						// The foreign key is copied from the parent's RealId, which is its
						// RecordID. A parent whose RecordID is still 0 gives a key of 0. The
						// backing field is written directly, so ParentPurchaseOrderTemplateId
						// raises no event of its own. Only the PurchaseOrderTemplate change notice
						// follows.
						_ParentPurchaseOrderTemplateId = ((IEntityServices)value).RealId;
					}
					else
					{
						// The column is non-nullable, so clearing the parent stores 0 rather than
						// null.
						_ParentPurchaseOrderTemplateId = default(int);
					}
					this.SendPropertyChanged("PurchaseOrderTemplate");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}
		[Mapped]
		public PFAccount Account
		{
			get
			{
				// Same load sequence as PurchaseOrderTemplate: lazy load by name, then hand the
				// field to the invoker.
				if(_LazyLoader != null)
					_LazyLoader.Load(this, "Account");
				if(_LoadInvoker != null)
					_LoadInvoker.Invoke(_Account);
				return _Account;
			}
			set
			{
				PFAccount oldValue = this._Account;
				if((object)oldValue != (object)value)
				{
					this.SendPropertyChanging();
					if(oldValue != null)
					{
						_Account = null;
						oldValue.PurchaseOrderLineTemplate.Remove(this);
					}
					_Account = value;
					if(value != null)
					{
						// As with the parent, this line joins the account's collection and
						// AccountId takes the account's RealId without its own change notice.
						value.PurchaseOrderLineTemplate.Add(this);
						_AccountId = ((IEntityServices)value).RealId;
					}
					else
					{
						// Clearing the account sets the nullable key to null.
						_AccountId = default(int?);
					}
					this.SendPropertyChanged("Account");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}
		[Mapped]
		public PFJob Job
		{
			get
			{
				if(_LazyLoader != null)
					_LazyLoader.Load(this, "Job");
				if(_LoadInvoker != null)
					_LoadInvoker.Invoke(_Job);
				return _Job;
			}
			set
			{
				PFJob oldValue = this._Job;
				if((object)oldValue != (object)value)
				{
					this.SendPropertyChanging();
					if(oldValue != null)
					{
						_Job = null;
						oldValue.PurchaseOrderLineTemplate.Remove(this);
					}
					_Job = value;
					if(value != null)
					{
						value.PurchaseOrderLineTemplate.Add(this);
						// JobId is written directly from the job's RealId, so no separate JobId
						// notice is raised.
						_JobId = ((IEntityServices)value).RealId;
					}
					else
					{
						_JobId = default(int?);
					}
					this.SendPropertyChanged("Job");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}
		[Mapped]
		public PFTaxCode TaxCode
		{
			get
			{
				if(_LazyLoader != null)
					_LazyLoader.Load(this, "TaxCode");
				if(_LoadInvoker != null)
					_LoadInvoker.Invoke(_TaxCode);
				return _TaxCode;
			}
			set
			{
				PFTaxCode oldValue = this._TaxCode;
				if((object)oldValue != (object)value)
				{
					this.SendPropertyChanging();
					if(oldValue != null)
					{
						_TaxCode = null;
						oldValue.PurchaseOrderLineTemplate.Remove(this);
					}
					_TaxCode = value;
					if(value != null)
					{
						value.PurchaseOrderLineTemplate.Add(this);
						// TaxCodeId follows the tax code's RealId and becomes null when the tax
						// code is cleared.
						_TaxCodeId = ((IEntityServices)value).RealId;
					}
					else
					{
						_TaxCodeId = default(int?);
					}
					this.SendPropertyChanged("TaxCode");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}
		[Mapped]
		public PFItem Item
		{
			get
			{
				if(_LazyLoader != null)
					_LazyLoader.Load(this, "Item");
				if(_LoadInvoker != null)
					_LoadInvoker.Invoke(_Item);
				return _Item;
			}
			set
			{
				PFItem oldValue = this._Item;
				if((object)oldValue != (object)value)
				{
					this.SendPropertyChanging();
					if(oldValue != null)
					{
						_Item = null;
						oldValue.PurchaseOrderLineTemplate.Remove(this);
					}
					_Item = value;
					if(value != null)
					{
						value.PurchaseOrderLineTemplate.Add(this);
						// ItemId is taken from the item's RealId at assignment time. A later
						// change to the item's RecordID is not copied here.
						_ItemId = ((IEntityServices)value).RealId;
					}
					else
					{
						_ItemId = default(int?);
					}
					this.SendPropertyChanged("Item");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}
		[Mapped]
		public PFLocation Location
		{
			get
			{
				if(_LazyLoader != null)
					_LazyLoader.Load(this, "Location");
				if(_LoadInvoker != null)
					_LoadInvoker.Invoke(_Location);
				return _Location;
			}
			set
			{
				PFLocation oldValue = this._Location;
				if((object)oldValue != (object)value)
				{
					this.SendPropertyChanging();
					if(oldValue != null)
					{
						_Location = null;
						oldValue.PurchaseOrderLineTemplate.Remove(this);
					}
					_Location = value;
					if(value != null)
					{
						value.PurchaseOrderLineTemplate.Add(this);
						// LocationId is copied from the location's RealId in the same way as the
						// other keys.
						_LocationId = ((IEntityServices)value).RealId;
					}
					else
					{
						_LocationId = default(int?);
					}
					this.SendPropertyChanged("Location");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}
		[Mapped]
		public PFActivity Activity
		{
			get
			{
				if(_LazyLoader != null)
					_LazyLoader.Load(this, "Activity");
				if(_LoadInvoker != null)
					_LoadInvoker.Invoke(_Activity);
				return _Activity;
			}
			set
			{
				PFActivity oldValue = this._Activity;
				if((object)oldValue != (object)value)
				{
					this.SendPropertyChanging();
					if(oldValue != null)
					{
						_Activity = null;
						oldValue.PurchaseOrderLineTemplate.Remove(this);
					}
					_Activity = value;
					if(value != null)
					{
						value.PurchaseOrderLineTemplate.Add(this);
						// ActivityId is copied from the activity's RealId. The old activity loses
						// this line from its collection before the new one gains it.
						_ActivityId = ((IEntityServices)value).RealId;
					}
					else
					{
						_ActivityId = default(int?);
					}
					this.SendPropertyChanged("Activity");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}
		/// <summary>
		/// Property is required by IEntityServices. 
		/// </summary>
		int VALNEVIK.Huxley.Utilities.Context.IEntityServices.RealId 
		{
			get
			{
				// Returns the key field directly, so reading it triggers no loading. Related
				// entities' setters use this value as their foreign key.
				return _RecordID;
			}
		}
		/// <summary>
		/// The event is fired before a property value changes. 
		/// </summary>
		[field: NonSerialized]
		public event PropertyChangingEventHandler PropertyChanging;
		/// <summary>
		/// The event is fired after a property value has changed. 
		/// </summary>
		[field: NonSerialized]
		public event PropertyChangedEventHandler PropertyChanged;
		/// <summary>
		/// An instance of the event for property changing is fired by the current instance.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			// With no subscribers nothing is raised. Subscribers always receive the shared
			// empty-name arguments.
			if(this.PropertyChanging != null)
				this.PropertyChanging(this, emptyChangingEventArgs);
		}
		/// <summary>
		/// An instance of the event for property changed is fired by the current instance.
		/// </summary>
		protected virtual void SendPropertyChanged(String propertyName)
		{
			// A new argument object carrying the property name is created for each notification.
			if(this.PropertyChanged != null)
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
		}
		/// <summary>
		/// Implementation of interface for passing in db based services: lazy loads, explicit load invoker, and change detection.
		/// Each service is only created when it is not already set.
		/// </summary>
		/// <param name="lazyLoader">Creates the lazy loader.</param>
		/// <param name="loadInvoker">Creates the explicit load invoker.</param>
		/// <param name="forceDetectChanges">Creates the change detection enforcer.</param>
		void VALNEVIK.Huxley.Utilities.Context.IEntityServices.SetServices(Func<ILazyLoader> lazyLoader, Func<ILoadInvoker> loadInvoker, Func<IForceDetectChanges> forceDetectChanges)
		{
			// Each factory is called only when its service is still null. Services given to the
			// constructor are kept, and calling this method again replaces nothing.
			if(_LazyLoader == null)
				this._LazyLoader = lazyLoader();
			if(_LoadInvoker == null)
				this._LoadInvoker = loadInvoker();
			if(_ForceDetectChanges == null)
				this._ForceDetectChanges = forceDetectChanges();
		}
		/// <summary>
		/// Clears the db based services. This method is required by IEntityServices. 
		/// </summary>
		void VALNEVIK.Huxley.Utilities.Context.IEntityServices.ClearServices()
		{
				// After clearing, navigation getters return their fields without loading, and
				// setters still raise events but force no change detection.
				this._LazyLoader = null;
				this._LoadInvoker = null;
				this._ForceDetectChanges = null;
		}
		/// <summary>
		/// Forces change detection through the change detection service when it is set. This method is required by IEntityServices. 
		/// </summary>
		void VALNEVIK.Huxley.Utilities.Context.IEntityServices.ForceDetectChanges()
		{
			// Does nothing when no detector has been supplied, so setters work on a detached
			// entity.
			if(this._ForceDetectChanges != null)
				this._ForceDetectChanges.ForceDetectChanges();
		}
		/// <summary>
		/// Allows pk to be reset, required by IEntityServices. 
		/// </summary>
		void VALNEVIK.Huxley.Utilities.Context.IEntityServices.ResetEntityId()
		{
			// Writes the key field directly. This raises no events, forces no detection and leaves
			// the foreign keys already copied into related objects unchanged.
			_RecordID = default(int);
		}
	}
}
