/*
 * Extends the transfer event base with a link to the purchase order the items were received
 * against and with the set of receive lines belonging to this event. The PurchaseOrder setter
 * keeps the reference and SourcePurchaseOrderId in step, and the line set's attach and detach
 * callbacks set each line's back reference as lines are added or removed.
 */
namespace VALNEVIK.Huxley.Presentation.Entities
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using VALNEVIK.Huxley.API;
	using System;

	[Serializable()]
	public class PReceiveItemEvent : PBaseTransferEvent
	{
		
		private System.Nullable<int> _SourcePurchaseOrderId;
		
		private EntityRef<PPurchaseOrder> _PurchaseOrder;
		
		private EntitySet<PReceiveItemEventLine> _ReceiveItemEventLine;
		
		public PReceiveItemEvent() : 
				base()
		{
			this._PurchaseOrder = default(EntityRef<PPurchaseOrder>);
			// The EntitySet calls attach on each add and detach on each remove, which is how lines
			// gain or lose their ReceiveItemEvent link.
			this._ReceiveItemEventLine = new EntitySet<PReceiveItemEventLine>(new Action<PReceiveItemEventLine>(this.attach_ReceiveItemEventLine), new Action<PReceiveItemEventLine>(this.detach_ReceiveItemEventLine));
		}
		
		[Column(Storage="_SourcePurchaseOrderId", DbType="Int")]
		public System.Nullable<int> SourcePurchaseOrderId
		{
			get
			{
				return this._SourcePurchaseOrderId;
			}
			set
			{
				if ((this._SourcePurchaseOrderId != value))
				{
					// After PurchaseOrder is loaded or set, the key can only change through that
					// reference.
					if (this._PurchaseOrder.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._SourcePurchaseOrderId = value;
					this.SendPropertyChanged("SourcePurchaseOrderId");
				}
			}
		}
		
		[Association(Name="FK_BusinessEvent_PurchaseOrder", Storage="_PurchaseOrder", ThisKey="SourcePurchaseOrderId", OtherKey="RecordID", IsForeignKey=true)]
		public PPurchaseOrder PurchaseOrder
		{
			get
			{
				return this._PurchaseOrder.Entity;
			}
			set
			{
				PPurchaseOrder previousValue = this._PurchaseOrder.Entity;
				if (((previousValue != value) 
							|| (this._PurchaseOrder.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._PurchaseOrder.Entity = null;
						previousValue.ReceiveItemEvent.Remove(this);
					}
					this._PurchaseOrder.Entity = value;
					if ((value != null))
					{
						value.ReceiveItemEvent.Add(this);
						// The key is written to the field directly, since its own setter would
						// throw once the reference holds a value.
						this._SourcePurchaseOrderId = value.RecordID;
					}
					else
					{
						this._SourcePurchaseOrderId = default(Nullable<int>);
					}
					this.SendPropertyChanged("PurchaseOrder");
				}
			}
		}
		
		/// <summary>
		/// Lines point back through ParentBusinessEventId, and NO ACTION means deleting the event
		/// does not cascade to them.
		/// </summary>
		[Association(Name="FK_BusinessEventLine_BusinessEvent", Storage="_ReceiveItemEventLine", ThisKey="RecordID", OtherKey="ParentBusinessEventId", DeleteRule="NO ACTION")]
		public EntitySet<PReceiveItemEventLine> ReceiveItemEventLine
		{
			get
			{
				return this._ReceiveItemEventLine;
			}
			set
			{
				// Assign copies the given lines into the existing set rather than replacing it, so
				// the attach and detach callbacks stay wired.
				this._ReceiveItemEventLine.Assign(value);
			}
		}
		
		private void attach_ReceiveItemEventLine(PReceiveItemEventLine entity)
		{
			this.SendPropertyChanging();
			entity.ReceiveItemEvent = this;
		}
		
		private void detach_ReceiveItemEventLine(PReceiveItemEventLine entity)
		{
			this.SendPropertyChanging();
			entity.ReceiveItemEvent = null;
		}
	}
}
