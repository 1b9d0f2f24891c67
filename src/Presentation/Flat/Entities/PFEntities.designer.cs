namespace VALNEVIK.Huxley.Presentation.Flat.Entities
{
	using System.Data.Linq.Mapping;
	using System.Data.Linq;
	using System.Data;
	using System.Linq.Expressions;
	using System.ComponentModel;
	using System;
    using VALNEVIK.Huxley.API;
	    
    /// <summary>
    /// This class maps the SavedSelectedItem entity to the underlying database table for LINQ to SQL usage.
    /// </summary>
    [global::System.Data.Linq.Mapping.TableAttribute(Name="SavedSelectedItem")]
    [global::System.Serializable()]
	public class PFSavedSelectedItem : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _RecordID;
		private global::System.Data.Linq.Binary _ChangeCtr;
		private string _Name;
		private int _SelectedItemId;

        public PFSavedSelectedItem()
        {
        }

        #region Entity Properties
        /// <summary>
        /// This method maps the RecordID property to the field in the database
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
		
        /// <summary>
        /// This method maps the ChangeCtr property to the field in the database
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
		
        /// <summary>
        /// This method maps the Name property to the field in the database
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Name", DbType="NVarChar(255) NOT NULL", CanBeNull=false, UpdateCheck=UpdateCheck.Never)]
		public string Name
		{
			get
			{
				return this._Name;
			}
			set
			{
				if ((this._Name != value))
				{
					this.SendPropertyChanging();
					this._Name = value;
					this.SendPropertyChanged("Name");
				}
			}
		}
		
        /// <summary>
        /// This method maps the SelectedItemId property to the field in the database
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SelectedItemId", DbType="Int NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public int SelectedItemId
		{
			get
			{
				return this._SelectedItemId;
			}
			set
			{
				if ((this._SelectedItemId != value))
				{
					this.SendPropertyChanging();
					this._SelectedItemId = value;
					this.SendPropertyChanged("SelectedItemId");
				}
			}
		}
		#endregion

		[field: NonSerialized]
		public event PropertyChangingEventHandler PropertyChanging;
		[field: NonSerialized]
		public event PropertyChangedEventHandler PropertyChanged;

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
	}
	
    /// <summary>
    /// This class maps the Schedule entity to the underlying database table for LINQ to SQL usage.
    /// </summary>
    [global::System.Data.Linq.Mapping.TableAttribute(Name="Schedule")]
    [global::System.Serializable()]
	public class PFSchedule : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _RecordID;
		private global::System.Data.Linq.Binary _ChangeCtr;
		private int _Type;
		private string _Name;
		private System.DateTime _NextDue;
		private System.Nullable<System.DateTime> _NextDue2;
		private System.DateTime _CreationDate;
		private System.Nullable<short> _Frequency;
		private System.Nullable<System.DateTime> _LastDue;
		private System.Nullable<System.DateTime> _StartDate;
		private System.Nullable<System.DateTime> _EndDate;
		private System.Nullable<int> _Recurrence;
		private System.Nullable<int> _Times;
		private System.Nullable<int> _RemainingTimes;
		private System.Nullable<System.DateTime> _StartDate2;
		private System.Nullable<int> _SubPeriodFrequency;
		private System.Nullable<int> _SubPeriod;
		private System.Nullable<System.DateTime> _SubPeriodNextDue;
		private EntitySet<PFScheduleAction> _ScheduleAction;

        #region Entity Properties
        /// <summary>
        /// This method maps the RecordID property to the field in the database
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
		
        /// <summary>
        /// This method maps the ChangeCtr property to the field in the database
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
		
        /// <summary>
        /// This method maps the Type property to the field in the database
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Type", DbType="Int NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public int Type
		{
			get
			{
				return this._Type;
			}
			set
			{
				if ((this._Type != value))
				{
					this.SendPropertyChanging();
					this._Type = value;
					this.SendPropertyChanged("Type");
				}
			}
		}
		
        /// <summary>
        /// This method maps the Name property to the field in the database
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Name", DbType="NVarChar(255) NOT NULL", CanBeNull=false, UpdateCheck=UpdateCheck.Never)]
		public string Name
		{
			get
			{
				return this._Name;
			}
			set
			{
				if ((this._Name != value))
				{
					this.SendPropertyChanging();
					this._Name = value;
					this.SendPropertyChanged("Name");
				}
			}
		}
		
        /// <summary>
        /// This method maps the NextDue property to the field in the database
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_NextDue", DbType="DateTime NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public System.DateTime NextDue
		{
			get
			{
				return this._NextDue;
			}
			set
			{
				if ((this._NextDue != value))
				{
                    if (value < System.Data.SqlTypes.SqlDateTime.MinValue.Value || value > System.Data.SqlTypes.SqlDateTime.MaxValue.Value)
                    {
                        throw new HuxleyDataException(ExceptionCodes.InvalidDate, "Invalid Date", value);
                    }

					this.SendPropertyChanging();
					this._NextDue = value;
					this.SendPropertyChanged("NextDue");
				}
			}
		}
		
        /// <summary>
        /// This method maps the NextDue2 property to the field in the database
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_NextDue2", DbType="DateTime", UpdateCheck=UpdateCheck.Never)]
		public System.Nullable<System.DateTime> NextDue2
		{
			get
			{
				return this._NextDue2;
			}
			set
			{
				if ((this._NextDue2 != value))
				{                    
                    if (value.HasValue)
                    {
                        if (value.Value < System.Data.SqlTypes.SqlDateTime.MinValue.Value || value.Value > System.Data.SqlTypes.SqlDateTime.MaxValue.Value)
                        {
                            throw new HuxleyDataException(ExceptionCodes.InvalidDate, "Invalid Date", value);
                        }
                    }

					this.SendPropertyChanging();
					this._NextDue2 = value;
					this.SendPropertyChanged("NextDue2");
				}
			}
		}
		
        /// <summary>
        /// This method maps the CreationDate property to the field in the database
        /// </summary>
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
                    if (value < System.Data.SqlTypes.SqlDateTime.MinValue.Value || value > System.Data.SqlTypes.SqlDateTime.MaxValue.Value)
                    {
                        throw new HuxleyDataException(ExceptionCodes.InvalidDate, "Invalid Date", value);
                    }

					this.SendPropertyChanging();
					this._CreationDate = value;
					this.SendPropertyChanged("CreationDate");
				}
			}
		}
		
        /// <summary>
        /// This method maps the Frequency property to the field in the database
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Frequency", DbType="SmallInt", UpdateCheck=UpdateCheck.Never)]
		public System.Nullable<short> Frequency
		{
			get
			{
				return this._Frequency;
			}
			set
			{
				if ((this._Frequency != value))
				{
					this.SendPropertyChanging();
					this._Frequency = value;
					this.SendPropertyChanged("Frequency");
				}
			}
		}
		
        /// <summary>
        /// This method maps the LastDue property to the field in the database
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LastDue", DbType="DateTime", UpdateCheck=UpdateCheck.Never)]
		public System.Nullable<System.DateTime> LastDue
		{
			get
			{
				return this._LastDue;
			}
			set
			{
				if ((this._LastDue != value))
				{
                    if (value.HasValue)
                    {
                        if (value.Value < System.Data.SqlTypes.SqlDateTime.MinValue.Value || value.Value > System.Data.SqlTypes.SqlDateTime.MaxValue.Value)
                        {
                            throw new HuxleyDataException(ExceptionCodes.InvalidDate, "Invalid Date", value);
                        }
                    }

					this.SendPropertyChanging();
					this._LastDue = value;
					this.SendPropertyChanged("LastDue");
				}
			}
		}
		
        /// <summary>
        /// This method maps the StartDate property to the field in the database
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_StartDate", DbType="DateTime", UpdateCheck=UpdateCheck.Never)]
		public System.Nullable<System.DateTime> StartDate
		{
			get
			{
				return this._StartDate;
			}
			set
			{
				if ((this._StartDate != value))
				{
                    if (value.HasValue)
                    {
                        if (value.Value < System.Data.SqlTypes.SqlDateTime.MinValue.Value || value.Value > System.Data.SqlTypes.SqlDateTime.MaxValue.Value)
                        {
                            throw new HuxleyDataException(ExceptionCodes.InvalidDate, "Invalid Date", value);
                        }
                    }

					this.SendPropertyChanging();
					this._StartDate = value;
					this.SendPropertyChanged("StartDate");
				}
			}
		}
		
        /// <summary>
        /// This method maps the EndDate property to the field in the database
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_EndDate", DbType="DateTime", UpdateCheck=UpdateCheck.Never)]
		public System.Nullable<System.DateTime> EndDate
		{
			get
			{
				return this._EndDate;
			}
			set
			{
				if ((this._EndDate != value))
				{
                    if (value.HasValue)
                    {
                        if (value.Value < System.Data.SqlTypes.SqlDateTime.MinValue.Value || value.Value > System.Data.SqlTypes.SqlDateTime.MaxValue.Value)
                        {
                            throw new HuxleyDataException(ExceptionCodes.InvalidDate, "Invalid Date", value);
                        }
                    }

					this.SendPropertyChanging();
					this._EndDate = value;
					this.SendPropertyChanged("EndDate");
				}
			}
		}
		
        /// <summary>
        /// This method maps the Recurrence property to the field in the database
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Recurrence", DbType="Int", UpdateCheck=UpdateCheck.Never)]
		public System.Nullable<int> Recurrence
		{
			get
			{
				return this._Recurrence;
			}
			set
			{
				if ((this._Recurrence != value))
				{
					this.SendPropertyChanging();
					this._Recurrence = value;
					this.SendPropertyChanged("Recurrence");
				}
			}
		}
		
        /// <summary>
        /// This method maps the Times property to the field in the database
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Times", DbType="Int", UpdateCheck=UpdateCheck.Never)]
		public System.Nullable<int> Times
		{
			get
			{
				return this._Times;
			}
			set
			{
				if ((this._Times != value))
				{
					this.SendPropertyChanging();
					this._Times = value;
					this.SendPropertyChanged("Times");
				}
			}
		}
		
        /// <summary>
        /// This method maps the RemainingTimes property to the field in the database
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_RemainingTimes", DbType="Int", UpdateCheck=UpdateCheck.Never)]
		public System.Nullable<int> RemainingTimes
		{
			get
			{
				return this._RemainingTimes;
			}
			set
			{
				if ((this._RemainingTimes != value))
				{
					this.SendPropertyChanging();
					this._RemainingTimes = value;
					this.SendPropertyChanged("RemainingTimes");
				}
			}
		}
		
        /// <summary>
        /// This method maps the StartDate2 property to the field in the database
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_StartDate2", DbType="DateTime", UpdateCheck=UpdateCheck.Never)]
		public System.Nullable<System.DateTime> StartDate2
		{
			get
			{
				return this._StartDate2;
			}
			set
			{
				if ((this._StartDate2 != value))
				{
                    if (value.HasValue)
                    {
                        if (value.Value < System.Data.SqlTypes.SqlDateTime.MinValue.Value || value.Value > System.Data.SqlTypes.SqlDateTime.MaxValue.Value)
                        {
                            throw new HuxleyDataException(ExceptionCodes.InvalidDate, "Invalid Date", value);
                        }
                    }

					this.SendPropertyChanging();
					this._StartDate2 = value;
					this.SendPropertyChanged("StartDate2");
				}
			}
		}
		
        /// <summary>
        /// This method maps the SubPeriodFrequency property to the field in the database
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SubPeriodFrequency", DbType="Int", UpdateCheck=UpdateCheck.Never)]
		public System.Nullable<int> SubPeriodFrequency
		{
			get
			{
				return this._SubPeriodFrequency;
			}
			set
			{
				if ((this._SubPeriodFrequency != value))
				{
					this.SendPropertyChanging();
					this._SubPeriodFrequency = value;
					this.SendPropertyChanged("SubPeriodFrequency");
				}
			}
		}
		
        /// <summary>
        /// This method maps the SubPeriod property to the field in the database
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SubPeriod", DbType="Int", UpdateCheck=UpdateCheck.Never)]
		public System.Nullable<int> SubPeriod
		{
			get
			{
				return this._SubPeriod;
			}
			set
			{
				if ((this._SubPeriod != value))
				{
					this.SendPropertyChanging();
					this._SubPeriod = value;
					this.SendPropertyChanged("SubPeriod");
				}
			}
		}
		
        /// <summary>
        /// This method maps the SubPeriodNextDue property to the field in the database
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SubPeriodNextDue", DbType="DateTime", UpdateCheck=UpdateCheck.Never)]
		public System.Nullable<System.DateTime> SubPeriodNextDue
		{
			get
			{
				return this._SubPeriodNextDue;
			}
			set
			{
				if ((this._SubPeriodNextDue != value))
				{
                    if (value.HasValue)
                    {
                        if (value.Value < System.Data.SqlTypes.SqlDateTime.MinValue.Value || value.Value > System.Data.SqlTypes.SqlDateTime.MaxValue.Value)
                        {
                            throw new HuxleyDataException(ExceptionCodes.InvalidDate, "Invalid Date", value);
                        }
                    }

					this.SendPropertyChanging();
					this._SubPeriodNextDue = value;
					this.SendPropertyChanged("SubPeriodNextDue");
				}
			}
		}
		
		/// <summary>
        /// This method represents the parent entity for the one to many relationship of Schedule:ScheduleAction
        /// </summary>
        [global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_ScheduleAction_Schedule", Storage="_ScheduleAction", ThisKey="RecordID", OtherKey="ScheduleId", DeleteRule="NO ACTION")]
		public EntitySet<PFScheduleAction> ScheduleAction
		{
			get
			{
				return this._ScheduleAction;
			}
			set
			{
				this._ScheduleAction.Assign(value);
			}
		}		
        #endregion

        #region PropertyChanging-PropertyChanged event handling
        [field: NonSerialized]
        public event PropertyChangingEventHandler PropertyChanging;
        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        protected virtual void SendPropertyChanging()
        {
            if (this.PropertyChanging != null)
            {
                this.PropertyChanging(this, emptyChangingEventArgs);
            }
        }
        protected virtual void SendPropertyChanged(string propertyName)
        {
            if (this.PropertyChanged != null)
            {
                this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
        #endregion
        public PFSchedule()
        {
			this._ScheduleAction = new EntitySet<PFScheduleAction>(new Action<PFScheduleAction>(this.attach_ScheduleAction), new Action<PFScheduleAction>(this.detach_ScheduleAction));
        }
		
        private void attach_ScheduleAction(PFScheduleAction entity)
        {
            this.SendPropertyChanging();
            entity.Schedule = this;
        }
        private void detach_ScheduleAction(PFScheduleAction entity)
        {
            this.SendPropertyChanging();
            entity.Schedule = null;
        }
	}
}
