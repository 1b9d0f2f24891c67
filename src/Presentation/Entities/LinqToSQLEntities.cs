using System;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Data;
using System.Collections.Generic;
using System.Linq.Expressions;
using System.ComponentModel;
using VALNEVIK.Huxley.API;

namespace VALNEVIK.Huxley.Presentation.Entities
{
    #region PayrollSettingsEntity

    /// <summary>
    /// Maps one row of PayrollSettings. Every setter does nothing when the value is unchanged.
    /// Otherwise it raises PropertyChanging, writes the field and then raises PropertyChanged.
    /// </summary>
    [global::System.Serializable]
    [global::System.Data.Linq.Mapping.TableAttribute(Name = "PayrollSettings")]
    public class PPayrollSettings : INotifyPropertyChanging, INotifyPropertyChanged
    {
        #region Private fields for properties

        /// <summary>
        /// Identity key filled in by the database; AutoSync.OnInsert reads it back after an insert.
        /// </summary>
        private int _RecordID;
        /// <summary>
        /// Row version set by the database. Because it is the version column and every other column
        /// uses UpdateCheck.Never, concurrency conflicts are detected through this value alone.
        /// </summary>
        private global::System.Data.Linq.Binary _ChangeCtr;
        /// <summary>
        /// Stored as a plain int; the setter applies no range check.
        /// </summary>
        private int _CurrentYear;
        private decimal _HoursInWorkWeek;
        /// <summary>
        /// Stored as an int with no check on the value; the field description lists 0 and 1 as its
        /// values.
        /// </summary>
        private int _RoundNetPay;
        private global::System.Nullable<int> _DefaultSuperannuationFundId;
        private int _DefaultSalaryWagesPayrollCategoryId;
        private int _DefaultHourlyWagesPayrollCategoryId;
        private int _DefaultGrossWagesPayrollCategoryId;
        private int _DefaultGrossHoursPayrollCategoryId;
        private int _DefaultFederalWagesPayrollCategoryId;
        private int _DefaultFederalHoursPayrollCategoryId;
        private string _WithholdingPayerNumber;
        private global::System.Nullable<int> _ActiveStatePayrollTaxRecordId;
        private global::System.Nullable<int> _ActivePayRunId;
        /// <summary>
        /// The setter accepts any int, even though the field description lists only 0, 1 and 2.
        /// </summary>
        private int _SuperRateAssistantExecutionState;

        /// <summary>
        /// Key column ActivePayRunId; the id and this reference are kept in step by their setters.
        /// </summary>
        private EntityRef<PPayRun> _PayRun;

        /// <summary>
        /// Key column ActiveStatePayrollTaxRecordId, matched against RecordId on the tax record.
        /// </summary>
        private EntityRef<PStatePayrollTax> _StatePayrollTax;

        #endregion

        #region Construtor

        /// <summary>
        ///     Constructor for the PayrollSettings module
        /// </summary>
        public PPayrollSettings()
        {
            // Navigation Properties
            this._PayRun = default(EntityRef<PPayRun>);
            // A default EntityRef reports HasLoadedOrAssignedValue as false, so the key setters
            // stay writable until a reference is assigned or loaded.
            this._StatePayrollTax = default(EntityRef<PStatePayrollTax>);
        }

        #endregion        

        #region Public Properties

		#region PropertyRecordID
		
		/// <summary>
		///     Property Name: RecordID.
		///     <para>
		///     No Summary defined for the field RecordID in the table PayrollSettings.
		///     </para>
		///     <para>
		///     This field was originally designed for the Database type Int with Nullable = NO.
		///     </para>
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_RecordID", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true, UpdateCheck=UpdateCheck.Never)]
		public int RecordID
		{
			get
			{
				return this._RecordID;
			}

			set
			{
				// For a nullable or string property the != test treats two nulls as equal and
				// compares strings by value, so assigning an equal value raises no events.
				if ((this._RecordID != value))
				{					
					this.SendPropertyChanging();
					this._RecordID = value;
					this.SendPropertyChanged("RecordID");
				}
			}
		}
		
		#endregion

		#region PropertyChangeCtr
		
		/// <summary>
		///     Property Name: ChangeCtr.
		///     <para>
		///     No Summary defined for the field ChangeCtr in the table PayrollSettings.
		///     </para>
		///     <para>
		///     This field was originally designed for the Database type RowVersion with Nullable = NO and max length = 8.
		///     </para>
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ChangeCtr", AutoSync=AutoSync.Always, DbType="rowversion NOT NULL", CanBeNull=false, IsDbGenerated=true, IsVersion=true, UpdateCheck=UpdateCheck.Never)]		
		public global::System.Data.Linq.Binary ChangeCtr
		{
			get
			{
				return this._ChangeCtr;
			}

			set
			{
				if ((this._ChangeCtr != value))
				{					
					this.SendPropertyChanging();
					this._ChangeCtr = value;
					this.SendPropertyChanged("ChangeCtr");
				}
			}
		}
		
		#endregion

		#region PropertyCurrentYear
		
		/// <summary>
		///     Property Name: CurrentYear.
		///     <para>
		///     No Summary defined for the field CurrentYear in the table PayrollSettings.
		///     </para>
		///     <para>
		///     This field was originally designed for the Database type Int with Nullable = NO.
		///     </para>
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CurrentYear", DbType="Int NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public int CurrentYear
		{
			get
			{
				return this._CurrentYear;
			}

			set
			{
				if ((this._CurrentYear != value))
				{					
					this.SendPropertyChanging();
					this._CurrentYear = value;
					this.SendPropertyChanged("CurrentYear");
				}
			}
		}
		
		#endregion

		#region PropertyHoursInWorkWeek
		
		/// <summary>
		///     Property Name: HoursInWorkWeek.
		///     <para>
		///     No Summary defined for the field HoursInWorkWeek in the table PayrollSettings.
		///     </para>
		///     <para>
		///     This field was originally designed for the Database type Decimal with Nullable = NO and max length = 16.
		///     </para>
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_HoursInWorkWeek", DbType="Decimal(19,6) NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public decimal HoursInWorkWeek
		{
			get
			{
				return this._HoursInWorkWeek;
			}

			set
			{
				if ((this._HoursInWorkWeek != value))
				{
					// The range check runs before SendPropertyChanging so that a rejected value
					// raises no change events and leaves the field and the change tracker
					// untouched.
					try
					{
						// Throws when the value needs more than 13 digits before the decimal
						// point, the most Decimal(19,6) can hold; 10000000000000 (14 digits) fails
						// and 9999999999999.5 passes. The converted result is discarded, so the
						// field keeps the value exactly as given.
						global::System.Data.SqlTypes.SqlDecimal.ConvertToPrecScale(new global::System.Data.SqlTypes.SqlDecimal(value), 19, 6);
					}
					catch (Exception exception)
					{
						// Any failure of the conversion is reported with the single
						// numeric-overflow code, and the original exception is kept as the inner
						// exception.
						throw new HuxleyDataException(ExceptionCodes.TravimatDataNumericOverFlow, exception);
					}
					this.SendPropertyChanging();
					this._HoursInWorkWeek = value;
					this.SendPropertyChanged("HoursInWorkWeek");
				}
			}
		}
		
		#endregion

		#region PropertyRoundNetPay
		
		/// <summary>
		///     Property Name: RoundNetPay.
		///     <para>
		///     No Summary defined for the field RoundNetPay in the table PayrollSettings.
		///     </para>
		///     <para>
		///  Will net pay be rounded to the nearest dollar?  Values are:
		///
		/// 0 No Round
		/// 1 Round 
		///
		///     </para>
		///     <para>
		///     This field was originally designed for the Database type Int with Nullable = NO.
		///     </para>
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_RoundNetPay", DbType="Int NOT NULL", UpdateCheck=UpdateCheck.Never)]		
		public int RoundNetPay
		{
			get
			{
				return this._RoundNetPay;
			}

			set
			{
				if ((this._RoundNetPay != value))
				{					
					this.SendPropertyChanging();
					this._RoundNetPay = value;
					this.SendPropertyChanged("RoundNetPay");
				}
			}
		}
		
		#endregion

		#region PropertyDefaultSuperannuationFundId
		
		/// <summary>
		///     Property Name: DefaultSuperannuationFundId.
		///     <para>
		///     No Summary defined for the field DefaultSuperannuationFundId in the table PayrollSettings.
		///     </para>
		///     <para>
		///     This field was originally designed for the Database type Int with Nullable = YES.
		///     </para>
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DefaultSuperannuationFundId", DbType="Int", UpdateCheck=UpdateCheck.Never)]		
		public global::System.Nullable<int> DefaultSuperannuationFundId
		{
			get
			{
				return this._DefaultSuperannuationFundId;
			}

			set
			{
				if ((this._DefaultSuperannuationFundId != value))
				{					
					this.SendPropertyChanging();
					this._DefaultSuperannuationFundId = value;
					this.SendPropertyChanged("DefaultSuperannuationFundId");
				}
			}
		}
		
		#endregion

		#region PropertyDefaultSalaryWagesPayrollCategoryId
		
		/// <summary>
		///     Property Name: DefaultSalaryWagesPayrollCategoryId.
		///     <para>
		///     No Summary defined for the field DefaultSalaryWagesPayrollCategoryId in the table PayrollSettings.
		///     </para>
		///     <para>
		///     This field was originally designed for the Database type Int with Nullable = NO.
		///     </para>
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DefaultSalaryWagesPayrollCategoryId", DbType="Int NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public int DefaultSalaryWagesPayrollCategoryId
		{
			get
			{
				return this._DefaultSalaryWagesPayrollCategoryId;
			}

			set
			{
				if ((this._DefaultSalaryWagesPayrollCategoryId != value))
				{					
					this.SendPropertyChanging();
					this._DefaultSalaryWagesPayrollCategoryId = value;
					this.SendPropertyChanged("DefaultSalaryWagesPayrollCategoryId");
				}
			}
		}
		
		#endregion

		#region PropertyDefaultHourlyWagesPayrollCategoryId
		
		/// <summary>
		///     Property Name: DefaultHourlyWagesPayrollCategoryId.
		///     <para>
		///     No Summary defined for the field DefaultHourlyWagesPayrollCategoryId in the table PayrollSettings.
		///     </para>
		///     <para>
		///     This field was originally designed for the Database type Int with Nullable = NO.
		///     </para>
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DefaultHourlyWagesPayrollCategoryId", DbType="Int NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public int DefaultHourlyWagesPayrollCategoryId
		{
			get
			{
				return this._DefaultHourlyWagesPayrollCategoryId;
			}

			set
			{
				if ((this._DefaultHourlyWagesPayrollCategoryId != value))
				{					
					this.SendPropertyChanging();
					this._DefaultHourlyWagesPayrollCategoryId = value;
					this.SendPropertyChanged("DefaultHourlyWagesPayrollCategoryId");
				}
			}
		}
		
		#endregion

		#region PropertyDefaultGrossWagesPayrollCategoryId
		
		/// <summary>
		///     Property Name: DefaultGrossWagesPayrollCategoryId.
		///     <para>
		///     No Summary defined for the field DefaultGrossWagesPayrollCategoryId in the table PayrollSettings.
		///     </para>
		///     <para>
		///     This field was originally designed for the Database type Int with Nullable = NO.
		///     </para>
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DefaultGrossWagesPayrollCategoryId", DbType="Int NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public int DefaultGrossWagesPayrollCategoryId
		{
			get
			{
				return this._DefaultGrossWagesPayrollCategoryId;
			}

			set
			{
				if ((this._DefaultGrossWagesPayrollCategoryId != value))
				{					
					this.SendPropertyChanging();
					this._DefaultGrossWagesPayrollCategoryId = value;
					this.SendPropertyChanged("DefaultGrossWagesPayrollCategoryId");
				}
			}
		}
		
		#endregion

		#region PropertyDefaultGrossHoursPayrollCategoryId
		
		/// <summary>
		///     Property Name: DefaultGrossHoursPayrollCategoryId.
		///     <para>
		///     No Summary defined for the field DefaultGrossHoursPayrollCategoryId in the table PayrollSettings.
		///     </para>
		///     <para>
		///     This field was originally designed for the Database type Int with Nullable = NO.
		///     </para>
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DefaultGrossHoursPayrollCategoryId", DbType="Int NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public int DefaultGrossHoursPayrollCategoryId
		{
			get
			{
				return this._DefaultGrossHoursPayrollCategoryId;
			}

			set
			{
				if ((this._DefaultGrossHoursPayrollCategoryId != value))
				{					
					this.SendPropertyChanging();
					this._DefaultGrossHoursPayrollCategoryId = value;
					this.SendPropertyChanged("DefaultGrossHoursPayrollCategoryId");
				}
			}
		}
		
		#endregion

		#region PropertyDefaultFederalWagesPayrollCategoryId
		
		/// <summary>
		///     Property Name: DefaultFederalWagesPayrollCategoryId.
		///     <para>
		///     No Summary defined for the field DefaultFederalWagesPayrollCategoryId in the table PayrollSettings.
		///     </para>
		///     <para>
		///     This field was originally designed for the Database type Int with Nullable = NO.
		///     </para>
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DefaultFederalWagesPayrollCategoryId", DbType="Int NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public int DefaultFederalWagesPayrollCategoryId
		{
			get
			{
				return this._DefaultFederalWagesPayrollCategoryId;
			}

			set
			{
				if ((this._DefaultFederalWagesPayrollCategoryId != value))
				{					
					this.SendPropertyChanging();
					this._DefaultFederalWagesPayrollCategoryId = value;
					this.SendPropertyChanged("DefaultFederalWagesPayrollCategoryId");
				}
			}
		}
		
		#endregion

		#region PropertyDefaultFederalHoursPayrollCategoryId
		
		/// <summary>
		///     Property Name: DefaultFederalHoursPayrollCategoryId.
		///     <para>
		///     No Summary defined for the field DefaultFederalHoursPayrollCategoryId in the table PayrollSettings.
		///     </para>
		///     <para>
		///     This field was originally designed for the Database type Int with Nullable = NO.
		///     </para>
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DefaultFederalHoursPayrollCategoryId", DbType="Int NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public int DefaultFederalHoursPayrollCategoryId
		{
			get
			{
				return this._DefaultFederalHoursPayrollCategoryId;
			}

			set
			{
				if ((this._DefaultFederalHoursPayrollCategoryId != value))
				{					
					this.SendPropertyChanging();
					this._DefaultFederalHoursPayrollCategoryId = value;
					this.SendPropertyChanged("DefaultFederalHoursPayrollCategoryId");
				}
			}
		}
		
		#endregion

		#region PropertyWithholdingPayerNumber
		
		/// <summary>
		///     Property Name: WithholdingPayerNumber.
		///     <para>
		///     No Summary defined for the field WithholdingPayerNumber in the table PayrollSettings.
		///     </para>
		///     <para>
		///     This field was originally designed for the Database type NVarChar with Nullable = YES and max length = 255.
		///     </para>
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_WithholdingPayerNumber", DbType="NVarChar(255)", UpdateCheck=UpdateCheck.Never)]
		public string WithholdingPayerNumber
		{
			get
			{
				return this._WithholdingPayerNumber;
			}

			set
			{
				if ((this._WithholdingPayerNumber != value))
				{					
					this.SendPropertyChanging();
					this._WithholdingPayerNumber = value;
					this.SendPropertyChanged("WithholdingPayerNumber");
				}
			}
		}
		
		#endregion

		#region PropertyActiveStatePayrollTaxRecordId
		
		/// <summary>
		///     Property Name: ActiveStatePayrollTaxRecordId.
		///     <para>
		///     No Summary defined for the field ActiveStatePayrollTaxRecordId in the table PayrollSettings.
		///     </para>
		///     <para>
		///     This field was originally designed for the Database type Int with Nullable = YES.
		///     </para>
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ActiveStatePayrollTaxRecordId", DbType="Int", UpdateCheck=UpdateCheck.Never)]
		public global::System.Nullable<int> ActiveStatePayrollTaxRecordId
		{
			get
			{
				return this._ActiveStatePayrollTaxRecordId;
			}

			set
			{
				if ((this._ActiveStatePayrollTaxRecordId != value))
				{
					// Once the StatePayrollTax reference is loaded or assigned, the key can only
					// change through that reference. This keeps the id and the referenced entity
					// from disagreeing.
					if (this._StatePayrollTax.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}					
					this.SendPropertyChanging();
					this._ActiveStatePayrollTaxRecordId = value;
					this.SendPropertyChanged("ActiveStatePayrollTaxRecordId");
				}
			}
		}
		
		#endregion

		#region PropertyActivePayRunId
		
		/// <summary>
		///     Property Name: ActivePayRunId.
		///     <para>
		///     No Summary defined for the field ActivePayRunId in the table PayrollSettings.
		///     </para>
		///     <para>
		///     This field was originally designed for the Database type Int with Nullable = YES.
		///     </para>
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ActivePayRunId", DbType="Int", UpdateCheck=UpdateCheck.Never)]
		public global::System.Nullable<int> ActivePayRunId
		{
			get
			{
				return this._ActivePayRunId;
			}

			set
			{
				if ((this._ActivePayRunId != value))
				{
					// Once the PayRun reference is loaded or assigned, the key can only change
					// through that reference, so the id and the referenced entity cannot diverge.
					if (this._PayRun.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}					
					this.SendPropertyChanging();
					this._ActivePayRunId = value;
					this.SendPropertyChanged("ActivePayRunId");
				}
			}
		}
		
		#endregion

		#region PropertySuperRateAssistantExecutionState

		/// <summary>
		///     Property Name: SuperRateAssistantExecutionState.
		///     <para>
		///     No Summary defined for the field SuperRateAssistantExecutionState in the table PayrollSettings.
		///     </para>
		///     <para>
		///  0: SuperRateAssistanExecution.None - SuperRateAssistant has never been shown to the user
		/// 1:SuperRateAssistanExecution.ShowIfAvailable- Ask to the user to change Super Rate on updated - only one chance
		/// 2:SuperRateAssistanExecution.ShowAlways - Always ask to change Super Rate on the Payrate, even if the motivation has changed  
		///
		///     </para>
		///     <para>
		///     This field was originally designed for the Database type Int with Nullable = NO.
		///     </para>
		/// </summary>
		[Column(Storage = "_SuperRateAssistantExecutionState", DbType = "Int NOT NULL", UpdateCheck = UpdateCheck.Never)]
		public int SuperRateAssistantExecutionState
		{
			get
			{
				return this._SuperRateAssistantExecutionState;
			}
			
			set
			{
				if ((this._SuperRateAssistantExecutionState != value))
				{					
					this.SendPropertyChanging();
					this._SuperRateAssistantExecutionState = value;
					this.SendPropertyChanged("SuperRateAssistantExecutionState");
				}
			}
		}
		#endregion

		#endregion

		// containing entities

		#region PropertyPayRun
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_PayrollSettings_PayRun", Storage="_PayRun", ThisKey="ActivePayRunId", OtherKey="RecordID", IsForeignKey=true)]
		public PPayRun PayRun
		{
			get
			{
				return this._PayRun.Entity;
			}

			set
			{
				PPayRun previousValue = this._PayRun.Entity;
				// The second test forces the first assignment through even when the value is null.
				// This marks the reference as assigned, so later writes to ActivePayRunId throw.
				if (((previousValue != value) 
							|| (this._PayRun.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						// The reference is cleared before the old run's collection is changed. If
						// that removal calls back into this setter, it then finds no previous
						// value and does not recurse.
						this._PayRun.Entity = null;
						previousValue.PayrollSettings.Remove(this);
					}
					this._PayRun.Entity = value;
					if ((value != null))
					{
						value.PayrollSettings.Add(this);
						// The backing field is written directly because the ActivePayRunId setter
						// would throw now that the reference is assigned.
						this._ActivePayRunId = value.RecordID;
					}
					else
					{
						// Detaching the run also clears the key to null, so the saved row carries
						// no stale id.
						this._ActivePayRunId = default(global::System.Nullable<int>);
					}
					this.SendPropertyChanged("PayRun");
				}
			}
		}
		
		#endregion

		#region PropertyStatePayrollTax
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_PayrollSettings_StatePayrollTax", Storage="_StatePayrollTax", ThisKey="ActiveStatePayrollTaxRecordId", OtherKey="RecordId", IsForeignKey=true)]
		public PStatePayrollTax StatePayrollTax
		{
			get
			{
				return this._StatePayrollTax.Entity;
			}

			set
			{
				PStatePayrollTax previousValue = this._StatePayrollTax.Entity;
				// The second test forces the first assignment through even when the value is null,
				// which marks the reference as assigned.
				if (((previousValue != value) 
							|| (this._StatePayrollTax.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						// The reference is cleared before the collection removal, so a call back
						// into this setter sees no previous value.
						this._StatePayrollTax.Entity = null;
						previousValue.PayrollSettings.Remove(this);
					}
					this._StatePayrollTax.Entity = value;
					if ((value != null))
					{
						value.PayrollSettings.Add(this);
						// Keys are matched on RecordId here, unlike RecordID for PayRun. The
						// backing field is written directly to get past the guard in
						// ActiveStatePayrollTaxRecordId.
						this._ActiveStatePayrollTaxRecordId = value.RecordId;
					}
					else
					{
						// A null tax record leaves the key null.
						this._ActiveStatePayrollTaxRecordId = default(global::System.Nullable<int>);
					}
					this.SendPropertyChanged("StatePayrollTax");
				}
			}
		}
		
		#endregion

        #region INotifyPropertyChanging Members

        /// <summary>
        /// One shared instance serves every change and names no property. Listeners learn only that
        /// something on the entity is about to change, not which field.
        /// </summary>
        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

        /// <summary>
        /// Listeners are excluded from binary serialization, so a deserialized entity starts with
        /// no subscribers.
        /// </summary>
        [field: NonSerialized]
        public event PropertyChangingEventHandler PropertyChanging;

        /// <summary>
        /// Must run before the backing field is written, so that a listener such as the LINQ to SQL
        /// change tracker can capture the original values first.
        /// </summary>
        protected virtual void SendPropertyChanging()
        {
            if ((this.PropertyChanging != null))
            {
                this.PropertyChanging(this, emptyChangingEventArgs);
            }
        }

        #endregion 
        
        #region INotifyPropertyChanged Members

        /// <summary>
        /// Listeners are not serialized with the entity.
        /// </summary>
        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Raised after the backing field holds the new value. The name passed is the property
        /// name, not the storage field name.
        /// </summary>
        protected virtual void SendPropertyChanged(String propertyName)
        {
            if ((this.PropertyChanged != null))
            {
                this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        #endregion

    }
    #endregion

    #region PayrollTaxEntity

    /// <summary>
    /// Maps PayrollTax with only its identity key. It uses the same notification pattern as the
    /// other entities.
    /// </summary>
    [global::System.Serializable]
    [global::System.Data.Linq.Mapping.TableAttribute(Name = "PayrollTax")]
    public class PPayrollTax : INotifyPropertyChanging, INotifyPropertyChanged
    {
        #region Private fields for properties

        private int _RecordID;

        #endregion

        #region Construtor

        /// <summary>
        ///     Constructor for the PayrollTax module
        /// </summary>
        public PPayrollTax()
        {
        }

        #endregion        

        #region Public Properties

		#region PropertyRecordID
		
		/// <summary>
		///     Property Name: RecordID.
		///     <para>
		///     No Summary defined for the field RecordID in the table PayrollTax.
		///     </para>
		///     <para>
		///     This field was originally designed for the Database type Int with Nullable = NO.
		///     </para>
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_RecordID", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true, UpdateCheck=UpdateCheck.Never)]
		public int RecordID
		{
			get
			{
				return this._RecordID;
			}

			set
			{
				if ((this._RecordID != value))
				{					
					this.SendPropertyChanging();
					this._RecordID = value;
					this.SendPropertyChanged("RecordID");
				}
			}
		}
		
		#endregion

		#endregion

        #region INotifyPropertyChanging Members

        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

        [field: NonSerialized]
        public event PropertyChangingEventHandler PropertyChanging;

        protected virtual void SendPropertyChanging()
        {
            if ((this.PropertyChanging != null))
            {
                this.PropertyChanging(this, emptyChangingEventArgs);
            }
        }

        #endregion 
        
        #region INotifyPropertyChanged Members

        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        protected virtual void SendPropertyChanged(String propertyName)
        {
            if ((this.PropertyChanged != null))
            {
                this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        #endregion

    }
    #endregion

    #region PeriodicActivityHistoryEntity

    /// <summary>
    /// Maps one period of activity history owned by a yearly history through
    /// YearlyActivityHistoryId. The nullable amounts are range-checked against Decimal(19,3) before
    /// they are stored.
    /// </summary>
    [global::System.Serializable]
    [global::System.Data.Linq.Mapping.TableAttribute(Name = "PeriodicActivityHistory")]
    public class PPeriodicActivityHistory : INotifyPropertyChanging, INotifyPropertyChanged
    {
        #region Private fields for properties

        /// <summary>
        /// Identity key filled in by the database and read back after an insert.
        /// </summary>
        private int _RecordID;
        /// <summary>
        /// Row version used for concurrency checks; the database refreshes it after every insert
        /// and update.
        /// </summary>
        private global::System.Data.Linq.Binary _ChangeCtr;
        private int _YearlyActivityHistoryId;
        /// <summary>
        /// Any int is accepted; the setter checks no range.
        /// </summary>
        private int _Period;
        private global::System.Nullable<decimal> _Units;
        private global::System.Nullable<decimal> _SalesAmount;
        private global::System.Nullable<decimal> _CostOfSalesAmount;

        /// <summary>
        /// Key column YearlyActivityHistoryId, matched against RecordID on the yearly history.
        /// </summary>
        private EntityRef<PYearlyActivityHistory> _YearlyActivityHistory;

        #endregion

        #region Construtor

        /// <summary>
        ///     Constructor for the PeriodicActivityHistory module
        /// </summary>
        public PPeriodicActivityHistory()
        {
            // Navigation Properties
            this._YearlyActivityHistory = default(EntityRef<PYearlyActivityHistory>);
        }

        #endregion        

        #region Public Properties

		#region PropertyRecordID
		
		/// <summary>
		///     Property Name: RecordID.
		///     <para>
		///     No Summary defined for the field RecordID in the table PeriodicActivityHistory.
		///     </para>
		///     <para>
		///     This field was originally designed for the Database type Int with Nullable = NO.
		///     </para>
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_RecordID", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true, UpdateCheck=UpdateCheck.Never)]
		public int RecordID
		{
			get
			{
				return this._RecordID;
			}

			set
			{
				if ((this._RecordID != value))
				{					
					this.SendPropertyChanging();
					this._RecordID = value;
					this.SendPropertyChanged("RecordID");
				}
			}
		}
		
		#endregion

		#region PropertyChangeCtr
		
		/// <summary>
		///     Property Name: ChangeCtr.
		///     <para>
		///     No Summary defined for the field ChangeCtr in the table PeriodicActivityHistory.
		///     </para>
		///     <para>
		///     This field was originally designed for the Database type RowVersion with Nullable = NO and max length = 8.
		///     </para>
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ChangeCtr", AutoSync=AutoSync.Always, DbType="rowversion NOT NULL", CanBeNull=false, IsDbGenerated=true, IsVersion=true, UpdateCheck=UpdateCheck.Never)]		
		public global::System.Data.Linq.Binary ChangeCtr
		{
			get
			{
				return this._ChangeCtr;
			}

			set
			{
				if ((this._ChangeCtr != value))
				{					
					this.SendPropertyChanging();
					this._ChangeCtr = value;
					this.SendPropertyChanged("ChangeCtr");
				}
			}
		}
		
		#endregion

		#region PropertyYearlyActivityHistoryId
		
		/// <summary>
		///     Property Name: YearlyActivityHistoryId.
		///     <para>
		///     No Summary defined for the field YearlyActivityHistoryId in the table PeriodicActivityHistory.
		///     </para>
		///     <para>
		///     This field was originally designed for the Database type Int with Nullable = NO.
		///     </para>
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_YearlyActivityHistoryId", DbType="Int NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public int YearlyActivityHistoryId
		{
			get
			{
				return this._YearlyActivityHistoryId;
			}

			set
			{
				if ((this._YearlyActivityHistoryId != value))
				{
					// The key is locked once YearlyActivityHistory is loaded or assigned; change
					// the reference instead of the id.
					if (this._YearlyActivityHistory.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}					
					this.SendPropertyChanging();
					this._YearlyActivityHistoryId = value;
					this.SendPropertyChanged("YearlyActivityHistoryId");
				}
			}
		}
		
		#endregion

		#region PropertyPeriod
		
		/// <summary>
		///     Property Name: Period.
		///     <para>
		///     No Summary defined for the field Period in the table PeriodicActivityHistory.
		///     </para>
		///     <para>
		///     This field was originally designed for the Database type Int with Nullable = NO.
		///     </para>
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Period", DbType="Int NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public int Period
		{
			get
			{
				return this._Period;
			}

			set
			{
				if ((this._Period != value))
				{					
					this.SendPropertyChanging();
					this._Period = value;
					this.SendPropertyChanged("Period");
				}
			}
		}
		
		#endregion

		#region PropertyUnits
		
		/// <summary>
		///     Property Name: Units.
		///     <para>
		///     No Summary defined for the field Units in the table PeriodicActivityHistory.
		///     </para>
		///     <para>
		///     This field was originally designed for the Database type Decimal with Nullable = YES and max length = 19.
		///     </para>
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Units", DbType="Decimal(19,3)", UpdateCheck=UpdateCheck.Never)]		
		public global::System.Nullable<decimal> Units
		{
			get
			{
				return this._Units;
			}

			set
			{
				if ((this._Units != value))
				{
                    // A null value skips the range check and is stored as a database NULL.
                    if(value.HasValue)
                    {
							try
							{
								// Decimal(19,3) leaves 16 digits before the decimal point, so
								// 10000000000000000 (17 digits) is rejected while
								// 9999999999999999.5 is accepted. The stored field keeps the value
								// unconverted.
								global::System.Data.SqlTypes.SqlDecimal.ConvertToPrecScale(new global::System.Data.SqlTypes.SqlDecimal(value.Value), 19, 3);
							}
							catch (Exception exception)
							{
								throw new HuxleyDataException(ExceptionCodes.TravimatDataNumericOverFlow, exception);
							}
						}					
					this.SendPropertyChanging();
					this._Units = value;
					this.SendPropertyChanged("Units");
				}
			}
		}
		
		#endregion

		#region PropertySalesAmount
		
		/// <summary>
		///     Property Name: SalesAmount.
		///     <para>
		///     No Summary defined for the field SalesAmount in the table PeriodicActivityHistory.
		///     </para>
		///     <para>
		///     This field was originally designed for the Database type Decimal with Nullable = YES and max length = 19.
		///     </para>
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SalesAmount", DbType="Decimal(19,3)", UpdateCheck=UpdateCheck.Never)]		
		public global::System.Nullable<decimal> SalesAmount
		{
			get
			{
				return this._SalesAmount;
			}

			set
			{
				if ((this._SalesAmount != value))
				{
                    if(value.HasValue)
                    {
							try
							{
								// Same Decimal(19,3) limit as Units: at most 16 digits before the
								// decimal point.
								global::System.Data.SqlTypes.SqlDecimal.ConvertToPrecScale(new global::System.Data.SqlTypes.SqlDecimal(value.Value), 19, 3);
							}
							catch (Exception exception)
							{
								throw new HuxleyDataException(ExceptionCodes.TravimatDataNumericOverFlow, exception);
							}
						}					
					this.SendPropertyChanging();
					this._SalesAmount = value;
					this.SendPropertyChanged("SalesAmount");
				}
			}
		}
		
		#endregion

		#region PropertyCostOfSalesAmount
		
		/// <summary>
		///     Property Name: CostOfSalesAmount.
		///     <para>
		///     No Summary defined for the field CostOfSalesAmount in the table PeriodicActivityHistory.
		///     </para>
		///     <para>
		///     This field was originally designed for the Database type Decimal with Nullable = YES and max length = 19.
		///     </para>
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CostOfSalesAmount", DbType="Decimal(19,3)", UpdateCheck=UpdateCheck.Never)]		
		public global::System.Nullable<decimal> CostOfSalesAmount
		{
			get
			{
				return this._CostOfSalesAmount;
			}

			set
			{
				if ((this._CostOfSalesAmount != value))
				{
                    if(value.HasValue)
                    {
							try
							{
								// Same Decimal(19,3) limit as Units: at most 16 digits before the
								// decimal point.
								global::System.Data.SqlTypes.SqlDecimal.ConvertToPrecScale(new global::System.Data.SqlTypes.SqlDecimal(value.Value), 19, 3);
							}
							catch (Exception exception)
							{
								throw new HuxleyDataException(ExceptionCodes.TravimatDataNumericOverFlow, exception);
							}
						}					
					this.SendPropertyChanging();
					this._CostOfSalesAmount = value;
					this.SendPropertyChanged("CostOfSalesAmount");
				}
			}
		}
		
		#endregion

		#endregion

		// containing entities

		#region PropertyYearlyActivityHistory
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_PeriodicActivityHistory_YearlyActivityHistory", Storage="_YearlyActivityHistory", ThisKey="YearlyActivityHistoryId", OtherKey="RecordID", IsForeignKey=true)]
		public PYearlyActivityHistory YearlyActivityHistory
		{
			get
			{
				return this._YearlyActivityHistory.Entity;
			}

			set
			{
				PYearlyActivityHistory previousValue = this._YearlyActivityHistory.Entity;
				// The second test forces the first assignment through, which marks the reference
				// as assigned and locks YearlyActivityHistoryId.
				if (((previousValue != value) 
							|| (this._YearlyActivityHistory.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						// Cleared before the collection removal so that a call back into this
						// setter sees no previous value.
						this._YearlyActivityHistory.Entity = null;
						previousValue.PeriodicActivityHistory.Remove(this);
					}
					this._YearlyActivityHistory.Entity = value;
					if ((value != null))
					{
						value.PeriodicActivityHistory.Add(this);
						// The backing field is written directly; the YearlyActivityHistoryId
						// setter would throw once the reference is assigned.
						this._YearlyActivityHistoryId = value.RecordID;
					}
					else
					{
						// The key column is NOT NULL, so detaching sets it to 0 rather than null.
						// A row saved in that state points at no yearly history.
						this._YearlyActivityHistoryId = default(int);
					}
					this.SendPropertyChanged("YearlyActivityHistory");
				}
			}
		}
		
		#endregion

        #region INotifyPropertyChanging Members

        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

        [field: NonSerialized]
        public event PropertyChangingEventHandler PropertyChanging;

        protected virtual void SendPropertyChanging()
        {
            if ((this.PropertyChanging != null))
            {
                this.PropertyChanging(this, emptyChangingEventArgs);
            }
        }

        #endregion 
        
        #region INotifyPropertyChanged Members

        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        protected virtual void SendPropertyChanged(String propertyName)
        {
            if ((this.PropertyChanged != null))
            {
                this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        #endregion

    }
    #endregion

}
