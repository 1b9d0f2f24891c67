/*
 * Defines two LINQ to SQL entity classes, one per table, whose properties feed a DataContext's
 * change tracking. Each setter does nothing when the value is unchanged; otherwise it raises
 * PropertyChanging, stores the field, then raises PropertyChanged with the property name. Decimal
 * columns are tested against the Decimal(19,6) column type before being stored and fail with a
 * HuxleyDataException. Each foreign key is held twice, as a raw id and as an EntityRef. The
 * association setters keep the id, the reference and the parent's child collection in step, while
 * the id setters refuse changes once the reference is loaded or assigned.
 */
namespace VALNEVIK.Huxley.Presentation.Flat.Entities {
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Collections.Generic;
	using System.Linq.Expressions;
	using System.ComponentModel;
	using System;
	using VALNEVIK.Huxley.API;
	
	/// <summary>
	/// One allocation row: a number of hours tied to a payment template and, through nullable keys,
	/// to a timesheet entry and an activity slip.
	/// </summary>
	[Serializable]
	[global::System.Data.Linq.Mapping.TableAttribute(Name="EmployeePaymentTemplateTimeAllocation")]
	public class PFEmployeePaymentTemplateTimeAllocation : INotifyPropertyChanging, INotifyPropertyChanged {
		
		/// <summary>
		/// One shared instance with an empty property name serves every PropertyChanging call, so
		/// listeners learn that something is about to change but not which property.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _RecordID;
		
		private Binary _ChangeCtr;
		
		private decimal _HoursPaid;
		
		private int _EmployeePaymentTemplateId;
		
		private System.Nullable<int> _TimeSheetId;
		
		private System.Nullable<int> _ActivitySlipId;
		
		/// <summary>
		/// These EntityRef fields hold the related rows, and the matching id fields hold their
		/// keys; HasLoadedOrAssignedValue on these refs decides whether the id setters may run.
		/// </summary>
		private EntityRef<PFEmployeePaymentTemplate> _EmployeePaymentTemplate;
		
		private EntityRef<PFTimesheetEntry> _TimesheetEntry;

		private EntityRef<PFActivitySlip> _ActivitySlip;

		/// <summary>
		/// Starts each reference empty, so HasLoadedOrAssignedValue is false and the raw id
		/// properties can be set until an entity is loaded or assigned.
		/// </summary>
		public PFEmployeePaymentTemplateTimeAllocation() {
			this._EmployeePaymentTemplate = new EntityRef<PFEmployeePaymentTemplate>();
			this._TimesheetEntry = new EntityRef<PFTimesheetEntry>();
			this._ActivitySlip = new EntityRef<PFActivitySlip>();
		}

		/// <summary>
		/// Unique ID
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_RecordID", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true, UpdateCheck=UpdateCheck.Never)]
		public int RecordID {
			
			get {
				return this._RecordID;
			}
			set {
				// Equal values return early, so no change events fire and the entity is not marked
				// as modified.
				if ((this._RecordID != value)) {
					this.SendPropertyChanging();
					this._RecordID = value;
					this.SendPropertyChanged("RecordID");
				}
			}
		}
		
		/// <summary>
		/// Row version used for optimistic concurrency (IsVersion); AutoSync.Always refreshes it
		/// after every insert and update, and every other column opts out with UpdateCheck.Never,
		/// so this is the only column compared when updating.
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
		/// Total number of hours the employee was paid during the last pay, pertaining to this category
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_HoursPaid", DbType="Decimal(19,6) NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public decimal HoursPaid {
			get {
				return this._HoursPaid;
			}
			set {
				if ((this._HoursPaid != value)) {
					// The SqlDecimal result is only a check and is thrown away; the unconverted
					// value is what gets stored below. Precision 19 with scale 6 leaves 13 integer
					// digits, so 9999999999999.5m passes while 10000000000000m (14 integer digits)
					// makes the conversion throw.
					System.Data.SqlTypes.SqlDecimal sqlDecimal;
					try {
						sqlDecimal = new System.Data.SqlTypes.SqlDecimal(value);
						sqlDecimal = System.Data.SqlTypes.SqlDecimal.ConvertToPrecScale(sqlDecimal, 19, 6);
					}
					catch (Exception dce) {
						// Any failure from the conversion is wrapped under
						// DecimalPrecisionLimitExceeded, with the original exception kept as the
						// inner cause.
						HuxleyDataException hdEx = new HuxleyDataException(ExceptionCodes.DecimalPrecisionLimitExceeded, dce);
						throw hdEx;
					}
					
					this.SendPropertyChanging();
					this._HoursPaid = value;
					this.SendPropertyChanged("HoursPaid");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_EmployeePaymentTemplateId", DbType="Int NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public int EmployeePaymentTemplateId {
			get {
				return this._EmployeePaymentTemplateId;
			}
			set {
				if ((this._EmployeePaymentTemplateId != value)) {
					// After the EmployeePaymentTemplate reference is loaded or assigned, the raw
					// id can no longer be set directly; change it through the association
					// property, which writes the id field itself.
					if (this._EmployeePaymentTemplate.HasLoadedOrAssignedValue) {
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._EmployeePaymentTemplateId = value;
					this.SendPropertyChanged("EmployeePaymentTemplateId");
				}
			}
		}
		
		/// <summary>
		/// Unique ID of the timesheet overridden as a result of this employee payment template,
		///            null if overridden by an activity slip
		///            </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TimeSheetId", DbType="Int", UpdateCheck=UpdateCheck.Never)]
		public System.Nullable<int> TimeSheetId {
			get {
				return this._TimeSheetId;
			}
			set {
				if ((this._TimeSheetId != value)) {
					// Same rule as the template id: once TimesheetEntry is loaded or assigned,
					// setting TimeSheetId throws.
					if (this._TimesheetEntry.HasLoadedOrAssignedValue) {
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._TimeSheetId = value;
					this.SendPropertyChanged("TimeSheetId");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ActivitySlipId", DbType="Int", UpdateCheck=UpdateCheck.Never)]
		public System.Nullable<int> ActivitySlipId {
			get {
				return this._ActivitySlipId;
			}
			set {
				if ((this._ActivitySlipId != value)) {
					// Same rule again, guarding ActivitySlipId against a loaded or assigned
					// ActivitySlip.
					if (this._ActivitySlip.HasLoadedOrAssignedValue) {
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._ActivitySlipId = value;
					this.SendPropertyChanged("ActivitySlipId");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_EmployeePaymentTemplateTimeAllocation_EmployeePaymentTemplate", Storage="_EmployeePaymentTemplate", ThisKey="EmployeePaymentTemplateId", OtherKey="RecordID", IsForeignKey=true)]
		public PFEmployeePaymentTemplate EmployeePaymentTemplate {
			get {
				return this._EmployeePaymentTemplate.Entity;
			}
			set {
				PFEmployeePaymentTemplate previousValue = this._EmployeePaymentTemplate.Entity;
				// Also runs when the ref has never been loaded or assigned, so even assigning null
				// or the current value marks the reference as assigned.
				if (((previousValue != value) 
							|| (this._EmployeePaymentTemplate.HasLoadedOrAssignedValue == false))) {
					this.SendPropertyChanging();
					if ((previousValue != null)) {
						// The reference is cleared before this object is removed from the old
						// parent's collection, so during that call it no longer points at the old
						// parent.
						this._EmployeePaymentTemplate.Entity = null;
						previousValue.EmployeePaymentTemplateTimeAllocation.Remove(this);
					}
					this._EmployeePaymentTemplate.Entity = value;
					if ((value != null)) {
						value.EmployeePaymentTemplateTimeAllocation.Add(this);
						// The key is written to the field, not the property; the property would
						// throw now that the reference has been assigned.
						this._EmployeePaymentTemplateId = value.RecordID;
					}
					else {
						// Clearing the parent resets the key to 0, which is not expected to match
						// any identity RecordID.
						this._EmployeePaymentTemplateId = default(int);
					}
					this.SendPropertyChanged("EmployeePaymentTemplate");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_EmployeePaymentTemplateTimeAllocation_TimesheetEntry", Storage="_TimesheetEntry", ThisKey="TimeSheetId", OtherKey="RecordID", IsForeignKey=true)]
		public PFTimesheetEntry TimesheetEntry {
			get {
				return this._TimesheetEntry.Entity;
			}
			set {
				// Same two-sided update as the template association, but for the nullable
				// timesheet key.
				PFTimesheetEntry previousValue = this._TimesheetEntry.Entity;
				if (((previousValue != value) 
							|| (this._TimesheetEntry.HasLoadedOrAssignedValue == false))) {
					this.SendPropertyChanging();
					if ((previousValue != null)) {
						this._TimesheetEntry.Entity = null;
						previousValue.EmployeePaymentTemplateTimeAllocation.Remove(this);
					}
					this._TimesheetEntry.Entity = value;
					if ((value != null)) {
						value.EmployeePaymentTemplateTimeAllocation.Add(this);
						this._TimeSheetId = value.RecordID;
					}
					else {
						// Clearing the timesheet sets TimeSheetId to null rather than 0, because
						// the column is nullable.
						this._TimeSheetId = default(Nullable<int>);
					}
					this.SendPropertyChanged("TimesheetEntry");
				}
			}
		}

		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_EmployeePaymentTemplateTimeAllocation_ActivitySlip", Storage="_ActivitySlip", ThisKey="ActivitySlipId", OtherKey="RecordID", IsForeignKey=true)]
		public PFActivitySlip ActivitySlip {
			get {
				return this._ActivitySlip.Entity;
			}
			set {
				// Follows the same steps for the activity slip: detach from the old slip's
				// collection, attach to the new one, then copy its RecordID.
				PFActivitySlip previousValue = this._ActivitySlip.Entity;
				if (((previousValue != value) 
							|| (this._ActivitySlip.HasLoadedOrAssignedValue == false))) {
					this.SendPropertyChanging();
					if ((previousValue != null)) {
						this._ActivitySlip.Entity = null;
						previousValue.EmployeePaymentTemplateTimeAllocation.Remove(this);
					}
					this._ActivitySlip.Entity = value;
					if ((value != null)) {
						value.EmployeePaymentTemplateTimeAllocation.Add(this);
						this._ActivitySlipId = value.RecordID;
					}
					else {
						this._ActivitySlipId = default(Nullable<int>);
					}
					this.SendPropertyChanged("ActivitySlip");
				}
			}
		}
		
		/// <summary>
		/// The handlers are NonSerialized, so serializing an entity does not pull its subscribers
		/// along; a deserialized copy starts with no subscribers.
		/// </summary>
		[field: NonSerialized]
		public event PropertyChangingEventHandler PropertyChanging;
		
		[field: NonSerialized]
		public event PropertyChangedEventHandler PropertyChanged;

		/// <summary>
		/// Virtual so that subclasses can hook change notification; every setter calls this before
		/// writing its field.
		/// </summary>
		protected virtual void SendPropertyChanging() {
			if ((this.PropertyChanging != null)) {
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		/// <summary>
		/// A new args object is created for each call so that listeners receive the name of the
		/// changed property.
		/// </summary>
		protected virtual void SendPropertyChanged(String propertyName) {
			if ((this.PropertyChanged != null)) {
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
	}
	
	/// <summary>
	/// One register row: Activity and Adjustment values in hours for a Month, belonging to a
	/// PFEmployeePayrollCategoryRegisters parent.
	/// </summary>
	[Serializable]
	[global::System.Data.Linq.Mapping.TableAttribute(Name="EmployeePayrollCategoryRegister")]
	public class PFEmployeePayrollCategoryRegister : INotifyPropertyChanging, INotifyPropertyChanged {
		
		/// <summary>
		/// Plays the same role as in the allocation class: one empty-name args instance shared by
		/// every PropertyChanging call.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _RecordID;
		
		private Binary _ChangeCtr;
		
		private decimal _Activity;
		
		private decimal _Adjustment;
		
		private int _Month;

		private int _EmployeePayrollCategoryRegistersId;

		/// <summary>
		/// The parent reference; while it is loaded or assigned, EmployeePayrollCategoryRegistersId
		/// cannot be set directly.
		/// </summary>
		private EntityRef<PFEmployeePayrollCategoryRegisters> _EmployeePayrollCategoryRegisters;
		
		public PFEmployeePayrollCategoryRegister() {
			this._EmployeePayrollCategoryRegisters = new EntityRef<PFEmployeePayrollCategoryRegisters>();
		}

		/// <summary>
		/// Unique ID
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_RecordID", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true, UpdateCheck=UpdateCheck.Never)]
		public int RecordID {
			get {
				return this._RecordID;
			}
			set {
				// Same early return for equal values as the other scalar setters.
				if ((this._RecordID != value)) {
					this.SendPropertyChanging();
					this._RecordID = value;
					this.SendPropertyChanged("RecordID");
				}
			}
		}
		
		/// <summary>
		/// Row version for optimistic concurrency, refreshed from the database after each insert
		/// and update.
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
		/// (hours)
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Activity", DbType="Decimal(19,6) NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public decimal Activity {
			get {
				return this._Activity;
			}
			set {
				if ((this._Activity != value)) {
					// Uses the same Decimal(19,6) test as HoursPaid; the value must fit in 13
					// integer digits or a HuxleyDataException is thrown.
					System.Data.SqlTypes.SqlDecimal sqlDecimal;
					try {
						sqlDecimal = new System.Data.SqlTypes.SqlDecimal(value);
						sqlDecimal = System.Data.SqlTypes.SqlDecimal.ConvertToPrecScale(sqlDecimal, 19, 6);
					}
					catch (Exception dce) {
						HuxleyDataException hdEx = new HuxleyDataException(ExceptionCodes.DecimalPrecisionLimitExceeded, dce);
						throw hdEx;
					}
					
					this.SendPropertyChanging();
					this._Activity = value;
					this.SendPropertyChanged("Activity");
				}
			}
		}
		
		/// <summary>
		/// (hours)
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Adjustment", DbType="Decimal(19,6) NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public decimal Adjustment {
			get {
				return this._Adjustment;
			}
			set {
				if ((this._Adjustment != value)) {
					// Uses the same Decimal(19,6) test for Adjustment; the original decimal, not
					// the converted SqlDecimal, is stored.
					System.Data.SqlTypes.SqlDecimal sqlDecimal;
					try {
						sqlDecimal = new System.Data.SqlTypes.SqlDecimal(value);
						sqlDecimal = System.Data.SqlTypes.SqlDecimal.ConvertToPrecScale(sqlDecimal, 19, 6);
					}
					catch (Exception dce) {
						HuxleyDataException hdEx = new HuxleyDataException(ExceptionCodes.DecimalPrecisionLimitExceeded, dce);
						throw hdEx;
					}
					
					this.SendPropertyChanging();
					this._Adjustment = value;
					this.SendPropertyChanged("Adjustment");
				}
			}
		}
		
		/// <summary>
		/// The key that represents the month number (1-12)
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Month", DbType="Int NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public int Month {
			get {
				return this._Month;
			}
			set {
				// Month stores any int it is given; no range check runs here.
				if ((this._Month != value)) {
					this.SendPropertyChanging();
					this._Month = value;
					this.SendPropertyChanged("Month");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_EmployeePayrollCategoryRegistersId", DbType="Int NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public int EmployeePayrollCategoryRegistersId {
			get {
				return this._EmployeePayrollCategoryRegistersId;
			}
			set {
				if ((this._EmployeePayrollCategoryRegistersId != value)) {
					// Throws ForeignKeyReferenceAlreadyHasValueException once the parent ref is
					// loaded or assigned; use the association property instead.
					if (this._EmployeePayrollCategoryRegisters.HasLoadedOrAssignedValue) {
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._EmployeePayrollCategoryRegistersId = value;
					this.SendPropertyChanged("EmployeePayrollCategoryRegistersId");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_EmployeePayrollCategoryRegister_EmployeePayrollCategoryRegisters", Storage="_EmployeePayrollCategoryRegisters", ThisKey="EmployeePayrollCategoryRegistersId", OtherKey="RecordID", IsForeignKey=true)]
		public PFEmployeePayrollCategoryRegisters EmployeePayrollCategoryRegisters {
			get {
				return this._EmployeePayrollCategoryRegisters.Entity;
			}
			set {
				PFEmployeePayrollCategoryRegisters previousValue = this._EmployeePayrollCategoryRegisters.Entity;
				// The setter also runs when the parent ref was never loaded or assigned, so
				// assigning null still marks it as assigned.
				if (((previousValue != value) 
							|| (this._EmployeePayrollCategoryRegisters.HasLoadedOrAssignedValue == false))) {
					this.SendPropertyChanging();
					if ((previousValue != null)) {
						// The reference is cleared before removing this row from the old parent's
						// EmployeePayrollCategoryRegister collection, then this row is added to
						// the new parent's collection.
						this._EmployeePayrollCategoryRegisters.Entity = null;
						previousValue.EmployeePayrollCategoryRegister.Remove(this);
					}
					this._EmployeePayrollCategoryRegisters.Entity = value;
					if ((value != null)) {
						value.EmployeePayrollCategoryRegister.Add(this);
						// Copies the new parent's RecordID into the field, since going through the
						// property would throw; clearing the parent sets the key to 0.
						this._EmployeePayrollCategoryRegistersId = value.RecordID;
					}
					else {
						this._EmployeePayrollCategoryRegistersId = default(int);
					}
					this.SendPropertyChanged("EmployeePayrollCategoryRegisters");
				}
			}
		}
		
		/// <summary>
		/// NonSerialized keeps subscribers out of the serialized form; after deserialization the
		/// events start with no handlers.
		/// </summary>
		[field: NonSerialized]
		public event PropertyChangingEventHandler PropertyChanging;
		
		[field: NonSerialized]
		public event PropertyChangedEventHandler PropertyChanged;
		
		/// <summary>
		/// The null check means changes made with no subscribers, such as while the entity is
		/// detached from any context, simply raise nothing.
		/// </summary>
		protected virtual void SendPropertyChanging() {
			if ((this.PropertyChanging != null)) {
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		protected virtual void SendPropertyChanged(String propertyName) {
			if ((this.PropertyChanged != null)) {
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
	}
}
#pragma warning restore 1591
