/*
 * Maps a row of the TaxTable table through LINQ to SQL. The row holds an identity key, a
 * rowversion, a description, two range-checked dates and an optional GUID. It also has two
 * one-to-many child sets, payroll details and tax table lines, both joined by the child's
 * TaxTableId to this RecordID. The constructor wires each EntitySet to attach and detach
 * callbacks: adding a child points its TaxTable at this table, and removing one clears it. Each
 * setter and callback raises PropertyChanging before the change, which the change tracker uses to
 * follow edits.
 */
namespace VALNEVIK.Huxley.Presentation.Flat.Entities
{
    #region Using Directives

    using VALNEVIK.Huxley.Domain;
    using System;
    using System.Data.Linq;
    using System.Data.Linq.Mapping;
    using System.ComponentModel;

    #endregion

    [global::System.Serializable]
    [global::System.Data.Linq.Mapping.TableAttribute(Name="TaxTable")]
    public class PFTaxTable : INotifyPropertyChanging, INotifyPropertyChanged
    {
		
		private int _RecordID;
		
		private System.Data.Linq.Binary _ChangeCtr;
		
		private string _Description;
		
		private System.DateTime _RevisionDate;
		
		private System.Nullable<System.Guid> _UID;
		
		private System.DateTime _LastModified;
		
		private EntitySet<PFEmployeePayrollDetails> _EmployeePayrollDetails;
		
		private EntitySet<PFTaxTableLine> _TaxTableLine;

        public PFTaxTable()
		{
			// The callbacks run when an entity enters or leaves a set, keeping the child's side of
			// the association consistent without the caller setting it.
			this._EmployeePayrollDetails = new EntitySet<PFEmployeePayrollDetails>(new Action<PFEmployeePayrollDetails>(this.attach_EmployeePayrollDetails), new Action<PFEmployeePayrollDetails>(this.detach_EmployeePayrollDetails));
			this._TaxTableLine = new EntitySet<PFTaxTableLine>(new Action<PFTaxTableLine>(this.attach_TaxTableLine), new Action<PFTaxTableLine>(this.detach_TaxTableLine));
		}
		
		/// <summary>
		/// The database fills this identity column, and AutoSync.OnInsert copies the generated
		/// value back after insert, so a new table reads 0 until then.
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
		/// The database regenerates this row version on every write. Because every other column
		/// uses UpdateCheck.Never, it is the sole optimistic concurrency check.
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
		
		/// <summary>
		/// The value may be null, and its length is not checked here; only the 255-character
		/// database column limits it.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Description", DbType="NVarChar(255)", UpdateCheck=UpdateCheck.Never)]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_RevisionDate", DbType="DateTime NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public System.DateTime RevisionDate
		{
			get
			{
				return this._RevisionDate;
			}
			set
			{
				if ((this._RevisionDate != value))
				{
					// DateTime reaches earlier and later than SQL Server datetime allows, so a
					// value such as DateTime.MinValue throws here rather than at submit. The check
					// runs only on a change, so the field's initial default is never tested.
					if (((value < (System.DateTime)System.Data.SqlTypes.SqlDateTime.MinValue) 
								|| (value > (System.DateTime)System.Data.SqlTypes.SqlDateTime.MaxValue)))
					{
						throw new VALNEVIK.Huxley.API.HuxleyDataException(VALNEVIK.Huxley.API.ExceptionCodes.SSIInvalidDate, "Invalid Date", value);
					}
					this.SendPropertyChanging();
					this._RevisionDate = value;
					this.SendPropertyChanged("RevisionDate");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_UID", DbType="UniqueIdentifier", UpdateCheck=UpdateCheck.Never)]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LastModified", DbType="DateTime NOT NULL", UpdateCheck=UpdateCheck.Never)]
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
					// The same SQL datetime range rule applies here as for RevisionDate.
					if (((value < (System.DateTime)System.Data.SqlTypes.SqlDateTime.MinValue) 
								|| (value > (System.DateTime)System.Data.SqlTypes.SqlDateTime.MaxValue)))
					{
						throw new VALNEVIK.Huxley.API.HuxleyDataException(VALNEVIK.Huxley.API.ExceptionCodes.SSIInvalidDate, "Invalid Date", value);
					}
					this.SendPropertyChanging();
					this._LastModified = value;
					this.SendPropertyChanged("LastModified");
				}
			}
		}
		
		/// <summary>
		/// The NO ACTION delete rule marks this foreign key as non-cascading, so deleting a tax
		/// table does not remove its payroll details.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_EmployeePayrollDetails_TaxTable", Storage="_EmployeePayrollDetails", ThisKey="RecordID", OtherKey="TaxTableId", DeleteRule="NO ACTION")]
		public EntitySet<PFEmployeePayrollDetails> EmployeePayrollDetails
		{
			get
			{
				return this._EmployeePayrollDetails;
			}
			set
			{
				// Assign replaces the contents of the existing set rather than the set object
				// itself, so the attach and detach callbacks run for each item added or removed.
				this._EmployeePayrollDetails.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_TaxTableLine_TaxTable", Storage="_TaxTableLine", ThisKey="RecordID", OtherKey="TaxTableId", DeleteRule="NO ACTION")]
		public EntitySet<PFTaxTableLine> TaxTableLine
		{
			get
			{
				return this._TaxTableLine;
			}
			set
			{
				this._TaxTableLine.Assign(value);
			}
		}

        /// <summary>
        /// One shared instance with an empty property name serves every PropertyChanging raise from
        /// this type.
        /// </summary>
        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

        #region INotifyPropertyChanging Members

        /// <summary>
        /// NonSerialized keeps subscribed handlers out of serialized copies of this entity.
        /// </summary>
        [field: global::System.NonSerialized]
        public event PropertyChangingEventHandler PropertyChanging;

        #endregion

        #region INotifyPropertyChanged Members

        [field: global::System.NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        #endregion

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
		/// The EntitySet calls this when a payroll detail is added. PropertyChanging is raised
		/// first so the tracker records this table as changing, and then the child is pointed at
		/// this table.
		/// </summary>
		private void attach_EmployeePayrollDetails(PFEmployeePayrollDetails entity)
		{
			this.SendPropertyChanging();
			entity.TaxTable = this;
		}
		
		/// <summary>
		/// The EntitySet calls this on removal, and clearing the child's TaxTable leaves it with no
		/// parent table until it is reassigned.
		/// </summary>
		private void detach_EmployeePayrollDetails(PFEmployeePayrollDetails entity)
		{
			this.SendPropertyChanging();
			entity.TaxTable = null;
		}
		
		/// <summary>
		/// This works the same way as the payroll detail callbacks, for tax table lines added to
		/// the TaxTableLine set.
		/// </summary>
		private void attach_TaxTableLine(PFTaxTableLine entity)
		{
			this.SendPropertyChanging();
			entity.TaxTable = this;
		}
		
		/// <summary>
		/// The removal counterpart clears the line's TaxTable so that it no longer points at this
		/// table.
		/// </summary>
		private void detach_TaxTableLine(PFTaxTableLine entity)
		{
			this.SendPropertyChanging();
			entity.TaxTable = null;
		}
    }

}
