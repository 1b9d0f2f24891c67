/*
 * A LINQ to SQL entity for the SaleOrderProperty table: one named, typed row that belongs to a
 * sale order, with separate nullable value columns of several kinds. Each column setter skips
 * equal values; otherwise it raises PropertyChanging, stores the field, then raises
 * PropertyChanged with the property name, which is how a DataContext tracking this object notices
 * edits. The SaleOrder association keeps the parent reference, the SaleOrderId foreign key and the
 * parent's SaleOrderProperty collection in step. SaleOrderId cannot be set directly once the
 * reference has been loaded or assigned. ValueDateTime rejects dates that SQL Server's datetime
 * type cannot hold.
 */
using System;
using System.Data;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Data.SqlTypes;
using System.ComponentModel;
using VALNEVIK.Huxley.API;

namespace VALNEVIK.Huxley.Presentation.Flat.Entities
{
    /// <summary>
    /// Class to represent the property of a sale order in the presentation tier
    /// </summary>
    [Serializable]
    [Table(Name = "SaleOrderProperty")]
    public class PFSaleOrderProperty : INotifyPropertyChanging, INotifyPropertyChanged
    {
        /// <summary>
        /// One shared instance with an empty property name serves every PropertyChanging event, so
        /// handlers cannot tell from the arguments which property is about to change.
        /// </summary>
        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(string.Empty);

        private int _RecordID;
        /// <summary>
        /// The database writes this rowversion and uses it as the concurrency token (IsVersion), so
        /// application code normally only reads it.
        /// </summary>
        private Binary _ChangeCtr;
        private int _Type;
        private string _Name;
        private long? _ValueLong;
        private bool? _ValueBool;
        private DateTime? _ValueDateTime;
        private double? _ValueFloat;
        private int? _ValueInt;
        private string _ValueString;
        /// <summary>
        /// Foreign key to the parent's RecordID; the SaleOrder setter keeps it in step by writing
        /// this field directly.
        /// </summary>
        private int _SaleOrderId;
        private EntityRef<PFSaleOrder> _SaleOrder;

        #region Constructor
        /// <summary>
        /// Constructor for PFSaleOrderProperty
        /// </summary>
        public PFSaleOrderProperty()
        {
            // Starts the parent reference unassigned, so HasLoadedOrAssignedValue is false until
            // SaleOrder is set or loaded.
            _SaleOrder = new EntityRef<PFSaleOrder>();
        }

        #endregion

        #region Sale Order Property table columns 

        /// <summary>
        /// Gets or sets the record id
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
                    // The changing notification comes before the store, so a tracking DataContext
                    // can capture the original state before the field is overwritten.
                    this.SendPropertyChanging();
                    this._RecordID = value;
                    this.SendPropertyChanged("RecordID");
                }
            }
        }

        /// <summary>
        /// Gets or sets the changectr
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
                // The database generates this value and AutoSync.Always copies it back after
                // inserts and updates, so assignments normally come from that refresh rather than
                // from callers.
                if ((this._ChangeCtr != value))
                {
                    this.SendPropertyChanging();
                    this._ChangeCtr = value;
                    this.SendPropertyChanged("ChangeCtr");
                }
            }
        }

        /// <summary>
        /// Gets or sets the type
        /// </summary>
        [Column(Storage = "_Type", DbType = "Int NOT NULL", UpdateCheck = UpdateCheck.Never)]
        public int Type
        {
            get
            {
                return this._Type;
            }
            set
            {
                if ((this._Type != value))
                {
                    this.SendPropertyChanging();
                    this._Type = value;
                    this.SendPropertyChanged("Type");
                }
            }
        }

        /// <summary>
        /// Gets or sets the name
        /// </summary>
        [Column(Storage = "_Name", DbType = "NVarChar(255)", UpdateCheck = UpdateCheck.Never)]
        public string Name
        {
            get
            {
                return this._Name;
            }
            set
            {
                // String inequality compares contents, so null and the empty string count as
                // different and switching between them raises both events.
                if ((this._Name != value))
                {
                    this.SendPropertyChanging();
                    this._Name = value;
                    this.SendPropertyChanged("Name");
                }
            }
        }

        /// <summary>
        /// Gets or sets the value long
        /// </summary>
        [Column(Storage = "_ValueLong", DbType = "BigInt", UpdateCheck = UpdateCheck.Never)]
        public long? ValueLong
        {
            get
            {
                return this._ValueLong;
            }
            set
            {
                // The lifted comparison treats null as a value: null to 5 raises events, and null
                // to null raises none.
                if ((this._ValueLong != value))
                {
                    this.SendPropertyChanging();
                    this._ValueLong = value;
                    this.SendPropertyChanged("ValueLong");
                }
            }
        }

        /// <summary>
        /// Gets or sets the value bool
        /// </summary>
        [Column(Storage = "_ValueBool", DbType = "Bit", UpdateCheck = UpdateCheck.Never)]
        public bool? ValueBool
        {
            get
            {
                return this._ValueBool;
            }
            set
            {
                if ((this._ValueBool != value))
                {
                    this.SendPropertyChanging();
                    this._ValueBool = value;
                    this.SendPropertyChanged("ValueBool");
                }
            }
        }

        /// <summary>
        /// Gets or sets the value datetime
        /// </summary>
        [Column(Storage = "_ValueDateTime", DbType = "DateTime", UpdateCheck = UpdateCheck.Never)]
        public DateTime? ValueDateTime
        {
            get
            {
                return _ValueDateTime;
            }
            set
            {
                if ((_ValueDateTime != value))
                {
                    // A null value skips the range check and simply clears the column.
                    if (value != null)
                    {
                        // Only values inside SqlDateTime's range fit the SQL datetime column; for
                        // example, DateTime.MinValue falls below it and throws here.
                        if (value.Value < (DateTime)SqlDateTime.MinValue || value.Value > (DateTime)SqlDateTime.MaxValue)
                        {
                            // Throwing before SendPropertyChanging leaves the stored value
                            // untouched and raises no events.
                            throw new HuxleyDataException(ExceptionCodes.DATE_FORMAT_INVALID_DATE, "Invalid Date", value);
                        }
                    }

                    this.SendPropertyChanging();
                    this._ValueDateTime = value;
                    this.SendPropertyChanged("ValueDateTime");
                }
            }
        }

        /// <summary>
        /// Gets or sets the value float
        /// </summary>
        [Column(Storage = "_ValueFloat", DbType = "Float", UpdateCheck = UpdateCheck.Never)]
        public double? ValueFloat
        {
            get
            {
                return this._ValueFloat;
            }
            set
            {
                // Lifted double comparison makes NaN unequal to NaN, so assigning NaN over NaN
                // raises both events again.
                if ((this._ValueFloat != value))
                {
                    this.SendPropertyChanging();
                    this._ValueFloat = value;
                    this.SendPropertyChanged("ValueFloat");
                }
            }
        }

        /// <summary>
        /// Gets or sets the value integer
        /// </summary>
        [Column(Storage = "_ValueInt", DbType = "Int", UpdateCheck = UpdateCheck.Never)]
        public int? ValueInt
        {
            get
            {
                return this._ValueInt;
            }
            set
            {
                if ((this._ValueInt != value))
                {
                    this.SendPropertyChanging();
                    this._ValueInt = value;
                    this.SendPropertyChanged("ValueInt");
                }
            }
        }

        /// <summary>
        /// Gets or sets the value string
        /// </summary>
        [Column(Storage = "_ValueString", DbType = "NVarChar(255)", UpdateCheck = UpdateCheck.Never)]
        public string ValueString
        {
            get
            {
                return this._ValueString;
            }
            set
            {
                if ((this._ValueString != value))
                {
                    this.SendPropertyChanging();
                    this._ValueString = value;
                    this.SendPropertyChanged("ValueString");
                }
            }
        }

        /// <summary>
        /// Gets or sets the sale order id
        /// </summary>
        [Column(Storage = "_SaleOrderId", DbType = "Int NOT NULL", UpdateCheck = UpdateCheck.Never)]
        public int SaleOrderId
        {
            get
            {
                return this._SaleOrderId;
            }
            set
            {
                if ((this._SaleOrderId != value))
                {
                    // Once the parent reference is loaded or assigned, the key must change through
                    // SaleOrder so that the reference and the key cannot disagree. Setting the
                    // same id passes, because the check sits inside the inequality test.
                    if (this._SaleOrder.HasLoadedOrAssignedValue)
                    {
                        throw new ForeignKeyReferenceAlreadyHasValueException();
                    }
                    this.SendPropertyChanging();
                    this._SaleOrderId = value;
                    this.SendPropertyChanged("SaleOrderId");
                }
            }
        }

        #endregion

        #region Child Objects in Relationship
        /// <summary>
        /// Gets or sets the sale order
        /// </summary>
        [Association(Name = "FK_SaleOrderProperty_SaleOrder", Storage = "_SaleOrder", ThisKey = "SaleOrderId", OtherKey = "RecordID", IsForeignKey = true)]
        public PFSaleOrder SaleOrder
        {
            get
            {
                return this._SaleOrder.Entity;
            }
            set
            {
                PFSaleOrder previousValue = this._SaleOrder.Entity;
                // Also runs when the reference has never been loaded or assigned, so even a first
                // assignment of null marks the reference as assigned, which in turn locks
                // SaleOrderId.
                if (((previousValue != value)
                            || (this._SaleOrder.HasLoadedOrAssignedValue == false)))
                {
                    this.SendPropertyChanging();
                    if ((previousValue != null))
                    {
                        // Clearing the reference before removing this row from the old parent
                        // means that, if the removal sets SaleOrder back to null, this setter sees
                        // nothing to change and does not recurse.
                        this._SaleOrder.Entity = null;
                        previousValue.SaleOrderProperty.Remove(this);
                    }
                    // The new reference is stored before the parent's collection is updated, so a
                    // re-entrant set of the same value finds previousValue equal to value and
                    // stops.
                    this._SaleOrder.Entity = value;
                    if ((value != null))
                    {
                        value.SaleOrderProperty.Add(this);
                        // Writes the field rather than the SaleOrderId property, which avoids the
                        // foreign key guard and raises no separate SaleOrderId notification.
                        this._SaleOrderId = value.RecordID;
                    }
                    else
                    {
                        // Detaching from any parent resets the key to 0.
                        this._SaleOrderId = default(int);
                    }
                    this.SendPropertyChanged("SaleOrder");
                }
            }
        }
        #endregion

        #region NotifyPropertyChanged and NotifyPropertyChanging members

        /// <summary>
        /// Occur when property is changing
        /// </summary>
        [field: NonSerialized]
        public event PropertyChangingEventHandler PropertyChanging;

        /// <summary>
        /// Occur when property is changed
        /// </summary>
        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Responsible for invoking event PropertyChanging
        /// </summary>
        protected virtual void SendPropertyChanging()
        {
            if ((this.PropertyChanging != null))
            {
                // Raised only when at least one handler is attached, always with the shared
                // empty-name arguments.
                this.PropertyChanging(this, emptyChangingEventArgs);
            }
        }

        /// <summary>
        /// Responsible for invoking event PropertyChanged
        /// </summary>
        /// <param name="propertyName">The name of the property that has been changed</param>
        protected virtual void SendPropertyChanged(String propertyName)
        {
            if ((this.PropertyChanged != null))
            {
                // The names come from string literals in each setter, so renaming a property means
                // updating its literal, or listeners keyed on the name stop matching.
                this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
        #endregion
    }
}
