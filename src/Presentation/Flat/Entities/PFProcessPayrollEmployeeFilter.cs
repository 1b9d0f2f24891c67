/*
 * Maps one row of the ProcessPayrollEmployeeFilter table for LINQ to SQL: two integer codes, an
 * optional identifiers text and three collections of rows whose ProcessPayrollEmployeeFilterId
 * points at this row. Each scalar setter does nothing on an equal value and otherwise raises
 * PropertyChanging, stores the field and raises PropertyChanged. The constructor gives each
 * EntitySet attach and detach callbacks that set or clear the child's
 * ProcessPayrollEmployeeFilter. Adding to or removing from a collection therefore also updates the
 * child.
 */
namespace VALNEVIK.Huxley.Presentation.Flat.Entities
{
	using System;
	using System.ComponentModel;
	using System.Data.Linq;
	using System.Data.Linq.Mapping;

	[global::System.Data.Linq.Mapping.TableAttribute(Name="ProcessPayrollEmployeeFilter")]
	[global::System.Serializable()]
	public class PFProcessPayrollEmployeeFilter : global::System.ComponentModel.INotifyPropertyChanging, global::System.ComponentModel.INotifyPropertyChanged
	{
		private int _RecordID;

		private global::System.Data.Linq.Binary _ChangeCtr;

		private int _EmploymentType;

		private int _EmploymentStatus;

		private string _Identifiers;

		/// <summary>
		/// All three sets use one key: each child's ProcessPayrollEmployeeFilterId is matched
		/// against this RecordID.
		/// </summary>
		private EntitySet<PFPayRun> _PayRun;

		private EntitySet<PFPayRunCustomListValue> _PayRunCustomListValue;

		private EntitySet<PFPayRunEmployeeClassification> _PayRunEmployeeClassification;




		#region Extensibility Method Definitions

		protected virtual void SendPropertyChanged(string propertyName)
		{
			if (this.PropertyChanged != null)
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
		#endregion


		public PFProcessPayrollEmployeeFilter()
		{
			// Each set gets its callbacks here, so every later add or remove, including those made
			// through Assign, updates the child's reference.
			this._PayRun = new EntitySet<PFPayRun>(new Action<PFPayRun>(this.attach_PayRun), new Action<PFPayRun>(this.detach_PayRun));
			this._PayRunCustomListValue = new EntitySet<PFPayRunCustomListValue>(new Action<PFPayRunCustomListValue>(this.attach_PayRunCustomListValue), new Action<PFPayRunCustomListValue>(this.detach_PayRunCustomListValue));
			this._PayRunEmployeeClassification = new EntitySet<PFPayRunEmployeeClassification>(new Action<PFPayRunEmployeeClassification>(this.attach_PayRunEmployeeClassification), new Action<PFPayRunEmployeeClassification>(this.detach_PayRunEmployeeClassification));
		}

		/// <summary>
		/// Identity key filled in by the database; a value set before insert is not sent, and the
		/// generated one is read back after insert.
		/// </summary>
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

		/// <summary>
		/// Row version refreshed after every insert and update and used alone for conflict
		/// detection.
		/// </summary>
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

		/// <summary>
		/// Stored as a plain integer with no range check; any int, including 0 and negatives, is
		/// accepted and raises events only when it differs.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_EmploymentType", DbType="Int NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public int EmploymentType
		{
			get
			{
				return this._EmploymentType;
			}
			set
			{
				if ((this._EmploymentType != value))
				{
					this.SendPropertyChanging();
					this._EmploymentType = value;
					this.SendPropertyChanged("EmploymentType");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_EmploymentStatus", DbType="Int NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public int EmploymentStatus
		{
			get
			{
				return this._EmploymentStatus;
			}
			set
			{
				if ((this._EmploymentStatus != value))
				{
					this.SendPropertyChanging();
					this._EmploymentStatus = value;
					this.SendPropertyChanged("EmploymentStatus");
				}
			}
		}

		/// <summary>
		/// Nullable text of up to 255 characters; the setter does not check length, so longer text
		/// is only refused when saved.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Identifiers", DbType="NVarChar(255)", UpdateCheck=UpdateCheck.Never)]
		public string Identifiers
		{
			get
			{
				return this._Identifiers;
			}
			set
			{
				if ((this._Identifiers != value))
				{
					this.SendPropertyChanging();
					this._Identifiers = value;
					this.SendPropertyChanged("Identifiers");
				}
			}
		}

		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_PayRun_ProcessPayrollEmployeeFilter", Storage="_PayRun", ThisKey="RecordID", OtherKey="ProcessPayrollEmployeeFilterId", DeleteRule="NO ACTION")]
		public EntitySet<PFPayRun> PayRun
		{
			get
			{
				return this._PayRun;
			}
			set
			{
				// Assign swaps in the given rows, running detach for rows dropped and attach for
				// rows added, while the EntitySet instance stays the same.
				this._PayRun.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_PayRunCustomListValue_ProcessPayrollEmployeeFilter", Storage="_PayRunCustomListValue", ThisKey="RecordID", OtherKey="ProcessPayrollEmployeeFilterId", DeleteRule="NO ACTION")]
		public EntitySet<PFPayRunCustomListValue> PayRunCustomListValue
		{
			get
			{
				return this._PayRunCustomListValue;
			}
			set
			{
				this._PayRunCustomListValue.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_PayRunEmployeeClassification_ProcessPayrollEmployeeFilter", Storage="_PayRunEmployeeClassification", ThisKey="RecordID", OtherKey="ProcessPayrollEmployeeFilterId", DeleteRule="NO ACTION")]
		public EntitySet<PFPayRunEmployeeClassification> PayRunEmployeeClassification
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

		/// <summary>
		/// Not serialized; after deserialization no handlers are attached until callers subscribe
		/// again.
		/// </summary>
		[field: NonSerialized]
		public event PropertyChangingEventHandler PropertyChanging;

		[field: NonSerialized]
		public event PropertyChangedEventHandler PropertyChanged;

		/// <summary>
		/// Also called from the attach and detach callbacks, so adding or removing a child reports
		/// a change on this filter before the child is touched.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}

		/// <summary>
		/// Notifies this filter first, then points the added pay run at this row.
		/// </summary>
		private void attach_PayRun(PFPayRun entity)
		{
			this.SendPropertyChanging();
			entity.ProcessPayrollEmployeeFilter = this;
		}
		
		/// <summary>
		/// Clears the removed pay run's reference, ending the link from its side too.
		/// </summary>
		private void detach_PayRun(PFPayRun entity)
		{
			this.SendPropertyChanging();
			entity.ProcessPayrollEmployeeFilter = null;
		}
		
		private void attach_PayRunCustomListValue(PFPayRunCustomListValue entity)
		{
			this.SendPropertyChanging();
			entity.ProcessPayrollEmployeeFilter = this;
		}
		
		private void detach_PayRunCustomListValue(PFPayRunCustomListValue entity)
		{
			this.SendPropertyChanging();
			entity.ProcessPayrollEmployeeFilter = null;
		}
		
		/// <summary>
		/// Same attach pattern for employee classifications; detach below sets the reference back
		/// to null.
		/// </summary>
		private void attach_PayRunEmployeeClassification(PFPayRunEmployeeClassification entity)
		{
			this.SendPropertyChanging();
			entity.ProcessPayrollEmployeeFilter = this;
		}
		
		private void detach_PayRunEmployeeClassification(PFPayRunEmployeeClassification entity)
		{
			this.SendPropertyChanging();
			entity.ProcessPayrollEmployeeFilter = null;
		}

        /// <summary>
        /// One empty-named argument object reused for every PropertyChanging event of every
        /// instance.
        /// </summary>
        static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
    }
}
