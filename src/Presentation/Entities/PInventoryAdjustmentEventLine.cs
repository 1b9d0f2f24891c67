/*
 * A LINQ to SQL business event line for an inventory adjustment. It adds three decimal columns and
 * three nullable foreign keys, with object references to the parent adjustment event, a location
 * and an item. The decimal setters reject values that cannot fit the Decimal(19,6) column before
 * storing them. Each reference setter keeps both ends of its association in step: it removes the
 * line from the old owner's collection, adds it to the new owner's collection, and writes the
 * owner's RecordID into the matching key field. Each key setter refuses a change once its
 * reference has been loaded or assigned, so after that point the reference, not the raw id, must
 * be changed.
 */
using System;
using System.Data;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using VALNEVIK.Huxley.API;

namespace VALNEVIK.Huxley.Presentation.Entities
{
	[Serializable]
	public class PInventoryAdjustmentEventLine : PBusinessEventLine
	{
		
		private System.Nullable<decimal> _UnitCount;
		
		private System.Nullable<decimal> _UnitAmount;
		
		private System.Nullable<decimal> _UnitAmountForeign;
		
		private System.Nullable<int> _ItemId;
		
		private System.Nullable<int> _ParentBusinessEventId;
		
		private System.Nullable<int> _LocationId;
		/// <summary>
		/// An EntityRef holds the associated object. Its default value has HasLoadedOrAssignedValue
		/// false until the reference is loaded or set.
		/// </summary>
		private EntityRef<PInventoryAdjustmentEvent> _InventoryAdjustmentEvent;
		
		private EntityRef<PLocation> _Location;
		
		private EntityRef<PItem> _Item;
		
		/// <summary>
		/// Resets the references to empty EntityRefs, so every key setter may change its id freely
		/// until a reference is used.
		/// </summary>
		public PInventoryAdjustmentEventLine()
		{
			this._InventoryAdjustmentEvent = default(EntityRef<PInventoryAdjustmentEvent>);
			this._Location = default(EntityRef<PLocation>);
			this._Item = default(EntityRef<PItem>);
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_UnitCount", DbType="Decimal(19,6)")]
		public System.Nullable<decimal> UnitCount
		{
			get
			{
				return this._UnitCount;
			}
			set
			{
				// An equal value, including null to null, skips validation and notifications
				// entirely.
				if ((this._UnitCount != value))
				{
					if (value.HasValue)
					{
						try
						{
							// The converted result is discarded, so this call only checks the
							// value, and the field keeps exactly what the caller passed. A value
							// needing more than 13 integer digits (19 precision minus 6 scale)
							// cannot fit, so the call throws. For example, 9,999,999,999,999
							// passes, but 10,000,000,000,000 fails.
							System.Data.SqlTypes.SqlDecimal.ConvertToPrecScale(new System.Data.SqlTypes.SqlDecimal(value.Value), 19, 6);
						}
						catch (Exception ex)
						{
							// Any conversion failure is rethrown as a HuxleyDataException with the
							// SqlDatatypeOverflow code, keeping the original as the inner
							// exception. The throw comes before the notifications and assignment,
							// so the property keeps its old value.
							throw new HuxleyDataException(ExceptionCodes.SqlDatatypeOverflow, ex);
						}
					}
					// Changing is raised before the field is written and Changed after it, so
					// change tracking can capture the original state first.
					this.SendPropertyChanging();
					this._UnitCount = value;
					this.SendPropertyChanged("UnitCount");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_UnitAmount", DbType="Decimal(19,6)")]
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
							// Same Decimal(19,6) fit check as UnitCount.
							System.Data.SqlTypes.SqlDecimal.ConvertToPrecScale(new System.Data.SqlTypes.SqlDecimal(value.Value), 19, 6);
						}
						catch (Exception ex)
						{
							throw new HuxleyDataException(ExceptionCodes.SqlDatatypeOverflow, ex);
						}
					}
					this.SendPropertyChanging();
					this._UnitAmount = value;
					this.SendPropertyChanged("UnitAmount");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_UnitAmountForeign", DbType="Decimal(19,6)")]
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
							// Same Decimal(19,6) fit check as UnitCount.
							System.Data.SqlTypes.SqlDecimal.ConvertToPrecScale(new System.Data.SqlTypes.SqlDecimal(value.Value), 19, 6);
						}
						catch (Exception ex)
						{
							throw new HuxleyDataException(ExceptionCodes.SqlDatatypeOverflow, ex);
						}
					}
					this.SendPropertyChanging();
					this._UnitAmountForeign = value;
					this.SendPropertyChanged("UnitAmountForeign");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ItemId", DbType="Int")]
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
					// Once Item has been loaded or assigned, the raw id can no longer diverge from
					// it. Set Item instead, which updates ItemId too.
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ParentBusinessEventId", DbType="Int")]
		public System.Nullable<int> ParentBusinessEventId
		{
			get
			{
				return this._ParentBusinessEventId;
			}
			set
			{
				if ((this._ParentBusinessEventId != value))
				{
					// Blocked once the parent event reference is in use. Assign
					// InventoryAdjustmentEvent instead.
					if (this._InventoryAdjustmentEvent.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._ParentBusinessEventId = value;
					this.SendPropertyChanged("ParentBusinessEventId");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LocationId", DbType="Int")]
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
					// Blocked once Location is loaded or assigned. Assign Location instead.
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
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_BusinessEventLine_BusinessEvent", Storage="_InventoryAdjustmentEvent", ThisKey="ParentBusinessEventId", OtherKey="RecordID", IsForeignKey=true)]
		public PInventoryAdjustmentEvent InventoryAdjustmentEvent
		{
			get
			{
				return this._InventoryAdjustmentEvent.Entity;
			}
			set
			{
				// The setter proceeds when the event differs, or when the reference was never
				// loaded or assigned. This way even a first assignment of null marks the reference
				// as assigned.
				PInventoryAdjustmentEvent previousValue = this._InventoryAdjustmentEvent.Entity;
				if (((previousValue != value) 
							|| (this._InventoryAdjustmentEvent.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						// The reference is cleared before Remove. Remove triggers the parent's
						// detach callback, which sets this property to null; that nested call then
						// sees null equal to null on an assigned reference and returns, instead of
						// recursing.
						this._InventoryAdjustmentEvent.Entity = null;
						previousValue.AdjustmentInventoryEventLine.Remove(this);
					}
					this._InventoryAdjustmentEvent.Entity = value;
					if ((value != null))
					{
						// Add triggers the parent's attach callback, which sets this property to
						// the same event again. Entity already holds that event, so the nested
						// call does nothing.
						value.AdjustmentInventoryEventLine.Add(this);
						// The backing field is written directly, because the ParentBusinessEventId
						// setter would now throw with the reference assigned.
						this._ParentBusinessEventId = value.RecordID;
					}
					else
					{
						// Detaching from any event leaves the key null.
						this._ParentBusinessEventId = default(Nullable<int>);
					}
					this.SendPropertyChanged("InventoryAdjustmentEvent");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_BusinessEventLine_Location", Storage="_Location", ThisKey="LocationId", OtherKey="RecordID", IsForeignKey=true)]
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
						// Same unlink-then-relink pattern, using the location's
						// InventoryAdjustmentEventLines collection.
						previousValue.InventoryAdjustmentEventLines.Remove(this);
					}
					this._Location.Entity = value;
					if ((value != null))
					{
						value.InventoryAdjustmentEventLines.Add(this);
						this._LocationId = value.RecordID;
					}
					else
					{
						// With no location, the key is null.
						this._LocationId = default(Nullable<int>);
					}
					this.SendPropertyChanged("Location");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_BusinessEventLine_Item", Storage="_Item", ThisKey="ItemId", OtherKey="RecordID", IsForeignKey=true)]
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
						// Same pattern, using the item's InventoryAdjustmentEventLine collection.
						previousValue.InventoryAdjustmentEventLine.Remove(this);
					}
					this._Item.Entity = value;
					if ((value != null))
					{
						value.InventoryAdjustmentEventLine.Add(this);
						this._ItemId = value.RecordID;
					}
					else
					{
						// With no item, the key is null.
						this._ItemId = default(Nullable<int>);
					}
					this.SendPropertyChanged("Item");
				}
			}
		}
	}
}
#pragma warning restore 1591
