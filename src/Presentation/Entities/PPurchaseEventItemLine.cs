/*
 * Maps a purchase event line that carries a quantity, unit prices, a discount and links to an item
 * and a location, adding these columns to PPurchaseEventFinancialLine for LINQ to SQL. Each
 * decimal setter first checks that the value fits the Decimal(19,6) column and wraps a failure in
 * HuxleyDataException. Only after that does it raise PropertyChanging, store the value and raise
 * PropertyChanged, so a failed check changes nothing. The Item and Location setters keep three
 * things in step: the EntityRef, the matching foreign-key field and the other side's collection of
 * lines. Once a reference has been loaded or assigned, the raw ItemId or LocationId can no longer
 * be written directly.
 */
using VALNEVIK.Huxley.API;

namespace VALNEVIK.Huxley.Presentation.Entities
{
    using System;
    using System.Data.Linq;
    using System.Data.Linq.Mapping;
    
    
    [global::System.Serializable()]
    public class PPurchaseEventItemLine : PPurchaseEventFinancialLine
    {
        /// <summary>
        /// Nullable, unlike _PercentDiscount, so assigning null skips the precision check in the
        /// setter.
        /// </summary>
        private System.Nullable<decimal> _UnitCount;
        
        private System.Nullable<decimal> _UnitAmount;
        
        private System.Nullable<decimal> _UnitAmountForeign;
        
        /// <summary>
        /// Not nullable, so a new line starts at 0 and every differing assignment goes through the
        /// precision check.
        /// </summary>
        private decimal _PercentDiscount;
        
        private System.Nullable<int> _ItemId;
        
        private System.Nullable<int> _LocationId;

        private System.Nullable<decimal> _UnitAmountInclusive;

        private System.Nullable<decimal> _UnitAmountInclusiveForeign;
        
        /// <summary>
        /// These references start unloaded. Their HasLoadedOrAssignedValue flag decides whether
        /// LocationId and ItemId may still be written directly.
        /// </summary>
        private EntityRef<PLocation> _Location;
        
        private EntityRef<PItem> _Item;
        public PPurchaseEventItemLine()
        {
            // Starting both references at default leaves them neither loaded nor assigned, so the
            // first assignment to Location or Item always runs its body, even when it assigns
            // null.
            this._Location = default(EntityRef<PLocation>);
            this._Item = default(EntityRef<PItem>);
        }
        /// <summary>
        /// The setter below sets the pattern that every decimal property in this class follows.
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
                // An equal value returns at once, so no check runs and no events fire when the
                // current value is assigned again.
                if ((this._UnitCount != value))
                {
                    // Null needs no range check and is stored as it is.
                    if (value.HasValue)
                    {
                        try
                        {
                            System.Data.SqlTypes.SqlDecimal sqlDecimal;
                            sqlDecimal = value.Value;
                            System.Data.SqlTypes.SqlDecimal ignored;
                            // Only a thrown exception matters here, because the converted result
                            // is discarded and the original value is stored. Precision 19 with
                            // scale 6 leaves 13 digits before the point, so 9,999,999,999,999.5
                            // passes while 10,000,000,000,000 throws.
                            ignored = System.Data.SqlTypes.SqlDecimal.ConvertToPrecScale(sqlDecimal, 19, 6);
                        }
                        catch (Exception e)
                        {
                            // The throw comes before the assignment, so the field keeps its old
                            // value, and the original exception travels along as the inner
                            // exception.
                            throw new HuxleyDataException((ExceptionCodes)10012, e);
                        }
                    }
                    // PropertyChanging fires while the old value is still in the field.
                    // PropertyChanged follows the write and carries the property name.
                    this.SendPropertyChanging();
                    this._UnitCount = value;
                    this.SendPropertyChanged("UnitCount");
                }
            }
        }
        
        /// <summary>
        /// Same check, wrapping and event order as UnitCount.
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
        /// Same check, wrapping and event order as UnitCount.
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
        /// Same range check as UnitCount, but the value can't be null, so the check runs on every
        /// change.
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
        /// Foreign key to the item. While the Item reference is untouched, this is the only way to
        /// set it.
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
                    // After Item has been loaded or assigned, the id has to change through Item so
                    // that the id and the entity can't disagree. Writing the id directly throws
                    // instead.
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
        /// Foreign key to the location. It follows the same rule as ItemId, with the Location
        /// reference.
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
                    // Writing the raw id is refused once the Location reference has been loaded or
                    // assigned.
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
        /// Same check, wrapping and event order as UnitCount.
        /// </summary>
        [Column(Storage = "_UnitAmountInclusive", DbType = "Decimal(19,6)")]
        public System.Nullable<decimal> UnitAmountInclusive
        {
            get
            {
                return this._UnitAmountInclusive;
            }
            set
            {
                if ((this._UnitAmountInclusive != value))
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
                    this._UnitAmountInclusive = value;
                    this.SendPropertyChanged("UnitAmountInclusive"); 
                }
            }
        }

        /// <summary>
        /// Same check, wrapping and event order as UnitCount.
        /// </summary>
        [Column(Storage = "_UnitAmountInclusiveForeign", DbType = "Decimal(19,6)")]
        public System.Nullable<decimal> UnitAmountInclusiveForeign
        {
            get
            {
                return this._UnitAmountInclusiveForeign;
            }
            set
            {
                if ((this._UnitAmountInclusiveForeign != value))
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
                    this._UnitAmountInclusiveForeign = value;
                    this.SendPropertyChanged("UnitAmountInclusiveForeign"); 
                }
            }
        }
        /// <summary>
        /// Links LocationId to PLocation.RecordID, and the setter keeps both sides of the link
        /// current.
        /// </summary>
        [Association(Name="FK_BusinessEventLine_Location", Storage="_Location", ThisKey="LocationId", OtherKey="RecordID", IsForeignKey=true)]
        public PLocation Location
        {
            get
            {
                return ((PLocation)(this._Location.Entity));
            }
            set
            {
                PLocation previousValue = this._Location.Entity;
                // The body also runs when the reference was never loaded or assigned. So assigning
                // null to a fresh line still marks the reference as assigned and raises the
                // events.
                if (((previousValue != value) 
                            || (this._Location.HasLoadedOrAssignedValue == false)))
                {
                    this.SendPropertyChanging();
                    // The old location is detached first: the reference is cleared, then this line
                    // is removed from that location's PurchaseEventItemLines.
                    if ((previousValue != null))
                    {
                        this._Location.Entity = null;
                        previousValue.PurchaseEventItemLines.Remove(this);
                    }
                    this._Location.Entity = value;
                    if ((value != null))
                    {
                        // The new location's RecordID is copied straight into the field. Going
                        // through LocationId would throw, because the reference now counts as
                        // assigned.
                        value.PurchaseEventItemLines.Add(this);
                        this._LocationId = value.RecordID;
                    }
                    else
                    {
                        // Unlinking the location also sets the key back to null.
                        this._LocationId = default(Nullable<int>);
                    }
                    this.SendPropertyChanged("Location");
                }
            }
        }
        
        /// <summary>
        /// Same steps as Location, using PItem's PurchaseEventItemLine collection and the ItemId
        /// field.
        /// </summary>
        [Association(Name="FK_BusinessEventLine_Item", Storage="_Item", ThisKey="ItemId", OtherKey="RecordID", IsForeignKey=true)]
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
                        // This line is removed from the previous item's collection after the
                        // reference on this side has been cleared.
                        previousValue.PurchaseEventItemLine.Remove(this);
                    }
                    this._Item.Entity = value;
                    if ((value != null))
                    {
                        value.PurchaseEventItemLine.Add(this);
                        // The key is taken from the item's RecordID at the moment of assignment.
                        this._ItemId = value.RecordID;
                    }
                    else
                    {
                        // Unlinking the item also sets the key back to null.
                        this._ItemId = default(Nullable<int>);
                    }
                    this.SendPropertyChanged("Item");
                }
            }
        }
    }
}
