/*
 * Maps one row of the EmployeePayrollHistory table for LINQ to SQL: a year, a payroll month and an
 * employee id, plus the PEmployeePayrollHistoryPayrollCategory rows whose EmployeePayrollHistoryId
 * points at this RecordId. Each column setter does nothing for an equal value and otherwise raises
 * PropertyChanging, stores the value, then raises PropertyChanged, which is how a change-tracking
 * context sees edits. Adding or removing children in the set runs the attach and detach callbacks,
 * which keep each child's back-reference in step.
 */
namespace VALNEVIK.Huxley.Presentation.Entities
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Linq.Expressions;
	using System.ComponentModel;
	using System;

	[Serializable]
	[global::System.Data.Linq.Mapping.TableAttribute(Name="EmployeePayrollHistory")]
	public class PEmployeePayrollHistory : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// Shared by every instance and every property, so the changing event carries an empty
		/// property name and listeners learn only that something on this object is about to change.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _RecordId;
		
		private System.Data.Linq.Binary _ChangeCtr;
		
		private int _Year;
		
		private int _PayrollMonth;
		
		private int _EmployeeId;
		
		private EntitySet<PEmployeePayrollHistoryPayrollCategory> _EmployeePayrollHistoryPayrollCategory;
		
		public PEmployeePayrollHistory()
		{
			// The set gets callbacks rather than being left plain so that Add and Remove on it
			// also set or clear the child's EmployeePayrollHistory reference.
			this._EmployeePayrollHistoryPayrollCategory = new EntitySet<PEmployeePayrollHistoryPayrollCategory>(new Action<PEmployeePayrollHistoryPayrollCategory>(this.attach_EmployeePayrollHistoryPayrollCategory), new Action<PEmployeePayrollHistoryPayrollCategory>(this.detach_EmployeePayrollHistoryPayrollCategory));
		}
		
		/// <summary>
		/// The database assigns this identity and AutoSync.OnInsert reads it back after an insert,
		/// so it stays 0 on a new object until then.
		/// </summary>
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
		/// Row version for optimistic concurrency: the other columns use UpdateCheck.Never, so this
		/// value alone decides whether an update finds the row unchanged, and it is refreshed after
		/// every insert and update.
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
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_EmployeePayrollHistoryPayrollCategory_EmployeePayrollHistory", Storage="_EmployeePayrollHistoryPayrollCategory", ThisKey="RecordId", OtherKey="EmployeePayrollHistoryId", DeleteRule="NO ACTION")]
		public EntitySet<PEmployeePayrollHistoryPayrollCategory> EmployeePayrollHistoryPayrollCategory
		{
			get
			{
				return this._EmployeePayrollHistoryPayrollCategory;
			}
			set
			{
				// Assign replaces the contents of the existing set instead of swapping the
				// EntitySet object, so the attach and detach callbacks still run for the items
				// involved.
				this._EmployeePayrollHistoryPayrollCategory.Assign(value);
			}
		}
		
		/// <summary>
		/// Handlers are not serialized with the entity, so a deserialized copy starts with no
		/// listeners.
		/// </summary>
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

		/// <summary>
		/// Raises changing on this parent, then points the child here through its
		/// EmployeePayrollHistory setter, which also copies this RecordId into the child's key.
		/// </summary>
		private void attach_EmployeePayrollHistoryPayrollCategory(PEmployeePayrollHistoryPayrollCategory entity)
		{
			this.SendPropertyChanging();
			entity.EmployeePayrollHistory = this;
		}
		
		/// <summary>
		/// Clearing the child's reference through its setter also resets its
		/// EmployeePayrollHistoryId to 0.
		/// </summary>
		private void detach_EmployeePayrollHistoryPayrollCategory(PEmployeePayrollHistoryPayrollCategory entity)
		{
			this.SendPropertyChanging();
			entity.EmployeePayrollHistory = null;
		}
	}
}
