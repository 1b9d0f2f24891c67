namespace VALNEVIK.Huxley.Presentation.Flat.Entities
{
	using System.Data.Linq;
    using System.Data.Linq.Mapping;
    using System.Data;
    using System.Linq.Expressions;
    using System.ComponentModel;
    using System;

	[global::System.Data.Linq.Mapping.TableAttribute(Name="CompanyProperty")]
	[global::System.Serializable()]
	public class PFCompanyProperty : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private int _RecordID;
		
		private Binary _ChangeCtr;
		
		private int _Type;
		
		private string _Name;
		
		private System.Nullable<long> _ValueLong;
		
		private System.Nullable<bool> _ValueBool;
		
		private System.Nullable<System.DateTime> _ValueDateTime;
		
		private System.Nullable<double> _ValueFloat;
		
		private System.Nullable<int> _ValueInt;
		
		private string _ValueString;

		public PFCompanyProperty()
		{
		}
		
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

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_ChangeCtr", AutoSync = AutoSync.Always, DbType = "rowversion NOT NULL", CanBeNull = false, IsDbGenerated = true, IsVersion = true, UpdateCheck = UpdateCheck.Never)]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Name", DbType="NVarChar(255)", UpdateCheck=UpdateCheck.Never)]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ValueLong", DbType="BigInt", UpdateCheck=UpdateCheck.Never)]
		public System.Nullable<long> ValueLong
		{
			get
			{
				return this._ValueLong;
			}
			set
			{
				if ((this._ValueLong != value))
				{
                    this.SendPropertyChanging();
					this._ValueLong = value;
                    this.SendPropertyChanged("ValueLong");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ValueBool", DbType="Bit", UpdateCheck=UpdateCheck.Never)]
		public System.Nullable<bool> ValueBool
		{
			get
			{
				return this._ValueBool;
			}
			set
			{
				if ((this._ValueBool != value))
				{
                    this.SendPropertyChanging();
					this._ValueBool = value;
                    this.SendPropertyChanged("ValueBool");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ValueDateTime", DbType="DateTime", UpdateCheck=UpdateCheck.Never)]
		public System.Nullable<System.DateTime> ValueDateTime
		{
			get
			{
				return this._ValueDateTime;
			}
			set
			{
				if ((this._ValueDateTime != value))
				{
					if (value != null)
					{
						if (value.Value < System.Data.SqlTypes.SqlDateTime.MinValue.Value
                                    || value.Value > System.Data.SqlTypes.SqlDateTime.MaxValue.Value)
						{
												throw new VALNEVIK.Huxley.API.HuxleyDataException(VALNEVIK.Huxley.API.ExceptionCodes.INVALID_DATE, "Invalid Date", new object[] { value });
						}
					}
					
                    this.SendPropertyChanging();
					this._ValueDateTime = value;
                    this.SendPropertyChanged("ValueDateTime");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ValueFloat", DbType="Float", UpdateCheck=UpdateCheck.Never)]
		public System.Nullable<double> ValueFloat
		{
			get
			{
				return this._ValueFloat;
			}
			set
			{
				if ((this._ValueFloat != value))
				{
                    this.SendPropertyChanging();
					this._ValueFloat = value;
                    this.SendPropertyChanged("ValueFloat");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ValueInt", DbType="Int", UpdateCheck=UpdateCheck.Never)]
		public System.Nullable<int> ValueInt
		{
			get
			{
				return this._ValueInt;
			}
			set
			{
				if ((this._ValueInt != value))
				{
                    this.SendPropertyChanging();
					this._ValueInt = value;
                    this.SendPropertyChanged("ValueInt");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ValueString", DbType="NVarChar(255)", UpdateCheck=UpdateCheck.Never)]
		public string ValueString
		{
			get
			{
				return this._ValueString;
			}
			set
			{
				if ((this._ValueString != value))
				{
                    this.SendPropertyChanging();
					this._ValueString = value;
                    this.SendPropertyChanged("ValueString");
				}
			}
		}
		                
        #region INotifyPropertyChanged and INotifyPropertyChanging Members

        [field: global::System.NonSerialized()]
        public event PropertyChangingEventHandler PropertyChanging;
        [field: global::System.NonSerialized()]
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

        private static System.ComponentModel.PropertyChangingEventArgs emptyChangingEventArgs = new System.ComponentModel.PropertyChangingEventArgs(String.Empty);

        #endregion
	}
}
#pragma warning restore 1591
