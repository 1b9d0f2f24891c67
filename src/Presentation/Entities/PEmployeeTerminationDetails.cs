/*
 * Maps one row of EmployeeTerminationDetails: a termination date, who terminated, a method code
 * and a reason, plus the PEmployeePayrollDetails rows whose TerminationDetailsId points at this
 * RecordId. Setters store a value only when it differs, wrapping the store in PropertyChanging and
 * PropertyChanged so a change-tracking context can see it, and the date setter also rejects values
 * outside the SQL Server datetime range. The set's attach and detach callbacks keep each
 * payroll-details row's EmployeeTerminationDetails reference in step with membership.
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
	[global::System.Data.Linq.Mapping.TableAttribute(Name="EmployeeTerminationDetails")]
	public class PEmployeeTerminationDetails : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _RecordId;
		
		private System.Data.Linq.Binary _ChangeCtr;
		
		private System.DateTime _TerminationDate;
		
		private string _TerminatedBy;
		
		private int _TerminationMethod;
		
		private string _TerminationReason;
		
		private EntitySet<PEmployeePayrollDetails> _EmployeePayrollDetails;
		
		public PEmployeeTerminationDetails()
		{
			// Built with callbacks so that adding or removing a payroll-details row also sets or
			// clears that row's reference back to this object.
			this._EmployeePayrollDetails = new EntitySet<PEmployeePayrollDetails>(new Action<PEmployeePayrollDetails>(this.attach_EmployeePayrollDetails), new Action<PEmployeePayrollDetails>(this.detach_EmployeePayrollDetails));
		}
		
		/// <summary>
		/// Database identity, read back after insert; it is 0 on a new object until then.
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
		/// Version column for optimistic concurrency, refreshed from the database after every
		/// insert and update.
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TerminationDate", DbType="DateTime NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public System.DateTime TerminationDate
		{
			get
			{
				return this._TerminationDate;
			}
			set
			{
				if ((this._TerminationDate != value))
				{
					// SqlDateTime covers a narrower range than DateTime, so for example
					// DateTime.MinValue is rejected here instead of reaching the datetime column.
					if (((value < System.Data.SqlTypes.SqlDateTime.MinValue.Value) 
								|| (value > System.Data.SqlTypes.SqlDateTime.MaxValue.Value)))
					{
						// The rejected value travels with the message, and neither the field nor
						// any event is touched.
						throw new VALNEVIK.Huxley.API.HuxleyDataException(VALNEVIK.Huxley.API.ExceptionCodes.Db_RequiredRecordNotFound, "Invalid Date", new object[] {
								value});
					}
					this.SendPropertyChanging();
					this._TerminationDate = value;
					this.SendPropertyChanged("TerminationDate");
				}
			}
		}
		
		/// <summary>
		/// Nullable NVarChar(255); the setter makes no length or null check, so both are left to
		/// the database.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TerminatedBy", DbType="NVarChar(255)", UpdateCheck=UpdateCheck.Never)]
		public string TerminatedBy
		{
			get
			{
				return this._TerminatedBy;
			}
			set
			{
				if ((this._TerminatedBy != value))
				{
					this.SendPropertyChanging();
					this._TerminatedBy = value;
					this.SendPropertyChanged("TerminatedBy");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TerminationMethod", DbType="Int NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public int TerminationMethod
		{
			get
			{
				return this._TerminationMethod;
			}
			set
			{
				if ((this._TerminationMethod != value))
				{
					this.SendPropertyChanging();
					this._TerminationMethod = value;
					this.SendPropertyChanged("TerminationMethod");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TerminationReason", DbType="NVarChar(255)", UpdateCheck=UpdateCheck.Never)]
		public string TerminationReason
		{
			get
			{
				return this._TerminationReason;
			}
			set
			{
				if ((this._TerminationReason != value))
				{
					this.SendPropertyChanging();
					this._TerminationReason = value;
					this.SendPropertyChanged("TerminationReason");
				}
			}
		}
		
		/// <summary>
		/// DeleteRule NO ACTION describes the database constraint: deleting a termination row does
		/// not cascade to the payroll-details rows that point at it.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_EmployeePayrollDetails_EmployeeTerminationDetails", Storage="_EmployeePayrollDetails", ThisKey="RecordId", OtherKey="TerminationDetailsId", DeleteRule="NO ACTION")]
		public EntitySet<PEmployeePayrollDetails> EmployeePayrollDetails
		{
			get
			{
				return this._EmployeePayrollDetails;
			}
			set
			{
				// Assign refills the existing set, so the attach and detach callbacks run for the
				// items added and removed.
				this._EmployeePayrollDetails.Assign(value);
			}
		}
		
		[field: NonSerialized]
		public event PropertyChangingEventHandler PropertyChanging;
		
		/// <summary>
		/// Not serialized, so a deserialized copy starts with no listeners.
		/// </summary>
		[field: NonSerialized]
		public event PropertyChangedEventHandler PropertyChanged;
		
		/// <summary>
		/// Called by every setter before the field changes, which lets a listener such as a change
		/// tracker act while the old value is still in place.
		/// </summary>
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

		private void attach_EmployeePayrollDetails(PEmployeePayrollDetails entity)
		{
			this.SendPropertyChanging();
			// Goes through the child's setter so its foreign key and reference follow this object.
			entity.EmployeeTerminationDetails = this;
		}
		
		private void detach_EmployeePayrollDetails(PEmployeePayrollDetails entity)
		{
			this.SendPropertyChanging();
			// Clears the child's reference when it leaves the set, again through its own setter.
			entity.EmployeeTerminationDetails = null;
		}
	}
}
