/*
 * Maps the TaxTableData and TaxTableLine tables to LINQ to SQL entity classes that report their
 * own changes. Every column setter does nothing when the value is unchanged. Otherwise it checks
 * the value against the column's SQL type, raises PropertyChanging, stores the field and raises
 * PropertyChanged with the property name, so a DataContext or a bound view can follow edits.
 * PFTaxTableLine points to a PFTaxTable parent through both the TaxTableId key and an EntityRef.
 * Its TaxTable setter keeps the key, the reference and the parent's TaxTableLine collection in
 * step.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using VALNEVIK.Huxley.API;

namespace VALNEVIK.Huxley.Presentation.Flat.Entities
{
    /// <summary>
    /// One row of TaxTableData. The row has a text payload and the numbers that describe it, and
    /// its RecordId and ChangeCtr are filled in by the database.
    /// </summary>
    [Table(Name = "TaxTableData")]
    [Serializable]
    public class PFTaxTableData : INotifyPropertyChanging, INotifyPropertyChanged
    {
        /// <summary>
        /// A single shared instance with an empty property name, so PropertyChanging listeners
        /// cannot tell which property is about to change.
        /// </summary>
        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

        private int _RecordId;
        /// <summary>
        /// Holds the rowversion bytes the database gives the row; null until the row has been read
        /// or inserted.
        /// </summary>
        private Binary _ChangeCtr;
        private int _MinProductMajorVersion;
        private int _MinProductMinorVersion;
        private int _FormatVersion;
        private DateTime _RevisionDate;
        private int _DataVersion;
        private string _Data;

        public PFTaxTableData()
        {
        }

        /// <summary>
        /// The identity key is generated by the database and read back into the object only on
        /// insert. A value set by hand before insert is replaced then.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_RecordId", AutoSync = AutoSync.OnInsert, DbType = "Int NOT NULL IDENTITY", IsPrimaryKey = true, IsDbGenerated = true, UpdateCheck = UpdateCheck.Never)]
        public int RecordId
        {
            get
            {
                return this._RecordId;
            }
            set
            {
                // The equality guard means assigning the current value raises no events. Because
                // of it, a DataContext is not told the row changed.
                if ((this._RecordId != value))
                {
                    this.SendPropertyChanging();
                    this._RecordId = value;
                    this.SendPropertyChanged("RecordId");
                }
            }
        }
        
        /// <summary>
        /// IsVersion makes LINQ to SQL check this column alone for optimistic concurrency, since
        /// every other column has UpdateCheck.Never. AutoSync.Always reloads it after each insert
        /// and update, so the object holds the value the next update must match.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_ChangeCtr", AutoSync = AutoSync.Always, DbType = "rowversion NOT NULL", CanBeNull = false, IsDbGenerated = true, UpdateCheck = UpdateCheck.Never, IsVersion = true)]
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
                
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_MinProductMajorVersion", DbType="Int NOT NULL", UpdateCheck=UpdateCheck.Never)]
        public int MinProductMajorVersion
        {
            get
            {
                return this._MinProductMajorVersion;
            }
            set
            {
                if ((this._MinProductMajorVersion != value))
                {
                    this.SendPropertyChanging();
                    this._MinProductMajorVersion = value;
                    this.SendPropertyChanged("MinProductMajorVersion");
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_MinProductMinorVersion", DbType="Int NOT NULL", UpdateCheck=UpdateCheck.Never)]
        public int MinProductMinorVersion
        {
            get
            {
                return this._MinProductMinorVersion;
            }
            set
            {
                if ((this._MinProductMinorVersion != value))
                {
                    this.SendPropertyChanging();
                    this._MinProductMinorVersion = value;
                    this.SendPropertyChanged("MinProductMinorVersion");
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_FormatVersion", DbType="Int NOT NULL", UpdateCheck=UpdateCheck.Never)]
        public int FormatVersion
        {
            get
            {
                return this._FormatVersion;
            }
            set
            {
                if ((this._FormatVersion != value))
                {
                    this.SendPropertyChanging();
                    this._FormatVersion = value;
                    this.SendPropertyChanged("FormatVersion");
                }
            }
        }
        
        /// <summary>
        /// The range check runs only when the date actually changes. A new instance already holds
        /// default(DateTime), so assigning that same value throws nothing.
        /// </summary>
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
                    // SQL Server's datetime type has a narrower range than DateTime, so a date
                    // outside SqlDateTime.MinValue to MaxValue is rejected here rather than at
                    // submit time. For example, DateTime.MinValue is below the range.
                    if (((value < (DateTime)System.Data.SqlTypes.SqlDateTime.MinValue) 
                                || (value > (DateTime)System.Data.SqlTypes.SqlDateTime.MaxValue)))
                    {
                        // Throwing before SendPropertyChanging leaves the field and any listeners
                        // untouched. The rejected value travels with the exception.
                        throw new HuxleyDataException(ExceptionCodes.DB0011, "Invalid Date", value);
                    }

                    this.SendPropertyChanging();
                    this._RevisionDate = value;
                    this.SendPropertyChanged("RevisionDate");
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DataVersion", DbType="Int NOT NULL", UpdateCheck=UpdateCheck.Never)]
        public int DataVersion
        {
            get
            {
                return this._DataVersion;
            }
            set
            {
                if ((this._DataVersion != value))
                {
                    this.SendPropertyChanging();
                    this._DataVersion = value;
                    this.SendPropertyChanged("DataVersion");
                }
            }
        }
        
        /// <summary>
        /// CanBeNull=false maps to an NText NOT NULL column, yet the setter accepts null. Any such
        /// value reaches the database only when changes are submitted.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Data", DbType="NText NOT NULL", CanBeNull=false, UpdateCheck=UpdateCheck.Never)]
        public string Data
        {
            get
            {
                return this._Data;
            }
            set
            {
                if ((this._Data != value))
                {
                    this.SendPropertyChanging();
                    this._Data = value;
                    this.SendPropertyChanged("Data");
                }
            }
        }
        
        /// <summary>
        /// NonSerialized on the backing delegate keeps subscribers out of a serialized copy, so a
        /// deserialized entity starts with no listeners.
        /// </summary>
        [field: NonSerialized]
        public event PropertyChangingEventHandler PropertyChanging;
        
        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;
        
        /// <summary>
        /// Called before a field is written, so a change tracker can record the original state.
        /// Subclasses may override it.
        /// </summary>
        protected virtual void SendPropertyChanging()
        {
            if ((this.PropertyChanging != null))
            {
                this.PropertyChanging(this, emptyChangingEventArgs);
            }
        }
        
        /// <summary>
        /// Called after the field is written. It allocates new event arguments on each change,
        /// carrying the name given by the setter.
        /// </summary>
        protected virtual void SendPropertyChanged(String propertyName)
        {
            if ((this.PropertyChanged != null))
            {
                this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }

    /// <summary>
    /// One band of a tax table. Each band has low and high bounds, a fixed amount and a rate, and
    /// belongs to one PFTaxTable through TaxTableId.
    /// </summary>
    [Table(Name="TaxTableLine")]
    [Serializable]
    public class PFTaxTableLine : INotifyPropertyChanging, INotifyPropertyChanged
    {
        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

        private int _RecordID;
        private Binary _ChangeCtr;
        private decimal _LowEnd;
        private decimal _HighEnd;
        private decimal _TaxAmount;
        private decimal _TaxRate;
        /// <summary>
        /// Foreign key to the parent's RecordID, set directly or copied from the TaxTable setter.
        /// </summary>
        private int _TaxTableId;
        /// <summary>
        /// Lazy reference to the parent. Once it has been loaded or assigned, it takes over from
        /// TaxTableId as the way to change the parent.
        /// </summary>
        private EntityRef<PFTaxTable> _TaxTable;

        public PFTaxTableLine()
        {
            // Starts the reference empty with HasLoadedOrAssignedValue false, which lets
            // TaxTableId be set freely until a parent is loaded or assigned.
            _TaxTable = default(EntityRef<PFTaxTable>);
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
        
        /// <summary>
        /// Same optimistic concurrency arrangement as the data row: the only column checked on
        /// update, refreshed after every insert and update.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ChangeCtr", AutoSync=AutoSync.Always, DbType="rowversion NOT NULL", CanBeNull=false, IsDbGenerated=true, UpdateCheck=UpdateCheck.Never, IsVersion=true)]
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
        /// Decimal(19,3) leaves 16 digits before the point. The setter checks that the value fits
        /// before storing it.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LowEnd", DbType="Decimal(19,3) NOT NULL", UpdateCheck=UpdateCheck.Never)]
        public decimal LowEnd
        {
            get
            {
                return this._LowEnd;
            }
            set
            {
                if ((this._LowEnd != value))
                {
                    try
                    {
                        // The converted SqlDecimal is discarded; only whether the conversion fails
                        // matters. For example, 10,000,000,000,000,000 has 17 integer digits and
                        // cannot fit precision 19 at scale 3, so the call fails.
                        System.Data.SqlTypes.SqlDecimal.ConvertToPrecScale(new System.Data.SqlTypes.SqlDecimal(value), 19, 3);
                    }
                    catch (Exception ex)
                    {
                        // Any conversion failure is wrapped with code DB0011 and the inner
                        // exception. The old value and the events are left untouched.
                        throw new HuxleyDataException(ExceptionCodes.DB0011, ex); 
                    }

                    this.SendPropertyChanging();
                    this._LowEnd = value;
                    this.SendPropertyChanged("LowEnd");
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_HighEnd", DbType="Decimal(19,3) NOT NULL", UpdateCheck=UpdateCheck.Never)]
        public decimal HighEnd
        {
            get
            {
                return this._HighEnd;
            }
            set
            {
                if ((this._HighEnd != value))
                {
                    try
                    {
                        System.Data.SqlTypes.SqlDecimal.ConvertToPrecScale(new System.Data.SqlTypes.SqlDecimal(value), 19, 3);
                    }
                    catch (Exception ex)
                    {
                        throw new HuxleyDataException(ExceptionCodes.DB0011, ex);
                    }

                    this.SendPropertyChanging();
                    this._HighEnd = value;
                    this.SendPropertyChanged("HighEnd");
                }
            }
        }
        
        /// <summary>
        /// Decimal(19,6) leaves 13 integer digits, so the amount and rate below allow fewer whole
        /// digits than the bounds but more decimals.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TaxAmount", DbType="Decimal(19,6) NOT NULL", UpdateCheck=UpdateCheck.Never)]
        public decimal TaxAmount
        {
            get
            {
                return this._TaxAmount;
            }
            set
            {
                if ((this._TaxAmount != value))
                {
                    try
                    {
                        // Same fit-only check as LowEnd but at scale 6. For example,
                        // 10,000,000,000,000 (14 integer digits) fails and is wrapped as DB0011.
                        System.Data.SqlTypes.SqlDecimal.ConvertToPrecScale(new System.Data.SqlTypes.SqlDecimal(value), 19, 6);
                    }
                    catch (Exception ex)
                    {
                        throw new HuxleyDataException(ExceptionCodes.DB0011, ex);
                    }

                    this.SendPropertyChanging();
                    this._TaxAmount = value;
                    this.SendPropertyChanged("TaxAmount");
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TaxRate", DbType="Decimal(19,6) NOT NULL", UpdateCheck=UpdateCheck.Never)]
        public decimal TaxRate
        {
            get
            {
                return this._TaxRate;
            }
            set
            {
                if ((this._TaxRate != value))
                {
                    try
                    {
                        System.Data.SqlTypes.SqlDecimal.ConvertToPrecScale(new System.Data.SqlTypes.SqlDecimal(value), 19, 6);
                    }
                    catch (Exception ex)
                    {
                        throw new HuxleyDataException(ExceptionCodes.DB0011, ex);
                    }

                    this.SendPropertyChanging();
                    this._TaxRate = value;
                    this.SendPropertyChanged("TaxRate");
                }
            }
        }
        
        /// <summary>
        /// Setting the key directly is only allowed while the TaxTable reference is neither loaded
        /// nor assigned.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TaxTableId", DbType="Int NOT NULL", UpdateCheck=UpdateCheck.Never)]
        public int TaxTableId
        {
            get
            {
                return this._TaxTableId;
            }
            set
            {
                if ((this._TaxTableId != value))
                {
                    // Once a parent object is attached, changing only the key would let the key
                    // and the reference disagree, so the change is refused. Use the TaxTable
                    // property instead.
                    if (this._TaxTable.HasLoadedOrAssignedValue)
                    {
                        throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
                    }
                    this.SendPropertyChanging();
                    this._TaxTableId = value;
                    this.SendPropertyChanged("TaxTableId");
                }
            }
        }
        
        /// <summary>
        /// ThisKey and OtherKey join TaxTableId to the parent's RecordID. The setter keeps this
        /// side and the parent's TaxTableLine collection consistent.
        /// </summary>
        [global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_TaxTableLine_TaxTable", Storage="_TaxTable", ThisKey="TaxTableId", OtherKey="RecordID", IsForeignKey=true)]
        public PFTaxTable TaxTable
        {
            get
            {
                return this._TaxTable.Entity;
            }
            set
            {
                PFTaxTable previousValue = this._TaxTable.Entity;
                // The second test lets the first assignment run even when it equals the current
                // value. For example, assigning null to a new line still marks the reference as
                // assigned and sets the key to 0.
                if ((((object)previousValue != (object)value) 
                            || (this._TaxTable.HasLoadedOrAssignedValue == false)))
                {
                    this.SendPropertyChanging();
                    if ((previousValue != null))
                    {
                        // The reference is cleared before the line leaves the old parent's
                        // collection, so anything reached through that Remove that reads TaxTable
                        // already sees null.
                        this._TaxTable.Entity = null;
                        previousValue.TaxTableLine.Remove(this);
                    }
                    this._TaxTable.Entity = value;
                    if ((value != null))
                    {
                        // The line is added to the new parent's collection so both sides of the
                        // association agree without a separate call.
                        value.TaxTableLine.Add(this);
                        // The key is written to the field directly. This skips the TaxTableId
                        // setter, which would throw now that the reference is assigned, and raises
                        // no TaxTableId events. For example, a parent with RecordID 7 gives
                        // TaxTableId 7.
                        this._TaxTableId = value.RecordID;
                    }
                    else
                    {
                        // Detaching from every parent resets the key to 0.
                        this._TaxTableId = default(int);
                    }
                    // Only the TaxTable name is reported, even though TaxTableId may also have
                    // changed.
                    this.SendPropertyChanged("TaxTable");
                }
            }
        }
        
        [field: NonSerialized]
        public event PropertyChangingEventHandler PropertyChanging;
        
        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;
        
        /// <summary>
        /// Shares the empty-name event arguments above, so listeners learn only that something on
        /// this line is about to change.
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
    }
}
