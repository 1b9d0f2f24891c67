/*
 * Maps one row of the PurchaseOrderLineTemplate table to an object that LINQ to SQL can load,
 * track and save. Every column property compares the new value with the stored field and returns
 * early when it is equal; otherwise it validates the value, raises PropertyChanging, writes the
 * field and then raises PropertyChanged with the property name. Decimal columns are checked
 * against the Decimal(19,6) column type, and the date is checked against the SQL datetime range
 * before anything is written. Each foreign key id has a matching EntityRef and an association
 * property; the association setters keep the id in step and add this line to, or remove it from,
 * the other entity's PurchaseOrderLineTemplate collection. Once an association has been loaded or
 * assigned, its raw id setter refuses changes, so links must then be changed through the
 * association property.
 */
namespace VALNEVIK.Huxley.Presentation.Flat.Entities {
	using System;
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Collections.Generic;
	using System.Linq.Expressions;
	using System.ComponentModel;
	using System.Diagnostics;
	
	using System.Data.SqlTypes;
	using VALNEVIK.Huxley.API;
	/// <summary>
	/// The table attribute ties the class to the PurchaseOrderLineTemplate table; instances can be
	/// serialized, but the event fields below are excluded from serialization.
	/// </summary>
	[global::System.Data.Linq.Mapping.TableAttribute(Name="PurchaseOrderLineTemplate")]
	[Serializable()]
	public class PFPurchaseOrderLineTemplate : INotifyPropertyChanging, INotifyPropertyChanged
	{
		private int _RecordID;
		/// <summary>
		/// Backs the rowversion column, which is the only column marked IsVersion; every other
		/// column uses UpdateCheck.Never, so this value alone drives concurrency checks on update
		/// and delete.
		/// </summary>
		private Binary _ChangeCtr;
		private int _Type;
		private string _Description;
		private int _LineNumber;
		private System.Nullable<decimal> _Amount;
		private System.Nullable<decimal> _AmountForeign;
		private System.Nullable<System.DateTime> _Date;
		private System.Nullable<decimal> _UnitCount;
		private System.Nullable<decimal> _UnitAmount;
		private System.Nullable<decimal> _UnitAmountForeign;
		private System.Nullable<decimal> _PercentDiscount;
		/// <summary>
		/// Non-nullable key of the parent template; when the parent association is cleared, this
		/// becomes 0 rather than null.
		/// </summary>
		private int _ParentPurchaseOrderTemplateId;
		private System.Nullable<int> _ActivityId;
		private System.Nullable<int> _AccountId;
		private System.Nullable<int> _JobId;
		private System.Nullable<int> _TaxCodeId;
		private System.Nullable<int> _ItemId;
		private System.Nullable<int> _LocationId;
		/// <summary>
		/// The EntityRef fields hold the related objects; each pairs with one id field above, and
		/// the association setters write both together.
		/// </summary>
		private EntityRef<PFPurchaseOrderTemplate> _PurchaseOrderTemplate;
		private EntityRef<PFActivity> _Activity;
		private EntityRef<PFAccount> _Account;
		private EntityRef<PFJob> _Job;
		private EntityRef<PFTaxCode> _TaxCode;
		private EntityRef<PFItem> _Item;
		private EntityRef<PFLocation> _Location;

		/// <summary>
		/// A single shared instance with an empty property name is passed on every PropertyChanging
		/// call, so handlers cannot tell which property is about to change.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		/// <summary>
		/// NonSerialized keeps subscribers out of the serialized graph, so a deserialized copy
		/// starts with no handlers.
		/// </summary>
		[field: NonSerialized]
		public event PropertyChangingEventHandler PropertyChanging;
		
		[field: NonSerialized]
		public event PropertyChangedEventHandler PropertyChanged;

		/// <summary>
		/// Each EntityRef starts with no loaded or assigned value, so the id setters accept changes
		/// until an association is loaded or assigned.
		/// </summary>
		public PFPurchaseOrderLineTemplate() {
      this._PurchaseOrderTemplate = default(EntityRef<PFPurchaseOrderTemplate>);
            this._Activity = default(EntityRef<PFActivity>);
            this._Account = default(EntityRef<PFAccount>);
            this._Job = default(EntityRef<PFJob>);
            this._TaxCode = default(EntityRef<PFTaxCode>);
            this._Item = default(EntityRef<PFItem>);
            this._Location = default(EntityRef<PFLocation>);
		}
		
		/// <summary>
		/// The database generates the identity; AutoSync.OnInsert reads the generated value back
		/// into this property after an insert.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_RecordID", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true, UpdateCheck=UpdateCheck.Never)]
		public int RecordID {
			get {
				return this._RecordID;
			}
			set {
				// The equality guard skips notification when the value is unchanged, so assigning
				// the current value does not mark the entity as modified.
				if ((this._RecordID != value)) {
                    this.SendPropertyChanging();
                    this._RecordID = value;
                    this.SendPropertyChanged("RecordID");
				}
			}
		}
		
		/// <summary>
		/// AutoSync.Always re-reads the rowversion after every insert and update, so the next
		/// update is checked against the current server value.
		/// </summary>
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Type", DbType="Int NOT NULL", UpdateCheck=UpdateCheck.Never)]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Description", DbType="NVarChar(255)", UpdateCheck=UpdateCheck.Never)]
		public string Description {
			get {
				return this._Description;
			}
			set {
				// String inequality compares by value, so assigning an equal string with different
				// identity raises no events.
				if ((this._Description != value)) {
                    this.SendPropertyChanging();
                    this._Description = value;
                    this.SendPropertyChanged("Description");
				}
			}
		}
		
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Amount", DbType="Decimal(19,6)", UpdateCheck=UpdateCheck.Never)]
		public System.Nullable<decimal> Amount {
			get {
				return this._Amount;
			}
			set {
				if ((this._Amount != value)) {
					// A null value skips the range check, so clearing the column is always
					// accepted.
					if (value.HasValue) {
						try {
							// The converted result is discarded; the call only checks that the
							// value fits 19 digits with 6 decimals. This leaves 13 integer digits,
							// so a value with 14 integer digits cannot be represented. The
							// original value, not the converted one, is stored.
							SqlDecimal.ConvertToPrecScale(new SqlDecimal(value.Value), 19, 6);
						}
						catch (Exception ex) {
							// The conversion error is wrapped as InvalidFieldValue with the
							// original as its inner exception; because this happens before
							// SendPropertyChanging, the field keeps its old value and no events
							// fire.
							throw new HuxleyDataException(ExceptionCodes.InvalidFieldValue, ex);
						}
					}
                    this.SendPropertyChanging();
                    this._Amount = value;
                    this.SendPropertyChanged("Amount");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AmountForeign", DbType="Decimal(19,6)", UpdateCheck=UpdateCheck.Never)]
		public System.Nullable<decimal> AmountForeign {
			get {
				return this._AmountForeign;
			}
			set {
				if ((this._AmountForeign != value)) {
					if (value.HasValue) {
						try {
							// Same Decimal(19,6) fit check as Amount, applied to the
							// foreign-currency amount.
							SqlDecimal.ConvertToPrecScale(new SqlDecimal(value.Value), 19, 6);
						}
						catch (Exception ex) {
							throw new HuxleyDataException(ExceptionCodes.InvalidFieldValue, ex);
						}
					}
                    this.SendPropertyChanging();
                    this._AmountForeign = value;
                    this.SendPropertyChanged("AmountForeign");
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
					if (value.HasValue) {
						// SQL datetime has a narrower range than DateTime, so default(DateTime)
						// falls below SqlDateTime.MinValue and is rejected here instead of failing
						// later when the row is saved.
						if (value.Value < (DateTime)SqlDateTime.MinValue || value.Value > (DateTime)SqlDateTime.MaxValue) {
							// The rejected value is passed along in the exception's argument
							// array; the field and events are left untouched.
							throw new HuxleyDataException(ExceptionCodes.InvalidFieldValue, "Invalid Date", new object[] { value });
						}
					}
                    this.SendPropertyChanging();
                    this._Date = value;
                    this.SendPropertyChanged("Date");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_UnitCount", DbType="Decimal(19,6)", UpdateCheck=UpdateCheck.Never)]
		public System.Nullable<decimal> UnitCount {
			get {
				return this._UnitCount;
			}
			set {
				if ((this._UnitCount != value)) {
					if (value.HasValue) {
						try {
							// Same Decimal(19,6) fit check; a quantity with more than 6 decimal
							// places is still stored unrounded because the conversion result is
							// ignored.
							SqlDecimal.ConvertToPrecScale(new SqlDecimal(value.Value), 19, 6);
						}
						catch (Exception ex) {
							throw new HuxleyDataException(ExceptionCodes.InvalidFieldValue, ex);
						}
					}
                    this.SendPropertyChanging();
                    this._UnitCount = value;
                    this.SendPropertyChanged("UnitCount");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_UnitAmount", DbType="Decimal(19,6)", UpdateCheck=UpdateCheck.Never)]
		public System.Nullable<decimal> UnitAmount {
			get {
				return this._UnitAmount;
			}
			set {
				if ((this._UnitAmount != value)) {
					if (value.HasValue) {
						try {
							// Same fit check as the other decimal columns, so an invalid unit
							// price throws before any notification.
							SqlDecimal.ConvertToPrecScale(new SqlDecimal(value.Value), 19, 6);
						}
						catch (Exception ex) {
							throw new HuxleyDataException(ExceptionCodes.InvalidFieldValue, ex);
						}
					}
                    this.SendPropertyChanging();
                    this._UnitAmount = value;
                    this.SendPropertyChanged("UnitAmount");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_UnitAmountForeign", DbType="Decimal(19,6)", UpdateCheck=UpdateCheck.Never)]
		public System.Nullable<decimal> UnitAmountForeign {
			get {
				return this._UnitAmountForeign;
			}
			set {
				if ((this._UnitAmountForeign != value)) {
					if (value.HasValue) {
						try {
							// Same Decimal(19,6) fit check for the foreign-currency unit amount.
							SqlDecimal.ConvertToPrecScale(new SqlDecimal(value.Value), 19, 6);
						}
						catch (Exception ex) {
							throw new HuxleyDataException(ExceptionCodes.InvalidFieldValue, ex);
						}
					}
                    this.SendPropertyChanging();
                    this._UnitAmountForeign = value;
                    this.SendPropertyChanged("UnitAmountForeign");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PercentDiscount", DbType="Decimal(19,6)", UpdateCheck=UpdateCheck.Never)]
		public System.Nullable<decimal> PercentDiscount {
			get {
				return this._PercentDiscount;
			}
			set {
				if ((this._PercentDiscount != value)) {
					if (value.HasValue) {
						try {
							// The same Decimal(19,6) check applies to the discount; no bound such
							// as 0 to 100 is enforced here.
							SqlDecimal.ConvertToPrecScale(new SqlDecimal(value.Value), 19, 6);
						}
						catch (Exception ex) {
							throw new HuxleyDataException(ExceptionCodes.InvalidFieldValue, ex);
						}
					}
                    this.SendPropertyChanging();
                    this._PercentDiscount = value;
                    this.SendPropertyChanged("PercentDiscount");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ParentPurchaseOrderTemplateId", DbType="Int NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public int ParentPurchaseOrderTemplateId {
			get {
				return this._ParentPurchaseOrderTemplateId;
			}
			set {
				if ((this._ParentPurchaseOrderTemplateId != value)) {
					// Once the parent association is loaded or assigned, writing the raw key
					// throws; change the PurchaseOrderTemplate property instead, which sets this
					// key itself.
					if (this._PurchaseOrderTemplate.HasLoadedOrAssignedValue) {
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
                    this.SendPropertyChanging();
                    this._ParentPurchaseOrderTemplateId = value;
                    this.SendPropertyChanged("ParentPurchaseOrderTemplateId");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ActivityId", DbType="Int", UpdateCheck=UpdateCheck.Never)]
		public System.Nullable<int> ActivityId {
			get {
				return this._ActivityId;
			}
			set {
				if ((this._ActivityId != value)) {
					// The same guard applies to the nullable key; after Activity is loaded or
					// assigned, set Activity, not ActivityId.
					if (this._Activity.HasLoadedOrAssignedValue) {
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
                    this.SendPropertyChanging();
                    this._ActivityId = value;
                    this.SendPropertyChanged("ActivityId");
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
					// After Account is loaded or assigned, only the Account property may change
					// this key.
					if (this._Account.HasLoadedOrAssignedValue) {
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
                    this.SendPropertyChanging();
                    this._AccountId = value;
                    this.SendPropertyChanged("AccountId");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_JobId", DbType="Int", UpdateCheck=UpdateCheck.Never)]
		public System.Nullable<int> JobId {
			get {
				return this._JobId;
			}
			set {
				if ((this._JobId != value)) {
					// After Job is loaded or assigned, only the Job property may change this key.
					if (this._Job.HasLoadedOrAssignedValue) {
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
                    this.SendPropertyChanging();
                    this._JobId = value;
                    this.SendPropertyChanged("JobId");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TaxCodeId", DbType="Int", UpdateCheck=UpdateCheck.Never)]
		public System.Nullable<int> TaxCodeId {
			get {
				return this._TaxCodeId;
			}
			set {
				if ((this._TaxCodeId != value)) {
					// After TaxCode is loaded or assigned, only the TaxCode property may change
					// this key.
					if (this._TaxCode.HasLoadedOrAssignedValue) {
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
                    this.SendPropertyChanging();
                    this._TaxCodeId = value;
                    this.SendPropertyChanged("TaxCodeId");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ItemId", DbType="Int", UpdateCheck=UpdateCheck.Never)]
		public System.Nullable<int> ItemId {
			get {
				return this._ItemId;
			}
			set {
				if ((this._ItemId != value)) {
					// After Item is loaded or assigned, only the Item property may change this
					// key.
					if (this._Item.HasLoadedOrAssignedValue) {
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
                    this.SendPropertyChanging();
                    this._ItemId = value;
                    this.SendPropertyChanged("ItemId");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LocationId", DbType="Int", UpdateCheck=UpdateCheck.Never)]
		public System.Nullable<int> LocationId {
			get {
				return this._LocationId;
			}
			set {
				if ((this._LocationId != value)) {
					// After Location is loaded or assigned, only the Location property may change
					// this key.
					if (this._Location.HasLoadedOrAssignedValue) {
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
                    this.SendPropertyChanging();
                    this._LocationId = value;
                    this.SendPropertyChanged("LocationId");
				}
			}
		}
		
		/// <summary>
		/// The association joins ParentPurchaseOrderTemplateId to the parent's RecordID; its setter
		/// is the supported way to move a line between templates.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_PurchaseOrderLineTemplate_PurchaseOrderTemplate", Storage="_PurchaseOrderTemplate", ThisKey="ParentPurchaseOrderTemplateId", OtherKey="RecordID", IsForeignKey=true)]
		public PFPurchaseOrderTemplate PurchaseOrderTemplate {
			get {
				return this._PurchaseOrderTemplate.Entity;
			}
			set {
				PFPurchaseOrderTemplate previousValue = this._PurchaseOrderTemplate.Entity;
				// The second condition lets the first assignment go through even when the value
				// equals the current Entity (for example null on a fresh EntityRef), so the
				// reference is recorded as assigned and the key guard takes effect.
				if (((previousValue != value) 
							|| (this._PurchaseOrderTemplate.HasLoadedOrAssignedValue == false))) {
					this.SendPropertyChanging();
					if ((previousValue != null)) {
						// The reference is cleared before removing this line from the old parent's
						// collection, so any callback during Remove sees this side as already
						// detached.
						this._PurchaseOrderTemplate.Entity = null;
						previousValue.PurchaseOrderLineTemplate.Remove(this);
					}
					this._PurchaseOrderTemplate.Entity = value;
					if ((value != null)) {
						value.PurchaseOrderLineTemplate.Add(this);
						// The key copies the parent's RecordID at the moment of assignment; a
						// later change to that RecordID is not reflected here.
						this._ParentPurchaseOrderTemplateId = value.RecordID;
					}
					else {
						// Clearing the parent sets the non-nullable key to 0, the int default.
						this._ParentPurchaseOrderTemplateId = default(int);
					}
					this.SendPropertyChanged("PurchaseOrderTemplate");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_PurchaseOrderLineTemplate_Activity", Storage="_Activity", ThisKey="ActivityId", OtherKey="RecordID", IsForeignKey=true)]
		public PFActivity Activity {
			get {
				return this._Activity.Entity;
			}
			set {
				PFActivity previousValue = this._Activity.Entity;
				if (((previousValue != value) 
							|| (this._Activity.HasLoadedOrAssignedValue == false))) {
					this.SendPropertyChanging();
					if ((previousValue != null)) {
						// The old activity's collection loses this line only after the reference
						// has been cleared, keeping both sides consistent during Remove.
						this._Activity.Entity = null;
						previousValue.PurchaseOrderLineTemplate.Remove(this);
					}
					this._Activity.Entity = value;
					if ((value != null)) {
						value.PurchaseOrderLineTemplate.Add(this);
						this._ActivityId = value.RecordID;
					}
					else {
						// Clearing Activity sets ActivityId to null, which the nullable column
						// allows.
						this._ActivityId = default(Nullable<int>);
					}
					this.SendPropertyChanged("Activity");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_PurchaseOrderLineTemplate_Account", Storage="_Account", ThisKey="AccountId", OtherKey="RecordID", IsForeignKey=true)]
		public PFAccount Account {
			get {
				return this._Account.Entity;
			}
			set {
				PFAccount previousValue = this._Account.Entity;
				if (((previousValue != value) 
							|| (this._Account.HasLoadedOrAssignedValue == false))) {
					this.SendPropertyChanging();
					if ((previousValue != null)) {
						this._Account.Entity = null;
						previousValue.PurchaseOrderLineTemplate.Remove(this);
					}
					this._Account.Entity = value;
					if ((value != null)) {
						value.PurchaseOrderLineTemplate.Add(this);
						// AccountId follows the account's RecordID; setting Account to null sets
						// AccountId to null.
						this._AccountId = value.RecordID;
					}
					else {
						this._AccountId = default(Nullable<int>);
					}
					this.SendPropertyChanged("Account");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_PurchaseOrderLineTemplate_Job", Storage="_Job", ThisKey="JobId", OtherKey="RecordID", IsForeignKey=true)]
		public PFJob Job {
			get {
				return this._Job.Entity;
			}
			set {
				PFJob previousValue = this._Job.Entity;
				if (((previousValue != value) 
							|| (this._Job.HasLoadedOrAssignedValue == false))) {
					this.SendPropertyChanging();
					if ((previousValue != null)) {
						this._Job.Entity = null;
						previousValue.PurchaseOrderLineTemplate.Remove(this);
					}
					this._Job.Entity = value;
					if ((value != null)) {
						value.PurchaseOrderLineTemplate.Add(this);
						// JobId takes the job's RecordID at assignment; moving to another job
						// first removes this line from the previous job's collection.
						this._JobId = value.RecordID;
					}
					else {
						this._JobId = default(Nullable<int>);
					}
					this.SendPropertyChanged("Job");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_PurchaseOrderLineTemplate_TaxCode", Storage="_TaxCode", ThisKey="TaxCodeId", OtherKey="RecordID", IsForeignKey=true)]
		public PFTaxCode TaxCode {
			get {
				return this._TaxCode.Entity;
			}
			set {
				PFTaxCode previousValue = this._TaxCode.Entity;
				if (((previousValue != value) 
							|| (this._TaxCode.HasLoadedOrAssignedValue == false))) {
					this.SendPropertyChanging();
					if ((previousValue != null)) {
						this._TaxCode.Entity = null;
						previousValue.PurchaseOrderLineTemplate.Remove(this);
					}
					this._TaxCode.Entity = value;
					if ((value != null)) {
						value.PurchaseOrderLineTemplate.Add(this);
						// TaxCodeId follows the tax code's RecordID, or becomes null when TaxCode
						// is set to null.
						this._TaxCodeId = value.RecordID;
					}
					else {
						this._TaxCodeId = default(Nullable<int>);
					}
					this.SendPropertyChanged("TaxCode");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_PurchaseOrderLineTemplate_Item", Storage="_Item", ThisKey="ItemId", OtherKey="RecordID", IsForeignKey=true)]
		public PFItem Item {
			get {
				return this._Item.Entity;
			}
			set {
				PFItem previousValue = this._Item.Entity;
				if (((previousValue != value) 
							|| (this._Item.HasLoadedOrAssignedValue == false))) {
					this.SendPropertyChanging();
					if ((previousValue != null)) {
						this._Item.Entity = null;
						previousValue.PurchaseOrderLineTemplate.Remove(this);
					}
					this._Item.Entity = value;
					if ((value != null)) {
						value.PurchaseOrderLineTemplate.Add(this);
						// ItemId follows the item's RecordID, or becomes null when Item is set to
						// null; the item's collection is updated in the same call.
						this._ItemId = value.RecordID;
					}
					else {
						this._ItemId = default(Nullable<int>);
					}
					this.SendPropertyChanged("Item");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_PurchaseOrderLineTemplate_Location", Storage="_Location", ThisKey="LocationId", OtherKey="RecordID", IsForeignKey=true)]
		public PFLocation Location {
			get {
				return this._Location.Entity;
			}
			set {
				PFLocation previousValue = this._Location.Entity;
				if (((previousValue != value) 
							|| (this._Location.HasLoadedOrAssignedValue == false))) {
					this.SendPropertyChanging();
					if ((previousValue != null)) {
						this._Location.Entity = null;
						previousValue.PurchaseOrderLineTemplate.Remove(this);
					}
					this._Location.Entity = value;
					if ((value != null)) {
						value.PurchaseOrderLineTemplate.Add(this);
						// LocationId follows the location's RecordID, or becomes null when
						// Location is set to null.
						this._LocationId = value.RecordID;
					}
					else {
						this._LocationId = default(Nullable<int>);
					}
					this.SendPropertyChanged("Location");
				}
			}
		}
		
		/// <summary>
		/// Called before each field write so that LINQ to SQL change tracking can capture the
		/// original values; it is virtual, so a subclass can hook every change.
		/// </summary>
		protected virtual void SendPropertyChanging() {
			if ((this.PropertyChanging != null)) {
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		/// <summary>
		/// Called after each write with the property name; unlike the changing event, it allocates
		/// new event arguments on every call.
		/// </summary>
		protected virtual void SendPropertyChanged(String propertyName) {
			if ((this.PropertyChanged != null)) {
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
	}
}
