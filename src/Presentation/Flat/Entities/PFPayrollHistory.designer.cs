using System;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Data;
using System.Collections.Generic;
using System.Linq.Expressions;
using System.ComponentModel;

namespace VALNEVIK.Huxley.Presentation.Flat.Entities
{
	[global::System.Serializable]
	[global::System.Data.Linq.Mapping.TableAttribute(Name="PayrollHistory")]
	public class PFPayrollHistory : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _RecordID;
		
		private System.Data.Linq.Binary _ChangeCtr;
		
		private int _EmpCardRecordId;
		
		private EntityRef<PFCard> _Card;

		public PFPayrollHistory()
		{
			this._Card = default(EntityRef<PFCard>);
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_RecordID", AutoSync = AutoSync.OnInsert, DbType = "Int NOT NULL IDENTITY", IsPrimaryKey = true, IsDbGenerated = true, UpdateCheck = UpdateCheck.Never)]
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
		public System.Data.Linq.Binary ChangeCtr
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
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_EmpCardRecordId", DbType="Int NOT NULL", UpdateCheck=UpdateCheck.Never)]
        public int EmpCardRecordId
		{
			get
			{
                return this._EmpCardRecordId;
			}
			set
            {               
                if ((this._EmpCardRecordId != value))
                {
                    if (this._Card.HasLoadedOrAssignedValue)
                    {
                        throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
                    }
                    this.SendPropertyChanging();
                    this._EmpCardRecordId = value;
                    this.SendPropertyChanged("EmpCardRecordId");
                }


			}

            
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_PayrollHistory_EmpCard", Storage="_Card", ThisKey="EmpCardRecordId", OtherKey="RecordID", IsForeignKey=true)]
        public PFCard Card
		{
			get
			{
				
                return this._Card.Entity;
			}
			set
			{
                PFCard previousValue = this._Card.Entity;
                if (((previousValue != value) 
                            || (this._Card.HasLoadedOrAssignedValue == false)))
                {
                    this.SendPropertyChanging();
                    if ((previousValue != null))
                    {
                        this._Card.Entity = null;
                        previousValue.PayrollHistory.Remove(this);
                    }
                    this._Card.Entity = value;
                    if ((value != null))
                    {
                        value.PayrollHistory.Add(this);
                        this._EmpCardRecordId = value.RecordID;
                    }
                    else
                    {
                        this._EmpCardRecordId = default(int);
                    }
                    this.SendPropertyChanged("Card");
                }
			}
		}
		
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
				PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
	}
}
