/*
 * A PBusinessEvent subtype mapped for LINQ to SQL. It adds a nullable deposited flag and two child
 * collections. One holds its lines, joined on ParentBusinessEventId. The other holds cash-receipt
 * bank-deposit lines that name this event as their original event through OriginalEventId. Each
 * collection is created in the constructor with callbacks, so adding or removing an item also sets
 * or clears that item's reference back to this event.
 */
namespace VALNEVIK.Huxley.Presentation.Entities
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Linq.Expressions;
	using System;
	
	[global::System.Serializable()]
	public partial class PGeneralAccountingEvent : PBusinessEvent
	{

		private System.Nullable<bool> _IsDeposited;

		private EntitySet<PGeneralAccountingEventLine> _BusinessEventLine;

		private EntitySet<PCashReceiptEventBankDepositFromGeneralAccountingLine> _CashReceiptEventBankDepositFromGeneralAccountingLine;

		partial void OnCreated();
		partial void OnIsDepositedChanging(System.Nullable<bool> value);
		partial void OnIsDepositedChanged();

		public PGeneralAccountingEvent()
		{
			this._BusinessEventLine = new EntitySet<PGeneralAccountingEventLine>(new Action<PGeneralAccountingEventLine>(this.attach_BusinessEventLine), new Action<PGeneralAccountingEventLine>(this.detach_BusinessEventLine));
			this._CashReceiptEventBankDepositFromGeneralAccountingLine = new EntitySet<PCashReceiptEventBankDepositFromGeneralAccountingLine>(new Action<PCashReceiptEventBankDepositFromGeneralAccountingLine>(this.attach_CashReceiptEventBankDepositFromGeneralAccountingLine), new Action<PCashReceiptEventBankDepositFromGeneralAccountingLine>(this.detach_CashReceiptEventBankDepositFromGeneralAccountingLine));
			OnCreated();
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
				// The nullable comparison treats null and false as different values. Setting false
				// on a new event, whose flag starts as null, therefore raises both notifications
				// and both hooks.
				if ((this._IsDeposited != value))
				{
					this.OnIsDepositedChanging(value);
					this.SendPropertyChanging();
					this._IsDeposited = value;
					this.SendPropertyChanged("IsDeposited");
					this.OnIsDepositedChanged();
				}
			}
		}

		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_BusinessEventLine_BusinessEvent", Storage="_BusinessEventLine", ThisKey="RecordID", OtherKey="ParentBusinessEventId", DeleteRule="NO ACTION")]
		public EntitySet<PGeneralAccountingEventLine> BusinessEventLine
		{
			get
			{
				return this._BusinessEventLine;
			}
			set
			{
				// Assign fills the existing set rather than replacing it. The line side's
				// BusinessEvent setter also adds and removes lines in this same set.
				this._BusinessEventLine.Assign(value);
			}
		}

		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_BusinessEventLine_BusinessEventOriginal", Storage="_CashReceiptEventBankDepositFromGeneralAccountingLine", ThisKey="RecordID", OtherKey="OriginalEventId", DeleteRule="NO ACTION")]
		public EntitySet<PCashReceiptEventBankDepositFromGeneralAccountingLine> CashReceiptEventBankDepositFromGeneralAccountingLine
		{
			get
			{
				return this._CashReceiptEventBankDepositFromGeneralAccountingLine;
			}
			set
			{
				this._CashReceiptEventBankDepositFromGeneralAccountingLine.Assign(value);
			}
		}

		/// <summary>
		/// Runs when a line enters BusinessEventLine. The changing notification fires first, then
		/// the line's BusinessEvent setter records this event and copies its RecordID into the
		/// line.
		/// </summary>
		private void attach_BusinessEventLine(PGeneralAccountingEventLine entity)
		{
			this.SendPropertyChanging();
			entity.BusinessEvent = this;
		}

		/// <summary>
		/// Runs when a line leaves the set. Setting BusinessEvent to null makes the line's id null
		/// as well.
		/// </summary>
		private void detach_BusinessEventLine(PGeneralAccountingEventLine entity)
		{
			this.SendPropertyChanging();
			entity.BusinessEvent = null;
		}

		/// <summary>
		/// The same pattern for deposit lines, except that the back reference is OriginalEvent.
		/// </summary>
		private void attach_CashReceiptEventBankDepositFromGeneralAccountingLine(PCashReceiptEventBankDepositFromGeneralAccountingLine entity)
		{
			this.SendPropertyChanging();
			entity.OriginalEvent = this;
		}

		private void detach_CashReceiptEventBankDepositFromGeneralAccountingLine(PCashReceiptEventBankDepositFromGeneralAccountingLine entity)
		{
			this.SendPropertyChanging();
			entity.OriginalEvent = null;
		}
	}
}
