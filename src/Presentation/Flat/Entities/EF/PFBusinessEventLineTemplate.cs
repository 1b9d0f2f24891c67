/*
 * An Entity Framework Core entity for one row of the BusinessEventLineTemplate table. Its scalar
 * columns and seven references to other entities are all exposed as properties. Every setter
 * follows the same order: compare with the stored value, validate, raise PropertyChanging, assign,
 * raise PropertyChanged, then ask the attached change-detection service to run. The reference
 * setters also keep the inverse BusinessEventLineTemplate collection on the related entity in step
 * and copy that entity's RealId into the matching foreign-key field. Services arrive through the
 * two-argument constructor or through SetServices, and ClearServices detaches them.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.ComponentModel;
using System.Data.SqlTypes;
using System.Data.SqlClient;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.ChangeTracking;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Internal;
using VALNEVIK.Huxley.Utilities.Context;
using VALNEVIK.Huxley.API;

namespace VALNEVIK.Huxley.Presentation.Flat.Entities.EF
{
	/// <summary>
	/// Serializable, but the service fields and event delegates are marked NonSerialized, so a
	/// deserialized copy has no loader, invoker or change detector until SetServices runs.
	/// </summary>
	[Serializable]
	[Table("BusinessEventLineTemplate")]
	public class PFBusinessEventLineTemplate : IEFFlatPresentationEntity, IEntity, INotifyPropertyChanging, INotifyPropertyChanged, IEntityServices
	{
		/// <summary>
		/// Primary key backing field. RealId also reads it and ResetEntityId sets it to 0, so other
		/// entities copy this value into their foreign keys.
		/// </summary>
		private int _RecordID;
		/// <summary>
		/// Row-version bytes mapped as a concurrency token through the Timestamp attribute.
		/// </summary>
		private byte[] _ChangeCtr;
		private int _Type;
		private decimal? _Amount;
		private decimal? _AmountForeign;
		private string _Description;
		private int? _SessionId;
		private int? _ForeignCurrencyId;
		private DateTime? _Date;
		private int _LineNumber;
		private decimal? _UnitCount;
		private decimal? _UnitAmount;
		private decimal? _UnitAmountForeign;
		private bool? _IsCredit;
		private string _UnitOfMeasure;
		private decimal? _PercentDiscount;
		/// <summary>
		/// These foreign-key fields are written both by their own setters and directly by the
		/// reference setters below; the direct writes raise no notification for the id property.
		/// </summary>
		private int? _AccountId;
		private int? _JobId;
		private int? _TaxCodeId;
		private int? _ItemId;
		private int? _LocationId;
		private int? _BusinessEventTemplateId;
		private int? _ActivityId;

		private PFAccount _Account;
		private PFJob _Job;
		private PFTaxCode _TaxCode;
		private PFItem _Item;
		private PFLocation _Location;
		private PFBusinessEventTemplate _BusinessEventTemplate;
		private PFActivity _Activity;

		/// <summary>
		/// These stay null until the constructor or SetServices fills them. While they are null,
		/// reference getters just return the backing field and ForceDetectChanges does nothing.
		/// </summary>
		[NonSerialized] protected ILazyLoader _LazyLoader;
        [NonSerialized] protected ILoadInvoker _LoadInvoker;
        [NonSerialized] protected IForceDetectChanges _ForceDetectChanges;
		
		#region ctors

		/// <summary>
		/// Creates the entity with no services attached, so it neither lazy-loads nor forces change
		/// detection until SetServices is called.
		/// </summary>
		public PFBusinessEventLineTemplate()
		{
			
			_Account = null;
            _Job = null;
            _TaxCode = null;
            _Item = null;
            _Location = null;
            _BusinessEventTemplate = null;
            _Activity = null;
		}

		/// <summary>
		/// Chains to the parameterless constructor, then stores the loader and invoker.
		/// _ForceDetectChanges stays null here and can only be supplied later through SetServices.
		/// </summary>
		public PFBusinessEventLineTemplate(ILazyLoader lazyLoader, ILoadInvoker loadInvoker) : this()
		{
			_LazyLoader = lazyLoader;
			_LoadInvoker = loadInvoker;
		}

		#endregion

		[Key]
		[Column("RecordID")]
		[Mapped]
		public int RecordID
		{
			get
			{
				return _RecordID;
			}
			set
			{
				// Assigning the current value returns early, so no events fire and change
				// detection is not forced.
				if (_RecordID != value)
				{
					SendPropertyChanging();

					_RecordID = value;

					SendPropertyChanged("RecordID");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		[Timestamp]
		[Column("ChangeCtr")]
		[Mapped]
		public byte[] ChangeCtr
		{
			get
			{
				return _ChangeCtr;
			}
			set
			{
				// For a byte array this is a reference comparison, so a new array holding the same
				// bytes still counts as a change and raises both events.
				if (_ChangeCtr != value)
				{
					SendPropertyChanging();

					_ChangeCtr = value;

					SendPropertyChanged("ChangeCtr");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		[Column("Type")]
		[Mapped]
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

		[Column("Amount")]
		[Mapped]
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
					// A null value skips the range check and is stored as is.
					if (value.HasValue)
					{
						try
						{
							// Used only as a range check for a decimal(19,6) column; the converted
							// result is discarded and the original value is stored. A value with
							// more than 13 integer digits, such as 12345678901234.5, makes the
							// conversion throw, and the catch rewraps the error as BADDATA.
							SqlDecimal.ConvertToPrecScale(new SqlDecimal(value.Value), 19, 6);
						}
						catch (Exception exception)
						{
							throw new HuxleyDataException(ExceptionCodes.BADDATA, exception);
						}
					}
				
					// Validation runs before this, so a rejected value raises no events and leaves
					// the field unchanged.
					SendPropertyChanging();

					_Amount = value;

					SendPropertyChanged("Amount");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		[Column("AmountForeign")]
		[Mapped]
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
							// Same decimal(19,6) range check as Amount; the stored value stays the
							// caller's original.
							SqlDecimal.ConvertToPrecScale(new SqlDecimal(value.Value), 19, 6);
						}
						catch (Exception exception)
						{
							throw new HuxleyDataException(ExceptionCodes.BADDATA, exception);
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
		/// The setter does not enforce the 1000-character limit itself; the limit exists only as an
		/// attribute for validators and the schema.
		/// </summary>
		[StringLength(1000)]
		[Column("Description")]
		[Mapped]
		public string Description
		{
			get
			{
				return _Description;
			}
			set
			{
				if (_Description != value)
				{
					SendPropertyChanging();

					_Description = value;

					SendPropertyChanged("Description");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		[Column("SessionId")]
		[Mapped]
		public int? SessionId
		{
			get
			{
				return _SessionId;
			}
			set
			{
				if (_SessionId != value)
				{
					SendPropertyChanging();

					_SessionId = value;

					SendPropertyChanged("SessionId");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		[Column("ForeignCurrencyId")]
		[Mapped]
		public int? ForeignCurrencyId
		{
			get
			{
				return _ForeignCurrencyId;
			}
			set
			{
				if (_ForeignCurrencyId != value)
				{
					SendPropertyChanging();

					_ForeignCurrencyId = value;

					SendPropertyChanged("ForeignCurrencyId");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		/// <summary>
		/// Mapped to the SQL datetime type, whose range is narrower than DateTime's.
		/// </summary>
		[Column("Date", TypeName = "datetime")]
		[Mapped]
		public DateTime? Date
		{
			get
			{
				return _Date;
			}
			set
			{
				//Check for valid SqlDateTime value
				if (_Date != value)
				{
					if (value.HasValue)
					{
						// SqlDateTime covers 1753-01-01 through 9999-12-31, so, for example,
						// DateTime.MinValue (year 1) throws here. The rejected value is passed
						// into the exception, and the field is left unchanged.
						if (value.Value < SqlDateTime.MinValue.Value || value.Value > SqlDateTime.MaxValue.Value)
						{
							throw new HuxleyDataException(ExceptionCodes.BADDATA, "Invalid Date", value);
						}
					}
				
					SendPropertyChanging();

					_Date = value;

					SendPropertyChanged("Date");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		[Column("LineNumber")]
		[Mapped]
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

		[Column("UnitCount")]
		[Mapped]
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
							// Same discarded decimal(19,6) range check; failure throws BADDATA
							// before any event fires.
							SqlDecimal.ConvertToPrecScale(new SqlDecimal(value.Value), 19, 6);
						}
						catch (Exception exception)
						{
							throw new HuxleyDataException(ExceptionCodes.BADDATA, exception);
						}
					}
				
					SendPropertyChanging();

					_UnitCount = value;

					SendPropertyChanged("UnitCount");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		[Column("UnitAmount")]
		[Mapped]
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
							// Same decimal(19,6) range check as the other amounts.
							SqlDecimal.ConvertToPrecScale(new SqlDecimal(value.Value), 19, 6);
						}
						catch (Exception exception)
						{
							throw new HuxleyDataException(ExceptionCodes.BADDATA, exception);
						}
					}
				
					SendPropertyChanging();

					_UnitAmount = value;

					SendPropertyChanged("UnitAmount");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		[Column("UnitAmountForeign")]
		[Mapped]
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
							// Same decimal(19,6) range check as the other amounts.
							SqlDecimal.ConvertToPrecScale(new SqlDecimal(value.Value), 19, 6);
						}
						catch (Exception exception)
						{
							throw new HuxleyDataException(ExceptionCodes.BADDATA, exception);
						}
					}
				
					SendPropertyChanging();

					_UnitAmountForeign = value;

					SendPropertyChanged("UnitAmountForeign");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		[Column("IsCredit")]
		[Mapped]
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
		/// The setter does not check the five-character limit; only the attribute carries it.
		/// </summary>
		[StringLength(5)]
		[Column("UnitOfMeasure")]
		[Mapped]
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

		[Column("PercentDiscount")]
		[Mapped]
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
							// The same decimal(19,6) range check applies to the percentage, so the
							// check does not bound it to 0–100.
							SqlDecimal.ConvertToPrecScale(new SqlDecimal(value.Value), 19, 6);
						}
						catch (Exception exception)
						{
							throw new HuxleyDataException(ExceptionCodes.BADDATA, exception);
						}
					}
				
					SendPropertyChanging();

					_PercentDiscount = value;

					SendPropertyChanged("PercentDiscount");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		[Column("AccountId")]
		[Mapped]
		public int? AccountId
		{
			get
			{
				return _AccountId;
			}
			set
			{
				// Changing the id alone neither updates nor clears _Account; only the Account
				// setter changes both together.
				if (_AccountId != value)
				{
					SendPropertyChanging();

					_AccountId = value;

					SendPropertyChanged("AccountId");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		[Column("JobId")]
		[Mapped]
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

		[Column("TaxCodeId")]
		[Mapped]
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

		[Column("ItemId")]
		[Mapped]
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

		[Column("LocationId")]
		[Mapped]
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

		[Column("BusinessEventTemplateId")]
		[Mapped]
		public int? BusinessEventTemplateId
		{
			get
			{
				return _BusinessEventTemplateId;
			}
			set
			{
				if (_BusinessEventTemplateId != value)
				{
					SendPropertyChanging();

					_BusinessEventTemplateId = value;

					SendPropertyChanged("BusinessEventTemplateId");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		[Column("ActivityId")]
		[Mapped]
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

		[Mapped]
		public PFAccount Account
		{
			get
			{
				// Asks the loader to fill the Account reference first, then passes whatever is in
				// the field, possibly null, to the invoker before returning it.
				if (_LazyLoader != null)
				{
					_LazyLoader.Load(this, "Account");
				}
				_LoadInvoker?.Invoke(_Account);
				return _Account;
			}
			set
			{
				// Reads the backing field rather than the getter, so the setter never triggers a
				// lazy load.
				PFAccount previousValue = _Account;
				if (previousValue != value)
				{
					SendPropertyChanging();
					if (previousValue != null)
					{
						// The field is cleared before the old account's collection is modified, so
						// during the Remove call this entity no longer points at the old account.
						_Account = null;
						previousValue.BusinessEventLineTemplate.Remove(this);
					}

					_Account = value;
					if (value != null)
					{
						// For example, moving a line from account A to account B removes it from
						// A's collection, adds it to B's, and sets _AccountId to B's RealId.
						// Assigning null only detaches the line and sets the id to null.
						value.BusinessEventLineTemplate.Add(this);
						// The id is copied once at assignment. If the related entity's RealId
						// changes later, _AccountId is not updated.
						_AccountId = ((IEntityServices)value).RealId;
					}
					else
					{
						_AccountId = default(int?);
					}

					// Only "Account" is reported; the accompanying change to AccountId raises no
					// event of its own.
					SendPropertyChanged("Account");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		[Mapped]
		public PFJob Job
		{
			get
			{
				// The same load-then-invoke sequence as Account, for the Job reference.
				if (_LazyLoader != null)
				{
					_LazyLoader.Load(this, "Job");
				}
				_LoadInvoker?.Invoke(_Job);
				return _Job;
			}
			set
			{
				// Follows the Account setter: detach from the old job's collection, attach to the
				// new one, and copy its RealId into _JobId or clear it.
				PFJob previousValue = _Job;
				if (previousValue != value)
				{
					SendPropertyChanging();
					if (previousValue != null)
					{
						_Job = null;
						previousValue.BusinessEventLineTemplate.Remove(this);
					}

					_Job = value;
					if (value != null)
					{
						value.BusinessEventLineTemplate.Add(this);
						_JobId = ((IEntityServices)value).RealId;
					}
					else
					{
						_JobId = default(int?);
					}

					SendPropertyChanged("Job");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		[Mapped]
		public PFTaxCode TaxCode
		{
			get
			{
				// The same load-then-invoke sequence, for the TaxCode reference.
				if (_LazyLoader != null)
				{
					_LazyLoader.Load(this, "TaxCode");
				}
				_LoadInvoker?.Invoke(_TaxCode);
				return _TaxCode;
			}
			set
			{
				// Keeps the tax code's inverse collection and _TaxCodeId in step, in the same
				// order as the Account setter.
				PFTaxCode previousValue = _TaxCode;
				if (previousValue != value)
				{
					SendPropertyChanging();
					if (previousValue != null)
					{
						_TaxCode = null;
						previousValue.BusinessEventLineTemplate.Remove(this);
					}

					_TaxCode = value;
					if (value != null)
					{
						value.BusinessEventLineTemplate.Add(this);
						_TaxCodeId = ((IEntityServices)value).RealId;
					}
					else
					{
						_TaxCodeId = default(int?);
					}

					SendPropertyChanged("TaxCode");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		[Mapped]
		public PFItem Item
		{
			get
			{
				// The same load-then-invoke sequence, for the Item reference.
				if (_LazyLoader != null)
				{
					_LazyLoader.Load(this, "Item");
				}
				_LoadInvoker?.Invoke(_Item);
				return _Item;
			}
			set
			{
				// Keeps the item's inverse collection and _ItemId in step, in the same order as
				// the Account setter.
				PFItem previousValue = _Item;
				if (previousValue != value)
				{
					SendPropertyChanging();
					if (previousValue != null)
					{
						_Item = null;
						previousValue.BusinessEventLineTemplate.Remove(this);
					}

					_Item = value;
					if (value != null)
					{
						value.BusinessEventLineTemplate.Add(this);
						_ItemId = ((IEntityServices)value).RealId;
					}
					else
					{
						_ItemId = default(int?);
					}

					SendPropertyChanged("Item");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		[Mapped]
		public PFLocation Location
		{
			get
			{
				// The same load-then-invoke sequence, for the Location reference.
				if (_LazyLoader != null)
				{
					_LazyLoader.Load(this, "Location");
				}
				_LoadInvoker?.Invoke(_Location);
				return _Location;
			}
			set
			{
				// Keeps the location's inverse collection and _LocationId in step, in the same
				// order as the Account setter.
				PFLocation previousValue = _Location;
				if (previousValue != value)
				{
					SendPropertyChanging();
					if (previousValue != null)
					{
						_Location = null;
						previousValue.BusinessEventLineTemplate.Remove(this);
					}

					_Location = value;
					if (value != null)
					{
						value.BusinessEventLineTemplate.Add(this);
						_LocationId = ((IEntityServices)value).RealId;
					}
					else
					{
						_LocationId = default(int?);
					}

					SendPropertyChanged("Location");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		[Mapped]
		public PFBusinessEventTemplate BusinessEventTemplate
		{
			get
			{
				// The same load-then-invoke sequence, for the parent template reference.
				if (_LazyLoader != null)
				{
					_LazyLoader.Load(this, "BusinessEventTemplate");
				}
				_LoadInvoker?.Invoke(_BusinessEventTemplate);
				return _BusinessEventTemplate;
			}
			set
			{
				// Moving the line to another template removes it from the old template's
				// collection and adds it to the new one's, then sets _BusinessEventTemplateId to
				// the new template's RealId, or to null if none.
				PFBusinessEventTemplate previousValue = _BusinessEventTemplate;
				if (previousValue != value)
				{
					SendPropertyChanging();
					if (previousValue != null)
					{
						_BusinessEventTemplate = null;
						previousValue.BusinessEventLineTemplate.Remove(this);
					}

					_BusinessEventTemplate = value;
					if (value != null)
					{
						value.BusinessEventLineTemplate.Add(this);
						_BusinessEventTemplateId = ((IEntityServices)value).RealId;
					}
					else
					{
						_BusinessEventTemplateId = default(int?);
					}

					SendPropertyChanged("BusinessEventTemplate");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		[Mapped]
		public PFActivity Activity
		{
			get
			{
				// The same load-then-invoke sequence, for the Activity reference.
				if (_LazyLoader != null)
				{
					_LazyLoader.Load(this, "Activity");
				}
				_LoadInvoker?.Invoke(_Activity);
				return _Activity;
			}
			set
			{
				// Keeps the activity's inverse collection and _ActivityId in step, in the same
				// order as the Account setter.
				PFActivity previousValue = _Activity;
				if (previousValue != value)
				{
					SendPropertyChanging();
					if (previousValue != null)
					{
						_Activity = null;
						previousValue.BusinessEventLineTemplate.Remove(this);
					}

					_Activity = value;
					if (value != null)
					{
						value.BusinessEventLineTemplate.Add(this);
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
		/// Returns the raw key field, so an unsaved entity yields 0, or whatever value was last
		/// assigned.
		/// </summary>
		int IEntityServices.RealId => _RecordID;

        #region INotifyPropertyChanged, INotifyPropertyChanging

		/// <summary>
		/// A single shared instance with an empty property name is reused for every
		/// PropertyChanging event, so listeners are not told which property is about to change.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(string.Empty);

		[field: NonSerialized]
		public event PropertyChangingEventHandler PropertyChanging;
		[field: NonSerialized]
		public event PropertyChangedEventHandler PropertyChanged;

		/// <summary>
		/// Raises PropertyChanging with the shared empty-name arguments. Every setter calls it
		/// before assigning.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			if ((PropertyChanging != null))
			{
				PropertyChanging(this, emptyChangingEventArgs);
			}
		}

		/// <summary>
		/// Allocates new event arguments carrying the property name; the reference setters pass the
		/// reference name, not the foreign-key name.
		/// </summary>
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((PropertyChanged != null))
			{
				PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}

		#endregion

        /// <summary>
        /// Invokes each factory only when its slot is still null, so services passed to the
        /// constructor are kept, and repeated calls replace nothing.
        /// </summary>
        void IEntityServices.SetServices(Func<ILazyLoader> lazyLoader, Func<ILoadInvoker> loadInvoker, Func<IForceDetectChanges> forceDetectChanges)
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
        /// After this, reference getters stop loading and setters no longer force change detection
        /// until SetServices is called again.
        /// </summary>
        void IEntityServices.ClearServices()
        {
            _LazyLoader = null;
            _LoadInvoker = null;
            _ForceDetectChanges = null;
        }

        /// <summary>
        /// Every setter calls this after assigning a new value; with no detector attached, it does
        /// nothing.
        /// </summary>
        void IEntityServices.ForceDetectChanges()
        {
            if (_ForceDetectChanges != null)
            {
                _ForceDetectChanges.ForceDetectChanges();
            }
        }

        /// <summary>
        /// Writes the field directly, so no property events fire and change detection is not
        /// forced. RealId returns 0 afterwards.
        /// </summary>
        void IEntityServices.ResetEntityId()
        {
            _RecordID = 0;
        }
	}
}
