namespace VALNEVIK.Huxley.Presentation.Flat.Entities
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Collections.Generic;
	using System.Linq.Expressions;
	using System.ComponentModel;
	using System;

	[global::System.Data.Linq.Mapping.TableAttribute(Name="EmployeePayEvent")]
	[Serializable()]
	public class PFEmployeePayEvent : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = 
			new PropertyChangingEventArgs(String.Empty);
		
		private int _RecordID;
		
		private Binary _ChangeCtr;
		
		private System.Guid _PayrunId;
		
		private System.DateTime _CreationDate;
		
		private string _ProcessUser;
		
		private System.Nullable<System.DateTime> _ProcessDate;
		
		private string _EventType;
		
		private int _EmployeePaymentEventId;
		
		private EntityRef<PFBusinessEvent> _EmployeePaymentEvent;

        public PFEmployeePayEvent()
        {
            this._EmployeePaymentEvent = default(EntityRef<PFBusinessEvent>);
        }

        #region Public properties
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ChangeCtr", AutoSync=AutoSync.Always, DbType="rowversion NOT NULL", CanBeNull=false, IsDbGenerated=true, IsVersion=true, UpdateCheck=UpdateCheck.Never)]
		public Binary ChangeCtr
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PayrunId", DbType="UniqueIdentifier NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public System.Guid PayrunId
		{
			get
			{
				return this._PayrunId;
			}
			set
			{
				if ((this._PayrunId != value))
				{
					this.SendPropertyChanging();
					this._PayrunId = value;
					this.SendPropertyChanged("PayrunId");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CreationDate", DbType="DateTime NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public System.DateTime CreationDate
		{
			get
			{
				return this._CreationDate;
			}
			set
			{
				if ((this._CreationDate != value))
				{
					if (value < (System.DateTime)System.Data.SqlTypes.SqlDateTime.MinValue || value > (System.DateTime)System.Data.SqlTypes.SqlDateTime.MaxValue)
					{
						throw new VALNEVIK.Huxley.API.HuxleyDataException(VALNEVIK.Huxley.API.ExceptionCodes.DATE_VALUE_OUT_OF_RANGE, "Invalid Date", new object[] { value });
					}
					this.SendPropertyChanging();
					this._CreationDate = value;
					this.SendPropertyChanged("CreationDate");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ProcessUser", DbType="NVarChar(255)", UpdateCheck=UpdateCheck.Never)]
		public string ProcessUser
		{
			get
			{
				return this._ProcessUser;
			}
			set
			{
				if ((this._ProcessUser != value))
				{
					this.SendPropertyChanging();
					this._ProcessUser = value;
					this.SendPropertyChanged("ProcessUser");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ProcessDate", DbType="DateTime", UpdateCheck=UpdateCheck.Never)]
		public System.Nullable<System.DateTime> ProcessDate
		{
			get
			{
				return this._ProcessDate;
			}
			set
			{
				if ((this._ProcessDate != value))
				{
					if (value != null) { if (value.Value < (System.DateTime)System.Data.SqlTypes.SqlDateTime.MinValue || value.Value > (System.DateTime)System.Data.SqlTypes.SqlDateTime.MaxValue) { throw new VALNEVIK.Huxley.API.HuxleyDataException(VALNEVIK.Huxley.API.ExceptionCodes.DATE_VALUE_OUT_OF_RANGE, "Invalid Date", new object[] { value }); } }
					this.SendPropertyChanging();
					this._ProcessDate = value;
					this.SendPropertyChanged("ProcessDate");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_EventType", DbType="NVarChar(255)", UpdateCheck=UpdateCheck.Never)]
		public string EventType
		{
			get
			{
				return this._EventType;
			}
			set
			{
				if ((this._EventType != value))
				{
					this.SendPropertyChanging();
					this._EventType = value;
					this.SendPropertyChanged("EventType");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_EmployeePaymentEventId", DbType="Int NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public int EmployeePaymentEventId
		{
			get
			{
				return this._EmployeePaymentEventId;
			}
			set
			{
				if ((this._EmployeePaymentEventId != value))
				{
					if (this._EmployeePaymentEvent.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._EmployeePaymentEventId = value;
					this.SendPropertyChanged("EmployeePaymentEventId");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_EmployeePayEvent_BusinessEvent", Storage="_EmployeePaymentEvent", ThisKey="EmployeePaymentEventId", OtherKey="RecordID", IsForeignKey=true)]
		public PFBusinessEvent EmployeePaymentEvent
		{
			get
			{
				return this._EmployeePaymentEvent.Entity;
			}
			set
			{
				PFBusinessEvent previousValue = this._EmployeePaymentEvent.Entity;
				if (((previousValue != value) 
							|| (this._EmployeePaymentEvent.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._EmployeePaymentEvent.Entity = null;
						previousValue.EmployeePayEvent.Remove(this);
					}
					this._EmployeePaymentEvent.Entity = value;
					if ((value != null))
					{
						value.EmployeePayEvent.Add(this);
						this._EmployeePaymentEventId = value.RecordID;
					}
					else
					{
						this._EmployeePaymentEventId = default(int);
					}
					this.SendPropertyChanged("EmployeePaymentEvent");
				}
			}
		}
		#endregion

		#region Public events
		[field: NonSerialized]
		public event PropertyChangingEventHandler PropertyChanging;
		
		[field: NonSerialized]
		public event PropertyChangedEventHandler PropertyChanged;
		#endregion
		
		#region Protected methods

        protected virtual void SendPropertyChanging()
        {
            if ((this.PropertyChanging != null))
            {
                this.PropertyChanging(this, emptyChangingEventArgs);
            }
        }

        protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
		#endregion
	}

	[global::System.Data.Linq.Mapping.TableAttribute(Name="EmployeePaymentEventAllocation")]
	[Serializable()]
	public class PFEmployeePaymentEventAllocation : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = 
			new PropertyChangingEventArgs(String.Empty);
		
		private int _RecordID;
		
		private Binary _ChangeCtr;
		
		private int _AllocationType;
		
		private decimal _AllocationAmount;
		
		private int _AllocationIndex;
		
		private decimal _CalculatedAmount;
		
		private int _EmployeePaymentEventId;
		
		private int _BankingDetailsId;
		
		private EntityRef<PFBusinessEvent> _BusinessEvent;
		
		private EntityRef<PFBankingDetails> _BankingDetails;

        public PFEmployeePaymentEventAllocation()
        {
            this._BusinessEvent = default(EntityRef<PFBusinessEvent>);
            this._BankingDetails = default(EntityRef<PFBankingDetails>);
        }

        #region Public properties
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ChangeCtr", AutoSync=AutoSync.Always, DbType="rowversion NOT NULL", CanBeNull=false, IsDbGenerated=true, IsVersion=true, UpdateCheck=UpdateCheck.Never)]
		public Binary ChangeCtr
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AllocationType", DbType="Int NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public int AllocationType
		{
			get
			{
				return this._AllocationType;
			}
			set
			{
				if ((this._AllocationType != value))
				{
					this.SendPropertyChanging();
					this._AllocationType = value;
					this.SendPropertyChanged("AllocationType");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AllocationAmount", DbType="Decimal(19,6) NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public decimal AllocationAmount
		{
			get
			{
				return this._AllocationAmount;
			}
			set
			{
				if ((this._AllocationAmount != value))
				{
					try { System.Data.SqlTypes.SqlDecimal.ConvertToPrecScale(new System.Data.SqlTypes.SqlDecimal(value), 19, 6); }
						catch (Exception ex) { throw new VALNEVIK.Huxley.API.HuxleyDataException(VALNEVIK.Huxley.API.ExceptionCodes.DATE_VALUE_OUT_OF_RANGE, ex); }
					this.SendPropertyChanging();
					this._AllocationAmount = value;
					this.SendPropertyChanged("AllocationAmount");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AllocationIndex", DbType="Int NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public int AllocationIndex
		{
			get
			{
				return this._AllocationIndex;
			}
			set
			{
				if ((this._AllocationIndex != value))
				{
					this.SendPropertyChanging();
					this._AllocationIndex = value;
					this.SendPropertyChanged("AllocationIndex");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CalculatedAmount", DbType="Decimal(19,6) NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public decimal CalculatedAmount
		{
			get
			{
				return this._CalculatedAmount;
			}
			set
			{
				if ((this._CalculatedAmount != value))
				{
					try { System.Data.SqlTypes.SqlDecimal.ConvertToPrecScale(new System.Data.SqlTypes.SqlDecimal(value), 19, 6); }
						catch (Exception ex) { throw new VALNEVIK.Huxley.API.HuxleyDataException(VALNEVIK.Huxley.API.ExceptionCodes.DATE_VALUE_OUT_OF_RANGE, ex); }
					this.SendPropertyChanging();
					this._CalculatedAmount = value;
					this.SendPropertyChanged("CalculatedAmount");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_EmployeePaymentEventId", DbType="Int NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public int EmployeePaymentEventId
		{
			get
			{
				return this._EmployeePaymentEventId;
			}
			set
			{
				if ((this._EmployeePaymentEventId != value))
				{
					if (this._BusinessEvent.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._EmployeePaymentEventId = value;
					this.SendPropertyChanged("EmployeePaymentEventId");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BankingDetailsId", DbType="Int NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public int BankingDetailsId
		{
			get
			{
				return this._BankingDetailsId;
			}
			set
			{
				if ((this._BankingDetailsId != value))
				{
					if (this._BankingDetails.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._BankingDetailsId = value;
					this.SendPropertyChanged("BankingDetailsId");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_EmployeePaymentEventAllocation_BusinessEvent", Storage="_BusinessEvent", ThisKey="EmployeePaymentEventId", OtherKey="RecordID", IsForeignKey=true)]
		public PFBusinessEvent BusinessEvent
		{
			get
			{
				return this._BusinessEvent.Entity;
			}
			set
			{
				PFBusinessEvent previousValue = this._BusinessEvent.Entity;
				if (((previousValue != value) 
							|| (this._BusinessEvent.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._BusinessEvent.Entity = null;
						previousValue.EmployeePaymentEventAllocation.Remove(this);
					}
					this._BusinessEvent.Entity = value;
					if ((value != null))
					{
						value.EmployeePaymentEventAllocation.Add(this);
						this._EmployeePaymentEventId = value.RecordID;
					}
					else
					{
						this._EmployeePaymentEventId = default(int);
					}
					this.SendPropertyChanged("BusinessEvent");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_EmployeePaymentEventAllocation_BankingDetails", Storage="_BankingDetails", ThisKey="BankingDetailsId", OtherKey="RecordID", IsForeignKey=true)]
		public PFBankingDetails BankingDetails
		{
			get
			{
				return this._BankingDetails.Entity;
			}
			set
			{
				PFBankingDetails previousValue = this._BankingDetails.Entity;
				if (((previousValue != value) 
							|| (this._BankingDetails.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._BankingDetails.Entity = null;
						previousValue.EmployeePaymentEventAllocation.Remove(this);
					}
					this._BankingDetails.Entity = value;
					if ((value != null))
					{
						value.EmployeePaymentEventAllocation.Add(this);
						this._BankingDetailsId = value.RecordID;
					}
					else
					{
						this._BankingDetailsId = default(int);
					}
					this.SendPropertyChanged("BankingDetails");
				}
			}
		}
		#endregion

		#region Public events
		[field: NonSerialized]
		public event PropertyChangingEventHandler PropertyChanging;
		
		[field: NonSerialized]
		public event PropertyChangedEventHandler PropertyChanged;
		#endregion
		
		#region Protected methods

        protected virtual void SendPropertyChanging()
        {
            if ((this.PropertyChanging != null))
            {
                this.PropertyChanging(this, emptyChangingEventArgs);
            }
        }

        protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
		#endregion
	}

	[global::System.Data.Linq.Mapping.TableAttribute(Name="EmployeePaymentEventFinancialLineJobAllocation")]
	[Serializable()]
	public class PFEmployeePaymentEventFinancialLineJobAllocation : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = 
			new PropertyChangingEventArgs(String.Empty);
		
		private int _RecordID;
		
		private Binary _ChangeCtr;
		
		private System.Nullable<decimal> _Amount;
		
		private bool _IsReimbursed;
		
		private int _EmployeePaymentLineId;
		
		private int _JobId;
		
		private EntityRef<PFEmployeePaymentEventLine> _EmployeePaymentEventLine;
		
		private EntityRef<PFJob> _Job;

        public PFEmployeePaymentEventFinancialLineJobAllocation()
        {
            this._EmployeePaymentEventLine = default(EntityRef<PFEmployeePaymentEventLine>);
            this._Job = default(EntityRef<PFJob>);
        }

        #region Public properties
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ChangeCtr", AutoSync=AutoSync.Always, DbType="rowversion NOT NULL", CanBeNull=false, IsDbGenerated=true, IsVersion=true, UpdateCheck=UpdateCheck.Never)]
		public Binary ChangeCtr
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Amount", DbType="Decimal(19,6)", UpdateCheck=UpdateCheck.Never)]
		public System.Nullable<decimal> Amount
		{
			get
			{
				return this._Amount;
			}
			set
			{
				if ((this._Amount != value))
				{
					if (value != null) { try { System.Data.SqlTypes.SqlDecimal.ConvertToPrecScale(new System.Data.SqlTypes.SqlDecimal(value.Value), 19, 6); } catch (Exception ex) { throw new VALNEVIK.Huxley.API.HuxleyDataException(VALNEVIK.Huxley.API.ExceptionCodes.DATE_VALUE_OUT_OF_RANGE, ex); } }
					this.SendPropertyChanging();
					this._Amount = value;
					this.SendPropertyChanged("Amount");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IsReimbursed", DbType="Bit NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public bool IsReimbursed
		{
			get
			{
				return this._IsReimbursed;
			}
			set
			{
				if ((this._IsReimbursed != value))
				{
					this.SendPropertyChanging();
					this._IsReimbursed = value;
					this.SendPropertyChanged("IsReimbursed");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_EmployeePaymentLineId", DbType="Int NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public int EmployeePaymentLineId
		{
			get
			{
				return this._EmployeePaymentLineId;
			}
			set
			{
				if ((this._EmployeePaymentLineId != value))
				{
					if (this._EmployeePaymentEventLine.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._EmployeePaymentLineId = value;
					this.SendPropertyChanged("EmployeePaymentLineId");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_JobId", DbType="Int NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public int JobId
		{
			get
			{
				return this._JobId;
			}
			set
			{
				if ((this._JobId != value))
				{
					if (this._Job.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._JobId = value;
					this.SendPropertyChanged("JobId");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_EmployeePaymentLineJobAllocation_EmployeePaymentEventLine", Storage="_EmployeePaymentEventLine", ThisKey="EmployeePaymentLineId", OtherKey="RecordID", IsForeignKey=true)]
		public PFEmployeePaymentEventLine EmployeePaymentEventLine
		{
			get
			{
				return this._EmployeePaymentEventLine.Entity;
			}
			set
			{
				PFEmployeePaymentEventLine previousValue = this._EmployeePaymentEventLine.Entity;
				if (((previousValue != value) 
							|| (this._EmployeePaymentEventLine.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._EmployeePaymentEventLine.Entity = null;
						previousValue.EmployeePaymentEventFinancialLineJobAllocation.Remove(this);
					}
					this._EmployeePaymentEventLine.Entity = value;
					if ((value != null))
					{
						value.EmployeePaymentEventFinancialLineJobAllocation.Add(this);
						this._EmployeePaymentLineId = value.RecordID;
					}
					else
					{
						this._EmployeePaymentLineId = default(int);
					}
					this.SendPropertyChanged("EmployeePaymentEventLine");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_EmployeePaymentLineJobAllocation_Job", Storage="_Job", ThisKey="JobId", OtherKey="RecordID", IsForeignKey=true)]
		public PFJob Job
		{
			get
			{
				return this._Job.Entity;
			}
			set
			{
				PFJob previousValue = this._Job.Entity;
				if (((previousValue != value) 
							|| (this._Job.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._Job.Entity = null;
						previousValue.EmployeePaymentEventFinancialLineJobAllocation.Remove(this);
					}
					this._Job.Entity = value;
					if ((value != null))
					{
						value.EmployeePaymentEventFinancialLineJobAllocation.Add(this);
						this._JobId = value.RecordID;
					}
					else
					{
						this._JobId = default(int);
					}
					this.SendPropertyChanged("Job");
				}
			}
		}
		#endregion

		#region Public events
		[field: NonSerialized]
		public event PropertyChangingEventHandler PropertyChanging;
		
		[field: NonSerialized]
		public event PropertyChangedEventHandler PropertyChanged;
		#endregion
		
		#region Protected methods

        protected virtual void SendPropertyChanging()
        {
            if ((this.PropertyChanging != null))
            {
                this.PropertyChanging(this, emptyChangingEventArgs);
            }
        }

        protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
		#endregion
	}
}
#pragma warning restore 1591
