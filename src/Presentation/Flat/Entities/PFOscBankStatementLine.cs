/*
 * Maps one row of the OscBankStatementLine table to an object through LINQ to SQL attributes, and
 * keeps its link to the parent statement consistent in both directions. Scalar setters act only
 * when the value changes: they raise PropertyChanging, store the value and raise PropertyChanged,
 * and Amount first rejects values that do not fit Decimal(19,6). The OscBankStatement setter
 * removes the line from the old statement's collection, adds it to the new one and copies the new
 * statement's RecordID into OscBankStatementId.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using VALNEVIK.Huxley.API;

namespace VALNEVIK.Huxley.Presentation.Flat.Entities
{
    /// <summary>
    /// One transaction line of a statement, holding a numeric code, an amount, reference fields and
    /// the id of its statement.
    /// </summary>
    [Table(Name = "OscBankStatementLine")]
    [Serializable]
    public class PFOscBankStatementLine : INotifyPropertyChanging, INotifyPropertyChanged
    {
        private int _RecordID;

        private Binary _ChangeCtr;

        private int _TransactionCode;

        private decimal _Amount;

        private string _ReferenceNumber;

        private string _Description;

        private string _ReferenceText;

        private int _OscBankStatementId;

        /// <summary>
        /// Holds the loaded or assigned statement; while it holds one, OscBankStatementId can
        /// change only through the OscBankStatement property.
        /// </summary>
        private EntityRef<PFOscBankStatement> _OscBankStatement;

        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(string.Empty);

        [field: NonSerialized]
        public event PropertyChangingEventHandler PropertyChanging;

        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        public PFOscBankStatementLine()
        {
            // Starts with no statement loaded or assigned, so the first OscBankStatement
            // assignment always runs, even one of null.
            this._OscBankStatement = default(EntityRef<PFOscBankStatement>);
        }

        /// <summary>
        /// Database-generated identity key, read back after insert; it stays 0 until the line is
        /// saved.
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
        /// Row version used for optimistic concurrency; regenerated by the database and re-read
        /// after every insert or update.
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

        [Column(Storage = "_TransactionCode", DbType = "Int NOT NULL", UpdateCheck = UpdateCheck.Never)]
        public int TransactionCode
        {
            get
            {
                return this._TransactionCode;
            }
            set
            {
                if ((this._TransactionCode != value))
                {
                    this.SendPropertyChanging();
                    this._TransactionCode = value;
                    this.SendPropertyChanged("TransactionCode");
                }
            }
        }

        [Column(Storage = "_Amount", DbType = "Decimal(19,6) NOT NULL", UpdateCheck = UpdateCheck.Never)]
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
                        // Decimal(19,6) allows 13 integer digits, so an amount such as
                        // 10,000,000,000,000 cannot be represented and is rejected. The converted
                        // result is discarded, so the value passed in is the one stored.
                        System.Data.SqlTypes.SqlDecimal.ConvertToPrecScale(value, 19, 6);
                    }
                    catch (Exception Ex)
                    {
                        throw new HuxleyDataException(ExceptionCodes.InvalidValue, Ex);
                    }

                    this.SendPropertyChanging();
                    this._Amount = value;
                    this.SendPropertyChanged("Amount");
                }
            }
        }

        [Column(Storage = "_ReferenceNumber", DbType = "NVarChar(255) NOT NULL", CanBeNull = false, UpdateCheck = UpdateCheck.Never)]
        public string ReferenceNumber
        {
            get
            {
                return this._ReferenceNumber;
            }
            set
            {
                if ((this._ReferenceNumber != value))
                {
                    this.SendPropertyChanging();
                    this._ReferenceNumber = value;
                    this.SendPropertyChanged("ReferenceNumber");
                }
            }
        }

        [Column(Storage = "_Description", DbType = "NVarChar(255) NOT NULL", CanBeNull = false, UpdateCheck = UpdateCheck.Never)]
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

        [Column(Storage = "_ReferenceText", DbType = "NText NOT NULL", CanBeNull = false, UpdateCheck = UpdateCheck.Never)]
        public string ReferenceText
        {
            get
            {
                return this._ReferenceText;
            }
            set
            {
                if ((this._ReferenceText != value))
                {
                    this.SendPropertyChanging();
                    this._ReferenceText = value;
                    this.SendPropertyChanged("ReferenceText");
                }
            }
        }

        [Column(Storage = "_OscBankStatementId", DbType = "Int NOT NULL", UpdateCheck = UpdateCheck.Never)]
        public int OscBankStatementId
        {
            get
            {
                return this._OscBankStatementId;
            }
            set
            {
                if ((this._OscBankStatementId != value))
                {
                    // Changing the raw key after a statement entity is attached would leave the
                    // key and the entity naming different statements, so the change is refused.
                    if (this._OscBankStatement.HasLoadedOrAssignedValue)
                    {
                        throw new ForeignKeyReferenceAlreadyHasValueException();
                    }
                    this.SendPropertyChanging();
                    this._OscBankStatementId = value;
                    this.SendPropertyChanged("OscBankStatementId");
                }
            }
        }

        [Association(Name = "FK_OscBankStatementLine_OscBankStatement", Storage = "_OscBankStatement", ThisKey = "OscBankStatementId", OtherKey = "RecordID", IsForeignKey = true)]
        public PFOscBankStatement OscBankStatement
        {
            get
            {
                return this._OscBankStatement.Entity;
            }
            set
            {
                PFOscBankStatement previousValue = this._OscBankStatement.Entity;
                // A line whose reference has never been loaded or assigned still goes through
                // here, even when both values are null.
                if (((previousValue != value)
                            || (this._OscBankStatement.HasLoadedOrAssignedValue == false)))
                {
                    this.SendPropertyChanging();
                    if ((previousValue != null))
                    {
                        // Cleared first so that when the old statement's detach_ handler sets this
                        // property to null, the nested call finds no previous value and returns.
                        this._OscBankStatement.Entity = null;
                        previousValue.OscBankStatementLine.Remove(this);
                    }
                    this._OscBankStatement.Entity = value;
                    if ((value != null))
                    {
                        // Adding to the statement's set fires its attach_ handler, which sets this
                        // property to the same statement; the nested call sees an equal value and
                        // does nothing.
                        value.OscBankStatementLine.Add(this);
                        // Copied at assignment time, so a statement not yet inserted gives 0 here.
                        this._OscBankStatementId = value.RecordID;
                    }
                    else
                    {
                        this._OscBankStatementId = default(int);
                    }
                    this.SendPropertyChanged("OscBankStatement");
                }
            }
        }

        /// <summary>
        /// Uses one shared argument instance with an empty property name, so listeners learn only
        /// that this entity is about to change.
        /// </summary>
        protected virtual void SendPropertyChanging()
        {
            if ((this.PropertyChanging != null))
            {
                this.PropertyChanging(this, emptyChangingEventArgs);
            }
        }

        protected virtual void SendPropertyChanged(string propertyName)
        {
            if ((this.PropertyChanged != null))
            {
                this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
