/*
 * Maps one row of the "DraftEntityLine" table to an Entity Framework Core entity: money and unit
 * values, a line number, flags, and links to an account, job, tax code, parent draft entity,
 * location and item. Every setter on a mapped property compares the new value with the old one,
 * raises PropertyChanging, stores the value, raises PropertyChanged and then asks the injected
 * change detector to run. Nullable decimal setters first check that the value fits SQL
 * decimal(19,6). Navigation getters load on demand through the injected loader services, and
 * navigation setters copy the referenced entity's RealId into the matching foreign-key field.
 * Services arrive through the second constructor or SetServices and are dropped by ClearServices.
 */
namespace VALNEVIK.Huxley.Presentation.Flat.Entities.EF
{
    using System;
	using System.Collections.Generic;
	using System.ComponentModel;
	using System.ComponentModel.DataAnnotations;
	using System.ComponentModel.DataAnnotations.Schema;
	using System.Data.SqlTypes;
	using Microsoft.EntityFrameworkCore.Infrastructure;
	using VALNEVIK.Huxley.API;
	using VALNEVIK.Huxley.Utilities.Context;

    /// <summary>
    /// Serializable covers the data fields only; the event fields and the three service fields are
    /// marked NonSerialized, so a deserialized copy has no listeners and no loaders until
    /// SetServices runs.
    /// </summary>
    [Table("DraftEntityLine")]
    [Serializable]
    public class PFDraftEntityLine : IEFFlatPresentationEntity
    {
        /// <summary>
        /// Constructor for the entity class
        /// </summary>
        public PFDraftEntityLine()
        {


            // All six navigation backing fields start empty, so the first read of each one goes
            // through the lazy loader when one is present.
            _Account = null;
            _Job = null;
            _TaxCode = null;
            _DraftEntity = null;
            _Location = null;
            _Item = null;
        }

        /// <summary>
        /// Chains to the parameterless constructor first, then keeps the two loader services for
        /// the navigation getters. _ForceDetectChanges stays null here, so setters make no
        /// detect-changes call until SetServices supplies one.
        /// </summary>
        public PFDraftEntityLine(ILazyLoader lazyLoader, ILoadInvoker loadInvoker) : this()
        {
            _LazyLoader = lazyLoader;
            _LoadInvoker = loadInvoker;
        }

		[Mapped]
		[Key]
		[Column("RecordID")]
		public Int32 RecordID
		{
			get
			{
				return _RecordID;
			}
			
			set
			{
 				// An equal value returns early, raising no events and no change detection;
 				// ResetEntityId writes the field directly and skips this path as well.
 				if (_RecordID != value)
				{
					SendPropertyChanging();
					_RecordID = value;
					SendPropertyChanged(nameof(RecordID));
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}
		/// <summary>
		/// Exposed as IEntityServices.RealId, which is the value other entities' navigation setters
		/// copy into their foreign-key fields.
		/// </summary>
		private Int32 _RecordID;

		/// <summary>
		/// Timestamp marks this as the row-version concurrency token. The setter compares byte
		/// arrays by reference, so a new array with the same bytes still counts as a change.
		/// </summary>
		[Mapped]
		[Timestamp]
		[Column("ChangeCtr")]
		public Byte[] ChangeCtr
		{
			get
			{
				return _ChangeCtr;
			}
			
			set
			{
 				if (_ChangeCtr != value)
				{
					SendPropertyChanging();
					_ChangeCtr = value;
					SendPropertyChanged(nameof(ChangeCtr));
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}
		private Byte[] _ChangeCtr;

		[Mapped]
		[Column("Amount")]
		public Decimal? Amount
		{
			get
			{
				return _Amount;
			}
			
			set
			{
 				if (_Amount != value)
				{
                    // Null skips the check. ConvertToPrecScale is called only as a range test and
                    // its result is discarded, so the stored value is the one passed in. With
                    // precision 19 and scale 6, at most 13 digits fit before the decimal point:
                    // 9999999999999.5 passes, while 10000000000000 has 14 digits and fails. Any
                    // exception from the call is wrapped as a HuxleyDataException with
                    // PrecisionError.
                    if (value != null)
                    {
                        try
                        {
                           SqlDecimal.ConvertToPrecScale(value.Value, precision: 19, scale: 6);
                        }
                        catch (Exception ex)
                        {
                            throw new HuxleyDataException(ExceptionCodes.PrecisionError, ex);
                        }
                   }
					// The precision check runs before this line, so a rejected value leaves the
					// field unchanged and raises no events.
					SendPropertyChanging();
					_Amount = value;
					SendPropertyChanged(nameof(Amount));
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}
		private Decimal? _Amount;

		[Mapped]
		[Column("AmountForeign")]
		public Decimal? AmountForeign
		{
			get
			{
				return _AmountForeign;
			}
			
			set
			{
 				if (_AmountForeign != value)
				{
                    // This setter applies the same decimal(19,6) limit as Amount, under the same
                    // rule that a failure throws before any event.
                    if (value != null)
                    {
                        try
                        {
                           SqlDecimal.ConvertToPrecScale(value.Value, precision: 19, scale: 6);
                        }
                        catch (Exception ex)
                        {
                            throw new HuxleyDataException(ExceptionCodes.PrecisionError, ex);
                        }
                   }
					SendPropertyChanging();
					_AmountForeign = value;
					SendPropertyChanged(nameof(AmountForeign));
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}
		private Decimal? _AmountForeign;

		/// <summary>
		/// The setter does not check the 1000-character limit; it exists only as the StringLength
		/// annotation.
		/// </summary>
		[Mapped]
		[StringLength(1000)]
		[Column("Description")]
		public String Description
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
					SendPropertyChanged(nameof(Description));
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}
		private String _Description;

		/// <summary>
		/// This is nullable, unlike IsReimbursed below, which is a plain Boolean that defaults to
		/// false.
		/// </summary>
		[Mapped]
		[Column("IsCredit")]
		public Boolean? IsCredit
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
					SendPropertyChanged(nameof(IsCredit));
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}
		private Boolean? _IsCredit;

		[Mapped]
		[Column("IsReimbursed")]
		public Boolean IsReimbursed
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
					SendPropertyChanged(nameof(IsReimbursed));
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}
		private Boolean _IsReimbursed;

		[Mapped]
		[Column("LineNumber")]
		public Int32 LineNumber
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
					SendPropertyChanged(nameof(LineNumber));
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}
		private Int32 _LineNumber;

		[Mapped]
		[Column("Type")]
		public Int32 Type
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
					SendPropertyChanged(nameof(Type));
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}
		private Int32 _Type;

		[Mapped]
		[Column("UnitCount")]
		public Decimal? UnitCount
		{
			get
			{
				return _UnitCount;
			}
			
			set
			{
 				if (_UnitCount != value)
				{
                    // Unit counts share the money columns' limit, so a count such as 12.5 passes
                    // while one with 14 integer digits throws.
                    if (value != null)
                    {
                        try
                        {
                           SqlDecimal.ConvertToPrecScale(value.Value, precision: 19, scale: 6);
                        }
                        catch (Exception ex)
                        {
                            throw new HuxleyDataException(ExceptionCodes.PrecisionError, ex);
                        }
                   }
					SendPropertyChanging();
					_UnitCount = value;
					SendPropertyChanged(nameof(UnitCount));
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}
		private Decimal? _UnitCount;

		/// <summary>
		/// The five-character limit comes only from the annotation; the setter stores longer
		/// strings as given.
		/// </summary>
		[Mapped]
		[StringLength(5)]
		[Column("UnitOfMeasure")]
		public String UnitOfMeasure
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
					SendPropertyChanged(nameof(UnitOfMeasure));
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}
		private String _UnitOfMeasure;

		[Mapped]
		[Column("UnitAmount")]
		public Decimal? UnitAmount
		{
			get
			{
				return _UnitAmount;
			}
			
			set
			{
 				if (_UnitAmount != value)
				{
                    if (value != null)
                    {
                        try
                        {
                           SqlDecimal.ConvertToPrecScale(value.Value, precision: 19, scale: 6);
                        }
                        catch (Exception ex)
                        {
                            throw new HuxleyDataException(ExceptionCodes.PrecisionError, ex);
                        }
                   }
					SendPropertyChanging();
					_UnitAmount = value;
					SendPropertyChanged(nameof(UnitAmount));
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}
		private Decimal? _UnitAmount;

		[Mapped]
		[Column("UnitAmountForeign")]
		public Decimal? UnitAmountForeign
		{
			get
			{
				return _UnitAmountForeign;
			}
			
			set
			{
 				if (_UnitAmountForeign != value)
				{
                    if (value != null)
                    {
                        try
                        {
                           SqlDecimal.ConvertToPrecScale(value.Value, precision: 19, scale: 6);
                        }
                        catch (Exception ex)
                        {
                            throw new HuxleyDataException(ExceptionCodes.PrecisionError, ex);
                        }
                   }
					SendPropertyChanging();
					_UnitAmountForeign = value;
					SendPropertyChanged(nameof(UnitAmountForeign));
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}
		private Decimal? _UnitAmountForeign;

		[Mapped]
		[Column("PercentDiscount")]
		public Decimal? PercentDiscount
		{
			get
			{
				return _PercentDiscount;
			}
			
			set
			{
 				if (_PercentDiscount != value)
				{
                    if (value != null)
                    {
                        try
                        {
                           SqlDecimal.ConvertToPrecScale(value.Value, precision: 19, scale: 6);
                        }
                        catch (Exception ex)
                        {
                            throw new HuxleyDataException(ExceptionCodes.PrecisionError, ex);
                        }
                   }
					SendPropertyChanging();
					_PercentDiscount = value;
					SendPropertyChanged(nameof(PercentDiscount));
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}
		private Decimal? _PercentDiscount;

		[Mapped]
		[Column("UnitAmountInclusive")]
		public Decimal? UnitAmountInclusive
		{
			get
			{
				return _UnitAmountInclusive;
			}
			
			set
			{
 				if (_UnitAmountInclusive != value)
				{
                    if (value != null)
                    {
                        try
                        {
                           SqlDecimal.ConvertToPrecScale(value.Value, precision: 19, scale: 6);
                        }
                        catch (Exception ex)
                        {
                            throw new HuxleyDataException(ExceptionCodes.PrecisionError, ex);
                        }
                   }
					SendPropertyChanging();
					_UnitAmountInclusive = value;
					SendPropertyChanged(nameof(UnitAmountInclusive));
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}
		private Decimal? _UnitAmountInclusive;

		[Mapped]
		[Column("UnitAmountInclusiveForeign")]
		public Decimal? UnitAmountInclusiveForeign
		{
			get
			{
				return _UnitAmountInclusiveForeign;
			}
			
			set
			{
 				if (_UnitAmountInclusiveForeign != value)
				{
                    if (value != null)
                    {
                        try
                        {
                           SqlDecimal.ConvertToPrecScale(value.Value, precision: 19, scale: 6);
                        }
                        catch (Exception ex)
                        {
                            throw new HuxleyDataException(ExceptionCodes.PrecisionError, ex);
                        }
                   }
					SendPropertyChanging();
					_UnitAmountInclusiveForeign = value;
					SendPropertyChanged(nameof(UnitAmountInclusiveForeign));
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}
		private Decimal? _UnitAmountInclusiveForeign;

		/// <summary>
		/// Writing the id directly leaves _Account as it is. Only the Account setter updates both
		/// the reference and the id together.
		/// </summary>
		[Mapped]
		[Column("AccountId")]
		public Int32? AccountId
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
					SendPropertyChanged(nameof(AccountId));
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}
		private Int32? _AccountId;

		[Mapped]
		[Column("JobId")]
		public Int32? JobId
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
					SendPropertyChanged(nameof(JobId));
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}
		private Int32? _JobId;

		[Mapped]
		[Column("TaxCodeId")]
		public Int32? TaxCodeId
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
					SendPropertyChanged(nameof(TaxCodeId));
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}
		private Int32? _TaxCodeId;

		/// <summary>
		/// The DraftEntity setter also writes this field directly, without raising a
		/// ParentDraftEntityId change event.
		/// </summary>
		[Mapped]
		[Column("ParentDraftEntityId")]
		public Int32? ParentDraftEntityId
		{
			get
			{
				return _ParentDraftEntityId;
			}
			
			set
			{
 				if (_ParentDraftEntityId != value)
				{
					SendPropertyChanging();
					_ParentDraftEntityId = value;
					SendPropertyChanged(nameof(ParentDraftEntityId));
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}
		private Int32? _ParentDraftEntityId;

		[Mapped]
		[Column("LocationId")]
		public Int32? LocationId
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
					SendPropertyChanged(nameof(LocationId));
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}
		private Int32? _LocationId;

		[Mapped]
		[Column("ItemId")]
		public Int32? ItemId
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
					SendPropertyChanged(nameof(ItemId));
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}
		private Int32? _ItemId;

		[Mapped]
		public PFAccount Account
		{
			get
			{
				// The loader is asked to fill the navigation first. The invoker then receives
				// whatever _Account holds, which may still be null, and that same field is
				// returned. With no services set, the getter just returns the field.
				_LazyLoader?.Load(this, nameof(Account));
				_LoadInvoker?.Invoke(_Account);
				return _Account;
			}
			set
			{
				// The check compares references, so assigning a different instance of the same
				// account still runs the whole setter. The id comes from the new entity's RealId:
				// an account with RecordID 42 sets _AccountId to 42, null sets it to null, and an
				// unsaved account with RecordID 0 sets it to 0.
				if (!ReferenceEquals(_Account, value))
				{
					SendPropertyChanging();
					_Account = value;
					SendPropertyChanged(nameof(Account));
					// ReSharper disable once RedundantNameQualifier
					_AccountId = value != null ? ((IEntityServices)value).RealId : new Int32?();
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}
		private PFAccount _Account;

		[Mapped]
		public PFJob Job
		{
			get
			{
				_LazyLoader?.Load(this, nameof(Job));
				// The invoker is called with the field's value after the loader step, as in the
				// other navigation getters.
				_LoadInvoker?.Invoke(_Job);
				return _Job;
			}
			set
			{
				if (!ReferenceEquals(_Job, value))
				{
					SendPropertyChanging();
					_Job = value;
					SendPropertyChanged(nameof(Job));
					// ReSharper disable once RedundantNameQualifier
					_JobId = value != null ? ((IEntityServices)value).RealId : new Int32?();
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}
		private PFJob _Job;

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
				// As with Account, the tax code id is taken from the assigned object, so it
				// reflects that object's RecordID at the time of assignment.
				if (!ReferenceEquals(_TaxCode, value))
				{
					SendPropertyChanging();
					_TaxCode = value;
					SendPropertyChanged(nameof(TaxCode));
					// ReSharper disable once RedundantNameQualifier
					_TaxCodeId = value != null ? ((IEntityServices)value).RealId : new Int32?();
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}
		private PFTaxCode _TaxCode;

		[Mapped]
		public PFDraftEntity DraftEntity
		{
			get
			{
				_LazyLoader?.Load(this, nameof(DraftEntity));
				_LoadInvoker?.Invoke(_DraftEntity);
				return _DraftEntity;
			}
			set
			{
				// Keeps both sides of the parent link in step. Moving a line from draft A to draft
				// B (RecordID 9) removes it from A.DraftEntityLine, adds it to B.DraftEntityLine
				// and sets _ParentDraftEntityId to 9. Assigning null removes it from A and clears
				// the id.
				var previousValue = _DraftEntity;
				if (!ReferenceEquals(previousValue, value))
				{
					SendPropertyChanging();
					if (previousValue != null)
					{
						// The field is cleared before the removal, so anything reached during
						// Remove that reads this line's parent sees none.
						_DraftEntity = null;
						previousValue.DraftEntityLine.Remove(this);
					}
					_DraftEntity = value;
					if (value != null)
					{
						value.DraftEntityLine.Add(this);
						// ReSharper disable once RedundantNameQualifier
						_ParentDraftEntityId = ((IEntityServices)value).RealId;
					}
					else
					{
						_ParentDraftEntityId = new Int32?();
					}
					// PropertyChanged is raised only after both collections and the foreign key
					// have been updated, so listeners see the finished state.
					SendPropertyChanged(nameof(DraftEntity));
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}
		private PFDraftEntity _DraftEntity;

		[Mapped]
		public PFLocation Location
		{
			get
			{
				_LazyLoader?.Load(this, nameof(Location));
				_LoadInvoker?.Invoke(_Location);
				return _Location;
			}
			set
			{
				if (!ReferenceEquals(_Location, value))
				{
					SendPropertyChanging();
					_Location = value;
					SendPropertyChanged(nameof(Location));
					// ReSharper disable once RedundantNameQualifier
					_LocationId = value != null ? ((IEntityServices)value).RealId : new Int32?();
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}
		private PFLocation _Location;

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
				if (!ReferenceEquals(_Item, value))
				{
					SendPropertyChanging();
					_Item = value;
					SendPropertyChanged(nameof(Item));
					// ReSharper disable once RedundantNameQualifier
					_ItemId = value != null ? ((IEntityServices)value).RealId : new Int32?();
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}
		private PFItem _Item;

		#region IEntityServices Implementation

		/// <summary>
		/// One shared instance with an empty property name is reused for every PropertyChanging
		/// event. Listeners therefore learn only that some property is about to change, not which
		/// one.
		/// </summary>
		private static readonly PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

		[field: NonSerialized]
		public event PropertyChangedEventHandler PropertyChanged;

		[field: NonSerialized]
		public event PropertyChangingEventHandler PropertyChanging;

		/// <summary>
		/// Every mapped setter calls this before storing a value; an override can act on the old
		/// state.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			PropertyChanging?.Invoke(this, emptyChangingEventArgs);
		}

		/// <summary>
		/// Unlike PropertyChanging, this event carries the actual property name.
		/// </summary>
		protected virtual void SendPropertyChanged(String propertyName)
		{
			PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
		}

		/// <summary>
		/// After deserialization these are null, so lazy loading and forced change detection do
		/// nothing until SetServices or the constructor provides them.
		/// </summary>
		[NonSerialized]
		protected ILazyLoader _LazyLoader;
		[NonSerialized]
		protected ILoadInvoker _LoadInvoker;
		[NonSerialized]
		protected IForceDetectChanges _ForceDetectChanges;

		/// <summary>
		/// Equals RecordID, so an entity not yet saved reports 0.
		/// </summary>
		int IEntityServices.RealId => _RecordID;

		/// <summary>
		/// Calls a factory only for a service that is still null. Services passed to the
		/// constructor are kept, and a new set replaces the old one only after ClearServices.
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
        /// After this, navigation getters return only what is already in their fields, and setters
        /// still raise events but trigger no change detection.
        /// </summary>
        void IEntityServices.ClearServices()
        {
            _LazyLoader = null;
            _LoadInvoker = null;
            _ForceDetectChanges = null;
        }

        /// <summary>
        /// Every mapped setter ends with this call. It does nothing when no detector has been
        /// supplied.
        /// </summary>
        void IEntityServices.ForceDetectChanges()
        {
            _ForceDetectChanges?.ForceDetectChanges();
        }

        /// <summary>
        /// Sets RecordID to 0 by writing the field directly. No change events are raised and no
        /// change detection runs, and foreign keys already copied from this entity keep their old
        /// value.
        /// </summary>
        void IEntityServices.ResetEntityId()
        {
            _RecordID = default(Int32);
        }

        #endregion


    }
}
