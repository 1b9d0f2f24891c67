/*
 * Maps an EmploymentClassification row to a LINQ to SQL entity that is the parent of employee
 * payroll details and pay-run classification rows. Setters raise PropertyChanging and
 * PropertyChanged only when the value differs. LastModified is first checked against the
 * SqlDateTime range, so an out-of-range date throws HuxleyDataException before the field or any
 * event is touched. Both child EntitySets are built in the constructor with attach and detach
 * callbacks that set or clear each child's EmploymentClassification reference.
 */
using System.Data;
namespace VALNEVIK.Huxley.Presentation.Entities
{
	using System;
	using System.ComponentModel;
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
    using VALNEVIK.Huxley.API;
	
	
	[Serializable()]
	[Table(Name="EmploymentClassification")]
	public class PEmploymentClassification : IPresentationTable, INotifyPropertyChanging, INotifyPropertyChanged
	{
		private int _RecordID;
		
		private Binary _ChangeCtr;
		
		private string _Description;
		
		private System.Nullable<System.Guid> _UID;
		
		private System.DateTime _LastModified;
		
		private EntitySet<PEmployeePayrollDetails> _EmployeePayrollDetails;
		
		private EntitySet<PPayRunEmployeeClassification> _PayRunEmployeeClassification;

        /// <summary>
        /// One shared instance serves every change notification, which is why PropertyChanging
        /// listeners get an empty property name.
        /// </summary>
        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

		public PEmploymentClassification()
		{
			// Both sets exist from construction, so every Add or Remove on them runs the matching
			// attach or detach callback.
			this._EmployeePayrollDetails = new EntitySet<PEmployeePayrollDetails>(new Action<PEmployeePayrollDetails>(this.attach_EmployeePayrollDetails), new Action<PEmployeePayrollDetails>(this.detach_EmployeePayrollDetails));
			this._PayRunEmployeeClassification = new EntitySet<PPayRunEmployeeClassification>(new Action<PPayRunEmployeeClassification>(this.attach_PayRunEmployeeClassification), new Action<PPayRunEmployeeClassification>(this.detach_PayRunEmployeeClassification));
		}

		[Column(Storage="_RecordID", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true, UpdateCheck=UpdateCheck.Never)]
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
		/// Database-filled rowversion; with every other column at UpdateCheck.Never, it is the only
		/// value LINQ to SQL compares when checking an update for conflicts.
		/// </summary>
		[Column(Storage="_ChangeCtr", AutoSync=AutoSync.Always, DbType="rowversion NOT NULL", CanBeNull=false, IsVersion=true, IsDbGenerated=true, UpdateCheck=UpdateCheck.Never)]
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
		
		[Column(Storage="_Description", DbType="NVarChar(255)", UpdateCheck=UpdateCheck.Never)]
		public string Description
		{
			get
			{
				return this._Description;
			}
			set
			{
				if ((this._Description != value))
				{
					this.SendPropertyChanging();
					this._Description = value;
					this.SendPropertyChanged("Description");
				}
			}
		}
		
		[Column(Storage="_UID", DbType="UniqueIdentifier", UpdateCheck=UpdateCheck.Never)]
		public System.Nullable<System.Guid> UID
		{
			get
			{
				return this._UID;
			}
			set
			{
				if ((this._UID != value))
				{
					this.SendPropertyChanging();
					this._UID = value;
					this.SendPropertyChanged("UID");
				}
			}
		}
		
		[Column(Storage="_LastModified", DbType="DateTime NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public System.DateTime LastModified
		{
			get
			{
				return this._LastModified;
			}
			set
			{
				if ((this._LastModified != value))
				{
					// Runs only when the value differs. An unset DateTime (DateTime.MinValue) is
					// below SqlDateTime.MinValue and is rejected before any event fires.
					if ((value < (DateTime)System.Data.SqlTypes.SqlDateTime.MinValue || value > (DateTime)System.Data.SqlTypes.SqlDateTime.MaxValue))
					{
						throw new HuxleyDataException(VALNEVIK.Huxley.API.ExceptionCodes.SqlError, "Invalid Date", new object[]{value});
					}

					this.SendPropertyChanging();
					this._LastModified = value;
					this.SendPropertyChanged("LastModified");
				}
			}
		}
		
		[Association(Name="FK_EmployeePayrollDetails_EmploymentClassification", Storage="_EmployeePayrollDetails", ThisKey="RecordID", OtherKey="EmploymentClassificationId", DeleteRule="NO ACTION")]
		public EntitySet<PEmployeePayrollDetails> EmployeePayrollDetails
		{
			get
			{
				return this._EmployeePayrollDetails;
			}
			set
			{
				// Assign replaces the set's contents; detach and attach callbacks run for each
				// item removed or added.
				this._EmployeePayrollDetails.Assign(value);
			}
		}
		
		[Association(Name="FK_PayRunEmployeeClassification_EmploymentClassification", Storage="_PayRunEmployeeClassification", ThisKey="RecordID", OtherKey="EmploymentClassificationId", DeleteRule="NO ACTION")]
		public EntitySet<PPayRunEmployeeClassification> PayRunEmployeeClassification
		{
			get
			{
				return this._PayRunEmployeeClassification;
			}
			set
			{
				this._PayRunEmployeeClassification.Assign(value);
			}
		}

		#region INotifyPropertyChanging and INotifyPropertyChanged Members

		/// <summary>
		/// NonSerialized keeps handlers out of serialization of this [Serializable] entity, so a
		/// deserialized copy starts with no subscribers.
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

		#endregion
		

		/// <summary>
		/// Called by the EmployeePayrollDetails set on Add: raises PropertyChanging on this
		/// classification, then points the child at it. Detach does the same with null, and the
		/// pay-run pair below repeats this for its set.
		/// </summary>
		private void attach_EmployeePayrollDetails(PEmployeePayrollDetails entity)
		{
			this.SendPropertyChanging();
			entity.EmploymentClassification = this;
		}
		
		private void detach_EmployeePayrollDetails(PEmployeePayrollDetails entity)
		{
			this.SendPropertyChanging();
			entity.EmploymentClassification = null;
		}
		
		private void attach_PayRunEmployeeClassification(PPayRunEmployeeClassification entity)
		{
			this.SendPropertyChanging();
			entity.EmploymentClassification = this;
		}
		
		private void detach_PayRunEmployeeClassification(PPayRunEmployeeClassification entity)
		{
			this.SendPropertyChanging();
			entity.EmploymentClassification = null;
		}
	}
}
