/*
 * Maps two SQL Server tables to LINQ to SQL entity classes whose setters validate input, announce
 * changes and keep a row-to-account link consistent. Each column setter does nothing when the new
 * value equals the stored one; otherwise it runs any range check, raises PropertyChanging, stores
 * the value and raises PropertyChanged with the property name, which lets a change-tracking
 * DataContext learn what to write. Decimal and date values the database column could not hold are
 * refused with a HuxleyDataException before any event fires, so a rejected value leaves the object
 * and its listeners untouched. PAccountRegister also holds a reference to a PAccount and keeps
 * that account's AccountRegister collection and its own AccountId in step whenever the reference
 * changes.
 */
namespace VALNEVIK.Huxley.Presentation.Entities {
	using System.Data.Linq;
	using VALNEVIK.Huxley.API;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Data.SqlTypes;
	using System.Collections.Generic;
	using System.Linq.Expressions;
	using System.ComponentModel;
	using System;
	
	/// <summary>
	/// One row of the AccountRegister table: amounts for one account in one year and month, linked
	/// to its PAccount through AccountId.
	/// </summary>
	[global::System.Data.Linq.Mapping.TableAttribute(Name="AccountRegister")]
	[Serializable()]
	public class PAccountRegister : INotifyPropertyChanging, INotifyPropertyChanged {
		
		/// <summary>
		/// Shared by every instance and every setter, so raising PropertyChanging allocates nothing
		/// and never names the property that is about to change.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _RecordID;
		
		private Binary _ChangeCtr;
		
		private int _AccountId;
		
		private int _Year;
		
		private int _Month;
		
		private decimal _Activity;
		
		private decimal _Adjustment;
		
		private decimal _Activity13Period;
		
		private decimal _Adjustment13Period;
		
		private System.Nullable<System.Guid> _UID;
		
		private System.DateTime _LastModified;

		/// <summary>
		/// Holds the lazily loaded or explicitly assigned PAccount; its HasLoadedOrAssignedValue
		/// flag decides whether AccountId may still be written directly.
		/// </summary>
		private EntityRef<PAccount> _Account;

		
		public PAccountRegister() {
			// Starts the reference with nothing loaded or assigned, so AccountId can be set freely
			// until Account is read or assigned.
			this._Account = default(EntityRef<PAccount>);
		}

		/// <summary>
		/// Identity key filled in by the database; AutoSync.OnInsert has LINQ to SQL read the
		/// generated number back after the row is inserted, so a new object holds 0 until then.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_RecordID", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true, UpdateCheck=UpdateCheck.Never)]
		public int RecordID {
			get {
				return this._RecordID;
			}
			set {
				if ((this._RecordID != value)) {
					this.SendPropertyChanging();
					this._RecordID = value;
					this.SendPropertyChanged("RecordID");
				}
			}
		}
		
		/// <summary>
		/// Row version used for optimistic concurrency: because every other column has
		/// UpdateCheck.Never, this value alone decides whether an update conflicts, and
		/// AutoSync.Always refreshes it after each insert and update.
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AccountId", DbType="Int NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public int AccountId {
			get {
				return this._AccountId;
			}
			// Writing the key directly is allowed only while no PAccount is loaded or assigned;
			// once one is, the key must change through the Account property so the two cannot
			// disagree.
			set {
				if ((this._AccountId != value)) {
					if (this._Account.HasLoadedOrAssignedValue) {
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._AccountId = value;
					this.SendPropertyChanged("AccountId");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Year", DbType="Int NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public int Year {
			get {
				return this._Year;
			}
			set {
				if ((this._Year != value)) {
					this.SendPropertyChanging();
					this._Year = value;
					this.SendPropertyChanged("Year");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Month", DbType="Int NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public int Month {
			get {
				return this._Month;
			}
			set {
				if ((this._Month != value)) {
					this.SendPropertyChanging();
					this._Month = value;
					this.SendPropertyChanged("Month");
				}
			}
		}
		
		/// <summary>
		/// All four amount columns share this check against Decimal(19,6).
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Activity", DbType="Decimal(19,6) NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public decimal Activity {
			get {
				return this._Activity;
			}
			set {
				if ((this._Activity != value)) {
					try {
						// The converted result is discarded; the call serves only as a test that
						// the value fits 19 digits with 6 after the point, and the unrounded value
						// is what gets stored.
						SqlDecimal.ConvertToPrecScale(new SqlDecimal(value), 19, 6);
					}
					catch (Exception ex) {
						// Any failure from the conversion, such as a value with more than 13
						// digits before the point, is rewrapped as invalid data and nothing is
						// stored or announced.
						throw new HuxleyDataException(ExceptionCodes.InvalidData, ex);
					}
					this.SendPropertyChanging();
					this._Activity = value;
					this.SendPropertyChanged("Activity");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Adjustment", DbType="Decimal(19,6) NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public decimal Adjustment {
			get {
				return this._Adjustment;
			}
			set {
				if ((this._Adjustment != value)) {
					try {
						SqlDecimal.ConvertToPrecScale(new SqlDecimal(value), 19, 6);
					}
					catch (Exception ex) {
						throw new HuxleyDataException(ExceptionCodes.InvalidData, ex);
					}
					this.SendPropertyChanging();
					this._Adjustment = value;
					this.SendPropertyChanged("Adjustment");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Activity13Period", DbType="Decimal(19,6) NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public decimal Activity13Period {
			get {
				return this._Activity13Period;
			}
			set {
				if ((this._Activity13Period != value)) {
					try {
						SqlDecimal.ConvertToPrecScale(new SqlDecimal(value), 19, 6);
					}
					catch (Exception ex) {
						throw new HuxleyDataException(ExceptionCodes.InvalidData, ex);
					}
					this.SendPropertyChanging();
					this._Activity13Period = value;
					this.SendPropertyChanged("Activity13Period");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Adjustment13Period", DbType="Decimal(19,6) NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public decimal Adjustment13Period {
			get {
				return this._Adjustment13Period;
			}
			set {
				if ((this._Adjustment13Period != value)) {
					try {
						SqlDecimal.ConvertToPrecScale(new SqlDecimal(value), 19, 6);
					}
					catch (Exception ex) {
						throw new HuxleyDataException(ExceptionCodes.InvalidData, ex);
					}
					this.SendPropertyChanging();
					this._Adjustment13Period = value;
					this.SendPropertyChanged("Adjustment13Period");
				}
			}
		}
		
		/// <summary>
		/// Nullable column, so null is a valid value and needs no check.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_UID", DbType="UniqueIdentifier", UpdateCheck=UpdateCheck.Never)]
		public System.Nullable<System.Guid> UID {
			get {
				return this._UID;
			}
			set {
				if ((this._UID != value)) {
					this.SendPropertyChanging();
					this._UID = value;
					this.SendPropertyChanged("UID");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LastModified", DbType="DateTime NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public System.DateTime LastModified {
			get {
				return this._LastModified;
			}
			set {
				if ((this._LastModified != value)) {
					// DateTime covers a wider range than the SQL datetime type, so values outside
					// SqlDateTime's bounds are rejected here instead of failing when the row is
					// written.
					if (value < (DateTime)SqlDateTime.MinValue || value > (DateTime)SqlDateTime.MaxValue) {
						throw new HuxleyDataException(ExceptionCodes.InvalidData, "Invalid Date", new object[] { value });
					}
					this.SendPropertyChanging();
					this._LastModified = value;
					this.SendPropertyChanged("LastModified");
				}
			}
		}
		
		/// <summary>
		/// Foreign-key side of the link to PAccount; ThisKey and OtherKey tie AccountId to the
		/// account's RecordID.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_AccountRegister_Account", Storage="_Account", ThisKey="AccountId", OtherKey="RecordID", IsForeignKey=true)]
		public PAccount Account {
			get {
				return this._Account.Entity;
			}
			set {
				PAccount previousValue = this._Account.Entity;
				// The second condition makes even a same-value assignment go through when nothing
				// has been loaded or assigned yet, which marks the reference as assigned.
				if (((previousValue != value) 
							|| (this._Account.HasLoadedOrAssignedValue == false))) {
					this.SendPropertyChanging();
					if ((previousValue != null)) {
						// The reference is cleared before this row is taken out of the old
						// account's collection, so the row no longer points at that account while
						// the removal runs.
						this._Account.Entity = null;
						previousValue.AccountRegister.Remove(this);
					}
					this._Account.Entity = value;
					if ((value != null)) {
						value.AccountRegister.Add(this);
						// The key is copied from the account's RecordID into the field directly,
						// bypassing the AccountId setter that would throw now that a value is
						// assigned; for an account not yet inserted this copies 0.
						this._AccountId = value.RecordID;
					}
					else {
						// Assigning null leaves the row with AccountId 0 and no account, without a
						// separate AccountId change notification.
						this._AccountId = default(int);
					}
					this.SendPropertyChanged("Account");
				}
			}
		}
		
		/// <summary>
		/// Marked NonSerialized on the backing field so subscribers are not serialized along with
		/// the entity.
		/// </summary>
		[field: NonSerialized()]
		public event PropertyChangingEventHandler PropertyChanging;
		
		[field: NonSerialized()]
		public event PropertyChangedEventHandler PropertyChanged;
		
		/// <summary>
		/// Virtual so a subclass can change or extend how changes are announced; called before each
		/// field write in every setter.
		/// </summary>
		protected virtual void SendPropertyChanging() {
			if ((this.PropertyChanging != null)) {
				// Sent with the shared empty-name arguments, so listeners learn only that this
				// object is changing, not which property.
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		/// <summary>
		/// Called after the field is written; unlike the changing event, it carries the property
		/// name.
		/// </summary>
		protected virtual void SendPropertyChanged(String propertyName) {
			if ((this.PropertyChanged != null)) {
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
	}

	/// <summary>
	/// Single-table settings for fiscal periods and rollovers; it has no associations and no
	/// decimal columns, so its setters check only date ranges.
	/// </summary>
	[global::System.Data.Linq.Mapping.TableAttribute(Name="AccountingProperties")]
	[Serializable()]
	public class PAccountingProperties : INotifyPropertyChanging, INotifyPropertyChanged {
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _RecordID;
		
		private Binary _ChangeCtr;
		
		private System.DateTime _ConvertDate;
		
		private int _LastFiscalMonth;
		
		private int _CurrentFiscalYear;
		
		private int _NumberPeriods;
		
		private System.Nullable<System.DateTime> _LastRolloverDate;
		
		private System.Nullable<int> _PreviousLastFiscalMonth;
		
		private System.Nullable<int> _PreviousFiscalYear;
		
		private System.Nullable<System.DateTime> _RolloverReversalDate;
		
		private System.Nullable<System.Guid> _UID;
		
		private System.DateTime _LastModified;
		
		public PAccountingProperties() {
		}

		/// <summary>
		/// Identity key read back from the database after insert, as in PAccountRegister.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_RecordID", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true, UpdateCheck=UpdateCheck.Never)]
		public int RecordID {
			get {
				return this._RecordID;
			}
			set {
				if ((this._RecordID != value)) {
					this.SendPropertyChanging();
					this._RecordID = value;
					this.SendPropertyChanged("RecordID");
				}
			}
		}
		
		/// <summary>
		/// Row version that alone drives concurrency checks for this table, since every other
		/// column opts out with UpdateCheck.Never.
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
		
		/// <summary>
		/// Required date, held to the SQL datetime range like LastModified.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ConvertDate", DbType="DateTime NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public System.DateTime ConvertDate {
			get {
				return this._ConvertDate;
			}
			set {
				if ((this._ConvertDate != value)) {
					if (value < (DateTime)SqlDateTime.MinValue || value > (DateTime)SqlDateTime.MaxValue) {
						throw new HuxleyDataException(ExceptionCodes.InvalidData, "Invalid Date", new object[] { value });
					}
					this.SendPropertyChanging();
					this._ConvertDate = value;
					this.SendPropertyChanged("ConvertDate");
				}
			}
		}
		
		/// <summary>
		/// Stored as given; the setter applies no range check, so any int, including 0 or a
		/// negative number, is accepted.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LastFiscalMonth", DbType="Int NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public int LastFiscalMonth {
			get {
				return this._LastFiscalMonth;
			}
			set {
				if ((this._LastFiscalMonth != value)) {
					this.SendPropertyChanging();
					this._LastFiscalMonth = value;
					this.SendPropertyChanged("LastFiscalMonth");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CurrentFiscalYear", DbType="Int NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public int CurrentFiscalYear {
			get {
				return this._CurrentFiscalYear;
			}
			set {
				if ((this._CurrentFiscalYear != value)) {
					this.SendPropertyChanging();
					this._CurrentFiscalYear = value;
					this.SendPropertyChanged("CurrentFiscalYear");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_NumberPeriods", DbType="Int NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public int NumberPeriods {
			get {
				return this._NumberPeriods;
			}
			set {
				if ((this._NumberPeriods != value)) {
					this.SendPropertyChanging();
					this._NumberPeriods = value;
					this.SendPropertyChanged("NumberPeriods");
				}
			}
		}
		
		/// <summary>
		/// For the nullable dates a null value skips the range check and is stored as is; only a
		/// present value must fall within SqlDateTime's bounds.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LastRolloverDate", DbType="DateTime", UpdateCheck=UpdateCheck.Never)]
		public System.Nullable<System.DateTime> LastRolloverDate {
			get {
				return this._LastRolloverDate;
			}
			set {
				if ((this._LastRolloverDate != value)) {
					if (value.HasValue) {
						if (value.Value < (DateTime)SqlDateTime.MinValue || value.Value > (DateTime)SqlDateTime.MaxValue) {
							throw new HuxleyDataException(ExceptionCodes.InvalidData, "Invalid Date", new object[] { value });
						}
					}
					this.SendPropertyChanging();
					this._LastRolloverDate = value;
					this.SendPropertyChanged("LastRolloverDate");
				}
			}
		}
		
		/// <summary>
		/// Nullable and unchecked, so null and any int are accepted.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PreviousLastFiscalMonth", DbType="Int", UpdateCheck=UpdateCheck.Never)]
		public System.Nullable<int> PreviousLastFiscalMonth {
			get {
				return this._PreviousLastFiscalMonth;
			}
			set {
				if ((this._PreviousLastFiscalMonth != value)) {
					this.SendPropertyChanging();
					this._PreviousLastFiscalMonth = value;
					this.SendPropertyChanged("PreviousLastFiscalMonth");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PreviousFiscalYear", DbType="Int", UpdateCheck=UpdateCheck.Never)]
		public System.Nullable<int> PreviousFiscalYear {
			get {
				return this._PreviousFiscalYear;
			}
			set {
				if ((this._PreviousFiscalYear != value)) {
					this.SendPropertyChanging();
					this._PreviousFiscalYear = value;
					this.SendPropertyChanged("PreviousFiscalYear");
				}
			}
		}
		
		/// <summary>
		/// Same nullable date rule as LastRolloverDate: null is accepted, a present value is
		/// checked against the SQL datetime range.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_RolloverReversalDate", DbType="DateTime", UpdateCheck=UpdateCheck.Never)]
		public System.Nullable<System.DateTime> RolloverReversalDate {
			get {
				return this._RolloverReversalDate;
			}
			set {
				if ((this._RolloverReversalDate != value)) {
					if (value.HasValue) {
						if (value.Value < (DateTime)SqlDateTime.MinValue || value.Value > (DateTime)SqlDateTime.MaxValue) {
							throw new HuxleyDataException(ExceptionCodes.InvalidData, "Invalid Date", new object[] { value });
						}
					}
					this.SendPropertyChanging();
					this._RolloverReversalDate = value;
					this.SendPropertyChanged("RolloverReversalDate");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_UID", DbType="UniqueIdentifier", UpdateCheck=UpdateCheck.Never)]
		public System.Nullable<System.Guid> UID {
			get {
				return this._UID;
			}
			set {
				if ((this._UID != value)) {
					this.SendPropertyChanging();
					this._UID = value;
					this.SendPropertyChanged("UID");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LastModified", DbType="DateTime NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public System.DateTime LastModified {
			get {
				return this._LastModified;
			}
			set {
				if ((this._LastModified != value)) {
					// Rejected before PropertyChanging fires, so listeners never see a change that
					// does not happen.
					if (value < (DateTime)SqlDateTime.MinValue || value > (DateTime)SqlDateTime.MaxValue) {
						throw new HuxleyDataException(ExceptionCodes.InvalidData, "Invalid Date", new object[] { value });
					}
					this.SendPropertyChanging();
					this._LastModified = value;
					this.SendPropertyChanged("LastModified");
				}
			}
		}
		
		[field: NonSerialized()]
		public event PropertyChangingEventHandler PropertyChanging;
		
		[field: NonSerialized()]
		public event PropertyChangedEventHandler PropertyChanged;
		
		/// <summary>
		/// Same notification pair as in PAccountRegister; every setter in this class calls it
		/// before writing its field.
		/// </summary>
		protected virtual void SendPropertyChanging() {
			if ((this.PropertyChanging != null)) {
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		/// <summary>
		/// Raised after the field is written, naming the property that changed.
		/// </summary>
		protected virtual void SendPropertyChanged(String propertyName) {
			if ((this.PropertyChanged != null)) {
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
	}
}
#pragma warning restore 1591
