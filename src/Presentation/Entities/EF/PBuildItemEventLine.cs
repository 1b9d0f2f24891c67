/*
 * Holds one line of a build-item event as an Entity Framework entity: three decimal quantities,
 * three nullable foreign-key ids and navigation references to the owning event, a location and an
 * item. Every setter follows the same order: it skips an unchanged value, checks decimals against
 * SQL decimal(19,6), raises PropertyChanging, writes the field, raises PropertyChanged with the
 * property name, and then asks the change-tracking service to detect changes. The navigation
 * setters also keep the other side's collection and the matching id field in step, so setting Item
 * moves this line between item collections and rewrites ItemId. Before returning, the navigation
 * getters let the injected lazy loader fill the field.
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
    public class PBuildItemEventLine : VALNEVIK.Huxley.Presentation.Entities.EF.PBusinessEventLine
    {
        #region Property Backing Fields
        
        private Nullable<decimal> _UnitCount;
        private Nullable<decimal> _UnitAmount;
        private Nullable<decimal> _UnitAmountForeign;
        /// <summary>
        /// _ParentBusinessEventId, _ItemId and _LocationId are also rewritten by the
        /// BuildItemEvent, Item and Location setters. Those setters write the field directly, so
        /// changing a navigation raises only the navigation's notification and no separate one for
        /// the id.
        /// </summary>
        private Nullable<int> _ParentBusinessEventId;
        private Nullable<int> _ItemId;
        private Nullable<int> _LocationId;
        
        /// <summary>
        /// These start null and are filled either by the navigation setters or by the lazy loader
        /// when a getter runs.
        /// </summary>
        private PBuildItemEvent _BuildItemEvent;
        private PLocation _Location;
        private PItem _Item;

        #endregion
        
        #region Constructors
        
        /// <summary>
        /// Sets _Type to 25, the same value as PBuildItemEventLine_TypeId below; keep the two equal
        /// when changing either.
        /// </summary>
        public PBuildItemEventLine() : base()
        {
            _BuildItemEvent = null;
            _Location = null;
            _Item = null;
            _Type = 25;
        }
        
        /// <summary>
        /// The parameterless constructor runs first through this(), then the loader and invoker
        /// replace the nulls it left in the inherited fields.
        /// </summary>
        public PBuildItemEventLine(ILazyLoader lazyLoader, ILoadInvoker loadInvoker) : this()
        {
            _LazyLoader = lazyLoader;
            _LoadInvoker = loadInvoker;
        }

        #endregion
        
        #region Attributes
        
        /// <summary>
        /// Applies to Build Assemblies only. Specifies the number of units of the assembly that have been added to the assembly stock from the building or unbuilding process. So you expect it to be an Integer. But it may not be, 
        /// eg. you might choose to build 7.5 or 3.2575 units of the assembly ie. this UnitCount means not just 7 wholesale units because an assembly can be built 'in batches' if a user so desires.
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
                // Nullable comparison treats null and null as equal, so reassigning null skips the
                // whole setter, including events and change detection.
                if (_UnitCount != value)
                {
                    // Null skips the precision check and is stored as is.
                    if (value.HasValue)
                    {
                        try 
                        {
                            // This is only a range check: the SqlDecimal result is discarded and
                            // the original decimal is stored unchanged. A value with more than 13
                            // digits before the point, such as 12345678901234.5, cannot fit
                            // decimal(19,6), so the conversion throws.
                            SqlDecimal sqlvalue = new SqlDecimal((decimal) value);
                            SqlDecimal.ConvertToPrecScale(sqlvalue, 19, 6);
                        }
                        catch (Exception ex)
                        {
                            // Any failure is rethrown as HuxleyDataException with the
                            // DecimalPrecisionExceeded code and the original as the inner
                            // exception. This happens before SendPropertyChanging, so the field
                            // keeps its old value and no event fires.
                            throw new HuxleyDataException(VALNEVIK.Huxley.API.ExceptionCodes.DecimalPrecisionExceeded, ex);
                        }
                    }
                    // Changing is raised while the old value is still in the field and Changed
                    // only after the write, so listeners see the before and after states in that
                    // order. Change detection runs last, so it sees the new value.
                    SendPropertyChanging();
                    _UnitCount = value;
                    SendPropertyChanged("UnitCount");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }
        
        /// <summary>
        /// Validated and notified exactly like UnitCount, with the same 19,6 limit.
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
        /// PBuildItemEvent FK (The BuildItemEvent that this line belongs to)
        /// </summary>
        [Mapped]
        [Column("ParentBusinessEventId")]
        public Nullable<int> ParentBusinessEventId
        {
            get
            {
                return _ParentBusinessEventId;
            }
			
            set
            {
                // The id setters do no validation and do not touch _BuildItemEvent, so setting the
                // id alone leaves the navigation field as it was.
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
        public PBuildItemEvent BuildItemEvent
        {
            get
            {
                // Each read asks the lazy loader to load the navigation named BuildItemEvent into
                // this entity. It then hands the field's value, which may still be null, to the
                // load invoker before returning it.
                if (_LazyLoader != null) _LazyLoader.Load(this, "BuildItemEvent");
                if (_LoadInvoker != null) _LoadInvoker.Invoke(_BuildItemEvent);
                return _BuildItemEvent;
            }
            set
            {
                // Example: moving a line from event A to event B removes it from A.BuildEventLine,
                // adds it to B.BuildEventLine and sets _ParentBusinessEventId to B's RealId.
                // Assigning null instead removes it from A and clears the id.
                PBuildItemEvent previous = _BuildItemEvent;
                if (previous != value)
                {
                    SendPropertyChanging();
                    if (previous != null)
                    {
                        // The field is cleared before the collection Remove. If removing from the
                        // collection calls back into this setter with null, previous and value are
                        // then both null and the nested call does nothing.
                        _BuildItemEvent = null;
                        previous.BuildEventLine.Remove(this);
                    }
                    _BuildItemEvent = value;
                    if (value != null)
                    {
                        value.BuildEventLine.Add(this);
                        // The id is copied from the new event's RealId as it stands at this
                        // moment; it is not looked up again later.
                        _ParentBusinessEventId = ((IEntityServices) value).RealId;
                    }
                    else
                    {
                        _ParentBusinessEventId = null;
                    }
                    SendPropertyChanged("BuildItemEvent");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        /// <summary>
        /// Same pattern as BuildItemEvent, keeping PLocation.BuildItemEventLines and _LocationId in
        /// step.
        /// </summary>
        [Mapped]
        public PLocation Location
        {
            get
            {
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
                        _Location = null;
                        previous.BuildItemEventLines.Remove(this);
                    }
                    _Location = value;
                    if (value != null)
                    {
                        value.BuildItemEventLines.Add(this);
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

        /// <summary>
        /// Same pattern as BuildItemEvent, keeping PItem.BuildItemEventLine and _ItemId in step.
        /// </summary>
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
                PItem previous = _Item;
                if (previous != value)
                {
                    SendPropertyChanging();
                    if (previous != null)
                    {
                        _Item = null;
                        previous.BuildItemEventLine.Remove(this);
                    }
                    _Item = value;
                    if (value != null)
                    {
                        value.BuildItemEventLine.Add(this);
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
        public static int PBuildItemEventLine_TypeId = 25;
        #endregion
    }
}
