/*
 * Maps one row of EmployeePayrollHistoryPayrollCategory: an amount under a payroll category for
 * one payroll history record. The row holds two foreign keys, EmployeePayrollHistoryId and
 * PayrollCategoryId, next to EntityRef fields for the objects they point to, and each id setter
 * refuses a change once its reference has been loaded or assigned, so key and reference cannot
 * disagree. Setting EmployeePayrollHistory moves the row between parents' sets and copies the
 * parent's RecordId into the key.
 */
namespace VALNEVIK.Huxley.Presentation.Entities
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Collections.Generic;
	using System.Linq.Expressions;
	using System.ComponentModel;
	using System;

	[Serializable]
	[global::System.Data.Linq.Mapping.TableAttribute(Name="EmployeePayrollHistoryPayrollCategory")]
	public class PEmployeePayrollHistoryPayrollCategory : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _RecordId;
		
		private System.Data.Linq.Binary _ChangeCtr;
		
		private int _EmployeePayrollHistoryId;
		
		private int _PayrollCategoryType;
		
		private int _PayrollCategoryId;
		
		private decimal _Amount;
		
		/// <summary>
		/// HasLoadedOrAssignedValue on this field tells the id setter and the reference setter
		/// whether a parent has been loaded or assigned yet.
		/// </summary>
		private EntityRef<PEmployeePayrollHistory> _EmployeePayrollHistory;
		
		private EntityRef<PPayrollCategory> _PayrollCategory;
		
		public PEmployeePayrollHistoryPayrollCategory()
		{
			this._EmployeePayrollHistory = default(EntityRef<PEmployeePayrollHistory>);
			this._PayrollCategory = default(EntityRef<PPayrollCategory>);
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_RecordId", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true, UpdateCheck=UpdateCheck.Never)]
		public int RecordId
		{
			get
			{
				return this._RecordId;
			}
			set
			{
				if ((this._RecordId != value))
				{
					this.SendPropertyChanging();
					this._RecordId = value;
					this.SendPropertyChanged("RecordId");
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_EmployeePayrollHistoryId", DbType="Int NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public int EmployeePayrollHistoryId
		{
			get
			{
				return this._EmployeePayrollHistoryId;
			}
			set
			{
				if ((this._EmployeePayrollHistoryId != value))
				{
					// Once the reference is set, the key has to change through
					// EmployeePayrollHistory, which updates both together; changing the id alone
					// here throws.
					if (this._EmployeePayrollHistory.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._EmployeePayrollHistoryId = value;
					this.SendPropertyChanged("EmployeePayrollHistoryId");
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
					// Same rule as EmployeePayrollHistoryId: after PayrollCategory is loaded or
					// assigned, this id cannot be set directly.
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Amount", DbType="Decimal(19,6) NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public decimal Amount
		{
			get
			{
				return this._Amount;
			}
			set
			{
				if ((this._Amount != value))
				{
					try 
					{
						// Checks that the value fits Decimal(19,6), which leaves 13 digits before
						// the point; 10000000000000m, with 14, makes the conversion throw. The
						// converted result is not kept, so the value stored is the one passed in.
						System.Data.SqlTypes.SqlDecimal.ConvertToPrecScale(new System.Data.SqlTypes.SqlDecimal(value), 19, 6);
					}
					catch (System.Exception exception)
					{
						// The failure is rethrown as a HuxleyDataException wrapping the original,
						// and because this comes before any event or store, the field keeps its
						// old value.
						throw new VALNEVIK.Huxley.API.HuxleyDataException(VALNEVIK.Huxley.API.ExceptionCodes.Db_RequiredRecordNotFound, exception);
					}
					this.SendPropertyChanging();
					this._Amount = value;
					this.SendPropertyChanged("Amount");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_EmployeePayrollHistoryPayrollCategory_EmployeePayrollHistory", Storage="_EmployeePayrollHistory", ThisKey="EmployeePayrollHistoryId", OtherKey="RecordId", IsForeignKey=true)]
		public PEmployeePayrollHistory EmployeePayrollHistory
		{
			get
			{
				return this._EmployeePayrollHistory.Entity;
			}
			set
			{
				// The second test lets the first assignment through even when the value equals the
				// current null Entity, so assigning null still marks the reference as assigned.
				if (((this._EmployeePayrollHistory.Entity != value) 
							|| (this._EmployeePayrollHistory.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((this._EmployeePayrollHistory.Entity != null))
					{
						// The old parent's reference is cleared before removing this row from its
						// set, so when that set's detach callback assigns null back to this
						// property, the test above finds nothing to change.
						PEmployeePayrollHistory previousEmployeePayrollHistory = this._EmployeePayrollHistory.Entity;
						this._EmployeePayrollHistory.Entity = null;
						previousEmployeePayrollHistory.EmployeePayrollHistoryPayrollCategory.Remove(this);
					}
					// Stored before adding to the new parent's set for the same reason: its attach
					// callback then assigns this same parent and the setter returns at once.
					this._EmployeePayrollHistory.Entity = value;
					if ((value != null))
					{
						value.EmployeePayrollHistoryPayrollCategory.Add(this);
						// The key is copied at this moment; a parent not yet inserted still has
						// RecordId 0, so the copy is 0 as well.
						this._EmployeePayrollHistoryId = value.RecordId;
					}
					else
					{
						// With no parent the key falls back to 0.
						this._EmployeePayrollHistoryId = default(int);
					}
					this.SendPropertyChanged("EmployeePayrollHistory");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_EmployeePayrollHistoryPayrollCategory_PayrollCategory", Storage="_PayrollCategory", ThisKey="PayrollCategoryId", OtherKey="RecordID", IsForeignKey=true)]
		public PPayrollCategory PayrollCategory
		{
			get
			{
				return this._PayrollCategory.Entity;
			}
			set
			{
				// Only the stored reference changes; unlike EmployeePayrollHistory, no collection
				// on the other side is touched here.
				if ((this._PayrollCategory.Entity != value))
				{
					this.SendPropertyChanging();
					this._PayrollCategory.Entity = value;
					this.SendPropertyChanged("PayrollCategory");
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
