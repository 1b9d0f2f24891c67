/*
 * A LINQ to SQL entity for an inventory adjustment event. It extends PBusinessEvent with a
 * nullable IsDeposited bit column and two child collections, both keyed on this event's RecordID.
 * Adjustment lines point back through ParentBusinessEventId, and bank deposit lines point back
 * through OriginalEventId. The collections' attach and detach callbacks set or clear each child's
 * back reference as children are added or removed, so both ends of each association stay in step.
 * The IsDeposited setter raises changing and changed notifications only when the value differs.
 */
using System;
using System.Data;
using System.Data.Linq;
using System.Data.Linq.Mapping;

namespace VALNEVIK.Huxley.Presentation.Entities
{
	[Serializable]
	public class PInventoryAdjustmentEvent : PBusinessEvent
	{
		
		private System.Nullable<bool> _IsDeposited;
		
		private EntitySet<PInventoryAdjustmentEventLine> _AdjustmentInventoryEventLine;
		
		private EntitySet<PCashReceiptEventBankDepositFromInventoryAdjustmentLine> _CashReceiptEventBankDepositFromInventoryAdjustmentLine;
		
		public PInventoryAdjustmentEvent()
		{
            // Each EntitySet gets attach and detach callbacks, so Add and Remove on the collection
            // also update the child's parent reference. Without them a child would keep a stale or
            // empty parent.
            this._AdjustmentInventoryEventLine = new EntitySet<PInventoryAdjustmentEventLine>(this.attach_AdjustmentInventoryEventLine, this.detach_AdjustmentInventoryEventLine);
			this._CashReceiptEventBankDepositFromInventoryAdjustmentLine = new EntitySet<PCashReceiptEventBankDepositFromInventoryAdjustmentLine>(this.attach_CashReceiptEventBankDepositFromInventoryAdjustmentLine, this.detach_CashReceiptEventBankDepositFromInventoryAdjustmentLine);
		}

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IsDeposited", DbType="Bit")]
        public System.Nullable<bool> IsDeposited
        {
            get
            {
                return this._IsDeposited;
            }
            set
            {
                // Notifications are skipped when the value is equal, including null to null, so
                // change tracking does not mark the entity as modified.
                if ((this._IsDeposited != value))
                {
                    this.SendPropertyChanging();
                    this._IsDeposited = value;
                    this.SendPropertyChanged("IsDeposited");
                }
            }
        }

				
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_BusinessEventLine_BusinessEvent", Storage="_AdjustmentInventoryEventLine", ThisKey="RecordID", OtherKey="ParentBusinessEventId", DeleteRule="NO ACTION")]
		public EntitySet<PInventoryAdjustmentEventLine> AdjustmentInventoryEventLine
		{
			get
			{
				return this._AdjustmentInventoryEventLine;
			}
			set
			{
				// Assign replaces the contents of the existing EntitySet rather than the instance,
				// so the attach and detach callbacks still run for each line added or removed.
				this._AdjustmentInventoryEventLine.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_BusinessEventLine_BusinessEventOriginal", Storage="_CashReceiptEventBankDepositFromInventoryAdjustmentLine", ThisKey="RecordID", OtherKey="OriginalEventId", DeleteRule="NO ACTION")]
		public EntitySet<PCashReceiptEventBankDepositFromInventoryAdjustmentLine> CashReceiptEventBankDepositFromInventoryAdjustmentLine
		{
			get
			{
				return this._CashReceiptEventBankDepositFromInventoryAdjustmentLine;
			}
			set
			{
				this._CashReceiptEventBankDepositFromInventoryAdjustmentLine.Assign(value);
			}
		}

        /// <summary>
        /// Runs when a line is added to the collection. Setting the line's InventoryAdjustmentEvent
        /// makes the line's own setter copy this event's RecordID into its ParentBusinessEventId.
        /// </summary>
        private void attach_AdjustmentInventoryEventLine(PInventoryAdjustmentEventLine entity)
        {
            this.SendPropertyChanging();
            entity.InventoryAdjustmentEvent = this;
        }
        
		/// <summary>
		/// Runs when a line is removed. Clearing the back reference makes the line's setter reset
		/// its ParentBusinessEventId to null.
		/// </summary>
		private void detach_AdjustmentInventoryEventLine(PInventoryAdjustmentEventLine entity)
        {
            this.SendPropertyChanging();
            entity.InventoryAdjustmentEvent = null;
        }
		
		/// <summary>
		/// Same pattern for deposit lines, using their OriginalEvent reference.
		/// </summary>
		private void attach_CashReceiptEventBankDepositFromInventoryAdjustmentLine(PCashReceiptEventBankDepositFromInventoryAdjustmentLine entity)
		{
			this.SendPropertyChanging();
			entity.OriginalEvent = this;
		}
		
		private void detach_CashReceiptEventBankDepositFromInventoryAdjustmentLine(PCashReceiptEventBankDepositFromInventoryAdjustmentLine entity)
		{
			this.SendPropertyChanging();
			entity.OriginalEvent = null;
		}
	}
}
#pragma warning restore 1591
