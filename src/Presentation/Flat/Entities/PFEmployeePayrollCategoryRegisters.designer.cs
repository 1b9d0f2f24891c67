namespace VALNEVIK.Huxley.Presentation.Flat.Entities {
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Collections.Generic;
	using System.Linq.Expressions;
	using System.ComponentModel;
	using System;

	[global::System.Data.Linq.Mapping.TableAttribute(Name="EmployeePayrollCategoryRegisters")]
	[global::System.Serializable()]
	public class PFEmployeePayrollCategoryRegisters : INotifyPropertyChanging, INotifyPropertyChanged
	{
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _RecordID;
		private System.Data.Linq.Binary _ChangeCtr;
		private int _PayrollCategoryType;
		private int _Year;
		private int _EmployeePayrollDetailsId;
		private int _PayrollCategoryId;
		private EntityRef<PFEmployeePayrollDetails> _EmployeePayrollDetails;
		private EntityRef<PFPayrollCategory> _PayrollCategory;
		private EntitySet<PFEmployeePayrollCategoryRegister> _EmployeePayrollCategoryRegister;
		[field: NonSerialized()]
		public event PropertyChangingEventHandler PropertyChanging;
		[field: NonSerialized()]
		public event PropertyChangedEventHandler PropertyChanged;
		public PFEmployeePayrollCategoryRegisters()
		{
			this._EmployeePayrollDetails = default(EntityRef<PFEmployeePayrollDetails>);
			this._PayrollCategory = default(EntityRef<PFPayrollCategory>);
			this._EmployeePayrollCategoryRegister = new EntitySet<PFEmployeePayrollCategoryRegister>(new Action<PFEmployeePayrollCategoryRegister>(this.attach_EmployeePayrollCategoryRegister), new Action<PFEmployeePayrollCategoryRegister>(this.detach_EmployeePayrollCategoryRegister));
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PayrollCategoryType", DbType="Int NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public int PayrollCategoryType
		{
			get
			{
				return this._PayrollCategoryType;
			}
			set
			{
				if ((this._PayrollCategoryType != value))
				{
					this.SendPropertyChanging();
					this._PayrollCategoryType = value;
					this.SendPropertyChanged("PayrollCategoryType");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Year", DbType="Int NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public int Year
		{
			get
			{
				return this._Year;
			}
			set
			{
				if ((this._Year != value))
				{
					this.SendPropertyChanging();
					this._Year = value;
					this.SendPropertyChanged("Year");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_EmployeePayrollDetailsId", DbType="Int NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public int EmployeePayrollDetailsId
		{
			get
			{
				return this._EmployeePayrollDetailsId;
			}
			set
			{
				if ((this._EmployeePayrollDetailsId != value))
				{
					if (this._EmployeePayrollDetails.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._EmployeePayrollDetailsId = value;
					this.SendPropertyChanged("EmployeePayrollDetailsId");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PayrollCategoryId", DbType="Int NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public int PayrollCategoryId
		{
			get
			{
				return this._PayrollCategoryId;
			}
			set
			{
				if ((this._PayrollCategoryId != value))
				{
					if (this._PayrollCategory.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._PayrollCategoryId = value;
					this.SendPropertyChanged("PayrollCategoryId");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_EmployeePayrollCategoryRegisters_EmployeePayrollDetails", Storage="_EmployeePayrollDetails", ThisKey="EmployeePayrollDetailsId", OtherKey="RecordID", IsForeignKey=true)]
		public PFEmployeePayrollDetails EmployeePayrollDetails
		{
			get
			{
				return this._EmployeePayrollDetails.Entity;
			}
			set
			{
				PFEmployeePayrollDetails previousValue = this._EmployeePayrollDetails.Entity;
				if (((previousValue != value) 
							|| (this._EmployeePayrollDetails.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._EmployeePayrollDetails.Entity = null;
						previousValue.EmployeePayrollCategoryRegisters.Remove(this);
					}
					this._EmployeePayrollDetails.Entity = value;
					if ((value != null))
					{
						value.EmployeePayrollCategoryRegisters.Add(this);
						this._EmployeePayrollDetailsId = value.RecordID;
					}
					else
					{
						this._EmployeePayrollDetailsId = default(int);
					}
					this.SendPropertyChanged("EmployeePayrollDetails");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_EmployeePayrollCategoryRegisters_PayrollCategory", Storage="_PayrollCategory", ThisKey="PayrollCategoryId", OtherKey="RecordID", IsForeignKey=true)]
		public PFPayrollCategory PayrollCategory
		{
			get
			{
				return this._PayrollCategory.Entity;
			}
			set
			{
				PFPayrollCategory previousValue = this._PayrollCategory.Entity;
				if (((previousValue != value) 
							|| (this._PayrollCategory.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._PayrollCategory.Entity = null;
						previousValue.EmployeePayrollCategoryRegisters.Remove(this);
					}
					this._PayrollCategory.Entity = value;
					if ((value != null))
					{
						value.EmployeePayrollCategoryRegisters.Add(this);
						this._PayrollCategoryId = value.RecordID;
					}
					else
					{
						this._PayrollCategoryId = default(int);
					}
					this.SendPropertyChanged("PayrollCategory");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_EmployeePayrollCategoryRegister_EmployeePayrollCategoryRegisters", Storage="_EmployeePayrollCategoryRegister", ThisKey="RecordID", OtherKey="EmployeePayrollCategoryRegistersId", DeleteRule="NO ACTION")]
		public EntitySet<PFEmployeePayrollCategoryRegister> EmployeePayrollCategoryRegister
		{
			get
			{
				return this._EmployeePayrollCategoryRegister;
			}
			set
			{
				this._EmployeePayrollCategoryRegister.Assign(value);
			}
		}
		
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
		
		private void attach_EmployeePayrollCategoryRegister(PFEmployeePayrollCategoryRegister entity)
		{
			this.SendPropertyChanging();
			entity.EmployeePayrollCategoryRegisters = this;
		}
		
		private void detach_EmployeePayrollCategoryRegister(PFEmployeePayrollCategoryRegister entity)
		{
			this.SendPropertyChanging();
			entity.EmployeePayrollCategoryRegisters = null;
		}
	}
}
#pragma warning restore 1591
