/*
 * Maps one row of the OscBankStatement table to an object through LINQ to SQL attributes, and
 * keeps its parent account and its child lines linked in memory. Each scalar setter compares the
 * new value with the stored one and, only when they differ, validates it, raises PropertyChanging,
 * stores it and then raises PropertyChanged with the property name. Decimal setters reject values
 * that do not fit Decimal(19,6), and the date setter rejects values outside the SQL Server
 * datetime range, both by throwing HuxleyDataException. The OscBankAccount setter keeps the
 * account reference and OscBankAccountId in step. The line collection calls attach_ and detach_ so
 * that each added or removed line points back at this statement or at null.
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
    /// Statement header entity: balances, credit and debit totals and counts, and accrued interest,
    /// duty and tax amounts, plus the link to its account and its lines.
    /// </summary>
    [Table(Name = "OscBankStatement")]
    [Serializable]
    public class PFOscBankStatement : INotifyPropertyChanging, INotifyPropertyChanged
    {
        private int _RecordID;

        private Binary _ChangeCtr;

        private DateTime _StatementDate;

        private string _CurrencyCode;

        private decimal _OpeningBalance;

        private decimal _ClosingBalance;

        private decimal _TotalCredits;

        private int _NumberCreditTransactions;

        private decimal _TotalDebits;

        private int _NumberDebitTransactions;

        private decimal _AccruedCreditInterest;

        private decimal _AccruedDebitInterest;

        private decimal _AccruedStateGovernmentDuty;

        private decimal _AccruedGovernmentCreditTax;

        private decimal _AccruedGovernmentDebitTax;

        private int _OscBankAccountId;

        /// <summary>
        /// Holds the loaded or assigned account; OscBankAccountId is kept equal to that account's
        /// RecordID whenever this holds an entity.
        /// </summary>
        private EntityRef<PFOscBankAccount> _OscBankAccount;

        /// <summary>
        /// Child lines whose OscBankStatementId matches this RecordID; created once in the
        /// constructor and never replaced.
        /// </summary>
        private EntitySet<PFOscBankStatementLine> _OscBankStatementLine;

        /// <summary>
        /// PropertyChanging carries no property name here, so one shared instance serves every
        /// setter instead of allocating per change.
        /// </summary>
        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(string.Empty);

        /// <summary>
        /// Handlers are not serialized with the entity, so a deserialized copy starts with no
        /// subscribers.
        /// </summary>
        [field: NonSerialized]
        public event PropertyChangingEventHandler PropertyChanging;

        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        public PFOscBankStatement()
        {
            this._OscBankAccount = default(EntityRef<PFOscBankAccount>);
            // The set is wired to attach_ and detach_ so that any add or remove on it also updates
            // the line's back-reference and foreign key.
            this._OscBankStatementLine = new EntitySet<PFOscBankStatementLine>(new Action<PFOscBankStatementLine>(this.attach_OscBankStatementLine), new Action<PFOscBankStatementLine>(this.detach_OscBankStatementLine));
        }

        /// <summary>
        /// Identity primary key filled in by the database; AutoSync.OnInsert reads the generated
        /// value back after insert, so it is 0 on an entity not yet saved.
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
        /// Row version used as the concurrency token; it is database generated and re-read after
        /// every insert or update, which is why the other columns use UpdateCheck.Never.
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

        [Column(Storage = "_StatementDate", DbType = "DateTime NOT NULL", UpdateCheck = UpdateCheck.Never)]
        public DateTime StatementDate
        {
            get
            {
                return this._StatementDate;
            }
            set
            {
                // Setting the value already held does nothing, not even validation; a new entity
                // holds default(DateTime), so assigning that same value passes silently.
                if ((this._StatementDate != value))
                {
                    // SQL Server datetime cannot hold the full .NET range; for example
                    // default(DateTime) is below SqlDateTime.MinValue, so assigning it to an
                    // entity with another date throws.
                    if (((value < System.Data.SqlTypes.SqlDateTime.MinValue.Value)
                                || (value > System.Data.SqlTypes.SqlDateTime.MaxValue.Value)))
                    {
                        throw new HuxleyDataException(ExceptionCodes.InvalidValue, "Invalid Date", value);
                    }
                    this.SendPropertyChanging();
                    this._StatementDate = value;
                    this.SendPropertyChanged("StatementDate");
                }
            }
        }

        [Column(Storage = "_CurrencyCode", DbType = "NVarChar(255) NOT NULL", CanBeNull = false, UpdateCheck = UpdateCheck.Never)]
        public string CurrencyCode
        {
            get
            {
                return this._CurrencyCode;
            }
            set
            {
                if ((this._CurrencyCode != value))
                {
                    this.SendPropertyChanging();
                    this._CurrencyCode = value;
                    this.SendPropertyChanged("CurrencyCode");
                }
            }
        }

        [Column(Storage = "_OpeningBalance", DbType = "Decimal(19,6) NOT NULL", UpdateCheck = UpdateCheck.Never)]
        public decimal OpeningBalance
        {
            get
            {
                return this._OpeningBalance;
            }
            set
            {
                // The guard means that re-assigning the current value raises no events and does no
                // range check.
                if ((this._OpeningBalance != value))
                {
                    try
                    {
                        // Only the check matters: the converted result is discarded and the value
                        // passed in is stored. Decimal(19,6) leaves 13 digits before the point, so
                        // 10,000,000,000,000 (14 digits) cannot be represented and the conversion
                        // throws.
                        System.Data.SqlTypes.SqlDecimal.ConvertToPrecScale(value, 19, 6);
                    }
                    catch (Exception Ex)
                    {
                        // Any conversion failure is wrapped so that callers see one exception type
                        // with the InvalidValue code; the field and events are left untouched.
                        throw new HuxleyDataException(ExceptionCodes.InvalidValue, Ex);
                    }

                    this.SendPropertyChanging();
                    this._OpeningBalance = value;
                    this.SendPropertyChanged("OpeningBalance");
                }
            }
        }

        [Column(Storage = "_ClosingBalance", DbType = "Decimal(19,6) NOT NULL", UpdateCheck = UpdateCheck.Never)]
        public decimal ClosingBalance
        {
            get
            {
                return this._ClosingBalance;
            }
            set
            {
                if ((this._ClosingBalance != value))
                {
                    try
                    {
                        // Same Decimal(19,6) fit check as OpeningBalance; a failure leaves the old
                        // value and raises no events.
                        System.Data.SqlTypes.SqlDecimal.ConvertToPrecScale(value, 19, 6);
                    }
                    catch (Exception Ex)
                    {
                        throw new HuxleyDataException(ExceptionCodes.InvalidValue, Ex);
                    }

                    this.SendPropertyChanging();
                    this._ClosingBalance = value;
                    this.SendPropertyChanged("ClosingBalance");
                }
            }
        }

        [Column(Storage = "_TotalCredits", DbType = "Decimal(19,6) NOT NULL", UpdateCheck = UpdateCheck.Never)]
        public decimal TotalCredits
        {
            get
            {
                return this._TotalCredits;
            }
            set
            {
                if ((this._TotalCredits != value))
                {
                    try
                    {
                        // Same fit check; TotalCredits is not compared with
                        // NumberCreditTransactions or the line amounts anywhere in this class.
                        System.Data.SqlTypes.SqlDecimal.ConvertToPrecScale(value, 19, 6);
                    }
                    catch (Exception Ex)
                    {
                        throw new HuxleyDataException(ExceptionCodes.InvalidValue, Ex);
                    }

                    this.SendPropertyChanging();
                    this._TotalCredits = value;
                    this.SendPropertyChanged("TotalCredits");
                }
            }
        }

        [Column(Storage = "_NumberCreditTransactions", DbType = "Int NOT NULL", UpdateCheck = UpdateCheck.Never)]
        public int NumberCreditTransactions
        {
            get
            {
                return this._NumberCreditTransactions;
            }
            set
            {
                if ((this._NumberCreditTransactions != value))
                {
                    this.SendPropertyChanging();
                    this._NumberCreditTransactions = value;
                    this.SendPropertyChanged("NumberCreditTransactions");
                }
            }
        }

        [Column(Storage = "_TotalDebits", DbType = "Decimal(19,6) NOT NULL", UpdateCheck = UpdateCheck.Never)]
        public decimal TotalDebits
        {
            get
            {
                return this._TotalDebits;
            }
            set
            {
                if ((this._TotalDebits != value))
                {
                    try
                    {
                        // Same fit check; TotalDebits and NumberDebitTransactions are set
                        // independently, and nothing here recomputes one from the other.
                        System.Data.SqlTypes.SqlDecimal.ConvertToPrecScale(value, 19, 6);
                    }
                    catch (Exception Ex)
                    {
                        throw new HuxleyDataException(ExceptionCodes.InvalidValue, Ex);
                    }

                    this.SendPropertyChanging();
                    this._TotalDebits = value;
                    this.SendPropertyChanged("TotalDebits");
                }
            }
        }

        [Column(Storage = "_NumberDebitTransactions", DbType = "Int NOT NULL", UpdateCheck = UpdateCheck.Never)]
        public int NumberDebitTransactions
        {
            get
            {
                return this._NumberDebitTransactions;
            }
            set
            {
                if ((this._NumberDebitTransactions != value))
                {
                    this.SendPropertyChanging();
                    this._NumberDebitTransactions = value;
                    this.SendPropertyChanged("NumberDebitTransactions");
                }
            }
        }

        [Column(Storage = "_AccruedCreditInterest", DbType = "Decimal(19,6) NOT NULL", UpdateCheck = UpdateCheck.Never)]
        public decimal AccruedCreditInterest
        {
            get
            {
                return this._AccruedCreditInterest;
            }
            set
            {
                if ((this._AccruedCreditInterest != value))
                {
                    try
                    {
                        // Same Decimal(19,6) fit check as the other amount columns.
                        System.Data.SqlTypes.SqlDecimal.ConvertToPrecScale(value, 19, 6);
                    }
                    catch (Exception Ex)
                    {
                        throw new HuxleyDataException(ExceptionCodes.InvalidValue, Ex);
                    }

                    this.SendPropertyChanging();
                    this._AccruedCreditInterest = value;
                    this.SendPropertyChanged("AccruedCreditInterest");
                }
            }
        }

        [Column(Storage = "_AccruedDebitInterest", DbType = "Decimal(19,6) NOT NULL", UpdateCheck = UpdateCheck.Never)]
        public decimal AccruedDebitInterest
        {
            get
            {
                return this._AccruedDebitInterest;
            }
            set
            {
                if ((this._AccruedDebitInterest != value))
                {
                    try
                    {
                        // Same Decimal(19,6) fit check as the other amount columns.
                        System.Data.SqlTypes.SqlDecimal.ConvertToPrecScale(value, 19, 6);
                    }
                    catch (Exception Ex)
                    {
                        throw new HuxleyDataException(ExceptionCodes.InvalidValue, Ex);
                    }

                    this.SendPropertyChanging();
                    this._AccruedDebitInterest = value;
                    this.SendPropertyChanged("AccruedDebitInterest");
                }
            }
        }

        [Column(Storage = "_AccruedStateGovernmentDuty", DbType = "Decimal(19,6) NOT NULL", UpdateCheck = UpdateCheck.Never)]
        public decimal AccruedStateGovernmentDuty
        {
            get
            {
                return this._AccruedStateGovernmentDuty;
            }
            set
            {
                if ((this._AccruedStateGovernmentDuty != value))
                {
                    try
                    {
                        // Same Decimal(19,6) fit check as the other amount columns.
                        System.Data.SqlTypes.SqlDecimal.ConvertToPrecScale(value, 19, 6);
                    }
                    catch (Exception Ex)
                    {
                        throw new HuxleyDataException(ExceptionCodes.InvalidValue, Ex);
                    }

                    this.SendPropertyChanging();
                    this._AccruedStateGovernmentDuty = value;
                    this.SendPropertyChanged("AccruedStateGovernmentDuty");
                }
            }
        }

        [Column(Storage = "_AccruedGovernmentCreditTax", DbType = "Decimal(19,6) NOT NULL", UpdateCheck = UpdateCheck.Never)]
        public decimal AccruedGovernmentCreditTax
        {
            get
            {
                return this._AccruedGovernmentCreditTax;
            }
            set
            {
                if ((this._AccruedGovernmentCreditTax != value))
                {
                    try
                    {
                        // Same Decimal(19,6) fit check as the other amount columns.
                        System.Data.SqlTypes.SqlDecimal.ConvertToPrecScale(value, 19, 6);
                    }
                    catch (Exception Ex)
                    {
                        throw new HuxleyDataException(ExceptionCodes.InvalidValue, Ex);
                    }

                    this.SendPropertyChanging();
                    this._AccruedGovernmentCreditTax = value;
                    this.SendPropertyChanged("AccruedGovernmentCreditTax");
                }
            }
        }

        [Column(Storage = "_AccruedGovernmentDebitTax", DbType = "Decimal(19,6) NOT NULL", UpdateCheck = UpdateCheck.Never)]
        public decimal AccruedGovernmentDebitTax
        {
            get
            {
                return this._AccruedGovernmentDebitTax;
            }
            set
            {
                if ((this._AccruedGovernmentDebitTax != value))
                {
                    try
                    {
                        // Same Decimal(19,6) fit check as the other amount columns.
                        System.Data.SqlTypes.SqlDecimal.ConvertToPrecScale(value, 19, 6);
                    }
                    catch (Exception Ex)
                    {
                        throw new HuxleyDataException(ExceptionCodes.InvalidValue, Ex);
                    }

                    this.SendPropertyChanging();
                    this._AccruedGovernmentDebitTax = value;
                    this.SendPropertyChanged("AccruedGovernmentDebitTax");
                }
            }
        }

        [Column(Storage = "_OscBankAccountId", DbType = "Int NOT NULL", UpdateCheck = UpdateCheck.Never)]
        public int OscBankAccountId
        {
            get
            {
                return this._OscBankAccountId;
            }
            set
            {
                if ((this._OscBankAccountId != value))
                {
                    // Once an account entity has been loaded or assigned, the key may change only
                    // through OscBankAccount; otherwise the id and the entity could name different
                    // accounts.
                    if (this._OscBankAccount.HasLoadedOrAssignedValue)
                    {
                        throw new ForeignKeyReferenceAlreadyHasValueException();
                    }
                    this.SendPropertyChanging();
                    this._OscBankAccountId = value;
                    this.SendPropertyChanged("OscBankAccountId");
                }
            }
        }

        [Association(Name = "FK_OscBankStatement_OscBankAccount", Storage = "_OscBankAccount", ThisKey = "OscBankAccountId", OtherKey = "RecordID", IsForeignKey = true)]
        public PFOscBankAccount OscBankAccount
        {
            get
            {
                return this._OscBankAccount.Entity;
            }
            set
            {
                PFOscBankAccount previousValue = this._OscBankAccount.Entity;
                // The second condition lets the first assignment through even when it is null, so
                // that assignment marks the reference as assigned.
                if (((previousValue != value) || (this._OscBankAccount.HasLoadedOrAssignedValue == false)))
                {
                    this.SendPropertyChanging();
                    if ((previousValue != null))
                    {
                        // The reference is cleared before the old account's collection is told to
                        // remove this statement. Any callback that sets this property to null then
                        // sees no previous value and returns without recursing.
                        this._OscBankAccount.Entity = null;
                        previousValue.OscBankStatement.Remove(this);
                    }
                    this._OscBankAccount.Entity = value;
                    if ((value != null))
                    {
                        // If the account's collection sets this property back to the same account,
                        // the stored entity already matches, so that nested set is a no-op.
                        value.OscBankStatement.Add(this);
                        // The key is copied at this moment; for an account not yet inserted
                        // RecordID is still 0, so 0 is copied.
                        this._OscBankAccountId = value.RecordID;
                    }
                    else
                    {
                        // Clearing the account also resets the key to 0.
                        this._OscBankAccountId = default(int);
                    }
                    this.SendPropertyChanged("OscBankAccount");
                }
            }
        }

        [Association(Name = "FK_OscBankStatementLine_OscBankStatement", Storage = "_OscBankStatementLine", ThisKey = "RecordID", OtherKey = "OscBankStatementId", DeleteRule = "NO ACTION")]
        public EntitySet<PFOscBankStatementLine> OscBankStatementLine
        {
            get
            {
                return this._OscBankStatementLine;
            }
            set
            {
                // Assign replaces the contents of the existing set rather than the set itself, so
                // the attach and detach handlers wired in the constructor still run for the lines
                // added or removed.
                this._OscBankStatementLine.Assign(value);
            }
        }

        /// <summary>
        /// Called by every setter before its field changes, so listeners such as a change tracker
        /// can record the entity before it is modified.
        /// </summary>
        protected virtual void SendPropertyChanging()
        {
            if ((this.PropertyChanging != null))
            {
                this.PropertyChanging(this, emptyChangingEventArgs);
            }
        }

        /// <summary>
        /// A new args object is created per call because each one carries the name of the property
        /// that changed.
        /// </summary>
        protected virtual void SendPropertyChanged(string propertyName)
        {
            if ((this.PropertyChanged != null))
            {
                this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        /// <summary>
        /// Runs when a line is added to OscBankStatementLine. Setting the line's OscBankStatement
        /// makes the line's own setter copy this RecordID into its foreign key.
        /// </summary>
        private void attach_OscBankStatementLine(PFOscBankStatementLine entity)
        {
            this.SendPropertyChanging();
            entity.OscBankStatement = this;
        }

        /// <summary>
        /// Runs when a line is removed; setting its reference to null makes the line's setter reset
        /// its OscBankStatementId to 0.
        /// </summary>
        private void detach_OscBankStatementLine(PFOscBankStatementLine entity)
        {
            this.SendPropertyChanging();
            entity.OscBankStatement = null;
        }
    }
}
