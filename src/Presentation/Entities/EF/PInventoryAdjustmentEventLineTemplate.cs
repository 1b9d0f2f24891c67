/*
 * Holds one inventory adjustment template line: three nullable decimals tested against SQL
 * precision 19, scale 6, nullable item and location ids, and references to the location and item,
 * with no parent-event reference or id. Each setter is a no-op when the value is unchanged;
 * otherwise it raises the changing notification, stores the value, raises the changed notification
 * and asks for forced change detection. The Location and Item setters also move this template line
 * between the old and new owner's InventoryAdjustmentEventLineTemplate collection and copy the
 * owner's RealId into the id field, while their getters first give the lazy loader and load
 * invoker a chance to fill the field.
 */
using System;
using Microsoft.EntityFrameworkCore.Infrastructure;
using VALNEVIK.Huxley.API;
using VALNEVIK.Huxley.Utilities.Context;
using System.ComponentModel.DataAnnotations.Schema;

namespace VALNEVIK.Huxley.Presentation.Entities.EF
{
	/// <summary>
	/// Entity class which represents the entity 'PInventoryAdjustmentEventLineTemplate'.<br/><br/>
	/// </summary>
	[Serializable]
	public class PInventoryAdjustmentEventLineTemplate : PBusinessEventLineTemplate
	{
        /// <summary> Static CLR constructor. </summary>
        static PInventoryAdjustmentEventLineTemplate() { }
        #region Class Member Declarations
        /// <summary>
        /// Decimal fields checked by their setters; null is stored without any range test.
        /// </summary>
        private Nullable<decimal> _UnitCount;
		private Nullable<decimal> _UnitAmount;
		private Nullable<decimal> _UnitAmountForeign;
		/// <summary>
		/// Foreign-key ids, written by their own setters or directly by the Location and Item
		/// setters.
		/// </summary>
		private Nullable<int> _ItemId, _LocationId;
		private PLocation _Location;
		private PItem _Item;
		#endregion

		/// <summary>
		/// Initializes a new instance of the <see cref="PInventoryAdjustmentEventLineTemplate"/> class.
		/// </summary>
		public PInventoryAdjustmentEventLineTemplate()
		{
			_Location = null;
			_Item = null;
			// Type value for template lines; it equals
			// PInventoryAdjustmentEventLineTemplate_TypeId, but the two literals are separate and
			// must be kept equal by hand.
			_Type = 24;
		}

        /// <summary>
        /// This constructor satisfies the requirement of <see cref="PInventoryAdjustmentEventLineTemplate"/> to be mapped in the <see cref="ODataDataModel"/>.
        /// </summary>
        public PInventoryAdjustmentEventLineTemplate(ILazyLoader lazyLoader, ILoadInvoker loadInvoker) : this()
        {
            // Runs after the parameterless constructor, so the type value is already set; no
            // change-detection service is supplied here.
            _LazyLoader = lazyLoader;
            _LoadInvoker = loadInvoker;
        }

		/// <summary>
		/// Property UnitCount. <br/>
		/// <br/><br/>Mapped to the 'PInventoryAdjustmentEventLineTemplate'.'UnitCount' field of type 'decimal' (Nullable).
		/// </summary>
		[Mapped]
		[Column("UnitCount")]
		public Nullable<decimal> UnitCount
		{
            get { return _UnitCount; }
            set 
			{
				// Decimal equality ignores trailing zeros, so assigning 2.50 over a stored 2.5 is
				// a no-op and the stored 2.5 stays.
				if ((_UnitCount != value))
				{
                    if (value != null)
                    {
                        // The converted value is discarded; only a failure matters. More than 13
                        // digits before the decimal point cannot fit in precision 19 with scale 6
                        // and is rethrown as the precision error, and the field keeps its old
                        // value.
                        try { var _tmp = System.Data.SqlTypes.SqlDecimal.ConvertToPrecScale(new System.Data.SqlTypes.SqlDecimal(value.Value), 19, 6); }
                        catch (Exception ex) { throw new VALNEVIK.Huxley.API.HuxleyDataException(ExceptionCodes.HDE10012_DataPrecisionExceed, ex); }
                    }

					// Reached only after the range test passes, so listeners never see a rejected
					// value.
					SendPropertyChanging();
					_UnitCount = value;
					SendPropertyChanged("UnitCount");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		/// <summary>
		/// Property UnitAmount. <br/>
		/// <br/><br/>Mapped to the 'PInventoryAdjustmentEventLineTemplate'.'UnitAmount' field of type 'decimal' (Nullable).
		/// </summary>
		[Mapped]
		[Column("UnitAmount")]
		public Nullable<decimal> UnitAmount
		{
            get { return _UnitAmount; }
            set 
			{
				if ((_UnitAmount != value))
				{
                    if (value != null)
                    {
                        // Same range test as UnitCount; 0.1234567 passes, because extra decimal
                        // places are only rounded in the discarded copy.
                        try { var _tmp = System.Data.SqlTypes.SqlDecimal.ConvertToPrecScale(new System.Data.SqlTypes.SqlDecimal(value.Value), 19, 6); }
                        catch (Exception ex) { throw new VALNEVIK.Huxley.API.HuxleyDataException(ExceptionCodes.HDE10012_DataPrecisionExceed, ex); }
                    }

					SendPropertyChanging();
					_UnitAmount = value;
					SendPropertyChanged("UnitAmount");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		/// <summary>
		/// Property UnitAmountForeign. <br/>
		/// <br/><br/>Mapped to the 'PInventoryAdjustmentEventLineTemplate'.'UnitAmountForeign' field of type 'decimal' (Nullable).
		/// </summary>
		[Mapped]
		[Column("UnitAmountForeign")]
		public Nullable<decimal> UnitAmountForeign
		{
            get { return _UnitAmountForeign; }
            set 
			{
				if ((_UnitAmountForeign != value))
				{
                    if (value != null)
                    {
                        // Skipped for null, so clearing the value always succeeds.
                        try { var _tmp = System.Data.SqlTypes.SqlDecimal.ConvertToPrecScale(new System.Data.SqlTypes.SqlDecimal(value.Value), 19, 6); }
                        catch (Exception ex) { throw new VALNEVIK.Huxley.API.HuxleyDataException(ExceptionCodes.HDE10012_DataPrecisionExceed, ex); }
                    }

					SendPropertyChanging();
					_UnitAmountForeign = value;
					SendPropertyChanged("UnitAmountForeign");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		/// <summary>
		/// Property ItemId. <br/>
		/// <br/><br/>Mapped to the 'PInventoryAdjustmentEventLineTemplate'.'ItemId' field of type 'int' (Nullable).
		/// </summary>
		[Mapped]
		[Column("ItemId")]
		public Nullable<int> ItemId
		{
            get { return _ItemId; }
            set 
			{
				// Leaves _Item untouched; set Item to change the reference and the id together.
				if ((_ItemId != value))
				{
					SendPropertyChanging();
					_ItemId = value;
					SendPropertyChanged("ItemId");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		/// <summary>
		/// Property LocationId. <br/>
		/// <br/><br/>Mapped to the 'PInventoryAdjustmentEventLineTemplate'.'LocationId' field of type 'int' (Nullable).
		/// </summary>
		[Mapped]
		[Column("LocationId")]
		public Nullable<int> LocationId
		{
            get { return _LocationId; }
            set 
			{
				// Leaves _Location untouched; the Location setter updates both.
				if ((_LocationId != value))
				{
					SendPropertyChanging();
					_LocationId = value;
					SendPropertyChanged("LocationId");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}


		/// <summary>
		/// Property Location. <br/>
		/// <br/><br/>Mapped to the 'PInventoryAdjustmentEventLineTemplate'.'LocationId' source field.
		/// </summary>
		[Mapped]
        public PLocation Location
        {
            get
            { 
                // Loads the location through the lazy loader when one is attached; without
                // services the field is returned as it is.
                _LazyLoader?.Load(this, nameof(Location));
                // The invoker is handed the field after any loading, which may still be null.
                _LoadInvoker?.Invoke(_Location);
                return _Location;
            }
			set
			{
                // Reference comparison: reassigning the same location object does nothing.
                if (!ReferenceEquals(_Location, value))
                {
                    SendPropertyChanging();
                    var previousLocation = _Location;
                    if (previousLocation != null)
                    {
                        // Cleared before removal so that, during the old location's collection
                        // change, this template line no longer refers to it.
                        _Location = null;
                        previousLocation.InventoryAdjustmentEventLineTemplate.Remove(this);
                    }
                
                    _Location = value;
                    if (value != null)
                    {
                        // Added after the field is set, so the new location's collection receives
                        // a line that already points at it.
                        value.InventoryAdjustmentEventLineTemplate.Add(this);
                        // Copied once from the location's RealId and written straight to the
                        // field, so no LocationId notification is raised.
                        _LocationId = ((IEntityServices)value).RealId;
                    }
                    else
                    {
                        // Clearing the location sets LocationId to null.
                        _LocationId = default(Nullable<int>);
                    }
                
					SendPropertyChanged("Location");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		/// <summary>
		/// Property Item. <br/>
		/// <br/><br/>Mapped to the 'PInventoryAdjustmentEventLineTemplate'.'ItemId' source field.
		/// </summary>
		[Mapped]
        public PItem Item
        {
            get
            { 
                _LazyLoader?.Load(this, nameof(Item));
                _LoadInvoker?.Invoke(_Item);
                return _Item;
            }
			set
			{
                // Same steps as Location, using the item's InventoryAdjustmentEventLineTemplate
                // collection.
                if (!ReferenceEquals(_Item, value))
                {
                    SendPropertyChanging();
                    var previousItem = _Item;
                    if (previousItem != null)
                    {
                        _Item = null;
                        // Cleared before removal, as for Location.
                        previousItem.InventoryAdjustmentEventLineTemplate.Remove(this);
                    }
                
                    _Item = value;
                    if (value != null)
                    {
                        value.InventoryAdjustmentEventLineTemplate.Add(this);
                        // For example, assigning an item whose RealId is 42 sets ItemId to 42
                        // without raising an ItemId notification.
                        _ItemId = ((IEntityServices)value).RealId;
                    }
                    else
                    {
                        // Clearing the item sets ItemId to null.
                        _ItemId = default(Nullable<int>);
                    }
                
					SendPropertyChanged("Item");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		/// <summary> Static property TypeId. </summary>
        [NonSerialized] public static int PInventoryAdjustmentEventLineTemplate_TypeId = 24;
    }
}
