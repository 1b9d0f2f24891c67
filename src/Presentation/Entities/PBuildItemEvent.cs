/*
 * Maps a business event that owns build item lines and can be the original event of bank deposit
 * lines, adding one nullable column to PBusinessEvent. Both EntitySet collections are created in
 * the constructor with attach and detach callbacks. Adding a line to either set points the line
 * back at this event, and removing it clears that link, which keeps both sides of each association
 * in step.
 */
using System;
using System.Data;
using System.Data.Linq;
using System.Data.Linq.Mapping;

namespace VALNEVIK.Huxley.Presentation.Entities
{
  [Serializable]
  public class PBuildItemEvent : PBusinessEvent
  {
    private bool? _IsDeposited;

    private EntitySet<PBuildItemEventLine> _BuildEventLine;

    private EntitySet<PCashReceiptEventBankDepositFromBuildItemLine> _CashReceiptEventBankDepositFromBuildItemLine;

    public PBuildItemEvent()
    {
      // The property setters fill these instances through Assign rather than replacing them, so
      // both sets must exist before any setter runs.
      this._BuildEventLine = new EntitySet<PBuildItemEventLine>(this.attach_BuildEventLine, this.detach_BuildEventLine);
      this._CashReceiptEventBankDepositFromBuildItemLine = new EntitySet<PCashReceiptEventBankDepositFromBuildItemLine>(this.attach_CashReceiptEventBankDepositFromBuildItemLine, this.detach_CashReceiptEventBankDepositFromBuildItemLine);
    }
		
		/// <summary>
		/// Nullable Bit column: null, false and true are distinct states, and the lifted != treats
		/// null and false as different, so a change between them raises notifications.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IsDeposited", DbType="Bit")]
		public System.Nullable<bool> IsDeposited
		{
			get
			{
				return this._IsDeposited;
			}
			
			set
			{
				if ((this._IsDeposited != value))
				{					
					this.SendPropertyChanging();
					this._IsDeposited = value;
					this.SendPropertyChanged("IsDeposited");
				}
			}
		}
		
		/// <summary>
		/// Holds the lines whose ParentBusinessEventId equals this event's RecordID.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_BusinessEventLine_BusinessEvent", Storage="_BuildEventLine", ThisKey="RecordID", OtherKey="ParentBusinessEventId", DeleteRule="NO ACTION")]
		public EntitySet<PBuildItemEventLine> BuildEventLine
		{
			get
			{
				return this._BuildEventLine;
			}
			
			set
			{
        // Assign replaces the contents of the existing set, so the callbacks run for the items
        // removed and added instead of the set object being swapped.
        this._BuildEventLine.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_BusinessEventLine_BusinessEventOriginal", Storage="_CashReceiptEventBankDepositFromBuildItemLine", ThisKey="RecordID", OtherKey="OriginalEventId", DeleteRule="NO ACTION")]
		public EntitySet<PCashReceiptEventBankDepositFromBuildItemLine> CashReceiptEventBankDepositFromBuildItemLine
		{
			get
			{
				return this._CashReceiptEventBankDepositFromBuildItemLine;
			}
			
			set
			{
        this._CashReceiptEventBankDepositFromBuildItemLine.Assign(value);
			}
		}
    
    /// <summary>
    /// Called by the EntitySet when a line is added; it signals the pending change first, then sets
    /// the line's reference back to this event.
    /// </summary>
    private void attach_BuildEventLine(PBuildItemEventLine entity)
    {
      this.SendPropertyChanging();
      entity.BuildItemEvent = this;
    }
    
    private void detach_BuildEventLine(PBuildItemEventLine entity)
    {
      this.SendPropertyChanging();
      entity.BuildItemEvent = null;
    }

    private void attach_CashReceiptEventBankDepositFromBuildItemLine(PCashReceiptEventBankDepositFromBuildItemLine entity)
    {
      this.SendPropertyChanging();
      entity.OriginalEvent = this;
    }
    
    private void detach_CashReceiptEventBankDepositFromBuildItemLine(PCashReceiptEventBankDepositFromBuildItemLine entity)
    {
      this.SendPropertyChanging();
      entity.OriginalEvent = null;
    }
  }
}
