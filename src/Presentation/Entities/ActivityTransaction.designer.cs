#pragma warning disable 1591

using System;
using System.ComponentModel;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Data.SqlTypes;
using VALNEVIK.Huxley.API;

namespace VALNEVIK.Huxley.Presentation.Entities
{
	[Serializable]
	[global::System.Data.Linq.Mapping.TableAttribute(Name="ActivityTransaction")]
	public class PActivityTransaction : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _RecordID;
		
		private global::System.Data.Linq.Binary _ChangeCtr;
		
		private System.Nullable<System.DateTime> _ActivityTransactionDate;

		private EntitySet<PActivityTransactionLine> _ActivityTransactionLine;
		
		private EntitySet<PSaleEvent> _SaleEvent;

		
		public PActivityTransaction()
		{
			this._ActivityTransactionLine = new EntitySet<PActivityTransactionLine>(new Action<PActivityTransactionLine>(this.attach_ActivityTransactionLine), new Action<PActivityTransactionLine>(this.detach_ActivityTransactionLine));
			this._SaleEvent = new EntitySet<PSaleEvent>(new Action<PSaleEvent>(this.attach_SaleEvent), new Action<PSaleEvent>(this.detach_SaleEvent));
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ActivityTransactionDate", DbType="DateTime", UpdateCheck=UpdateCheck.Never)]
		public System.Nullable<System.DateTime> ActivityTransactionDate
		{
			get
			{
				return this._ActivityTransactionDate;
			}
			set
			{
				if ((this._ActivityTransactionDate != value))
				{
					if (value.HasValue)
					{
						if ((value.Value < (DateTime)SqlDateTime.MinValue) || (value.Value > (DateTime)SqlDateTime.MaxValue))
						{
							throw new HuxleyDataException(ExceptionCodes.InvalidValue, "Invalid Date", new object[] { value });
						}
					}

					this.SendPropertyChanging();
					this._ActivityTransactionDate = value;
					this.SendPropertyChanged("ActivityTransactionDate");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_ActivityTransactionLine_ActivityTransaction", Storage="_ActivityTransactionLine", ThisKey="RecordID", OtherKey="ActivityTransactionId", DeleteRule="NO ACTION")]
		public EntitySet<PActivityTransactionLine> ActivityTransactionLine
		{
			get
			{
				return this._ActivityTransactionLine;
			}
			set
			{
				this._ActivityTransactionLine.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_BusinessEvent_ActivityTransaction", Storage="_SaleEvent", ThisKey="RecordID", OtherKey="ActivityTransactionId", DeleteRule="NO ACTION")]
		public EntitySet<PSaleEvent> SaleEvent
		{
			get
			{
				return this._SaleEvent;
			}
			set
			{
				this._SaleEvent.Assign(value);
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
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}

		private void attach_ActivityTransactionLine(PActivityTransactionLine entity)
		{
			this.SendPropertyChanging();
			entity.ActivityTransaction = this;
		}
		
		private void detach_ActivityTransactionLine(PActivityTransactionLine entity)
		{
			this.SendPropertyChanging();
			entity.ActivityTransaction = null;
		}
		
		private void attach_SaleEvent(PSaleEvent entity)
		{
			this.SendPropertyChanging();
			entity.ActivityTransaction = this;
		}
		
		private void detach_SaleEvent(PSaleEvent entity)
		{
			this.SendPropertyChanging();
			entity.ActivityTransaction = null;
		}
	}
	
	[Serializable]
	[global::System.Data.Linq.Mapping.TableAttribute(Name="ActivityTransactionLine")]
	public class PActivityTransactionLine : INotifyPropertyChanging, INotifyPropertyChanged
	{
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _RecordID;
		
		private global::System.Data.Linq.Binary _ChangeCtr;

		private System.Nullable<int> _ActivityId;
		
		private System.Nullable<int> _ActivityTransactionId;
		
		private System.Nullable<decimal> _BillAmount;
		
		private System.Nullable<decimal> _BillUnits;

		private System.Nullable<decimal> _AdjustmentAmount;
		
		private System.Nullable<decimal> _AdjustmentUnits;
		
		private System.Nullable<double> _Rate;

		private System.Nullable<decimal> _CostOfSaleAmount;

		private EntityRef<PActivity> _Activity;
		
		private EntityRef<PActivityTransaction> _ActivityTransaction;

		public PActivityTransactionLine()
		{
			this._Activity = default(EntityRef<PActivity>);
			this._ActivityTransaction = default (EntityRef<PActivityTransaction>);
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ActivityId", DbType="Int", UpdateCheck=UpdateCheck.Never)]
		public System.Nullable<int> ActivityId
		{
			get
			{
				return this._ActivityId;
			}
			set
			{
				if ((this._ActivityId != value))
				{
					if (this._Activity.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}

					this.SendPropertyChanging();
					this._ActivityId = value;
					this.SendPropertyChanged("ActivityId");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ActivityTransactionId", DbType="Int", UpdateCheck=UpdateCheck.Never)]
		public System.Nullable<int> ActivityTransactionId
		{
			get
			{
				return this._ActivityTransactionId;
			}
			set
			{
				if ((this._ActivityTransactionId != value))
				{
					if (this._ActivityTransaction.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}

					this.SendPropertyChanging();
					this._ActivityTransactionId = value;
					this.SendPropertyChanged("ActivityTransactionId");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BillAmount", DbType="Decimal(19,6)", UpdateCheck=UpdateCheck.Never)]
		public System.Nullable<decimal> BillAmount
		{
			get
			{
				return this._BillAmount;
			}
			set
			{
				if ((this._BillAmount != value))
				{
					if (value.HasValue)
					{
						try
						{
							SqlDecimal.ConvertToPrecScale(new SqlDecimal(value.Value), 19, 6);
						}
						catch (Exception ex)
						{
							throw new HuxleyDataException(ExceptionCodes.InvalidValue, ex);
						}
					}

					this.SendPropertyChanging();
					this._BillAmount = value;
					this.SendPropertyChanged("BillAmount");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BillUnits", DbType="Decimal(19,6)", UpdateCheck=UpdateCheck.Never)]
		public System.Nullable<decimal> BillUnits
		{
			get
			{
				return this._BillUnits;
			}
			set
			{
				if ((this._BillUnits != value))
				{
					if (value.HasValue)
					{
						try
						{
							SqlDecimal.ConvertToPrecScale(new SqlDecimal(value.Value), 19, 6);
						}
						catch (Exception ex)
						{
							throw new HuxleyDataException(ExceptionCodes.InvalidValue, ex);
						}
					}

					this.SendPropertyChanging();
					this._BillUnits = value;
					this.SendPropertyChanged("BillUnits");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AdjustmentAmount", DbType="Decimal(19,6)", UpdateCheck=UpdateCheck.Never)]
		public System.Nullable<decimal> AdjustmentAmount
		{
			get
			{
				return this._AdjustmentAmount;
			}
			set
			{
				if ((this._AdjustmentAmount != value))
				{
					if (value.HasValue)
					{
						try
						{
							SqlDecimal.ConvertToPrecScale(new SqlDecimal(value.Value), 19, 6);
						}
						catch (Exception ex)
						{
							throw new HuxleyDataException(ExceptionCodes.InvalidValue, ex);
						}
					}

					this.SendPropertyChanging();
					this._AdjustmentAmount = value;
					this.SendPropertyChanged("AdjustmentAmount");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AdjustmentUnits", DbType="Decimal(19,6)", UpdateCheck=UpdateCheck.Never)]
		public System.Nullable<decimal> AdjustmentUnits
		{
			get
			{
				return this._AdjustmentUnits;
			}
			set
			{
				if ((this._AdjustmentUnits != value))
				{
					if (value.HasValue)
					{
						try
						{
							SqlDecimal.ConvertToPrecScale(new SqlDecimal(value.Value), 19, 6);
						}
						catch (Exception ex)
						{
							throw new HuxleyDataException(ExceptionCodes.InvalidValue, ex);
						}
					}

					this.SendPropertyChanging();
					this._AdjustmentUnits = value;
					this.SendPropertyChanged("AdjustmentUnits");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Rate", DbType="Float", UpdateCheck=UpdateCheck.Never)]
		public System.Nullable<double> Rate
		{
			get
			{
				return this._Rate;
			}
			set
			{
				if ((this._Rate != value))
				{
					this.SendPropertyChanging();
					this._Rate = value;
					this.SendPropertyChanged("Rate");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CostOfSaleAmount", DbType="Decimal(19,3)", UpdateCheck=UpdateCheck.Never)]
		public System.Nullable<decimal> CostOfSaleAmount
		{
			get
			{
				return this._CostOfSaleAmount;
			}
			set
			{
				if ((this._CostOfSaleAmount != value))
				{
					if (value.HasValue)
					{
						try
						{
							SqlDecimal.ConvertToPrecScale(new SqlDecimal(value.Value), 19, 3);
						}
						catch (Exception ex)
						{
							throw new HuxleyDataException(ExceptionCodes.InvalidValue, ex);
						}
					}

					this.SendPropertyChanging();
					this._CostOfSaleAmount = value;
					this.SendPropertyChanged("CostOfSaleAmount");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_ActivityTransactionLine_Activity", Storage="_Activity", ThisKey="ActivityId", OtherKey="RecordID", IsForeignKey=true)]
		public PActivity Activity
		{
			get
			{
				return this._Activity.Entity;
			}
			set
			{
				PActivity previousValue = this._Activity.Entity;

				if (((previousValue != value) 
							|| (this._Activity.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._Activity.Entity = null;
						previousValue.ActivityTransactionLine.Remove(this);
					}
					this._Activity.Entity = value;
					if ((value != null))
					{
						value.ActivityTransactionLine.Add(this);
						this._ActivityId = value.RecordID;
					}
					else
					{
						this._ActivityId = default(Nullable<int>);
					}
					this.SendPropertyChanged("Activity");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_ActivityTransactionLine_ActivityTransaction", Storage="_ActivityTransaction", ThisKey="ActivityTransactionId", OtherKey="RecordID", IsForeignKey=true)]
		public PActivityTransaction ActivityTransaction
		{
			get
			{
				return this._ActivityTransaction.Entity;
			}
			set
			{
				PActivityTransaction previousValue = this._ActivityTransaction.Entity;
				if (((previousValue != value) 
							|| (this._ActivityTransaction.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._ActivityTransaction.Entity = null;
						previousValue.ActivityTransactionLine.Remove(this);
					}
					this._ActivityTransaction.Entity = value;
					if ((value != null))
					{
						value.ActivityTransactionLine.Add(this);
						this._ActivityTransactionId = value.RecordID;
					}
					else
					{
						this._ActivityTransactionId = default(Nullable<int>);
					}
					this.SendPropertyChanged("ActivityTransaction");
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
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
	}
}
#pragma warning restore 1591
