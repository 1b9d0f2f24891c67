/*
 * Pay-bill line that also points at a PPurchaseEvent through the nullable PurchaseEventId column.
 * It keeps that id, the PurchaseEvent object and the purchase event's PayBillToPurchaseEventLine
 * collection consistent in the same way the base class handles its parent event.
 */
using System;
using System.Data;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Collections.Generic;

namespace VALNEVIK.Huxley.Presentation.Entities
{
	[global::System.Serializable()]
	public partial class PPayBillToPurchaseEventLine : PPayBillEventLineBase
	{
		
		private System.Nullable<int> _PurchaseEventId;
				
		private EntityRef<PPurchaseEvent> _PurchaseEvent;
		
		#region Extensibility Method Declarations
		partial void OnCreated();
		partial void OnPurchaseEventIdChanging(System.Nullable<int> value);
		partial void OnPurchaseEventIdChanged();
		#endregion

		public PPayBillToPurchaseEventLine()
		{
			// The reference starts unassigned, so PurchaseEventId can be set directly until the
			// reference is set or loaded.
			this._PurchaseEvent = default(EntityRef<PPurchaseEvent>);
			OnCreated();
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PurchaseEventId", DbType="Int")]
		public System.Nullable<int> PurchaseEventId
		{
			get
			{
				return this._PurchaseEventId;
			}
			set
			{
				if ((this._PurchaseEventId != value))
				{
					// After the reference is loaded or assigned, the link must change through
					// PurchaseEvent; setting the id throws instead.
					if (this._PurchaseEvent.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.OnPurchaseEventIdChanging(value);
					this.SendPropertyChanging();
					this._PurchaseEventId = value;
					this.SendPropertyChanged("PurchaseEventId");
					this.OnPurchaseEventIdChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_BusinessEventLine_PurchaseEvent", Storage="_PurchaseEvent", ThisKey="PurchaseEventId", OtherKey="RecordID", IsForeignKey=true)]
		public PPurchaseEvent PurchaseEvent
		{
			get
			{
				return this._PurchaseEvent.Entity;
			}
			set
			{
				PPurchaseEvent previousValue = this._PurchaseEvent.Entity;
				// Proceeds on a different object or a never-assigned reference; reassigning the
				// same loaded object does nothing.
				if (((previousValue != value) 
							|| (this._PurchaseEvent.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						// Nulled before the old event's collection drops this line, so any call
						// back into this setter finds no change to make.
						this._PurchaseEvent.Entity = null;
						previousValue.PayBillToPurchaseEventLine.Remove(this);
					}
					this._PurchaseEvent.Entity = value;
					if ((value != null))
					{
						value.PayBillToPurchaseEventLine.Add(this);
						// Mirrors the purchase event's key here; a null value clears the id to
						// null in the branch below.
						this._PurchaseEventId = value.RecordID;
					}
					else
					{
						this._PurchaseEventId = default(Nullable<int>);
					}
					this.SendPropertyChanged("PurchaseEvent");
				}
			}
		}
	}
}
