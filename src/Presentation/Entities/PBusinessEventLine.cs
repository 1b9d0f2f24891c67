/*
 * Maps rows of the BusinessEventLine table to objects for LINQ to SQL, with a single table that
 * holds every line kind and the Type column choosing which subclass each row becomes. Each mapped
 * property setter compares the new value with the old one and only then raises PropertyChanging
 * and PropertyChanged, which is how the data context learns that an entity has changed.
 * Foreign-key ids and their associated objects are kept in step. The id setters refuse changes
 * once the association is loaded, and the association setters write the id themselves and update
 * the other side's collection. Amount, AmountForeign and Date setters check their values against
 * the SQL column ranges before storing and throw HuxleyDataException when a value would not fit.
 */
namespace VALNEVIK.Huxley.Presentation.Entities {
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Data.SqlTypes;
	using System.Collections.Generic;
	using System.Linq.Expressions;
	using System.ComponentModel;
	using System;

	// Each InheritanceMapping pairs a Type column value with the class to build for that row. Code
	// 1 is IsDefault, so a row whose Type matches no listed code is materialized as a plain
	// PBusinessEventLine. Codes 12 and 30 are not listed and therefore fall to that default.
	// Adding a new line kind means adding a subclass and a code here, and the code must not
	// already be in use.
	[global::System.Data.Linq.Mapping.TableAttribute(Name="BusinessEventLine")]
	[global::System.Data.Linq.Mapping.InheritanceMappingAttribute(Code="1", Type=typeof(PBusinessEventLine), IsDefault=true)]
	[global::System.Data.Linq.Mapping.InheritanceMappingAttribute(Code="2", Type=typeof(PGeneralAccountingEventLine))]
	[global::System.Data.Linq.Mapping.InheritanceMappingAttribute(Code="3", Type=typeof(PCashReceiptEventLineBase))]
	[global::System.Data.Linq.Mapping.InheritanceMappingAttribute(Code="4", Type=typeof(PCashPaymentEventLineBase))]
	[global::System.Data.Linq.Mapping.InheritanceMappingAttribute(Code="5", Type=typeof(PCashReceiptEventFinanceChargeLine))]
	[global::System.Data.Linq.Mapping.InheritanceMappingAttribute(Code="6", Type=typeof(PCashReceiptEventLine))]
	[global::System.Data.Linq.Mapping.InheritanceMappingAttribute(Code="7", Type=typeof(PCashPaymentEventFinanceChargeLine))]
	[global::System.Data.Linq.Mapping.InheritanceMappingAttribute(Code="8", Type=typeof(PCashPaymentEventLine))]
	[global::System.Data.Linq.Mapping.InheritanceMappingAttribute(Code="9", Type=typeof(PSaleEventLineBase))]
	[global::System.Data.Linq.Mapping.InheritanceMappingAttribute(Code="10", Type=typeof(PPurchaseEventLineBase))]
	[global::System.Data.Linq.Mapping.InheritanceMappingAttribute(Code="11", Type=typeof(PPurchaseEventLine))]
	[global::System.Data.Linq.Mapping.InheritanceMappingAttribute(Code="13", Type=typeof(PPurchaseEventItemLine))]
	[global::System.Data.Linq.Mapping.InheritanceMappingAttribute(Code="14", Type=typeof(PPurchaseEventHeaderLine))]
	[global::System.Data.Linq.Mapping.InheritanceMappingAttribute(Code="15", Type=typeof(PPurchaseEventSubTotalLine))]
	[global::System.Data.Linq.Mapping.InheritanceMappingAttribute(Code="16", Type=typeof(PPurchaseEventFreightLine))]
	[global::System.Data.Linq.Mapping.InheritanceMappingAttribute(Code="17", Type=typeof(PSaleEventLine))]
	[global::System.Data.Linq.Mapping.InheritanceMappingAttribute(Code="18", Type=typeof(PSaleEventTimeBillingLine))]
	[global::System.Data.Linq.Mapping.InheritanceMappingAttribute(Code="19", Type=typeof(PSaleEventItemLine))]
	[global::System.Data.Linq.Mapping.InheritanceMappingAttribute(Code="20", Type=typeof(PSaleEventHeaderLine))]
	[global::System.Data.Linq.Mapping.InheritanceMappingAttribute(Code="21", Type=typeof(PSaleEventSubTotalLine))]
	[global::System.Data.Linq.Mapping.InheritanceMappingAttribute(Code="22", Type=typeof(PSaleEventFreightLine))]
	[global::System.Data.Linq.Mapping.InheritanceMappingAttribute(Code="23", Type=typeof(PCashReceiptEventBankDepositLine))]
	[global::System.Data.Linq.Mapping.InheritanceMappingAttribute(Code="24", Type=typeof(PCashPaymentEventElectronicPaymentLine))]
	[global::System.Data.Linq.Mapping.InheritanceMappingAttribute(Code="25", Type=typeof(PBuildItemEventLine))]
	[global::System.Data.Linq.Mapping.InheritanceMappingAttribute(Code="26", Type=typeof(PInventoryAdjustmentEventLine))]
	[global::System.Data.Linq.Mapping.InheritanceMappingAttribute(Code="27", Type=typeof(PReceiveItemEventLine))]
	[global::System.Data.Linq.Mapping.InheritanceMappingAttribute(Code="28", Type=typeof(PCashPaymentEventElectronicPaymentPurchaseEventLine))]
	[global::System.Data.Linq.Mapping.InheritanceMappingAttribute(Code="29", Type=typeof(PSaleEventRoundingLine))]
	[global::System.Data.Linq.Mapping.InheritanceMappingAttribute(Code="31", Type=typeof(PPurchaseEventRoundingLine))]
	[global::System.Data.Linq.Mapping.InheritanceMappingAttribute(Code="32", Type=typeof(PPurchaseEventAdjustmentLine))]
	[global::System.Data.Linq.Mapping.InheritanceMappingAttribute(Code="33", Type=typeof(PCashPaymentEventRoundingLine))]
	[global::System.Data.Linq.Mapping.InheritanceMappingAttribute(Code="34", Type=typeof(PCashPaymentEventAdjustmentLine))]
	[global::System.Data.Linq.Mapping.InheritanceMappingAttribute(Code="35", Type=typeof(PCashReceiptEventRoundingLine))]
	[global::System.Data.Linq.Mapping.InheritanceMappingAttribute(Code="36", Type=typeof(PCashReceiptEventAdjustmentLine))]
	[global::System.Data.Linq.Mapping.InheritanceMappingAttribute(Code="37", Type=typeof(PGeneralAccountingEventRoundingLine))]
	[global::System.Data.Linq.Mapping.InheritanceMappingAttribute(Code="38", Type=typeof(PGeneralAccountingEventAdjustmentLine))]
	[global::System.Data.Linq.Mapping.InheritanceMappingAttribute(Code="39", Type=typeof(PSaleEventMiscellaneousLine))]
	[global::System.Data.Linq.Mapping.InheritanceMappingAttribute(Code="40", Type=typeof(PPurchaseEventMiscellaneousLine))]
	[global::System.Data.Linq.Mapping.InheritanceMappingAttribute(Code="41", Type=typeof(PSaleEventProfessionalLine))]
	[global::System.Data.Linq.Mapping.InheritanceMappingAttribute(Code="42", Type=typeof(PPurchaseEventProfessionalLine))]
	[global::System.Data.Linq.Mapping.InheritanceMappingAttribute(Code="43", Type=typeof(PReceivePaymentToSaleEventLine))]
	[global::System.Data.Linq.Mapping.InheritanceMappingAttribute(Code="44", Type=typeof(PReceivePaymentToSaleOrderLine))]
	[global::System.Data.Linq.Mapping.InheritanceMappingAttribute(Code="45", Type=typeof(PPayRefundForSaleEventLine))]
	[global::System.Data.Linq.Mapping.InheritanceMappingAttribute(Code="46", Type=typeof(PSettleSaleReturnToSaleEventLine))]
	[global::System.Data.Linq.Mapping.InheritanceMappingAttribute(Code="47", Type=typeof(PSettleSaleReturnToSaleOrderLine))]
	[global::System.Data.Linq.Mapping.InheritanceMappingAttribute(Code="48", Type=typeof(PCashReceiptEventBankDepositFromCashReceiptLine))]
	[global::System.Data.Linq.Mapping.InheritanceMappingAttribute(Code="49", Type=typeof(PCashReceiptEventBankDepositFromCashPaymentLine))]
	[global::System.Data.Linq.Mapping.InheritanceMappingAttribute(Code="50", Type=typeof(PCashReceiptEventBankDepositFromSaleLine))]
	[global::System.Data.Linq.Mapping.InheritanceMappingAttribute(Code="51", Type=typeof(PCashReceiptEventBankDepositFromPurchaseLine))]
	[global::System.Data.Linq.Mapping.InheritanceMappingAttribute(Code="52", Type=typeof(PCashReceiptEventBankDepositFromGeneralAccountingLine))]
	[global::System.Data.Linq.Mapping.InheritanceMappingAttribute(Code="53", Type=typeof(PCashReceiptEventBankDepositFromBuildItemLine))]
	[global::System.Data.Linq.Mapping.InheritanceMappingAttribute(Code="54", Type=typeof(PCashReceiptEventBankDepositFromInventoryAdjustmentLine))]
	[global::System.Data.Linq.Mapping.InheritanceMappingAttribute(Code="55", Type=typeof(PCashReceiptEventBankDepositFromReceivePaymentLine))]
	[global::System.Data.Linq.Mapping.InheritanceMappingAttribute(Code="56", Type=typeof(PCashReceiptEventBankDepositFromPayRefundLine))]
	[global::System.Data.Linq.Mapping.InheritanceMappingAttribute(Code="57", Type=typeof(PCashPaymentEventElectronicPaymentFromCashPaymentLine))]
	[global::System.Data.Linq.Mapping.InheritanceMappingAttribute(Code="58", Type=typeof(PPayBillToPurchaseEventLine))]
	[global::System.Data.Linq.Mapping.InheritanceMappingAttribute(Code="59", Type=typeof(PPayBillToPurchaseOrderLine))]
	[global::System.Data.Linq.Mapping.InheritanceMappingAttribute(Code="60", Type=typeof(PReceiveRefundForPurchaseEventLine))]
	[global::System.Data.Linq.Mapping.InheritanceMappingAttribute(Code="61", Type=typeof(PSettlePurchaseReturnToPurchaseEventLine))]
	[global::System.Data.Linq.Mapping.InheritanceMappingAttribute(Code="62", Type=typeof(PSettlePurchaseReturnToPurchaseOrderLine))]
	[global::System.Data.Linq.Mapping.InheritanceMappingAttribute(Code="63", Type=typeof(PCashPaymentEventElectronicPaymentFromPayBillLine))]
	[global::System.Data.Linq.Mapping.InheritanceMappingAttribute(Code="64", Type=typeof(PCashPaymentEventElectronicPaymentFromEmployeePaymentLine))]
	[global::System.Data.Linq.Mapping.InheritanceMappingAttribute(Code="65", Type=typeof(PCashReceiptEventBankDepositFromPayBillLine))]
	[global::System.Data.Linq.Mapping.InheritanceMappingAttribute(Code="66", Type=typeof(PSaleEventHistoricalLine))]
	[global::System.Data.Linq.Mapping.InheritanceMappingAttribute(Code="67", Type=typeof(PPurchaseEventHistoricalLine))]
	[global::System.Data.Linq.Mapping.InheritanceMappingAttribute(Code="68", Type=typeof(PCashReceiptEventBankDepositFromReceiveRefundLine))]
	[global::System.Data.Linq.Mapping.InheritanceMappingAttribute(Code="69", Type=typeof(PPaySuperannuationEventLine))]
	[global::System.Data.Linq.Mapping.InheritanceMappingAttribute(Code="70", Type=typeof(PPayLiabilityEventDeductionLine))]
	[global::System.Data.Linq.Mapping.InheritanceMappingAttribute(Code="71", Type=typeof(PPayLiabilityEventExpenseLine))]
	[global::System.Data.Linq.Mapping.InheritanceMappingAttribute(Code="72", Type=typeof(PPayLiabilityEventSuperannuationDeductionAfterTaxLine))]
	[global::System.Data.Linq.Mapping.InheritanceMappingAttribute(Code="73", Type=typeof(PPayLiabilityEventSuperannuationDeductionBeforeTaxLine))]
	[global::System.Data.Linq.Mapping.InheritanceMappingAttribute(Code="74", Type=typeof(PPayLiabilityEventSuperannuationExpenseLine))]
	[global::System.Data.Linq.Mapping.InheritanceMappingAttribute(Code="75", Type=typeof(PPayLiabilityEventTaxLine))]
	[global::System.Data.Linq.Mapping.InheritanceMappingAttribute(Code="76", Type=typeof(PTransferMoneyEventLine))]
	[global::System.Data.Linq.Mapping.InheritanceMappingAttribute(Code="77", Type=typeof(PCashPaymentEventElectronicPaymentFromPayLiabilityLine))]
	[global::System.Data.Linq.Mapping.InheritanceMappingAttribute(Code="78", Type=typeof(PCashReceiptEventBankDepositFromTransferMoneyLine))]
	[Serializable()]
	public class PBusinessEventLine : INotifyPropertyChanging, INotifyPropertyChanged {
		
		// One instance is shared by every PropertyChanging raise, so no arguments object is
		// allocated per change. Because its property name is empty, listeners to PropertyChanging
		// cannot tell which property is about to change.
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		// Protected rather than private, so subclasses can read the key directly without going
		// through the notifying property.
		protected int _RecordID;
		
		// The rowversion value the database bumps on every write. Because it is mapped as the
		// version member, it is the column LINQ to SQL uses to detect concurrent edits. Every
		// other column is marked UpdateCheck.Never.
		private Binary _ChangeCtr;
		
		// Holds the discriminator code from the inheritance mappings above.
		private int _Type;
		
		private System.Nullable<int> _AccountId;
		
		private System.Nullable<decimal> _Amount;
		
		private System.Nullable<decimal> _AmountForeign;
		
		private System.Nullable<int> _JobId;
		
		private string _Description;
		
		private System.Nullable<int> _TaxTransactionId;
		
		private System.Nullable<System.DateTime> _Date;
		
		private int _LineNumber;
		
		// EntityRef holds the associated account. HasLoadedOrAssignedValue on it is what the
		// AccountId setter and the Account setter test.
		private EntityRef<PAccount> _Account;
		
		private EntityRef<PJob> _Job;
		
		private EntityRef<PTaxTransaction> _TaxTransaction;

		// Child rows whose BusinessEventLineId points at this line's RecordID. The constructor
		// builds this set with callbacks that keep each child's back reference in step.
		private EntitySet<PSuperPortalEventLineInfo> _SuperPortalEventLineInfo;
		
		public PBusinessEventLine() {
			this._Account = default(EntityRef<PAccount>);
			this._Job = default(EntityRef<PJob>);
			this._TaxTransaction = default(EntityRef<PTaxTransaction>);
			// The attach and detach callbacks run when items are added to or removed from this
			// set, so each child's BusinessEventLine property is set or cleared without the caller
			// doing it.
			this._SuperPortalEventLineInfo = new EntitySet<PSuperPortalEventLineInfo>(new Action<PSuperPortalEventLineInfo>(this.attach_SuperPortalEventLineInfo), new Action<PSuperPortalEventLineInfo>(this.detach_SuperPortalEventLineInfo));
		}
		
		// An identity primary key filled in by the database. AutoSync.OnInsert reads the generated
		// value back into _RecordID after the insert, so it stays 0 on a new, unsubmitted line.
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_RecordID", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true, UpdateCheck=UpdateCheck.Never)]
		public int RecordID {
			get {
				return this._RecordID;
			}
			set {
				// Assigning the current value is a no-op, so no change notifications fire and the
				// entity is not marked as changed.
				if ((this._RecordID != value)) {
					this.SendPropertyChanging();
					this._RecordID = value;
					this.SendPropertyChanged("RecordID");
				}
			}
		}
		
		// Generated by the database on every write. AutoSync.Always reloads it after both inserts
		// and updates, so the in-memory version matches the row for the next concurrency check.
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ChangeCtr", AutoSync=AutoSync.Always, DbType="rowversion NOT NULL", CanBeNull=false, IsDbGenerated=true, IsVersion=true, UpdateCheck=UpdateCheck.Never)]
		public Binary ChangeCtr {
			get {
				return this._ChangeCtr;
			}
			set {
				if ((this._ChangeCtr != value)) {
					this.SendPropertyChanging();
					this._ChangeCtr = value;
					this.SendPropertyChanged("ChangeCtr");
				}
			}
		}
		
		// The discriminator column. Its value decides which mapped class a row is materialized as
		// when it is next read.
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Type", DbType="Int NOT NULL", UpdateCheck=UpdateCheck.Never, IsDiscriminator=true)]
		public int Type {
			get {
				return this._Type;
			}
			set {
				if ((this._Type != value)) {
					this.SendPropertyChanging();
					this._Type = value;
					this.SendPropertyChanged("Type");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AccountId", DbType="Int", UpdateCheck=UpdateCheck.Never)]
		public System.Nullable<int> AccountId {
			get {
				return this._AccountId;
			}
			set {
				if ((this._AccountId != value)) {
					// Once the Account reference has been loaded or assigned, the raw id can no
					// longer be changed here. The Account property must be used instead, so the id
					// and the object cannot disagree.
					if (this._Account.HasLoadedOrAssignedValue) {
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._AccountId = value;
					this.SendPropertyChanged("AccountId");
				}
			}
		}
		
		// The Decimal(19,6) column allows 13 digits before the point and 6 after. The setter
		// checks the integer part against that limit.
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Amount", DbType="Decimal(19,6)", UpdateCheck=UpdateCheck.Never)]
		public System.Nullable<decimal> Amount {
			get {
				return this._Amount;
			}
			set {
				if ((this._Amount != value)) {
					// A null value skips the range check and is stored as is.
					if (value.HasValue)
					{
						try {
							// The converted result is discarded, because the call only checks that
							// the value fits. For example, 1234567890123.5 has 13 integer digits
							// and passes, while 12345678901234.5 has 14 and makes the conversion
							// throw. The stored value is the value passed in, not a rounded copy.
							SqlDecimal.ConvertToPrecScale((new SqlDecimal(value.Value)), 19, 6);
						}
						catch (Exception ex) {
							// The conversion failure is wrapped as the inner exception, so callers
							// see a single HuxleyDataException type with the
							// ApplicationCantAddToDatabase code.
							throw new VALNEVIK.Huxley.API.HuxleyDataException(VALNEVIK.Huxley.API.ExceptionCodes.ApplicationCantAddToDatabase,ex);
						}
					}
					this.SendPropertyChanging();
					this._Amount = value;
					this.SendPropertyChanged("Amount");
				}
			}
		}
		
		// Uses the same Decimal(19,6) range check as Amount, applied to the foreign-currency
		// amount.
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AmountForeign", DbType="Decimal(19,6)", UpdateCheck=UpdateCheck.Never)]
		public System.Nullable<decimal> AmountForeign {
			get {
				return this._AmountForeign;
			}
			set {
				if ((this._AmountForeign != value)) {
					if (value.HasValue)
					{
						try {
							SqlDecimal.ConvertToPrecScale((new SqlDecimal(value.Value)), 19, 6);
						}
						catch (Exception ex) {
							throw new VALNEVIK.Huxley.API.HuxleyDataException(VALNEVIK.Huxley.API.ExceptionCodes.ApplicationCantAddToDatabase,ex);
						}
					}
					this.SendPropertyChanging();
					this._AmountForeign = value;
					this.SendPropertyChanged("AmountForeign");
				}
			}
		}
		
		// JobId uses the same guard as AccountId. It throws once the Job reference is loaded or
		// assigned, so changes must go through Job.
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_JobId", DbType="Int", UpdateCheck=UpdateCheck.Never)]
		public System.Nullable<int> JobId {
			get {
				return this._JobId;
			}
			set {
				if ((this._JobId != value)) {
					if (this._Job.HasLoadedOrAssignedValue) {
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._JobId = value;
					this.SendPropertyChanged("JobId");
				}
			}
		}
		
		// Unlike the amounts, the length is not checked here. A value longer than the 255
		// characters of the column is only rejected when the database write happens.
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Description", DbType="NVarChar(255)", UpdateCheck=UpdateCheck.Never)]
		public string Description {
			get {
				return this._Description;
			}
			set {
				if ((this._Description != value)) {
					this.SendPropertyChanging();
					this._Description = value;
					this.SendPropertyChanged("Description");
				}
			}
		}
		
		// TaxTransactionId uses the same guard as the other id properties, tied to the
		// TaxTransaction reference.
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TaxTransactionId", DbType="Int", UpdateCheck=UpdateCheck.Never)]
		public System.Nullable<int> TaxTransactionId {
			get {
				return this._TaxTransactionId;
			}
			set {
				if ((this._TaxTransactionId != value)) {
					if (this._TaxTransaction.HasLoadedOrAssignedValue) {
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._TaxTransactionId = value;
					this.SendPropertyChanged("TaxTransactionId");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Date", DbType="DateTime", UpdateCheck=UpdateCheck.Never)]
		public System.Nullable<System.DateTime> Date {
			get {
				return this._Date;
			}
			set {
				if ((this._Date != value)) {
					if (value.HasValue)
					{
						// SqlDateTime covers a much narrower range than System.DateTime. A
						// default(DateTime) value, for example, lies below SqlDateTime.MinValue
						// and is rejected here rather than failing at submit time.
						if (value.Value < (System.DateTime)SqlDateTime.MinValue || value.Value >(System.DateTime)SqlDateTime.MaxValue) {
							throw new VALNEVIK.Huxley.API.HuxleyDataException(VALNEVIK.Huxley.API.ExceptionCodes.ApplicationCantAddToDatabase, "Invalid Date", value);
						}
					}
					this.SendPropertyChanging();
					this._Date = value;
					this.SendPropertyChanged("Date");
				}
			}
		}
		
		// A non-null column holding the line's position number. The setter places no constraint on
		// ordering or uniqueness.
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LineNumber", DbType="Int NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public int LineNumber {
			get {
				return this._LineNumber;
			}
			set {
				if ((this._LineNumber != value)) {
					this.SendPropertyChanging();
					this._LineNumber = value;
					this.SendPropertyChanged("LineNumber");
				}
			}
		}
		
		// A many-to-one link from AccountId to the account's RecordID. Setting it moves this line
		// between the accounts' BusinessEventLine collections and writes _AccountId directly,
		// bypassing the guard in the AccountId setter.
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_BusinessEventLine_Account", Storage="_Account", ThisKey="AccountId", OtherKey="RecordID", IsForeignKey=true)]
		public PAccount Account {
			get {
				return this._Account.Entity;
			}
			set {
				PAccount previousValue = this._Account.Entity;
				// The not-yet-loaded test lets the first assignment go through even when it
				// matches the current entity, for example null. That first assignment marks the
				// reference as assigned.
				if (((previousValue != value) 
							|| (this._Account.HasLoadedOrAssignedValue == false))) {
					this.SendPropertyChanging();
					if ((previousValue != null)) {
						// The reference is cleared before removing from the old account's
						// collection. If that removal calls back into this setter, the previous
						// and new values are then both null on an assigned reference, and the call
						// does nothing.
						this._Account.Entity = null;
						previousValue.BusinessEventLine.Remove(this);
					}
					this._Account.Entity = value;
					if ((value != null)) {
						value.BusinessEventLine.Add(this);
						// The id is copied from the new account at the time of assignment. An
						// account whose identity has not yet been generated still has RecordID 0
						// at this point.
						this._AccountId = value.RecordID;
					}
					else {
						// Assigning null clears the foreign key as well, so the row is saved with
						// no account.
						this._AccountId = default(Nullable<int>);
					}
					this.SendPropertyChanged("Account");
				}
			}
		}
		
		// Job follows the same pattern as Account: it detaches from the old job's collection,
		// attaches to the new one, and writes _JobId directly.
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_BusinessEventLine_Job", Storage="_Job", ThisKey="JobId", OtherKey="RecordID", IsForeignKey=true)]
		public PJob Job {
			get {
				return this._Job.Entity;
			}
			set {
				PJob previousValue = this._Job.Entity;
				if (((previousValue != value) 
							|| (this._Job.HasLoadedOrAssignedValue == false))) {
					this.SendPropertyChanging();
					if ((previousValue != null)) {
						this._Job.Entity = null;
						previousValue.BusinessEventLine.Remove(this);
					}
					this._Job.Entity = value;
					if ((value != null)) {
						value.BusinessEventLine.Add(this);
						this._JobId = value.RecordID;
					}
					else {
						this._JobId = default(Nullable<int>);
					}
					this.SendPropertyChanged("Job");
				}
			}
		}
		
		// TaxTransaction follows the same pattern as Account: it detaches from the old tax
		// transaction's collection, attaches to the new one, and writes _TaxTransactionId
		// directly.
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_BusinessEventLine_TaxTransaction", Storage="_TaxTransaction", ThisKey="TaxTransactionId", OtherKey="RecordID", IsForeignKey=true)]
		public PTaxTransaction TaxTransaction {
			get {
				return this._TaxTransaction.Entity;
			}
			set {
				PTaxTransaction previousValue = this._TaxTransaction.Entity;
				if (((previousValue != value) 
							|| (this._TaxTransaction.HasLoadedOrAssignedValue == false))) {
					this.SendPropertyChanging();
					if ((previousValue != null)) {
						this._TaxTransaction.Entity = null;
						previousValue.BusinessEventLine.Remove(this);
					}
					this._TaxTransaction.Entity = value;
					if ((value != null)) {
						value.BusinessEventLine.Add(this);
						this._TaxTransactionId = value.RecordID;
					}
					else {
						this._TaxTransactionId = default(Nullable<int>);
					}
					this.SendPropertyChanged("TaxTransaction");
				}
			}
		}
		
		// This is the parent side of the SuperPortalEventLineInfo link, matching this line's
		// RecordID to each child's BusinessEventLineId. With the NO ACTION delete rule, the
		// database does not remove the children when this line is deleted.
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_SuperPortalEventLineInfo_BusinessEventLine", Storage="_SuperPortalEventLineInfo", ThisKey="RecordID", OtherKey="BusinessEventLineId", DeleteRule="NO ACTION")]
		public EntitySet<PSuperPortalEventLineInfo> SuperPortalEventLineInfo {
			get {
				return this._SuperPortalEventLineInfo;
			}
			set {
				// Assign copies the given items into the existing set rather than replacing the
				// set object. This keeps the attach and detach callbacks from the constructor in
				// force.
				this._SuperPortalEventLineInfo.Assign(value);
			}
		}
		
		// The handler field is excluded from serialization, so serializing a line does not try to
		// serialize whatever objects are listening to it.
		[field: global::System.NonSerialized()]
		public event PropertyChangingEventHandler PropertyChanging;
		
		[field: global::System.NonSerialized()]
		public event PropertyChangedEventHandler PropertyChanged;

		// Called by every setter before its field changes. It always passes the shared empty-name
		// arguments, whichever property is changing.
		protected virtual void SendPropertyChanging() {
			if ((this.PropertyChanging != null)) {
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}

// Called after the field is written, with the property name. It allocates new arguments on each
// call, unlike SendPropertyChanging.
protected virtual void SendPropertyChanged(String propertyName) {
			if ((this.PropertyChanged != null)) {
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
// Runs when a child is added to SuperPortalEventLineInfo. It first raises PropertyChanging on this
// line, then points the child's back reference at this line so both ends agree.
private void attach_SuperPortalEventLineInfo(PSuperPortalEventLineInfo entity) {
			this.SendPropertyChanging();
			entity.BusinessEventLine = this;
		}
		
		// Runs when a child is removed from the set. It clears the child's back reference, leaving
		// the child with no parent line until it is reassigned.
		private void detach_SuperPortalEventLineInfo(PSuperPortalEventLineInfo entity) {
			this.SendPropertyChanging();
			entity.BusinessEventLine = null;
		}
	}

}
#pragma warning restore 1591
