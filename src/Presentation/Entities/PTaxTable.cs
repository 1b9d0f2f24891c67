/*
 * Maps one row of the TaxTable database table for LINQ to SQL, holding its scalar columns and two
 * child collections keyed on RecordID. Each scalar setter compares the new value with the stored
 * field and, only when they differ, raises PropertyChanging, writes the field, then raises
 * PropertyChanged, so a change tracker listening to these events sees the object before the write.
 * The two date setters also reject values outside the SQL Server datetime range before any event
 * is raised. The child sets are built in the constructor with attach and detach callbacks that set
 * or clear each child's TaxTable reference as it joins or leaves a set.
 */
using System;
using System.Data.Linq.Mapping;
using System.ComponentModel;
using System.Data.Linq;
using System.Data.SqlTypes;
using VALNEVIK.Huxley.API;

namespace VALNEVIK.Huxley.Presentation.Entities
{
    [Table(Name = "TaxTable")]
    [Serializable]
    public class PTaxTable : IPresentationTable, INotifyPropertyChanging, INotifyPropertyChanged
    {
        /// <summary>
        /// One shared instance with an empty property name is passed for every PropertyChanging
        /// event, so a subscriber cannot tell from this event which property is about to change.
        /// </summary>
        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

        private int _RecordID;

        private Binary _ChangeCtr;

        private string _Description;

        private System.DateTime _RevisionDate;

        private System.Nullable<System.Guid> _UID;

        private System.DateTime _LastModified;

        private EntitySet<PEmployeePayrollDetails> _EmployeePayrollDetails;

        private EntitySet<PTaxTableLine> _TaxTableLine;

        #region Constructors

        public PTaxTable()
        {
            // The sets must exist before any query or association setter runs, because those
            // setters call Assign on these fields rather than replacing them; adding an entity to
            // a set runs its attach callback and removing one runs detach.
            this._EmployeePayrollDetails = new EntitySet<PEmployeePayrollDetails>((new Action<PEmployeePayrollDetails>(this.attach_EmployeePayrollDetails)), (new Action<PEmployeePayrollDetails>(this.detach_EmployeePayrollDetails)));
            this._TaxTableLine = new EntitySet<PTaxTableLine>((new Action<PTaxTableLine>(this.attach_TaxTableLine)), (new Action<PTaxTableLine>(this.detach_TaxTableLine)));
        }

        #endregion

        #region Properties

        /// <summary>
        /// Identity key generated by the database; AutoSync.OnInsert copies it back after insert,
        /// so a new instance holds 0 until it is submitted.
        /// </summary>
        [Column(Storage = "_RecordID", AutoSync = AutoSync.OnInsert, DbType = "Int NOT NULL IDENTITY", IsPrimaryKey = true, IsDbGenerated = true, UpdateCheck = UpdateCheck.Never)]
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
        /// The rowversion column drives optimistic concurrency: IsVersion with AutoSync.Always
        /// refreshes it from the database after each insert and update, and updates are checked
        /// against it, since every other column here uses UpdateCheck.Never.
        /// </summary>
        [Column(Storage = "_ChangeCtr", AutoSync = AutoSync.Always, DbType = "rowversion NOT NULL", CanBeNull = false, IsDbGenerated = true, IsVersion = true, UpdateCheck = UpdateCheck.Never)]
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

        [Column(Storage = "_Description", DbType = "NVarChar(255)", UpdateCheck = UpdateCheck.Never)]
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

        [Column(Storage = "_RevisionDate", DbType = "DateTime NOT NULL", UpdateCheck = UpdateCheck.Never)]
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
                    // SqlDateTime allows only 1753-01-01 through 9999-12-31. The check runs only
                    // when the value differs from the field: assigning default(DateTime) to a new
                    // instance passes silently because the field already holds it, yet assigning
                    // it after any valid date throws.
                    if (value < (DateTime)SqlDateTime.MinValue || value > (DateTime)SqlDateTime.MaxValue)
                    {
                        throw new HuxleyDataException(ExceptionCodes.DBCONSTRAINT, "Invalid Date", value);
                    }
                    this.SendPropertyChanging();
                    this._RevisionDate = value;
                    this.SendPropertyChanged("RevisionDate");
                }
            }
        }

        [Column(Storage = "_UID", DbType = "UniqueIdentifier", UpdateCheck = UpdateCheck.Never)]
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

        [Column(Storage = "_LastModified", DbType = "DateTime NOT NULL", UpdateCheck = UpdateCheck.Never)]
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
                    // Same range rule as RevisionDate, with the same exception code and message.
                    if (value < (DateTime)SqlDateTime.MinValue || value > (DateTime)SqlDateTime.MaxValue)
                    {
                        throw new HuxleyDataException(ExceptionCodes.DBCONSTRAINT, "Invalid Date", value);
                    }
                    this.SendPropertyChanging();
                    this._LastModified = value;
                    this.SendPropertyChanged("LastModified");
                }
            }
        }

        /// <summary>
        /// Joins each payroll row's TaxTableId to this RecordID; the NO ACTION rule means the
        /// database does not cascade a delete of this row to the linked rows.
        /// </summary>
        [Association(Name = "FK_EmployeePayrollDetails_TaxTable", Storage = "_EmployeePayrollDetails", ThisKey = "RecordID", OtherKey = "TaxTableId", DeleteRule = "NO ACTION")]
        public EntitySet<PEmployeePayrollDetails> EmployeePayrollDetails
        {
            get
            {
                return this._EmployeePayrollDetails;
            }
            set
            {
                // Assign replaces the set's contents while keeping this same EntitySet instance,
                // so the constructor's attach and detach callbacks still fire for each added or
                // removed entity.
                this._EmployeePayrollDetails.Assign(value);
            }
        }

        [Association(Name = "FK_TaxTableLine_TaxTable", Storage = "_TaxTableLine", ThisKey = "RecordID", OtherKey = "TaxTableId", DeleteRule = "NO ACTION")]
        public EntitySet<PTaxTableLine> TaxTableLine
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

        #endregion

        #region INotifyPropertyChanging Members

        /// <summary>
        /// Keeps event subscribers out of binary serialization, so a deserialized copy starts with
        /// no handlers.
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
        /// Raising PropertyChanging first marks this parent as about to change before the child's
        /// TaxTable reference is pointed here.
        /// </summary>
        private void attach_EmployeePayrollDetails(PEmployeePayrollDetails entity)
        {
            this.SendPropertyChanging();
            entity.TaxTable = this;
        }

        private void detach_EmployeePayrollDetails(PEmployeePayrollDetails entity)
        {
            // Clears the child's TaxTable reference when the child leaves this set.
            this.SendPropertyChanging();
            entity.TaxTable = null;
        }

        private void attach_TaxTableLine(PTaxTableLine entity)
        {
            this.SendPropertyChanging();
            // Same pattern as attach_EmployeePayrollDetails, for tax table lines.
            entity.TaxTable = this;
        }

        private void detach_TaxTableLine(PTaxTableLine entity)
        {
            this.SendPropertyChanging();
            // Same pattern as detach_EmployeePayrollDetails, for tax table lines.
            entity.TaxTable = null;
        }

        #endregion
    }
}
