/*
 * Maps one row of EmployeePayrollHistory for LINQ to SQL. The row is identified by an identity key
 * and carries a year, a payroll month and an employee id. It owns the collection of
 * PFEmployeePayrollHistoryPayrollCategory rows that point back to it. Scalar setters raise
 * PropertyChanging and PropertyChanged only when the value differs. The collection is an EntitySet
 * wired to two callbacks, so adding a child to it sets that child's EmployeePayrollHistory
 * reference, and removing one clears it.
 */
using System;
using System.Data.Linq;
using System.Data.Linq.Mapping;

namespace VALNEVIK.Huxley.Presentation.Flat.Entities {
	
	
	[global::System.Serializable()]
	[global::System.Data.Linq.Mapping.TableAttribute(Name="EmployeePayrollHistory")]
	public class PFEmployeePayrollHistory : System.ComponentModel.INotifyPropertyChanging, System.ComponentModel.INotifyPropertyChanged
	{
		
		/// <summary>
		/// Shared, allocation-free argument for every PropertyChanging event; its property name is
		/// empty, so it does not say which member is changing.
		/// </summary>
		private static System.ComponentModel.PropertyChangingEventArgs emptyChangingEventArgs = new System.ComponentModel.PropertyChangingEventArgs(String.Empty);
		
		private int _RecordId;
		
		private System.Data.Linq.Binary _ChangeCtr;
		
		private int _Year;
		
		private int _PayrollMonth;
		
		/// <summary>
		/// Plain column with no association mapped in this class, so no reference is kept in step
		/// with it.
		/// </summary>
		private int _EmployeeId;
		
		private EntitySet<PFEmployeePayrollHistoryPayrollCategory> _EmployeePayrollHistoryPayrollCategory;

		public PFEmployeePayrollHistory()
		{
			// Built in the constructor, so the property never returns null and the attach and
			// detach callbacks are wired before any child is added or removed.
			this._EmployeePayrollHistoryPayrollCategory = new EntitySet<PFEmployeePayrollHistoryPayrollCategory>(new Action<PFEmployeePayrollHistoryPayrollCategory>(this.attach_EmployeePayrollHistoryPayrollCategory), new Action<PFEmployeePayrollHistoryPayrollCategory>(this.detach_EmployeePayrollHistoryPayrollCategory));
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
		
		/// <summary>
		/// Database-maintained row version; it is the one column checked for concurrent updates
		/// because the others use UpdateCheck.Never.
		/// </summary>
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PayrollMonth", DbType="Int NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public int PayrollMonth
		{
			get
			{
				return this._PayrollMonth;
			}
			set
			{
				if ((this._PayrollMonth != value))
				{
					this.SendPropertyChanging();
					this._PayrollMonth = value;
					this.SendPropertyChanged("PayrollMonth");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_EmployeeId", DbType="Int NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public int EmployeeId
		{
			get
			{
				return this._EmployeeId;
			}
			set
			{
				if ((this._EmployeeId != value))
				{
					this.SendPropertyChanging();
					this._EmployeeId = value;
					this.SendPropertyChanged("EmployeeId");
				}
			}
		}
		
		/// <summary>
		/// ThisKey and OtherKey match this row's RecordId against each child's
		/// EmployeePayrollHistoryId.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_EmployeePayrollHistoryPayrollCategory_EmployeePayrollHistory", Storage="_EmployeePayrollHistoryPayrollCategory", ThisKey="RecordId", OtherKey="EmployeePayrollHistoryId", DeleteRule="NO ACTION")]
		public EntitySet<PFEmployeePayrollHistoryPayrollCategory> EmployeePayrollHistoryPayrollCategory
		{
			get
			{
				return this._EmployeePayrollHistoryPayrollCategory;
			}
			set
			{
				// Assign loads the given items into the existing set rather than replacing the
				// field, so the set object and its callbacks stay the same.
				this._EmployeePayrollHistoryPayrollCategory.Assign(value);
			}
		}
		
		[field: System.NonSerialized]
		public event System.ComponentModel.PropertyChangingEventHandler PropertyChanging;
		
		[field: System.NonSerialized]
		public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
		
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
				this.PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
			}
		}
		
		private void attach_EmployeePayrollHistoryPayrollCategory(PFEmployeePayrollHistoryPayrollCategory entity)
		{
			// Raised on this parent before the child's back-reference is set, so a listener sees
			// the parent as about to change when its collection gains a member.
			this.SendPropertyChanging();
			entity.EmployeePayrollHistory = this;
		}
		
		private void detach_EmployeePayrollHistoryPayrollCategory(PFEmployeePayrollHistoryPayrollCategory entity)
		{
			this.SendPropertyChanging();
			// Clears the removed child's back-reference so it no longer points at this row; the
			// parent raises PropertyChanging first, as on attach.
			entity.EmployeePayrollHistory = null;
		}
	}
}
