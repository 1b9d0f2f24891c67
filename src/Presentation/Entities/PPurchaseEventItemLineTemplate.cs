/*
 * Maps a template line with quantity, unit price, discount, item and location columns on top of
 * PPurchaseEventFinancialLineTemplate for LINQ to SQL. Each decimal setter checks that the value
 * fits Decimal(19,6) and wraps a failure in HuxleyDataException. Only after that does it raise
 * PropertyChanging, store the value and raise PropertyChanged. The Item and Location setters keep
 * the EntityRef, the ItemId or LocationId field and the other side's PurchaseEventItemLineTemplate
 * collection in step. Once a reference has been loaded or assigned, its raw id can only change
 * through that reference.
 */
using VALNEVIK.Huxley.API;

namespace VALNEVIK.Huxley.Presentation.Entities
{
    using System;
    using System.Data.Linq;
    using System.Data.Linq.Mapping;
    
    
    [global::System.Serializable()]
    public class PPurchaseEventItemLineTemplate : PPurchaseEventFinancialLineTemplate
    {
        /// <summary>
        /// Nullable, so assigning null bypasses the precision check.
        /// </summary>
        private System.Nullable<decimal> _UnitCount;
        
        private System.Nullable<decimal> _UnitAmount;
        
        private System.Nullable<decimal> _UnitAmountForeign;
        
        /// <summary>
        /// Not nullable, so it starts at 0 and every differing value is checked.
        /// </summary>
        private decimal _PercentDiscount;
        
        private System.Nullable<int> _ItemId;
        
        private System.Nullable<int> _LocationId;
        
        /// <summary>
        /// These references start unloaded. Their HasLoadedOrAssignedValue flag locks the matching
        /// id setters once set.
        /// </summary>
        private EntityRef<PLocation> _Location;
        
        private EntityRef<PItem> _Item;
        public PPurchaseEventItemLineTemplate()
        {
            // Default references are neither loaded nor assigned, so the first assignment to
            // Location or Item always takes effect.
            this._Location = default(EntityRef<PLocation>);
            this._Item = default(EntityRef<PItem>);
        }
        /// <summary>
        /// The setter shows the pattern the other decimal properties repeat.
        /// </summary>
        [Column(Storage = "_UnitCount", DbType = "Decimal(19,6)")]
        public System.Nullable<decimal> UnitCount
        {
            get
            {
                return this._UnitCount;
            }
            set
            {
                // An unchanged value does nothing: there is no check and no event.
                if ((this._UnitCount != value))
                {
                    if (value.HasValue)
                    {
                        try
                        {
                            System.Data.SqlTypes.SqlDecimal sqlDecimal;
                            sqlDecimal = value.Value;
                            System.Data.SqlTypes.SqlDecimal ignored;
                            // The converted value is thrown away, and the call only has to
                            // succeed. With scale 6, up to 13 digits may precede the point, so
                            // 1,234,567,890,123.25 fits but 12,345,678,901,234 does not.
                            ignored = System.Data.SqlTypes.SqlDecimal.ConvertToPrecScale(sqlDecimal, 19, 6);
                        }
                        catch (Exception e)
                        {
                            // The field is untouched when this throws, because the assignment
                            // comes later. The cause is kept as the inner exception.
                            throw new HuxleyDataException((ExceptionCodes)10012, e);
                        }
                    }
                    // The change notice goes out before the write, so listeners can still read the
                    // old value.
                    this.SendPropertyChanging();
                    this._UnitCount = value;
                    this.SendPropertyChanged("UnitCount");
                }
            }
        }
        
        /// <summary>
        /// Same check and event order as UnitCount.
        /// </summary>
        [Column(Storage = "_UnitAmount", DbType = "Decimal(19,6)")]
        public System.Nullable<decimal> UnitAmount
        {
            get
            {
                return this._UnitAmount;
            }
            set
            {
                if ((this._UnitAmount != value))
                {
                    if (value.HasValue)
                    {
                        try
                        {
                            System.Data.SqlTypes.SqlDecimal sqlDecimal;
                            sqlDecimal = value.Value;
                            System.Data.SqlTypes.SqlDecimal ignored;
                            ignored = System.Data.SqlTypes.SqlDecimal.ConvertToPrecScale(sqlDecimal, 19, 6);
                        }
                        catch (Exception e)
                        {
                            throw new HuxleyDataException((ExceptionCodes)10012, e);
                        }
                    }
                    this.SendPropertyChanging();
                    this._UnitAmount = value;
                    this.SendPropertyChanged("UnitAmount");
                }
            }
        }
        
        /// <summary>
        /// Same check and event order as UnitCount.
        /// </summary>
        [Column(Storage = "_UnitAmountForeign", DbType = "Decimal(19,6)")]
        public System.Nullable<decimal> UnitAmountForeign
        {
            get
            {
                return this._UnitAmountForeign;
            }
            set
            {
                if ((this._UnitAmountForeign != value))
                {
                    if (value.HasValue)
                    {
                        try
                        {
                            System.Data.SqlTypes.SqlDecimal sqlDecimal;
                            sqlDecimal = value.Value;
                            System.Data.SqlTypes.SqlDecimal ignored;
                            ignored = System.Data.SqlTypes.SqlDecimal.ConvertToPrecScale(sqlDecimal, 19, 6);
                        }
                        catch (Exception e)
                        {
                            throw new HuxleyDataException((ExceptionCodes)10012, e);
                        }
                    }
                    this.SendPropertyChanging();
                    this._UnitAmountForeign = value;
                    this.SendPropertyChanged("UnitAmountForeign");
                }
            }
        }
        
        /// <summary>
        /// Same range check as UnitCount, applied to every change because null isn't possible.
        /// </summary>
        [Column(Storage = "_PercentDiscount", DbType = "Decimal(19,6)")]
        public decimal PercentDiscount
        {
            get
            {
                return this._PercentDiscount;
            }
            set
            {
                if ((this._PercentDiscount != value))
                {
                    try
                    {
                        System.Data.SqlTypes.SqlDecimal sqlDecimal;
                        sqlDecimal = value;
                        System.Data.SqlTypes.SqlDecimal ignored;
                        ignored = System.Data.SqlTypes.SqlDecimal.ConvertToPrecScale(sqlDecimal, 19, 6);
                    }
                    catch (Exception e)
                    {
                        throw new HuxleyDataException((ExceptionCodes)10012, e);
                    }

                    this.SendPropertyChanging();
                    this._PercentDiscount = value;
                    this.SendPropertyChanged("PercentDiscount");
                }
            }
        }
        
        /// <summary>
        /// Raw key of the linked item. It can be written only while the Item reference is
        /// untouched.
        /// </summary>
        [Column(Storage = "_ItemId", DbType = "Int")]
        public System.Nullable<int> ItemId
        {
            get
            {
                return this._ItemId;
            }
            set
            {
                if ((this._ItemId != value))
                {
                    // A loaded or assigned Item owns the key, so writing the id directly throws.
                    if (this._Item.HasLoadedOrAssignedValue)
                    {
                        throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
                    }
                    this.SendPropertyChanging();
                    this._ItemId = value;
                    this.SendPropertyChanged("ItemId");
                }
            }
        }
        
        /// <summary>
        /// Raw key of the linked location, locked in the same way as ItemId.
        /// </summary>
        [Column(Storage = "_LocationId", DbType = "Int")]
        public System.Nullable<int> LocationId
        {
            get
            {
                return this._LocationId;
            }
            set
            {
                if ((this._LocationId != value))
                {
                    if (this._Location.HasLoadedOrAssignedValue)
                    {
                        throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
                    }
                    this.SendPropertyChanging();
                    this._LocationId = value;
                    this.SendPropertyChanged("LocationId");
                }
            }
        }
        /// <summary>
        /// Links LocationId to PLocation.RecordID under its own association name.
        /// </summary>
        [Association(Name="FK_BusinessEventLineTemplate_Location", Storage="_Location", ThisKey="LocationId", OtherKey="RecordID", IsForeignKey=true)]
        public PLocation Location
        {
            get
            {
                return ((PLocation)(this._Location.Entity));
            }
            set
            {
                PLocation previousValue = this._Location.Entity;
                // The body also runs for a never-loaded reference, so even assigning null marks it
                // as assigned and raises the events.
                if (((previousValue != value) 
                            || (this._Location.HasLoadedOrAssignedValue == false)))
                {
                    this.SendPropertyChanging();
                    if ((previousValue != null))
                    {
                        // The reference is cleared before this template line leaves the old
                        // location's collection.
                        this._Location.Entity = null;
                        previousValue.PurchaseEventItemLineTemplate.Remove(this);
                    }
                    this._Location.Entity = value;
                    if ((value != null))
                    {
                        // The key is written to the field directly. The LocationId setter would
                        // throw, because the reference is now assigned.
                        value.PurchaseEventItemLineTemplate.Add(this);
                        this._LocationId = value.RecordID;
                    }
                    else
                    {
                        // A null location leaves a null key.
                        this._LocationId = default(Nullable<int>);
                    }
                    this.SendPropertyChanged("Location");
                }
            }
        }
        
        /// <summary>
        /// Same steps as Location, using PItem's PurchaseEventItemLineTemplate collection and
        /// ItemId.
        /// </summary>
        [Association(Name="FK_BusinessEventLineTemplate_Item", Storage="_Item", ThisKey="ItemId", OtherKey="RecordID", IsForeignKey=true)]
        public PItem Item
        {
            get
            {
                return ((PItem)(this._Item.Entity));
            }
            set
            {
                PItem previousValue = this._Item.Entity;
                if (((previousValue != value) 
                            || (this._Item.HasLoadedOrAssignedValue == false)))
                {
                    this.SendPropertyChanging();
                    if ((previousValue != null))
                    {
                        this._Item.Entity = null;
                        previousValue.PurchaseEventItemLineTemplate.Remove(this);
                    }
                    this._Item.Entity = value;
                    if ((value != null))
                    {
                        value.PurchaseEventItemLineTemplate.Add(this);
                        // The item's RecordID is copied into the key at the moment of assignment.
                        this._ItemId = value.RecordID;
                    }
                    else
                    {
                        // A null item leaves a null key.
                        this._ItemId = default(Nullable<int>);
                    }
                    this.SendPropertyChanged("Item");
                }
            }
        }
    }
}
