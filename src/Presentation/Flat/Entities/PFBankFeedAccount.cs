/*
 * Maps one row of the BankFeedAccount table to an object for LINQ to SQL and keeps it in step with
 * related Account, Bank and BankFeedEvent entities. Each scalar setter checks for a real change
 * and validates range where needed. It then raises PropertyChanging, stores the value and raises
 * PropertyChanged, so a DataContext tracking the object sees it as modified before the field
 * moves. The two foreign-key associations keep the reference, the parent's collection and the key
 * column consistent. The BankFeedEvent collection routes every add or remove through callbacks
 * that point each event back at this account.
 */
namespace VALNEVIK.Huxley.Presentation.Flat.Entities
{
    using System;
    using System.Data.Linq;
    using System.Data.Linq.Mapping;
    using System.Data;
    using System.Collections.Generic;
    using System.Linq.Expressions;
    using System.ComponentModel;
    using VALNEVIK.Huxley.API;

    /// <summary>
    /// The table name here must match the database table, since LINQ to SQL builds its SQL from
    /// these attributes rather than from the class name.
    /// </summary>
    [global::System.Data.Linq.Mapping.TableAttribute(Name="BankFeedAccount")]
    [Serializable]
    public class PFBankFeedAccount : INotifyPropertyChanging, INotifyPropertyChanged
    {
        /// <summary>
        /// One instance is shared by every PropertyChanging raise, so listeners learn only that
        /// something on this entity is about to change, never which property.
        /// </summary>
        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

        private int _RecordID;
        private Binary _ChangeCtr;
        private string _TranslatorAccountId;
        private string _BankAccountName;
        private string _BankNumber;
        private string _BankAccountNumber;
        private string _BankAccountType;
        private string _BankCurrencyCode;
        private bool? _BankAccountFieldPartiallyHeld;
        private string _RegistrationStatus;
        private DateTime? _RegistrationStatusLastUpdate;
        private Guid? _UID;
        private DateTime _LastModified;
        private int? _AccountId;
        private int? _BankId;
        /// <summary>
        /// Left at default, these references hold no loaded or assigned entity, which is what lets
        /// AccountId and BankId be set directly on a fresh object.
        /// </summary>
        private EntityRef<PFAccount> _Account;
        private EntityRef<PFBank> _Bank;
        private EntitySet<PFBankFeedEvent> _BankFeedEvent;

        public PFBankFeedAccount()
        {
            this._Account = default(EntityRef<PFAccount>);
            this._Bank = default(EntityRef<PFBank>);
            // Wiring the callbacks here means every event added to or removed from the collection,
            // by any route, has its BankFeedAccount side updated too.
            this._BankFeedEvent = new EntitySet<PFBankFeedEvent>(new Action<PFBankFeedEvent>(this.attach_BankFeedEvent), new Action<PFBankFeedEvent>(this.detach_BankFeedEvent));
        }

        /// <summary>
        /// The database assigns this identity on insert and AutoSync.OnInsert copies it back; until
        /// then it stays 0, so a parent key copied from an unsaved row is 0.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_RecordID", AutoSync = AutoSync.OnInsert, DbType = "Int NOT NULL IDENTITY", IsPrimaryKey = true, IsDbGenerated = true, UpdateCheck = UpdateCheck.Never)]
        public int RecordID
        {
            get
            {
                return this._RecordID;
            }
            set
            {
                // Assigning the current value raises no events, so an unchanged write does not
                // mark the entity modified.
                if ((this._RecordID != value))
                {
                    this.SendPropertyChanging();
                    this._RecordID = value;
                    this.SendPropertyChanged("RecordID");
                }
            }
        }
        
        /// <summary>
        /// As the version column, this rowversion is the only value compared on update to detect a
        /// concurrent edit, and AutoSync.Always reloads it after every insert and update.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_ChangeCtr", AutoSync = AutoSync.Always, DbType = "rowversion NOT NULL", CanBeNull = false, IsDbGenerated = true, IsVersion = true, UpdateCheck = UpdateCheck.Never)]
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
        
        /// <summary>
        /// UpdateCheck.Never keeps this column out of the concurrency WHERE clause; ChangeCtr alone
        /// decides conflicts.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_TranslatorAccountId", DbType = "NVarChar(255)", UpdateCheck = UpdateCheck.Never)]
        public string TranslatorAccountId
        {
            get
            {
                return this._TranslatorAccountId;
            }
            set
            {
                if ((this._TranslatorAccountId != value))
                {
                    this.SendPropertyChanging();
                    this._TranslatorAccountId = value;
                    this.SendPropertyChanged("TranslatorAccountId");
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_BankAccountName", DbType = "NVarChar(255)", UpdateCheck = UpdateCheck.Never)]
        public string BankAccountName
        {
            get
            {
                return this._BankAccountName;
            }
            set
            {
                if ((this._BankAccountName != value))
                {
                    this.SendPropertyChanging();
                    this._BankAccountName = value;
                    this.SendPropertyChanged("BankAccountName");
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_BankNumber", DbType = "NVarChar(255)", UpdateCheck = UpdateCheck.Never)]
        public string BankNumber
        {
            get
            {
                return this._BankNumber;
            }
            set
            {
                if ((this._BankNumber != value))
                {
                    this.SendPropertyChanging();
                    this._BankNumber = value;
                    this.SendPropertyChanged("BankNumber");
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_BankAccountNumber", DbType = "NVarChar(255)", UpdateCheck = UpdateCheck.Never)]
        public string BankAccountNumber
        {
            get
            {
                return this._BankAccountNumber;
            }
            set
            {
                if ((this._BankAccountNumber != value))
                {
                    this.SendPropertyChanging();
                    this._BankAccountNumber = value;
                    this.SendPropertyChanged("BankAccountNumber");
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_BankAccountType", DbType = "NVarChar(255)", UpdateCheck = UpdateCheck.Never)]
        public string BankAccountType
        {
            get
            {
                return this._BankAccountType;
            }
            set
            {
                if ((this._BankAccountType != value))
                {
                    this.SendPropertyChanging();
                    this._BankAccountType = value;
                    this.SendPropertyChanged("BankAccountType");
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_BankCurrencyCode", DbType = "NVarChar(255)", UpdateCheck = UpdateCheck.Never)]
        public string BankCurrencyCode
        {
            get
            {
                return this._BankCurrencyCode;
            }
            set
            {
                if ((this._BankCurrencyCode != value))
                {
                    this.SendPropertyChanging();
                    this._BankCurrencyCode = value;
                    this.SendPropertyChanged("BankCurrencyCode");
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_BankAccountFieldPartiallyHeld", DbType = "Bit", UpdateCheck = UpdateCheck.Never)]
        public bool? BankAccountFieldPartiallyHeld
        {
            get
            {
                return this._BankAccountFieldPartiallyHeld;
            }
            set
            {
                if ((this._BankAccountFieldPartiallyHeld != value))
                {
                    this.SendPropertyChanging();
                    this._BankAccountFieldPartiallyHeld = value;
                    this.SendPropertyChanged("BankAccountFieldPartiallyHeld");
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_RegistrationStatus", DbType = "NVarChar(255)", UpdateCheck = UpdateCheck.Never)]
        public string RegistrationStatus
        {
            get
            {
                return this._RegistrationStatus;
            }
            set
            {
                if ((this._RegistrationStatus != value))
                {
                    this.SendPropertyChanging();
                    this._RegistrationStatus = value;
                    this.SendPropertyChanged("RegistrationStatus");
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_RegistrationStatusLastUpdate", DbType = "DateTime", UpdateCheck = UpdateCheck.Never)]
        public DateTime? RegistrationStatusLastUpdate
        {
            get
            {
                return this._RegistrationStatusLastUpdate;
            }
            set
            {
                if ((this._RegistrationStatusLastUpdate != value))
                {
                    // A null date is stored without the range check, since the column allows NULL.
                    if (value.HasValue)
                    {
                        // SQL Server datetime has a narrower range than DateTime, so out-of-range
                        // values are rejected here rather than failing later at submit time;
                        // DateTime.MinValue, for one, is below it.
                        if (((value.Value < System.Data.SqlTypes.SqlDateTime.MinValue.Value) 
                                    || (value.Value > System.Data.SqlTypes.SqlDateTime.MaxValue.Value)))
                        {
                            throw new HuxleyDataException(ExceptionCodes.DBERR_INVALID_DATETIME, "Invalid Date", new object[] {value});
                        }
                    }
                    this.SendPropertyChanging();
                    this._RegistrationStatusLastUpdate = value;
                    this.SendPropertyChanged("RegistrationStatusLastUpdate");
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_UID", DbType = "UniqueIdentifier", UpdateCheck = UpdateCheck.Never)]
        public Guid? UID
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
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_LastModified", DbType = "DateTime NOT NULL", UpdateCheck = UpdateCheck.Never)]
        public DateTime LastModified
        {
            get
            {
                return this._LastModified;
            }
            set
            {
                // The field starts as DateTime.MinValue, so assigning DateTime.MinValue to a new
                // object is treated as no change and does not throw, even though the check below
                // would reject it.
                if ((this._LastModified != value))
                {
                    if (((value < System.Data.SqlTypes.SqlDateTime.MinValue.Value) 
                                || (value > System.Data.SqlTypes.SqlDateTime.MaxValue.Value)))
                    {
                        throw new HuxleyDataException(ExceptionCodes.DBERR_INVALID_DATETIME, "Invalid Date", new object[] {value});
                    }
                    this.SendPropertyChanging();
                    this._LastModified = value;
                    this.SendPropertyChanged("LastModified");
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_AccountId", DbType = "Int", UpdateCheck = UpdateCheck.Never)]
        public int? AccountId
        {
            get
            {
                return this._AccountId;
            }
            set
            {
                if ((this._AccountId != value))
                {
                    // Once the Account reference has been loaded or assigned, the key can only
                    // change through the Account property, which keeps the key and the reference
                    // in agreement.
                    if (this._Account.HasLoadedOrAssignedValue)
                    {
                        throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
                    }
                    this.SendPropertyChanging();
                    this._AccountId = value;
                    this.SendPropertyChanged("AccountId");
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_BankId", DbType = "Int", UpdateCheck = UpdateCheck.Never)]
        public int? BankId
        {
            get
            {
                return this._BankId;
            }
            set
            {
                if ((this._BankId != value))
                {
                    if (this._Bank.HasLoadedOrAssignedValue)
                    {
                        throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
                    }
                    this.SendPropertyChanging();
                    this._BankId = value;
                    this.SendPropertyChanged("BankId");
                }
            }
        }

        /// <summary>
        /// Setting this property moves the entity between the old and new account's BankFeedAccount
        /// collections and copies the account's RecordID into AccountId.
        /// </summary>
        [global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_BankFeedAccount_Account", Storage="_Account", ThisKey="AccountId", OtherKey="RecordID", IsForeignKey=true)]
        public PFAccount Account
        {
            get
            {
                return this._Account.Entity;
            }
            set
            {
                PFAccount previousValue = this._Account.Entity;
                // The second test lets the first assignment proceed even when the value equals the
                // current one, such as null on a new object, so the reference becomes marked as
                // assigned.
                if (((previousValue != value) 
                            || (this._Account.HasLoadedOrAssignedValue == false)))
                {
                    this.SendPropertyChanging();
                    if ((previousValue != null))
                    {
                        // The reference is cleared before the old parent's collection is told, so
                        // any callback that sets Account back to null finds nothing left to change
                        // and stops.
                        this._Account.Entity = null;
                        previousValue.BankFeedAccount.Remove(this);
                    }
                    // The new entity is stored before adding to its collection for the same
                    // reason: a re-entering setter sees value already in place and returns at
                    // once.
                    this._Account.Entity = value;
                    if ((value != null))
                    {
                        value.BankFeedAccount.Add(this);
                        // The key is taken from the parent at assignment time; for a parent not
                        // yet inserted this copies its current RecordID of 0.
                        this._AccountId = value.RecordID;
                    }
                    else
                    {
                        // Clearing the reference also clears the key to null, so the row is saved
                        // with no account.
                        this._AccountId = default(Nullable<int>);
                    }
                    this.SendPropertyChanged("Account");
                }
            }
        }
        
        /// <summary>
        /// Works like Account: it detaches from the old bank's collection, attaches to the new one
        /// and keeps BankId equal to the bank's RecordID, or null when cleared.
        /// </summary>
        [global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_BankFeedAccount_Bank", Storage="_Bank", ThisKey="BankId", OtherKey="RecordID", IsForeignKey=true)]
        public PFBank Bank
        {
            get
            {
                return this._Bank.Entity;
            }
            set
            {
                PFBank previousValue = this._Bank.Entity;
                if (((previousValue != value) 
                            || (this._Bank.HasLoadedOrAssignedValue == false)))
                {
                    this.SendPropertyChanging();
                    if ((previousValue != null))
                    {
                        this._Bank.Entity = null;
                        previousValue.BankFeedAccount.Remove(this);
                    }
                    this._Bank.Entity = value;
                    if ((value != null))
                    {
                        value.BankFeedAccount.Add(this);
                        this._BankId = value.RecordID;
                    }
                    else
                    {
                        this._BankId = default(Nullable<int>);
                    }
                    this.SendPropertyChanged("Bank");
                }
            }
        }
        
        /// <summary>
        /// DeleteRule NO ACTION means the database will not cascade a delete of this row to its
        /// events, so events still pointing here block the delete.
        /// </summary>
        [global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_BankFeedEvent_BankFeedAccount", Storage="_BankFeedEvent", ThisKey="RecordID", OtherKey="BankFeedAccountId", DeleteRule="NO ACTION")]
        public EntitySet<PFBankFeedEvent> BankFeedEvent
        {
            get
            {
                return this._BankFeedEvent;
            }
            set
            {
                // Assign replaces the collection's contents, and entities it gains or loses go
                // through attach_BankFeedEvent and detach_BankFeedEvent, so each event's
                // back-reference follows.
                this._BankFeedEvent.Assign(value);
            }
        }
        
        /// <summary>
        /// Subscribers such as a tracking DataContext are left out of serialization, so a
        /// deserialized copy starts with no listeners.
        /// </summary>
        [field: NonSerialized]
        public event PropertyChangingEventHandler PropertyChanging;
        
        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;
        
        /// <summary>
        /// Must run before a field is written, because a change tracker listening here records the
        /// original state at this point.
        /// </summary>
        protected virtual void SendPropertyChanging()
        {
            if ((this.PropertyChanging != null))
            {
                this.PropertyChanging(this, emptyChangingEventArgs);
            }
        }
        
        /// <summary>
        /// A new args object is built per call because, unlike the changing event, it carries the
        /// property name.
        /// </summary>
        protected virtual void SendPropertyChanged(String propertyName)
        {
            if ((this.PropertyChanged != null))
            {
                this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
        
        /// <summary>
        /// Marks this account as changing, then points the event at it; the event's setter then
        /// finds itself already in this collection's parent and does not add it again.
        /// </summary>
        private void attach_BankFeedEvent(PFBankFeedEvent entity)
        {
            this.SendPropertyChanging();
            entity.BankFeedAccount = this;
        }
        
        /// <summary>
        /// Clearing the event's reference makes its BankFeedAccountId 0, since that key column is
        /// not nullable.
        /// </summary>
        private void detach_BankFeedEvent(PFBankFeedEvent entity)
        {
            this.SendPropertyChanging();
            entity.BankFeedAccount = null;
        }
    }
}
