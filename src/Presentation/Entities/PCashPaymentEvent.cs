/*
 * Maps a cash payment event: its cheque, delivery, address and status columns plus three
 * one-to-many sets of lines that reference it. Lines in BusinessEventLine point here through
 * ParentBusinessEventId, while lines in ElectronicRecord and
 * CashReceiptEventBankDepositFromCashPaymentLine point here through OriginalEventId. Each set is
 * built with attach and detach callbacks, so adding or removing a line also sets or clears the
 * line's back reference. The BusinessEvent and OriginalEvent setters on the payment line classes
 * in turn update these sets, with their equality guards ending the exchange.
 */
using System;
using System.Data.Linq;
using System.Data.Linq.Mapping;


namespace VALNEVIK.Huxley.Presentation.Entities
{
	[Serializable()]
	public class PCashPaymentEvent : PBaseTransferEvent
	{
		
		private bool _ChequeAlreadyPrinted;
		
		private int _DeliveryIntention;
		
		private int _DeliveryAction;
		
		private string _Address;
		
		private System.Nullable<bool> _IsElectronicallyProcessed;
		
		private System.Nullable<bool> _IsDeposited;
		
		private System.Nullable<bool> _TaxablePaymentsReporting;
		
		private EntitySet<PCashPaymentEventLineBase> _BusinessEventLine;
		
		private EntitySet<PCashPaymentEventElectronicPaymentFromCashPaymentLine> _ElectronicRecord;
		
		private EntitySet<PCashReceiptEventBankDepositFromCashPaymentLine> _CashReceiptEventBankDepositFromCashPaymentLine;

		public PCashPaymentEvent()
		{
			// Wiring the callbacks here means every Add or Remove on these sets, including those
			// made by line setters and by Assign, keeps the line's reference to this event in
			// step.
			this._BusinessEventLine = new EntitySet<PCashPaymentEventLineBase>(new Action<PCashPaymentEventLineBase>(this.attach_BusinessEventLine), new Action<PCashPaymentEventLineBase>(this.detach_BusinessEventLine));
			this._ElectronicRecord = new EntitySet<PCashPaymentEventElectronicPaymentFromCashPaymentLine>(new Action<PCashPaymentEventElectronicPaymentFromCashPaymentLine>(this.attach_ElectronicRecord), new Action<PCashPaymentEventElectronicPaymentFromCashPaymentLine>(this.detach_ElectronicRecord));
			this._CashReceiptEventBankDepositFromCashPaymentLine = new EntitySet<PCashReceiptEventBankDepositFromCashPaymentLine>(new Action<PCashReceiptEventBankDepositFromCashPaymentLine>(this.attach_CashReceiptEventBankDepositFromCashPaymentLine), new Action<PCashReceiptEventBankDepositFromCashPaymentLine>(this.detach_CashReceiptEventBankDepositFromCashPaymentLine));
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ChequeAlreadyPrinted", DbType="Bit")]
		public bool ChequeAlreadyPrinted
		{
			get
			{
				return this._ChequeAlreadyPrinted;
			}
			set
			{
				if ((this._ChequeAlreadyPrinted != value))
				{
					this.SendPropertyChanging();
					this._ChequeAlreadyPrinted = value;
					this.SendPropertyChanged("ChequeAlreadyPrinted");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DeliveryIntention", DbType="Int")]
		public int DeliveryIntention
		{
			get
			{
				return this._DeliveryIntention;
			}
			set
			{
				if ((this._DeliveryIntention != value))
				{
					this.SendPropertyChanging();
					this._DeliveryIntention = value;
					this.SendPropertyChanged("DeliveryIntention");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DeliveryAction", DbType="Int")]
		public int DeliveryAction
		{
			get
			{
				return this._DeliveryAction;
			}
			set
			{
				if ((this._DeliveryAction != value))
				{
					this.SendPropertyChanging();
					this._DeliveryAction = value;
					this.SendPropertyChanged("DeliveryAction");
				}
			}
		}
		
		/// <summary>
		/// Neither the setter nor the class checks the length against the 4000-character column.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Address", DbType="NVarChar(4000)")]
		public string Address
		{
			get
			{
				return this._Address;
			}
			set
			{
				if ((this._Address != value))
				{
					this.SendPropertyChanging();
					this._Address = value;
					this.SendPropertyChanged("Address");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IsElectronicallyProcessed", DbType="Bit")]
		public System.Nullable<bool> IsElectronicallyProcessed
		{
			get
			{
				return this._IsElectronicallyProcessed;
			}
			set
			{
				// Nullable comparison treats null and false as different, so setting false on a
				// null value still raises both change events and marks the column changed.
				if ((this._IsElectronicallyProcessed != value))
				{
					this.SendPropertyChanging();
					this._IsElectronicallyProcessed = value;
					this.SendPropertyChanged("IsElectronicallyProcessed");
				}
			}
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
				if ((this._IsDeposited != value))
				{
					this.SendPropertyChanging();
					this._IsDeposited = value;
					this.SendPropertyChanged("IsDeposited");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TaxablePaymentsReporting", DbType="Bit")]
		public System.Nullable<bool> TaxablePaymentsReporting
		{
			get
			{
				return this._TaxablePaymentsReporting;
			}
			set
			{
				if ((this._TaxablePaymentsReporting != value))
				{
					this.SendPropertyChanging();
					this._TaxablePaymentsReporting = value;
					this.SendPropertyChanged("TaxablePaymentsReporting");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_BusinessEventLine_BusinessEvent", Storage="_BusinessEventLine", ThisKey="RecordID", OtherKey="ParentBusinessEventId", DeleteRule="NO ACTION")]
		public EntitySet<PCashPaymentEventLineBase> BusinessEventLine
		{
			get
			{
				return this._BusinessEventLine;
			}
			set
			{
				// Assign replaces the set's contents in place instead of swapping the field, so
				// the callbacks from the constructor still run for each line added or removed.
				this._BusinessEventLine.Assign(value);
			}
		}
		
		/// <summary>
		/// Holds the from-cash-payment electronic lines whose OriginalEventId equals this event's
		/// RecordID.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_BusinessEventLine_BusinessEventOriginal", Storage="_ElectronicRecord", ThisKey="RecordID", OtherKey="OriginalEventId", DeleteRule="NO ACTION")]
		public EntitySet<PCashPaymentEventElectronicPaymentFromCashPaymentLine> ElectronicRecord
		{
			get
			{
				return this._ElectronicRecord;
			}
			set
			{
				this._ElectronicRecord.Assign(value);
			}
		}
		
		/// <summary>
		/// Keyed, like ElectronicRecord, on the lines' OriginalEventId, but typed to bank-deposit
		/// lines of cash receipt events.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_BusinessEventLine_BusinessEventOriginal", Storage="_CashReceiptEventBankDepositFromCashPaymentLine", ThisKey="RecordID", OtherKey="OriginalEventId", DeleteRule="NO ACTION")]
		public EntitySet<PCashReceiptEventBankDepositFromCashPaymentLine> CashReceiptEventBankDepositFromCashPaymentLine
		{
			get
			{
				return this._CashReceiptEventBankDepositFromCashPaymentLine;
			}
			set
			{
				this._CashReceiptEventBankDepositFromCashPaymentLine.Assign(value);
			}
		}
		/// <summary>
		/// Runs when a line is added to BusinessEventLine; setting the line's BusinessEvent
		/// detaches it from any earlier event and copies this RecordID into its
		/// ParentBusinessEventId.
		/// </summary>
		private void attach_BusinessEventLine(PCashPaymentEventLineBase entity)
		{
			this.SendPropertyChanging();
			entity.BusinessEvent = this;
		}
		
		/// <summary>
		/// Runs on removal; clearing BusinessEvent leaves the line's ParentBusinessEventId null.
		/// </summary>
		private void detach_BusinessEventLine(PCashPaymentEventLineBase entity)
		{
			this.SendPropertyChanging();
			entity.BusinessEvent = null;
		}
		
		/// <summary>
		/// Same pattern for ElectronicRecord: the line's OriginalEvent setter copies this RecordID
		/// into its OriginalEventId.
		/// </summary>
		private void attach_ElectronicRecord(PCashPaymentEventElectronicPaymentFromCashPaymentLine entity)
		{
			this.SendPropertyChanging();
			entity.OriginalEvent = this;
		}
		
		private void detach_ElectronicRecord(PCashPaymentEventElectronicPaymentFromCashPaymentLine entity)
		{
			this.SendPropertyChanging();
			entity.OriginalEvent = null;
		}
		
		/// <summary>
		/// Points a bank-deposit line added to this set back at this event through its
		/// OriginalEvent property.
		/// </summary>
		private void attach_CashReceiptEventBankDepositFromCashPaymentLine(PCashReceiptEventBankDepositFromCashPaymentLine entity)
		{
			this.SendPropertyChanging();
			entity.OriginalEvent = this;
		}
		
		private void detach_CashReceiptEventBankDepositFromCashPaymentLine(PCashReceiptEventBankDepositFromCashPaymentLine entity)
		{
			this.SendPropertyChanging();
			entity.OriginalEvent = null;
		}

	}
}
