/*
 * Extends PBaseTransferEvent with bill-payment columns and three one-to-many collections keyed by
 * this event's RecordID. BusinessEventLine holds PPayBillEventLineBase rows whose
 * ParentBusinessEventId matches. ElectronicRecord and CashReceiptEventBankDepositFromPayBillLine
 * hold rows whose OriginalEventId matches. Each collection is an EntitySet built in the
 * constructor with attach and detach callbacks, so adding an item points it back at this event and
 * removing one clears that link. The scalar setters ignore equal values and otherwise run the
 * Changing hook, PropertyChanging, the store, PropertyChanged and the Changed hook.
 */
using System;
using System.Data;
using System.Data.Linq;
using System.Data.Linq.Mapping;

namespace VALNEVIK.Huxley.Presentation.Entities
{
	[global::System.Serializable()]
	public partial class PPayBillEvent : PBaseTransferEvent
	{
		
		private bool _ChequeAlreadyPrinted;
		
		private int _DeliveryIntention;
		
		private int _DeliveryAction;
		
		private string _Address;
		
		/// <summary>
		/// Nullable, so it has three states: null, false and true.
		/// </summary>
		private System.Nullable<bool> _IsElectronicallyProcessed;
		
		private System.Nullable<bool> _IsDeposited;
		
		private bool _IsTransfer;
				
		/// <summary>
		/// The EntitySet fields are created once in the constructor; the collection setters below
		/// copy into them rather than replacing them.
		/// </summary>
		private EntitySet<PPayBillEventLineBase> _BusinessEventLine;
		
		private EntitySet<PCashPaymentEventElectronicPaymentFromPayBillLine> _ElectronicRecord;
		
		private EntitySet<PCashReceiptEventBankDepositFromPayBillLine> _CashReceiptEventBankDepositFromPayBillLine;
		
		#region Extensibility Method Declarations
		partial void OnCreated();
		partial void OnChequeAlreadyPrintedChanging(bool value);
		partial void OnChequeAlreadyPrintedChanged();
		partial void OnDeliveryIntentionChanging(int value);
		partial void OnDeliveryIntentionChanged();
		partial void OnDeliveryActionChanging(int value);
		partial void OnDeliveryActionChanged();
		partial void OnAddressChanging(string value);
		partial void OnAddressChanged();
		partial void OnIsElectronicallyProcessedChanging(System.Nullable<bool> value);
		partial void OnIsElectronicallyProcessedChanged();
		partial void OnIsDepositedChanging(System.Nullable<bool> value);
		partial void OnIsDepositedChanged();
		partial void OnIsTransferChanging(bool value);
		partial void OnIsTransferChanged();
		#endregion

		public PPayBillEvent()
		{
			// Each set is wired to its attach and detach callbacks before OnCreated runs, so a
			// hook implementation already sees working collections.
			this._BusinessEventLine = new EntitySet<PPayBillEventLineBase>(new Action<PPayBillEventLineBase>(this.attach_BusinessEventLine), new Action<PPayBillEventLineBase>(this.detach_BusinessEventLine));
			this._ElectronicRecord = new EntitySet<PCashPaymentEventElectronicPaymentFromPayBillLine>(new Action<PCashPaymentEventElectronicPaymentFromPayBillLine>(this.attach_ElectronicRecord), new Action<PCashPaymentEventElectronicPaymentFromPayBillLine>(this.detach_ElectronicRecord));
			this._CashReceiptEventBankDepositFromPayBillLine = new EntitySet<PCashReceiptEventBankDepositFromPayBillLine>(new Action<PCashReceiptEventBankDepositFromPayBillLine>(this.attach_CashReceiptEventBankDepositFromPayBillLine), new Action<PCashReceiptEventBankDepositFromPayBillLine>(this.detach_CashReceiptEventBankDepositFromPayBillLine));
			OnCreated();
		}

		/// <summary>
		/// No UpdateCheck is given on these columns, so the LINQ to SQL default of Always applies,
		/// unlike the UpdateCheck.Never used on the Osc entities.
		/// </summary>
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
					this.OnChequeAlreadyPrintedChanging(value);
					this.SendPropertyChanging();
					this._ChequeAlreadyPrinted = value;
					this.SendPropertyChanged("ChequeAlreadyPrinted");
					this.OnChequeAlreadyPrintedChanged();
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
					this.OnDeliveryIntentionChanging(value);
					this.SendPropertyChanging();
					this._DeliveryIntention = value;
					this.SendPropertyChanged("DeliveryIntention");
					this.OnDeliveryIntentionChanged();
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
					this.OnDeliveryActionChanging(value);
					this.SendPropertyChanging();
					this._DeliveryAction = value;
					this.SendPropertyChanged("DeliveryAction");
					this.OnDeliveryActionChanged();
				}
			}
		}
		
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
					this.OnAddressChanging(value);
					this.SendPropertyChanging();
					this._Address = value;
					this.SendPropertyChanged("Address");
					this.OnAddressChanged();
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
				// Nullable comparison: null versus false counts as a change, while null versus
				// null does not.
				if ((this._IsElectronicallyProcessed != value))
				{
					this.OnIsElectronicallyProcessedChanging(value);
					this.SendPropertyChanging();
					this._IsElectronicallyProcessed = value;
					this.SendPropertyChanged("IsElectronicallyProcessed");
					this.OnIsElectronicallyProcessedChanged();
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
					this.OnIsDepositedChanging(value);
					this.SendPropertyChanging();
					this._IsDeposited = value;
					this.SendPropertyChanged("IsDeposited");
					this.OnIsDepositedChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IsTransfer", DbType="Bit")]
		public bool IsTransfer
		{
			get
			{
				return this._IsTransfer;
			}
			set
			{
				if ((this._IsTransfer != value))
				{
					this.OnIsTransferChanging(value);
					this.SendPropertyChanging();
					this._IsTransfer = value;
					this.SendPropertyChanged("IsTransfer");
					this.OnIsTransferChanged();
				}
			}
		}
		
		/// <summary>
		/// Lines are matched where their ParentBusinessEventId equals this RecordID; the line side
		/// maps the same association name on its BusinessEvent reference.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_BusinessEventLine_BusinessEvent", Storage="_BusinessEventLine", ThisKey="RecordID", OtherKey="ParentBusinessEventId", DeleteRule="NO ACTION")]
		public EntitySet<PPayBillEventLineBase> BusinessEventLine
		{
			get
			{
				return this._BusinessEventLine;
			}
			set
			{
				// Assign loads the given entities into the existing set instead of swapping the
				// object, so the items it adds and removes pass through the same attach and detach
				// callbacks.
				this._BusinessEventLine.Assign(value);
			}
		}
		
		/// <summary>
		/// This set and CashReceiptEventBankDepositFromPayBillLine both match on OriginalEventId
		/// under the same association name; they differ only in the entity type loaded.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_BusinessEventLine_BusinessEventOriginal", Storage="_ElectronicRecord", ThisKey="RecordID", OtherKey="OriginalEventId", DeleteRule="NO ACTION")]
		public EntitySet<PCashPaymentEventElectronicPaymentFromPayBillLine> ElectronicRecord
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
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_BusinessEventLine_BusinessEventOriginal", Storage="_CashReceiptEventBankDepositFromPayBillLine", ThisKey="RecordID", OtherKey="OriginalEventId", DeleteRule="NO ACTION")]
		public EntitySet<PCashReceiptEventBankDepositFromPayBillLine> CashReceiptEventBankDepositFromPayBillLine
		{
			get
			{
				return this._CashReceiptEventBankDepositFromPayBillLine;
			}
			set
			{
				this._CashReceiptEventBankDepositFromPayBillLine.Assign(value);
			}
		}
		
		/// <summary>
		/// Runs when a line enters BusinessEventLine. Setting entity.BusinessEvent makes the line
		/// record this event and copy its RecordID into ParentBusinessEventId, keeping both ends of
		/// the link in step.
		/// </summary>
		private void attach_BusinessEventLine(PPayBillEventLineBase entity)
		{
			// Signals a pending change on this event before the line is modified.
			this.SendPropertyChanging();
			entity.BusinessEvent = this;
		}
		
		/// <summary>
		/// Runs when a line leaves the set; setting its BusinessEvent to null also resets its
		/// ParentBusinessEventId to null.
		/// </summary>
		private void detach_BusinessEventLine(PPayBillEventLineBase entity)
		{
			this.SendPropertyChanging();
			entity.BusinessEvent = null;
		}
		
		/// <summary>
		/// Same link upkeep for electronic records, done through their OriginalEvent reference.
		/// </summary>
		private void attach_ElectronicRecord(PCashPaymentEventElectronicPaymentFromPayBillLine entity)
		{
			this.SendPropertyChanging();
			entity.OriginalEvent = this;
		}
		
		private void detach_ElectronicRecord(PCashPaymentEventElectronicPaymentFromPayBillLine entity)
		{
			this.SendPropertyChanging();
			entity.OriginalEvent = null;
		}
		
		private void attach_CashReceiptEventBankDepositFromPayBillLine(PCashReceiptEventBankDepositFromPayBillLine entity)
		{
			this.SendPropertyChanging();
			entity.OriginalEvent = this;
		}
		
		/// <summary>
		/// Clears the deposit line's OriginalEvent when the line is removed from this set.
		/// </summary>
		private void detach_CashReceiptEventBankDepositFromPayBillLine(PCashReceiptEventBankDepositFromPayBillLine entity)
		{
			this.SendPropertyChanging();
			entity.OriginalEvent = null;
		}
	}
}
