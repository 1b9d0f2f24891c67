/*
 * Defines the purchase-order item line entity and its template counterpart as LINQ to SQL mapped
 * classes, which add quantity, price, discount, item and location columns to their financial-line
 * bases. Each decimal setter first tests that the value fits the Decimal(19,6) column and raises
 * HuxleyDataException if it does not. It then sends a changing notification, stores the value and
 * sends a changed notification. Foreign-key ids and their entity references are kept in step:
 * setting a reference rewrites the id and updates the related entity's collection, while setting
 * an id directly is refused once the reference has been loaded or assigned.
 */
using System;

namespace VALNEVIK.Huxley.Presentation.Entities
{
	/// <summary>
	/// Item line on a purchase order. The unit values are nullable, and null skips the range check.
	/// PercentDiscount is a plain decimal that starts at 0 and is checked on every change.
	/// </summary>
	[Serializable()]
	public class PPurchaseOrderItemLine : PPurchaseOrderFinancialLine
	{
		
		 
		/// <summary>
		/// Backing fields named in the Storage settings of the column attributes. LINQ to SQL reads
		/// and writes these fields directly, which bypasses the setters' range checks and
		/// notifications.
		/// </summary>
		private System.Nullable<decimal> _UnitCount;
        
		private System.Nullable<decimal> _UnitAmount;
        
		private System.Nullable<decimal> _UnitAmountForeign;
        
		private decimal _PercentDiscount;
        
		private System.Nullable<int> _ItemId;
        
		private System.Nullable<int> _LocationId;
        
		private System.Nullable<decimal> _UnitAmountInclusive;
        
		private System.Nullable<decimal> _UnitAmountInclusiveForeign;
        
		
		/// <summary>
		/// EntityRef holders for the related item and location. The id setters consult their
		/// HasLoadedOrAssignedValue flag before allowing a direct key change.
		/// </summary>
		private System.Data.Linq.EntityRef<PItem> _Item;
        
		private System.Data.Linq.EntityRef<PLocation> _Location;
        
		/// <summary>
		/// Child receive-event lines that point back at this line through their
		/// PurchaseOrderItemLineId, per the association on ReceiveItemEventLine.
		/// </summary>
		private System.Data.Linq.EntitySet<PReceiveItemEventLine> _ReceiveItemEventLine;

		/// <summary>
		/// Both references start as empty EntityRef values. The child set is built with attach and
		/// detach callbacks, so adding or removing a receive line also sets or clears that line's
		/// back-reference to this one.
		/// </summary>
		public PPurchaseOrderItemLine()
		{
			this._Item = default(System.Data.Linq.EntityRef<PItem>);
			this._Location = default(System.Data.Linq.EntityRef<PLocation>);
			this._ReceiveItemEventLine = new System.Data.Linq.EntitySet<PReceiveItemEventLine>(new System.Action<PReceiveItemEventLine>(this.attach_ReceiveItemEventLine), new System.Action<PReceiveItemEventLine>(this.detach_ReceiveItemEventLine));
		}
		
        
        /// <summary>
        /// Decimal(19,6) allows 19 digits with 6 after the point, leaving 13 before it; the setter
        /// enforces that before storing.
        /// </summary>
        [System.Data.Linq.Mapping.ColumnAttribute(Storage="_UnitCount", DbType="Decimal(19,6)")]
        public System.Nullable<decimal> UnitCount
        {
            get
            {
                return this._UnitCount;
            }
            set
            {
                // This is a lifted nullable comparison. Null against null counts as equal, and so
                // do numerically equal decimals of different scale, such as 2.5 and 2.50. Neither
                // case raises notifications, and the old scale is kept.
                if ((this._UnitCount != value))
                {
                    // Check for VALNEVIK.Huxley.API.HuxleyDataException violations
                    if (value != null) 
                    {
                        try
                        {
                            // ConvertToPrecScale is called only as a test and its result is
                            // discarded, so the stored value is the caller's original. Example:
                            // 12345678901234 has 14 digits before the point, so at scale 6 it
                            // needs more than 19 digits of precision. The conversion fails and
                            // surfaces as HuxleyDataException.
                            System.Data.SqlTypes.SqlDecimal.ConvertToPrecScale(new System.Data.SqlTypes.SqlDecimal(value.Value), 19, 6);
                        }
                        catch (System.Exception e)
                        {
                            // Any failure from the conversion is wrapped with the
                            // HUXLEY_DATA_INCOMPATIBLE_COLUMN code, with the caught exception as
                            // its inner exception. The field is left unchanged, and no
                            // notification has been sent yet.
                            throw new VALNEVIK.Huxley.API.HuxleyDataException(VALNEVIK.Huxley.API.ExceptionCodes.HUXLEY_DATA_INCOMPATIBLE_COLUMN, e);
                        }
                     }
                    
                    // The changing notification goes out before the field is written and the
                    // changed notification after it, so listeners of the first still see the old
                    // value.
                    this.SendPropertyChanging();
                    this._UnitCount = value;
                    this.SendPropertyChanged("UnitCount");
                }
            }
        }
		
        
        /// <summary>
        /// Uses the same nullable Decimal(19,6) check and notification order as UnitCount.
        /// </summary>
        [System.Data.Linq.Mapping.ColumnAttribute(Storage="_UnitAmount", DbType="Decimal(19,6)")]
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
                    // Check for VALNEVIK.Huxley.API.HuxleyDataException violations
                    if (value != null) 
                    {
                        try
                        {
                            System.Data.SqlTypes.SqlDecimal.ConvertToPrecScale(new System.Data.SqlTypes.SqlDecimal(value.Value), 19, 6);
                        }
                        catch (System.Exception e)
                        {
                            throw new VALNEVIK.Huxley.API.HuxleyDataException(VALNEVIK.Huxley.API.ExceptionCodes.HUXLEY_DATA_INCOMPATIBLE_COLUMN, e);
                        }
                     }
                    
                    this.SendPropertyChanging();
                    this._UnitAmount = value;
                    this.SendPropertyChanged("UnitAmount");
                }
            }
        }
		
        
        /// <summary>
        /// Follows the same pattern as UnitAmount, for its own Decimal(19,6) column.
        /// </summary>
        [System.Data.Linq.Mapping.ColumnAttribute(Storage="_UnitAmountForeign", DbType="Decimal(19,6)")]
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
                    // Check for VALNEVIK.Huxley.API.HuxleyDataException violations
                    if (value != null) 
                    {
                        try
                        {
                            System.Data.SqlTypes.SqlDecimal.ConvertToPrecScale(new System.Data.SqlTypes.SqlDecimal(value.Value), 19, 6);
                        }
                        catch (System.Exception e)
                        {
                            throw new VALNEVIK.Huxley.API.HuxleyDataException(VALNEVIK.Huxley.API.ExceptionCodes.HUXLEY_DATA_INCOMPATIBLE_COLUMN, e);
                        }
                     }
                    
                    this.SendPropertyChanging();
                    this._UnitAmountForeign = value;
                    this.SendPropertyChanged("UnitAmountForeign");
                }
            }
        }
		
        
        /// <summary>
        /// This property is non-nullable, so every changed value goes through the Decimal(19,6)
        /// check, with no null shortcut. A new line holds 0 until it is set.
        /// </summary>
        [System.Data.Linq.Mapping.ColumnAttribute(Storage="_PercentDiscount", DbType="Decimal(19,6)")]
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
                    // Check for VALNEVIK.Huxley.API.HuxleyDataException violations
                    try
                    {
                        System.Data.SqlTypes.SqlDecimal.ConvertToPrecScale(new System.Data.SqlTypes.SqlDecimal(value), 19, 6);
                    }
                    catch (System.Exception e)
                    {
                        throw new VALNEVIK.Huxley.API.HuxleyDataException(VALNEVIK.Huxley.API.ExceptionCodes.HUXLEY_DATA_INCOMPATIBLE_COLUMN, e);
                     }
                    
                    this.SendPropertyChanging();
                    this._PercentDiscount = value;
                    this.SendPropertyChanged("PercentDiscount");
                }
            }
        }
		
        
        /// <summary>
        /// Raw foreign key matching PItem.RecordID, as declared by the Item association below.
        /// </summary>
        [System.Data.Linq.Mapping.ColumnAttribute(Storage="_ItemId", DbType="Int")]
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
                    // Once the Item reference has been loaded or assigned, the id and reference
                    // must agree, so a direct id change throws
                    // ForeignKeyReferenceAlreadyHasValueException; change Item instead. Assigning
                    // the id it already has passes, because the equality test above skips this
                    // block.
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
        /// Same guarded key pattern as ItemId, checked against the Location reference.
        /// </summary>
        [System.Data.Linq.Mapping.ColumnAttribute(Storage="_LocationId", DbType="Int")]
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
                    // Throws once Location has been loaded or assigned, as in the ItemId setter.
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
        /// UnitAmountInclusive and UnitAmountInclusiveForeign follow the same nullable
        /// Decimal(19,6) check and notification order as UnitAmount.
        /// </summary>
        [System.Data.Linq.Mapping.ColumnAttribute(Storage="_UnitAmountInclusive", DbType="Decimal(19,6)")]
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
                    // Check for VALNEVIK.Huxley.API.HuxleyDataException violations
                    if (value != null) 
                    {
                        try
                        {
                            System.Data.SqlTypes.SqlDecimal.ConvertToPrecScale(new System.Data.SqlTypes.SqlDecimal(value.Value), 19, 6);
                        }
                        catch (System.Exception e)
                        {
                            throw new VALNEVIK.Huxley.API.HuxleyDataException(VALNEVIK.Huxley.API.ExceptionCodes.HUXLEY_DATA_INCOMPATIBLE_COLUMN, e);
                        }
                     }
                    
                    this.SendPropertyChanging();
                    this._UnitAmountInclusive = value;
                    this.SendPropertyChanged("UnitAmountInclusive");
                }
            }
        }
		
        
        [System.Data.Linq.Mapping.ColumnAttribute(Storage="_UnitAmountInclusiveForeign", DbType="Decimal(19,6)")]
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
                    // Check for VALNEVIK.Huxley.API.HuxleyDataException violations
                    if (value != null) 
                    {
                        try
                        {
                            System.Data.SqlTypes.SqlDecimal.ConvertToPrecScale(new System.Data.SqlTypes.SqlDecimal(value.Value), 19, 6);
                        }
                        catch (System.Exception e)
                        {
                            throw new VALNEVIK.Huxley.API.HuxleyDataException(VALNEVIK.Huxley.API.ExceptionCodes.HUXLEY_DATA_INCOMPATIBLE_COLUMN, e);
                        }
                     }
                    
                    this.SendPropertyChanging();
                    this._UnitAmountInclusiveForeign = value;
                    this.SendPropertyChanged("UnitAmountInclusiveForeign");
                }
            }
        }
		
        
        /// <summary>
        /// Joins ItemId to PItem.RecordID; IsForeignKey marks this side as the one that holds the
        /// key.
        /// </summary>
        [System.Data.Linq.Mapping.AssociationAttribute(Name="FK_PurchaseOrderLine_InventoryItem", Storage="_Item", ThisKey="ItemId", OtherKey="RecordID", IsForeignKey=true)]
        public PItem Item
        {
            get
            {
                return this._Item.Entity;
            }
            set
            {
                PItem previousValue = this._Item.Entity;
                // The body also runs for an unchanged value if the reference has never been loaded
                // or assigned. For example, a first assignment of null still marks the reference
                // as assigned and clears ItemId to null.
                if (((previousValue != value) 
                            || (this._Item.HasLoadedOrAssignedValue == false)))
                {
                    this.SendPropertyChanging();
                    if ((previousValue != null))
                    {
                        // Entity is cleared before this line is removed from the old item's
                        // collection. If that removal calls back into this setter with null, the
                        // reference already reads null and counts as assigned, so the call does
                        // nothing.
                        this._Item.Entity = null;
                        previousValue.PurchaseOrderItemLine.Remove(this);
                    }
                    // Entity is set before this line is added to the new item's collection, so a
                    // call back with the same item finds it already assigned and stops.
                    this._Item.Entity = value;
                    if ((value != null))
                    {
                        value.PurchaseOrderItemLine.Add(this);
                        // The key field is written directly rather than through ItemId, whose
                        // guard would now throw because the reference counts as assigned. Example:
                        // assigning an item with RecordID 42 leaves ItemId at 42.
                        this._ItemId = value.RecordID;
                    }
                    else
                    {
                        // A null item clears the key to null. Afterwards the ItemId setter still
                        // refuses changes, because the reference counts as assigned.
                        this._ItemId = default(Nullable<int>);
                    }
                    this.SendPropertyChanged("Item");
                }
            }
        }
		
        
        /// <summary>
        /// Keeps the location reference and LocationId in step in the same order as Item: Entity
        /// first, then the location's collection, then the key field.
        /// </summary>
        [System.Data.Linq.Mapping.AssociationAttribute(Name="FK_PurchaseOrderLine_Location", Storage="_Location", ThisKey="LocationId", OtherKey="RecordID", IsForeignKey=true)]
        public PLocation Location
        {
            get
            {
                return this._Location.Entity;
            }
            set
            {
                PLocation previousValue = this._Location.Entity;
                if (((previousValue != value) 
                            || (this._Location.HasLoadedOrAssignedValue == false)))
                {
                    this.SendPropertyChanging();
                    if ((previousValue != null))
                    {
                        this._Location.Entity = null;
                        previousValue.PurchaseOrderLine.Remove(this);
                    }
                    this._Location.Entity = value;
                    if ((value != null))
                    {
                        value.PurchaseOrderLine.Add(this);
                        this._LocationId = value.RecordID;
                    }
                    else
                    {
                        this._LocationId = default(Nullable<int>);
                    }
                    this.SendPropertyChanged("Location");
                }
            }
        }
		
        
        /// <summary>
        /// One-to-many link from this line's RecordID to
        /// PReceiveItemEventLine.PurchaseOrderItemLineId. DeleteRule NO ACTION declares no
        /// cascading delete in the mapping.
        /// </summary>
        [System.Data.Linq.Mapping.AssociationAttribute(Name="FK_BusinessEventLine_PurchaseOrderLine", Storage="_ReceiveItemEventLine", ThisKey="RecordID", OtherKey="PurchaseOrderItemLineId", DeleteRule="NO ACTION")]
        public System.Data.Linq.EntitySet<PReceiveItemEventLine> ReceiveItemEventLine
        {
            get
            {
                return this._ReceiveItemEventLine;
            }
            set
            {
                // Assign fills the existing set from the given one instead of replacing the field,
                // so the set created in the constructor, with its callbacks, stays in place.
                this._ReceiveItemEventLine.Assign(value);
            }
        }
		
		/// <summary>
		/// Runs when a receive line is added to the set. It sends this entity's changing
		/// notification, then points the child's back-reference at this line so both sides agree.
		/// </summary>
		private void attach_ReceiveItemEventLine(PReceiveItemEventLine entity)
		{
			this.SendPropertyChanging();
			entity.PurchaseOrderItemLine = this;
		}
		
		/// <summary>
		/// Runs when a receive line is removed from the set. It sends the changing notification,
		/// then clears the child's back-reference.
		/// </summary>
		private void detach_ReceiveItemEventLine(PReceiveItemEventLine entity)
		{
			this.SendPropertyChanging();
			entity.PurchaseOrderItemLine = null;
		}
	}

	/// <summary>
	/// Template counterpart of the item line. Its unit count, amounts and discount are non-nullable
	/// decimals starting at 0, so every changed value is range checked. It has no inclusive amounts
	/// and no receive-event lines.
	/// </summary>
	[Serializable()]
	public class PPurchaseOrderItemLineTemplate : PPurchaseOrderFinancialLineTemplate
	{
		
		
		private decimal _UnitCount;
        
		private decimal _UnitAmount;
        
		private decimal _UnitAmountForeign;
        
		private decimal _PercentDiscount;
        
		private System.Nullable<int> _ItemId;
        
		private System.Nullable<int> _LocationId;
        
		
		private System.Data.Linq.EntityRef<PLocation> _Location;
        
		private System.Data.Linq.EntityRef<PItem> _Item;

		/// <summary>
		/// Both references start empty, and unlike the item line there is no child collection to
		/// wire up.
		/// </summary>
		public PPurchaseOrderItemLineTemplate()
		{
            this._Location = default(System.Data.Linq.EntityRef<PLocation>);
            this._Item = default(System.Data.Linq.EntityRef<PItem>);
		}
		
        
        /// <summary>
        /// Same Decimal(19,6) test as the item line's UnitCount, without the null case.
        /// </summary>
        [System.Data.Linq.Mapping.ColumnAttribute(Storage="_UnitCount", DbType="Decimal(19,6)")]
        public decimal UnitCount
        {
            get
            {
                return this._UnitCount;
            }
            set
            {
                if ((this._UnitCount != value))
                {
                    // Check for VALNEVIK.Huxley.API.HuxleyDataException violations
                    try
                    {
                        System.Data.SqlTypes.SqlDecimal.ConvertToPrecScale(new System.Data.SqlTypes.SqlDecimal(value), 19, 6);
                    }
                    catch (System.Exception e)
                    {
                        throw new VALNEVIK.Huxley.API.HuxleyDataException(VALNEVIK.Huxley.API.ExceptionCodes.HUXLEY_DATA_INCOMPATIBLE_COLUMN, e);
                     }
                    
                    this.SendPropertyChanging();
                    this._UnitCount = value;
                    this.SendPropertyChanged("UnitCount");
                }
            }
        }
		
        
        /// <summary>
        /// UnitAmount, UnitAmountForeign and PercentDiscount below repeat the same non-nullable
        /// check, then the changing notification, store and changed notification.
        /// </summary>
        [System.Data.Linq.Mapping.ColumnAttribute(Storage="_UnitAmount", DbType="Decimal(19,6)")]
        public decimal UnitAmount
        {
            get
            {
                return this._UnitAmount;
            }
            set
            {
                if ((this._UnitAmount != value))
                {
                    // Check for VALNEVIK.Huxley.API.HuxleyDataException violations
                    try
                    {
                        System.Data.SqlTypes.SqlDecimal.ConvertToPrecScale(new System.Data.SqlTypes.SqlDecimal(value), 19, 6);
                    }
                    catch (System.Exception e)
                    {
                        throw new VALNEVIK.Huxley.API.HuxleyDataException(VALNEVIK.Huxley.API.ExceptionCodes.HUXLEY_DATA_INCOMPATIBLE_COLUMN, e);
                     }
                    
                    this.SendPropertyChanging();
                    this._UnitAmount = value;
                    this.SendPropertyChanged("UnitAmount");
                }
            }
        }
		
        
        [System.Data.Linq.Mapping.ColumnAttribute(Storage="_UnitAmountForeign", DbType="Decimal(19,6)")]
        public decimal UnitAmountForeign
        {
            get
            {
                return this._UnitAmountForeign;
            }
            set
            {
                if ((this._UnitAmountForeign != value))
                {
                    // Check for VALNEVIK.Huxley.API.HuxleyDataException violations
                    try
                    {
                        System.Data.SqlTypes.SqlDecimal.ConvertToPrecScale(new System.Data.SqlTypes.SqlDecimal(value), 19, 6);
                    }
                    catch (System.Exception e)
                    {
                        throw new VALNEVIK.Huxley.API.HuxleyDataException(VALNEVIK.Huxley.API.ExceptionCodes.HUXLEY_DATA_INCOMPATIBLE_COLUMN, e);
                     }
                    
                    this.SendPropertyChanging();
                    this._UnitAmountForeign = value;
                    this.SendPropertyChanged("UnitAmountForeign");
                }
            }
        }
		
        
        [System.Data.Linq.Mapping.ColumnAttribute(Storage="_PercentDiscount", DbType="Decimal(19,6)")]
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
                    // Check for VALNEVIK.Huxley.API.HuxleyDataException violations
                    try
                    {
                        System.Data.SqlTypes.SqlDecimal.ConvertToPrecScale(new System.Data.SqlTypes.SqlDecimal(value), 19, 6);
                    }
                    catch (System.Exception e)
                    {
                        throw new VALNEVIK.Huxley.API.HuxleyDataException(VALNEVIK.Huxley.API.ExceptionCodes.HUXLEY_DATA_INCOMPATIBLE_COLUMN, e);
                     }
                    
                    this.SendPropertyChanging();
                    this._PercentDiscount = value;
                    this.SendPropertyChanged("PercentDiscount");
                }
            }
        }
		
        
        /// <summary>
        /// Guarded like the item line's ItemId: a direct change is refused once the Item reference
        /// has been loaded or assigned.
        /// </summary>
        [System.Data.Linq.Mapping.ColumnAttribute(Storage="_ItemId", DbType="Int")]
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
        /// Refused in the same way once the Location reference has been loaded or assigned.
        /// </summary>
        [System.Data.Linq.Mapping.ColumnAttribute(Storage="_LocationId", DbType="Int")]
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
        /// Links to PLocation through a template-specific foreign key and registers this template
        /// in the location's PurchaseOrderItemLineTemplate collection.
        /// </summary>
        [System.Data.Linq.Mapping.AssociationAttribute(Name="FK_PurchaseOrderLineTemplate_Location", Storage="_Location", ThisKey="LocationId", OtherKey="RecordID", IsForeignKey=true)]
        public PLocation Location
        {
            get
            {
                return this._Location.Entity;
            }
            set
            {
                PLocation previousValue = this._Location.Entity;
                if (((previousValue != value) 
                            || (this._Location.HasLoadedOrAssignedValue == false)))
                {
                    this.SendPropertyChanging();
                    if ((previousValue != null))
                    {
                        // Entity is cleared before removal from the old location's collection, so
                        // a call back from that collection finds nothing to change.
                        this._Location.Entity = null;
                        previousValue.PurchaseOrderItemLineTemplate.Remove(this);
                    }
                    this._Location.Entity = value;
                    if ((value != null))
                    {
                        value.PurchaseOrderItemLineTemplate.Add(this);
                        // Writing the field directly bypasses LocationId's guard, which would
                        // throw now that the reference is assigned.
                        this._LocationId = value.RecordID;
                    }
                    else
                    {
                        this._LocationId = default(Nullable<int>);
                    }
                    this.SendPropertyChanged("Location");
                }
            }
        }
		
        
        /// <summary>
        /// Applies the same ordering to PItem: set or clear Entity, update the item's
        /// PurchaseOrderItemLineTemplate collection, then write _ItemId.
        /// </summary>
        [System.Data.Linq.Mapping.AssociationAttribute(Name="FK_PurchaseOrderLineTemplate_Item", Storage="_Item", ThisKey="ItemId", OtherKey="RecordID", IsForeignKey=true)]
        public PItem Item
        {
            get
            {
                return this._Item.Entity;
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
                        previousValue.PurchaseOrderItemLineTemplate.Remove(this);
                    }
                    this._Item.Entity = value;
                    if ((value != null))
                    {
                        value.PurchaseOrderItemLineTemplate.Add(this);
                        this._ItemId = value.RecordID;
                    }
                    else
                    {
                        // A null item leaves ItemId null, and further direct ItemId changes are
                        // refused because the reference counts as assigned.
                        this._ItemId = default(Nullable<int>);
                    }
                    this.SendPropertyChanged("Item");
                }
            }
        }
	}
}
