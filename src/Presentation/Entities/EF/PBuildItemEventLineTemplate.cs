/*
 * Holds one line of a build-item event template as an Entity Framework entity. It has the same
 * three decimal quantities and the same item and location links as the event line, but no link to
 * a parent event. Setters skip unchanged values, check decimals against SQL decimal(19,6), raise
 * PropertyChanging then PropertyChanged, and finally ask the change-tracking service to detect
 * changes. The Item and Location setters move this template line between the
 * BuildItemEventLineTemplate collections of the old and new targets and rewrite _ItemId or
 * _LocationId to match.
 */
namespace VALNEVIK.Huxley.Presentation.Entities.EF
{
    using System;
    using System.ComponentModel.DataAnnotations.Schema;
    using System.Data.SqlTypes;
    using Microsoft.EntityFrameworkCore.Infrastructure;
    using VALNEVIK.Huxley.API;
    using VALNEVIK.Huxley.Utilities.Context;
    using NonSerialized = System.NonSerializedAttribute;
    using Serializable = System.SerializableAttribute;

    [@Serializable()]
    public class PBuildItemEventLineTemplate : VALNEVIK.Huxley.Presentation.Entities.EF.PBusinessEventLineTemplate
    {
        #region Property Backing Fields

        private Nullable<decimal> _UnitCount;
        private Nullable<decimal> _UnitAmount;
        private Nullable<decimal> _UnitAmountForeign;
        /// <summary>
        /// _ItemId and _LocationId are also written directly by the Item and Location setters,
        /// bypassing the id properties and their notifications.
        /// </summary>
        private Nullable<int> _ItemId;
        private Nullable<int> _LocationId;
        
        private PLocation _Location;
        private PItem _Item;

        #endregion
        
        #region Constructors
        
        /// <summary>
        /// _Type 23 matches PBuildItemEventLineTemplate_TypeId; change the two together.
        /// </summary>
        public PBuildItemEventLineTemplate() : base()
        {
            _Location = null;
            _Item = null;
            _Type = 23;
        }
        
        /// <summary>
        /// Runs the parameterless constructor first, then stores the loader and invoker in fields
        /// inherited from the base class.
        /// </summary>
        public PBuildItemEventLineTemplate(ILazyLoader lazyLoader, ILoadInvoker loadInvoker) : this()
        {
            _LazyLoader = lazyLoader;
            _LoadInvoker = loadInvoker;
        }

        #endregion
        
        #region Attributes
        
        /// <summary>
        /// Change of Quantities required for Assemblies
        /// </summary>
        [Mapped]
        [Column("UnitCount")]
        public Nullable<decimal> UnitCount
        {
            get
            {
                return _UnitCount;
            }
			
            set
            {
                // Null equals null here, so reassigning null does nothing and raises no events.
                if (_UnitCount != value)
                {
                    if (value.HasValue)
                    {
                        try 
                        {
                            // The converted SqlDecimal is thrown away. Only whether conversion to
                            // precision 19, scale 6 succeeds matters, and the original decimal is
                            // what gets stored.
                            SqlDecimal sqlvalue = new SqlDecimal((decimal) value);
                            SqlDecimal.ConvertToPrecScale(sqlvalue, 19, 6);
                        }
                        catch (Exception ex)
                        {
                            // The value is wrapped in HuxleyDataException before any notification
                            // is raised, so _UnitCount stays unchanged.
                            throw new HuxleyDataException(VALNEVIK.Huxley.API.ExceptionCodes.DecimalPrecisionExceeded, ex);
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
        /// Validated and notified exactly like UnitCount.
        /// </summary>
        [Mapped]
        [Column("UnitAmount")]
        public Nullable<decimal> UnitAmount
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
                            SqlDecimal sqlvalue = new SqlDecimal((decimal) value);
                            SqlDecimal.ConvertToPrecScale(sqlvalue, 19, 6);
                        }
                        catch (Exception ex)
                        {
                            throw new HuxleyDataException(VALNEVIK.Huxley.API.ExceptionCodes.DecimalPrecisionExceeded, ex);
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
        /// Validated and notified exactly like UnitCount.
        /// </summary>
        [Mapped]
        [Column("UnitAmountForeign")]
        public Nullable<decimal> UnitAmountForeign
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
                            SqlDecimal sqlvalue = new SqlDecimal((decimal) value);
                            SqlDecimal.ConvertToPrecScale(sqlvalue, 19, 6);
                        }
                        catch (Exception ex)
                        {
                            throw new HuxleyDataException(VALNEVIK.Huxley.API.ExceptionCodes.DecimalPrecisionExceeded, ex);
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
        /// PItemId FK (Items that were built or unbuilt in this BuildItemEvent)
        /// </summary>
        [Mapped]
        [Column("ItemId")]
        public Nullable<int> ItemId
        {
            get
            {
                return _ItemId;
            }
			
            set
            {
                // There is no range check on ids, and _Item is left as it was even if the new id
                // names another item.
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
        /// PLocation FK (The Location Id that the row belongs to)
        /// </summary>
        [Mapped]
        [Column("LocationId")]
        public Nullable<int> LocationId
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
        
        #endregion
        
        #region Associations

        [Mapped]
        public PLocation Location
        {
            get
            {
                // Each call triggers a lazy load of the Location navigation. The loaded field,
                // possibly null, is passed to the load invoker before it is returned.
                if (_LazyLoader != null) _LazyLoader.Load(this, "Location");
                if (_LoadInvoker != null) _LoadInvoker.Invoke(_Location);
                return _Location;
            }
            set
            {
                PLocation previous = _Location;
                if (previous != value)
                {
                    SendPropertyChanging();
                    if (previous != null)
                    {
                        // The field is cleared first, so any call back into this setter from the
                        // old location's collection Remove finds previous null and does nothing.
                        _Location = null;
                        previous.BuildItemEventLineTemplate.Remove(this);
                    }
                    _Location = value;
                    if (value != null)
                    {
                        value.BuildItemEventLineTemplate.Add(this);
                        // The id is copied from the new location's RealId at assignment time;
                        // assigning null clears it.
                        _LocationId = ((IEntityServices) value).RealId;
                    }
                    else
                    {
                        _LocationId = null;
                    }
                    SendPropertyChanged("Location");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        [Mapped]
        public PItem Item
        {
            get
            {
                if (_LazyLoader != null) _LazyLoader.Load(this, "Item");
                if (_LoadInvoker != null) _LoadInvoker.Invoke(_Item);
                return _Item;
            }
            set
            {
                // Example: switching from item X to item Y removes this line from
                // X.BuildItemEventLineTemplate, adds it to Y's collection and sets _ItemId to Y's
                // RealId, then raises a single Item notification.
                PItem previous = _Item;
                if (previous != value)
                {
                    SendPropertyChanging();
                    if (previous != null)
                    {
                        _Item = null;
                        previous.BuildItemEventLineTemplate.Remove(this);
                    }
                    _Item = value;
                    if (value != null)
                    {
                        value.BuildItemEventLineTemplate.Add(this);
                        _ItemId = ((IEntityServices) value).RealId;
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
        #endregion

        #region Supporting values.
        /// <summary>
        /// Type Id for persistent serialization purposes
        /// </summary>
		[@NonSerialized()] 
        public static int PBuildItemEventLineTemplate_TypeId = 23;
        #endregion
    }
}
