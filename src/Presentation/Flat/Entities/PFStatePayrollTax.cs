/*
 * Maps one row of the StatePayrollTax table to an object for LINQ to SQL and reports every
 * property change to listeners. Each column setter first checks that the value is really new, then
 * raises PropertyChanging, stores the value and raises PropertyChanged. Decimal setters also check
 * that the value fits the column before anything changes. Two EntitySet collections hold the child
 * PFPayrollSettings and PFStatePayrollTaxPayrollCategory rows. Their attach and detach callbacks
 * keep each child's StatePayrollTax reference in step with whichever collection holds it.
 */
namespace VALNEVIK.Huxley.Presentation.Flat.Entities {
	using System.Data.Linq;

	[global::System.Serializable]
	[global::System.Data.Linq.Mapping.Table(Name="StatePayrollTax")]
	public class PFStatePayrollTax : global::System.ComponentModel.INotifyPropertyChanging, global::System.ComponentModel.INotifyPropertyChanged {
		#region Private members
		/// <summary>
		/// One shared instance, carrying no property name, is passed for every PropertyChanging
		/// notification, so listeners learn only that this entity is about to change.
		/// </summary>
		private static global::System.ComponentModel.PropertyChangingEventArgs emptyChangingEventArgs = new global::System.ComponentModel.PropertyChangingEventArgs(string.Empty);
		private int _RecordId;
		private global::System.Data.Linq.Binary _ChangeCtr;
		private int _State;
		private string _RegistrationNumber;
		private string _GroupNumber;
		private decimal _TaxableWagesExceedAmount;
		private decimal _TaxableWagesExceptionAmount;
		private decimal _DeductionReducedByAmount;
		private decimal _DeductionReducedForEveryAmount;
		private decimal _PayrollTaxRatePercentage;
		private decimal _FringeBenefits;
		private decimal _ContractorsPayments;
		private decimal _OtherFees;
		/// <summary>
		/// Children whose ActiveStatePayrollTaxRecordId points at this row's RecordId, per the
		/// association mapping below.
		/// </summary>
		private EntitySet<PFPayrollSettings> _PayrollSettings;

		/// <summary>
		/// Children whose StatePayrollTaxId points at this row's RecordId.
		/// </summary>
		private EntitySet<PFStatePayrollTaxPayrollCategory> _StatePayrollTaxPayrollCategory;
		#endregion
		
		/// <summary>
		/// The callbacks passed here run when an entity is added to or removed from each set, which
		/// is how the child's back-reference is kept in sync.
		/// </summary>
		public PFStatePayrollTax() {
			this._PayrollSettings = new EntitySet<PFPayrollSettings>(new global::System.Action<PFPayrollSettings>(this.attach_PayrollSettings), new global::System.Action<PFPayrollSettings>(this.detach_PayrollSettings));
			this._StatePayrollTaxPayrollCategory = new EntitySet<PFStatePayrollTaxPayrollCategory>(new global::System.Action<PFStatePayrollTaxPayrollCategory>(this.attach_StatePayrollTaxPayrollCategory), new global::System.Action<PFStatePayrollTaxPayrollCategory>(this.detach_StatePayrollTaxPayrollCategory));
		}

		/// <summary>
		/// Identity key generated by the database; AutoSync.OnInsert copies the generated value
		/// back into this property after an insert, so it is 0 on a new object until then.
		/// </summary>
		[global::System.Data.Linq.Mapping.Column(Storage="_RecordId", AutoSync=global::System.Data.Linq.Mapping.AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true, UpdateCheck=global::System.Data.Linq.Mapping.UpdateCheck.Never)]
		public int RecordId {
			get {
				return this._RecordId;
			}
			set {
				// Assigning the current value does nothing and raises no events, so change
				// tracking only sees real changes.
				if ((this._RecordId != value)) {
					this.SendPropertyChanging();
					this._RecordId = value;
					this.SendPropertyChanged("RecordId");
				}
			}
		}

		/// <summary>
		/// Database rowversion used as the concurrency token: it is refreshed after every insert
		/// and update. Because every other column has UpdateCheck.Never, this is the only value
		/// compared when an update or delete is checked for conflicts.
		/// </summary>
		[global::System.Data.Linq.Mapping.Column(Storage="_ChangeCtr", AutoSync=global::System.Data.Linq.Mapping.AutoSync.Always, DbType="rowversion NOT NULL", CanBeNull=false, IsDbGenerated=true, IsVersion=true, UpdateCheck=global::System.Data.Linq.Mapping.UpdateCheck.Never)]
		public global::System.Data.Linq.Binary ChangeCtr {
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

		[global::System.Data.Linq.Mapping.Column(Storage="_State", DbType="Int NOT NULL", UpdateCheck=global::System.Data.Linq.Mapping.UpdateCheck.Never)]
		public int State {
			get {
				return this._State;
			}
			set {
				if ((this._State != value)) {
					this.SendPropertyChanging();
					this._State = value;
					this.SendPropertyChanged("State");
				}
			}
		}

		/// <summary>
		/// The 10-character limit is declared only in the mapping; the setter stores any string,
		/// including null, as given.
		/// </summary>
		[global::System.Data.Linq.Mapping.Column(Storage="_RegistrationNumber", DbType="NVarChar(10)", UpdateCheck=global::System.Data.Linq.Mapping.UpdateCheck.Never)]
		public string RegistrationNumber {
			get {
				return this._RegistrationNumber;
			}
			set {
				if ((this._RegistrationNumber != value)) {
					this.SendPropertyChanging();
					this._RegistrationNumber = value;
					this.SendPropertyChanged("RegistrationNumber");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.Column(Storage="_GroupNumber", DbType="NVarChar(10)", UpdateCheck=global::System.Data.Linq.Mapping.UpdateCheck.Never)]
		public string GroupNumber {
			get {
				return this._GroupNumber;
			}
			set {
				if ((this._GroupNumber != value)) {
					this.SendPropertyChanging();
					this._GroupNumber = value;
					this.SendPropertyChanged("GroupNumber");
				}
			}
		}
		
		/// <summary>
		/// All eight Decimal(19,6) properties in this class share this setter pattern: a range
		/// check runs before any event or store.
		/// </summary>
		[global::System.Data.Linq.Mapping.Column(Storage="_TaxableWagesExceedAmount", DbType="Decimal(19,6) NOT NULL", UpdateCheck=global::System.Data.Linq.Mapping.UpdateCheck.Never)]
		public decimal TaxableWagesExceedAmount {
			get {
				return this._TaxableWagesExceedAmount;
			}
			set {
				if ((this._TaxableWagesExceedAmount != value)) {
					// Precision 19 with scale 6 leaves 13 digits before the point. A value such as
					// 12345678901234 has 14, so the conversion throws and the assignment is
					// rejected.
					try {
						#pragma warning disable 618
						// The converted result is discarded; only the exception matters, and the
						// original value is what gets stored.
						System.Data.SqlTypes.SqlDecimal.ConvertToPrecScale(new System.Data.SqlTypes.SqlDecimal(value), 19, 6);
						#pragma warning restore 618
					}
					catch (System.Exception ex) {
						// Any failure is rethrown as a HuxleyDataException with the TYPECONVERSION
						// code, keeping the original exception as the inner one.
						throw new VALNEVIK.Huxley.API.HuxleyDataException(VALNEVIK.Huxley.API.ExceptionCodes.TYPECONVERSION, ex);
					}
					// Reached only after the check passes, so a rejected value leaves the field
					// unchanged and raises no events.
					this.SendPropertyChanging();
					this._TaxableWagesExceedAmount = value;
					this.SendPropertyChanged("TaxableWagesExceedAmount");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.Column(Storage="_TaxableWagesExceptionAmount", DbType="Decimal(19,6) NOT NULL", UpdateCheck=global::System.Data.Linq.Mapping.UpdateCheck.Never)]
		public decimal TaxableWagesExceptionAmount {
			get {
				return this._TaxableWagesExceptionAmount;
			}
			set {
				if ((this._TaxableWagesExceptionAmount != value)) {
					try {
						#pragma warning disable 618
						System.Data.SqlTypes.SqlDecimal.ConvertToPrecScale(new System.Data.SqlTypes.SqlDecimal(value), 19, 6);
						#pragma warning restore 618
					}
					catch (System.Exception ex) {
						throw new VALNEVIK.Huxley.API.HuxleyDataException(VALNEVIK.Huxley.API.ExceptionCodes.TYPECONVERSION, ex);
					}
					this.SendPropertyChanging();
					this._TaxableWagesExceptionAmount = value;
					this.SendPropertyChanged("TaxableWagesExceptionAmount");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.Column(Storage="_DeductionReducedByAmount", DbType="Decimal(19,6) NOT NULL", UpdateCheck=global::System.Data.Linq.Mapping.UpdateCheck.Never)]
		public decimal DeductionReducedByAmount {
			get {
				return this._DeductionReducedByAmount;
			}
			set {
				if ((this._DeductionReducedByAmount != value)) {
					try {
						#pragma warning disable 618
						System.Data.SqlTypes.SqlDecimal.ConvertToPrecScale(new System.Data.SqlTypes.SqlDecimal(value), 19, 6);
						#pragma warning restore 618
					}
					catch (System.Exception ex) {
						throw new VALNEVIK.Huxley.API.HuxleyDataException(VALNEVIK.Huxley.API.ExceptionCodes.TYPECONVERSION, ex);
					}
					this.SendPropertyChanging();
					this._DeductionReducedByAmount = value;
					this.SendPropertyChanged("DeductionReducedByAmount");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.Column(Storage="_DeductionReducedForEveryAmount", DbType="Decimal(19,6) NOT NULL", UpdateCheck=global::System.Data.Linq.Mapping.UpdateCheck.Never)]
		public decimal DeductionReducedForEveryAmount {
			get {
				return this._DeductionReducedForEveryAmount;
			}
			set {
				if ((this._DeductionReducedForEveryAmount != value)) {
					try {
						#pragma warning disable 618
						System.Data.SqlTypes.SqlDecimal.ConvertToPrecScale(new System.Data.SqlTypes.SqlDecimal(value), 19, 6);
						#pragma warning restore 618
					}
					catch (System.Exception ex) {
						throw new VALNEVIK.Huxley.API.HuxleyDataException(VALNEVIK.Huxley.API.ExceptionCodes.TYPECONVERSION, ex);
					}
					this.SendPropertyChanging();
					this._DeductionReducedForEveryAmount = value;
					this.SendPropertyChanged("DeductionReducedForEveryAmount");
				}
			}
		}
		
		/// <summary>
		/// Same 19,6 range check as above; nothing here limits the rate to a percentage range.
		/// </summary>
		[global::System.Data.Linq.Mapping.Column(Storage="_PayrollTaxRatePercentage", DbType="Decimal(19,6) NOT NULL", UpdateCheck=global::System.Data.Linq.Mapping.UpdateCheck.Never)]
		public decimal PayrollTaxRatePercentage {
			get {
				return this._PayrollTaxRatePercentage;
			}
			set {
				if ((this._PayrollTaxRatePercentage != value)) {
					try {
						#pragma warning disable 618
						System.Data.SqlTypes.SqlDecimal.ConvertToPrecScale(new System.Data.SqlTypes.SqlDecimal(value), 19, 6);
						#pragma warning restore 618
					}
					catch (System.Exception ex) {
						throw new VALNEVIK.Huxley.API.HuxleyDataException(VALNEVIK.Huxley.API.ExceptionCodes.TYPECONVERSION, ex);
					}
					this.SendPropertyChanging();
					this._PayrollTaxRatePercentage = value;
					this.SendPropertyChanged("PayrollTaxRatePercentage");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.Column(Storage="_FringeBenefits", DbType="Decimal(19,6) NOT NULL", UpdateCheck=global::System.Data.Linq.Mapping.UpdateCheck.Never)]
		public decimal FringeBenefits {
			get {
				return this._FringeBenefits;
			}
			set {
				if ((this._FringeBenefits != value)) {
					try {
						#pragma warning disable 618
						System.Data.SqlTypes.SqlDecimal.ConvertToPrecScale(new System.Data.SqlTypes.SqlDecimal(value), 19, 6);
						#pragma warning restore 618
					}
					catch (System.Exception ex) {
						throw new VALNEVIK.Huxley.API.HuxleyDataException(VALNEVIK.Huxley.API.ExceptionCodes.TYPECONVERSION, ex);
					}
					this.SendPropertyChanging();
					this._FringeBenefits = value;
					this.SendPropertyChanged("FringeBenefits");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.Column(Storage="_ContractorsPayments", DbType="Decimal(19,6) NOT NULL", UpdateCheck=global::System.Data.Linq.Mapping.UpdateCheck.Never)]
		public decimal ContractorsPayments {
			get {
				return this._ContractorsPayments;
			}
			set {
				if ((this._ContractorsPayments != value)) {
					try {
						#pragma warning disable 618
						System.Data.SqlTypes.SqlDecimal.ConvertToPrecScale(new System.Data.SqlTypes.SqlDecimal(value), 19, 6);
						#pragma warning restore 618
					}
					catch (System.Exception ex) {
						throw new VALNEVIK.Huxley.API.HuxleyDataException(VALNEVIK.Huxley.API.ExceptionCodes.TYPECONVERSION, ex);
					}
					this.SendPropertyChanging();
					this._ContractorsPayments = value;
					this.SendPropertyChanged("ContractorsPayments");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.Column(Storage="_OtherFees", DbType="Decimal(19,6) NOT NULL", UpdateCheck=global::System.Data.Linq.Mapping.UpdateCheck.Never)]
		public decimal OtherFees {
			get {
				return this._OtherFees;
			}
			set {
				if ((this._OtherFees != value)) {
					try {
						#pragma warning disable 618
						System.Data.SqlTypes.SqlDecimal.ConvertToPrecScale(new System.Data.SqlTypes.SqlDecimal(value), 19, 6);
						#pragma warning restore 618
					}
					catch (System.Exception ex) {
						throw new VALNEVIK.Huxley.API.HuxleyDataException(VALNEVIK.Huxley.API.ExceptionCodes.TYPECONVERSION, ex);
					}
					this.SendPropertyChanging();
					this._OtherFees = value;
					this.SendPropertyChanged("OtherFees");
				}
			}
		}
		
		/// <summary>
		/// One-to-many link from this row's RecordId to
		/// PayrollSettings.ActiveStatePayrollTaxRecordId.
		/// </summary>
		[global::System.Data.Linq.Mapping.Association(Name="FK_PayrollSettings_StatePayrollTax", Storage="_PayrollSettings", ThisKey="RecordId", OtherKey="ActiveStatePayrollTaxRecordId", DeleteRule="NO ACTION")]
		public EntitySet<PFPayrollSettings> PayrollSettings {
			get {
				return this._PayrollSettings;
			}
			set {
				// Assign replaces the set's contents rather than the set object, so the attach and
				// detach callbacks still run for the entities that go in and out.
				this._PayrollSettings.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.Association(Name="FK_StatePayrollTaxPayrollCategory_StatePayrollTax", Storage="_StatePayrollTaxPayrollCategory", ThisKey="RecordId", OtherKey="StatePayrollTaxId", DeleteRule="NO ACTION")]
		public EntitySet<PFStatePayrollTaxPayrollCategory> StatePayrollTaxPayrollCategory {
			get {
				return this._StatePayrollTaxPayrollCategory;
			}
			set {
				this._StatePayrollTaxPayrollCategory.Assign(value);
			}
		}
		
		/// <summary>
		/// Event fields are not serialized, so subscribers are not pulled into a serialized copy,
		/// and a deserialized copy starts with no handlers.
		/// </summary>
		[field: global::System.NonSerialized]
		public event global::System.ComponentModel.PropertyChangingEventHandler PropertyChanging;
		
		[field: global::System.NonSerialized]
		public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

		/// <summary>
		/// Called before a field changes so that a change tracker can record the entity's original
		/// state first.
		/// </summary>
		protected virtual void SendPropertyChanging() {
			if ((this.PropertyChanging != null)) {
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		/// <summary>
		/// A new args object is built for each call because, unlike the changing event, it names
		/// the property.
		/// </summary>
		protected virtual void SendPropertyChanged(string propertyName) {
			if ((this.PropertyChanged != null)) {
				this.PropertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
			}
		}

		/// <summary>
		/// Runs when an entity is added to PayrollSettings. Changing is raised on this parent, then
		/// the child's StatePayrollTax reference is pointed here.
		/// </summary>
		private void attach_PayrollSettings(PFPayrollSettings entity) {
			this.SendPropertyChanging();
			entity.StatePayrollTax = this;
		}
		
		/// <summary>
		/// Runs when an entity is removed from PayrollSettings and clears the child's reference to
		/// this parent.
		/// </summary>
		private void detach_PayrollSettings(PFPayrollSettings entity) {
			this.SendPropertyChanging();
			entity.StatePayrollTax = null;
		}

		/// <summary>
		/// Runs when an entity is added to StatePayrollTaxPayrollCategory. Its StatePayrollTax
		/// setter sees this same parent already assigned, so the call does not add it a second
		/// time.
		/// </summary>
		private void attach_StatePayrollTaxPayrollCategory(PFStatePayrollTaxPayrollCategory entity) {
			this.SendPropertyChanging();
			entity.StatePayrollTax = this;
		}
		
		/// <summary>
		/// Runs on removal. The child's setter has already cleared its reference by then, so
		/// setting null does nothing more.
		/// </summary>
		private void detach_StatePayrollTaxPayrollCategory(PFStatePayrollTaxPayrollCategory entity) {
			this.SendPropertyChanging();
			entity.StatePayrollTax = null;
		}
	}
}
