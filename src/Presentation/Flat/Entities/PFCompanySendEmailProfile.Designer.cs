namespace VALNEVIK.Huxley.Presentation.Flat.Entities
{
	using System.Data.Linq;
    using System.Data.Linq.Mapping;
    using System.Data;
    using System.Linq.Expressions;
    using System.ComponentModel;
    using System;

	[global::System.Data.Linq.Mapping.TableAttribute(Name="CompanySendEmailProfile")]
	[global::System.Serializable()]
	public class PFCompanySendEmailProfile : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private int _RecordID;
		
		private Binary _ChangeCtr;
		
		private string _FromName;
		
		private string _ReplyToEmail;
		
		private bool _CCMe;
		
		private string _CCToEmail;
		
		private int _SendEmailOption;

		public PFCompanySendEmailProfile()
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_FromName", DbType="NVarChar(256) NOT NULL", CanBeNull=false, UpdateCheck=UpdateCheck.Never)]
		public string FromName
		{
			get
			{
				return this._FromName;
			}
			set
			{
				if ((this._FromName != value))
				{
                    this.SendPropertyChanging();
					this._FromName = value;
                    this.SendPropertyChanged("FromName");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ReplyToEmail", DbType="NVarChar(256) NOT NULL", CanBeNull=false, UpdateCheck=UpdateCheck.Never)]
		public string ReplyToEmail
		{
			get
			{
				return this._ReplyToEmail;
			}
			set
			{
				if ((this._ReplyToEmail != value))
				{
                    this.SendPropertyChanging();
					this._ReplyToEmail = value;
                    this.SendPropertyChanged("ReplyToEmail");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CCMe", DbType="Bit NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public bool CCMe
		{
			get
			{
				return this._CCMe;
			}
			set
			{
				if ((this._CCMe != value))
				{
                    this.SendPropertyChanging();
					this._CCMe = value;
                    this.SendPropertyChanged("CCMe");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CCToEmail", DbType="NVarChar(256)", UpdateCheck=UpdateCheck.Never)]
		public string CCToEmail
		{
			get
			{
				return this._CCToEmail;
			}
			set
			{
				if ((this._CCToEmail != value))
				{
                    this.SendPropertyChanging();
					this._CCToEmail = value;
                    this.SendPropertyChanged("CCToEmail");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SendEmailOption", DbType="Int NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public int SendEmailOption
		{
			get
			{
				return this._SendEmailOption;
			}
			set
			{
				if ((this._SendEmailOption != value))
				{
                    this.SendPropertyChanging();
					this._SendEmailOption = value;
                    this.SendPropertyChanged("SendEmailOption");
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
