/*
 * Maps one row of the BankFeedEvent table for LINQ to SQL, holding a balance snapshot that belongs
 * to one PFBankFeedAccount and owns a set of PFBankFeedTransaction rows. Setters follow one
 * pattern: skip unchanged values, validate dates against the SQL datetime range and amounts
 * against Decimal(19,2), then raise PropertyChanging, store, and raise PropertyChanged. The
 * BankFeedAccount property and the account's BankFeedEvent collection update each other. Each side
 * sets its own state before calling the other, so the resulting re-entrant call finds nothing left
 * to change and ends.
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

    [global::System.Data.Linq.Mapping.TableAttribute(Name="BankFeedEvent")]
    [Serializable]
    public class PFBankFeedEvent : INotifyPropertyChanging, INotifyPropertyChanged
    {
        /// <summary>
        /// Shared across all raises of PropertyChanging; the empty name tells listeners only that
        /// the entity is changing.
        /// </summary>
        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

        private int _RecordID;
        private Binary _ChangeCtr;
        private int _Type;
        private long? _TranslatorBalanceId;
        private DateTime? _BalanceDate;
        private decimal? _BalanceAmount;
        private decimal? _AccruedCreditInterest;
        private decimal? _AccruedDebitInterest;
        private decimal? _ClosingBalanceAmount;
        /// <summary>
        /// Unlike the account's foreign keys this one is a plain int for a NOT NULL column, so "no
        /// account" is represented as 0 rather than null.
        /// </summary>
        private int _BankFeedAccountId;
        private EntityRef<PFBankFeedAccount> _BankFeedAccount;
        private EntitySet<PFBankFeedTransaction> _BankFeedTransaction;

        public PFBankFeedEvent()
        {
            this._BankFeedAccount = default(EntityRef<PFBankFeedAccount>);
            // Routing collection changes through these callbacks keeps each transaction's
            // BankFeedEvent reference equal to the collection it sits in.
            this._BankFeedTransaction = new EntitySet<PFBankFeedTransaction>(new Action<PFBankFeedTransaction>(this.attach_BankFeedTransaction), new Action<PFBankFeedTransaction>(this.detach_BankFeedTransaction));
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_RecordID", AutoSync = AutoSync.OnInsert, DbType = "Int NOT NULL IDENTITY", IsPrimaryKey = true, IsDbGenerated = true, UpdateCheck = UpdateCheck.Never)]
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
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_Type", DbType = "Int NOT NULL", UpdateCheck = UpdateCheck.Never)]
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
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_TranslatorBalanceId", DbType = "BigInt", UpdateCheck = UpdateCheck.Never)]
        public long? TranslatorBalanceId
        {
            get
            {
                return this._TranslatorBalanceId;
            }
            set
            {
                if ((this._TranslatorBalanceId != value))
                {
                    this.SendPropertyChanging();
                    this._TranslatorBalanceId = value;
                    this.SendPropertyChanged("TranslatorBalanceId");
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_BalanceDate", DbType = "DateTime", UpdateCheck = UpdateCheck.Never)]
        public DateTime? BalanceDate
        {
            get
            {
                return this._BalanceDate;
            }
            set
            {
                if ((this._BalanceDate != value))
                {
                    // Null skips validation because the column is nullable.
                    if (value.HasValue)
                    {
                        if (((value.Value < System.Data.SqlTypes.SqlDateTime.MinValue.Value) 
                                    || (value.Value > System.Data.SqlTypes.SqlDateTime.MaxValue.Value)))
                        {
                            throw new HuxleyDataException(ExceptionCodes.DBERR_INVALID_DATETIME, "Invalid Date", new object[] {value});
                        }
                    }
                    this.SendPropertyChanging();
                    this._BalanceDate = value;
                    this.SendPropertyChanged("BalanceDate");
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_BalanceAmount", DbType = "Decimal(19,2)", UpdateCheck = UpdateCheck.Never)]
        public decimal? BalanceAmount
        {
            get
            {
                return this._BalanceAmount;
            }
            set
            {
                if ((this._BalanceAmount != value))
                {
                    if (value.HasValue)
                    {
                        try
                        {
                            // The converted result is discarded; the call only tests whether the
                            // value fits 19 digits with 2 after the point, so a value needing more
                            // than 17 whole digits throws here instead of at submit time.
                            System.Data.SqlTypes.SqlDecimal.ConvertToPrecScale(new System.Data.SqlTypes.SqlDecimal(value.Value), 19, 2);
                        }
                        catch (Exception ex)
                        {
                            // The conversion failure is kept as the inner exception so its cause
                            // survives the rewrap.
                            throw new HuxleyDataException(ExceptionCodes.DBERR_INVALID_DATETIME, ex);
                        }
                    }
                    this.SendPropertyChanging();
                    // The original value is stored as given; nothing here rounds it to two decimal
                    // places.
                    this._BalanceAmount = value;
                    this.SendPropertyChanged("BalanceAmount");
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_AccruedCreditInterest", DbType = "Decimal(19,2)", UpdateCheck = UpdateCheck.Never)]
        public decimal? AccruedCreditInterest
        {
            get
            {
                return this._AccruedCreditInterest;
            }
            set
            {
                if ((this._AccruedCreditInterest != value))
                {
                    if (value.HasValue)
                    {
                        try
                        {
                            System.Data.SqlTypes.SqlDecimal.ConvertToPrecScale(new System.Data.SqlTypes.SqlDecimal(value.Value), 19, 2);
                        }
                        catch (Exception ex)
                        {
                            throw new HuxleyDataException(ExceptionCodes.DBERR_INVALID_DATETIME, ex);
                        }
                    }
                    this.SendPropertyChanging();
                    this._AccruedCreditInterest = value;
                    this.SendPropertyChanged("AccruedCreditInterest");
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_AccruedDebitInterest", DbType = "Decimal(19,2)", UpdateCheck = UpdateCheck.Never)]
        public decimal? AccruedDebitInterest
        {
            get
            {
                return this._AccruedDebitInterest;
            }
            set
            {
                if ((this._AccruedDebitInterest != value))
                {
                    if (value.HasValue)
                    {
                        try
                        {
                            System.Data.SqlTypes.SqlDecimal.ConvertToPrecScale(new System.Data.SqlTypes.SqlDecimal(value.Value), 19, 2);
                        }
                        catch (Exception ex)
                        {
                            throw new HuxleyDataException(ExceptionCodes.DBERR_INVALID_DATETIME, ex);
                        }
                    }
                    this.SendPropertyChanging();
                    this._AccruedDebitInterest = value;
                    this.SendPropertyChanged("AccruedDebitInterest");
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_ClosingBalanceAmount", DbType = "Decimal(19,2)", UpdateCheck = UpdateCheck.Never)]
        public decimal? ClosingBalanceAmount
        {
            get
            {
                return this._ClosingBalanceAmount;
            }
            set
            {
                if ((this._ClosingBalanceAmount != value))
                {
                    if (value.HasValue)
                    {
                        try
                        {
                            System.Data.SqlTypes.SqlDecimal.ConvertToPrecScale(new System.Data.SqlTypes.SqlDecimal(value.Value), 19, 2);
                        }
                        catch (Exception ex)
                        {
                            throw new HuxleyDataException(ExceptionCodes.DBERR_INVALID_DATETIME, ex);
                        }
                    }
                    this.SendPropertyChanging();
                    this._ClosingBalanceAmount = value;
                    this.SendPropertyChanged("ClosingBalanceAmount");
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_BankFeedAccountId", DbType = "Int NOT NULL", UpdateCheck = UpdateCheck.Never)]
        public int BankFeedAccountId
        {
            get
            {
                return this._BankFeedAccountId;
            }
            set
            {
                if ((this._BankFeedAccountId != value))
                {
                    // While the account reference is loaded or assigned, the key may only change
                    // through BankFeedAccount, so the id and the reference cannot disagree.
                    if (this._BankFeedAccount.HasLoadedOrAssignedValue)
                    {
                        throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
                    }
                    this.SendPropertyChanging();
                    this._BankFeedAccountId = value;
                    this.SendPropertyChanged("BankFeedAccountId");
                }
            }
        }
        
        /// <summary>
        /// Assigning here moves the event between accounts' BankFeedEvent collections and copies
        /// the account's RecordID into BankFeedAccountId.
        /// </summary>
        [global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_BankFeedEvent_BankFeedAccount", Storage="_BankFeedAccount", ThisKey="BankFeedAccountId", OtherKey="RecordID", IsForeignKey=true)]
        public PFBankFeedAccount BankFeedAccount
        {
            get
            {
                return this._BankFeedAccount.Entity;
            }
            set
            {
                PFBankFeedAccount previousValue = this._BankFeedAccount.Entity;
                // The HasLoadedOrAssignedValue test lets the very first assignment run even when
                // the value equals the current null.
                if (((previousValue != value) 
                            || (this._BankFeedAccount.HasLoadedOrAssignedValue == false)))
                {
                    this.SendPropertyChanging();
                    if ((previousValue != null))
                    {
                        // Removing from the old account runs its detach_BankFeedEvent, which sets
                        // this property to null again; because the reference was already nulled
                        // above, that nested call sees no change and returns.
                        this._BankFeedAccount.Entity = null;
                        previousValue.BankFeedEvent.Remove(this);
                    }
                    this._BankFeedAccount.Entity = value;
                    if ((value != null))
                    {
                        // Adding runs the account's attach_BankFeedEvent, which assigns this
                        // account back here; the reference already holds it, so the nested call
                        // does nothing.
                        value.BankFeedEvent.Add(this);
                        this._BankFeedAccountId = value.RecordID;
                    }
                    else
                    {
                        // With no account the key falls back to 0, which a NOT NULL foreign key
                        // column will generally not accept on submit.
                        this._BankFeedAccountId = default(int);
                    }
                    this.SendPropertyChanged("BankFeedAccount");
                }
            }
        }
        
        /// <summary>
        /// DeleteRule NO ACTION means deleting this event does not remove its transactions in the
        /// database.
        /// </summary>
        [global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_BankFeedTransaction_BankFeedEvent", Storage="_BankFeedTransaction", ThisKey="RecordID", OtherKey="BankFeedEventId", DeleteRule="NO ACTION")]
        public EntitySet<PFBankFeedTransaction> BankFeedTransaction
        {
            get
            {
                return this._BankFeedTransaction;
            }
            set
            {
                // Assign swaps the whole contents, and each transaction added or dropped passes
                // through the attach or detach callback below.
                this._BankFeedTransaction.Assign(value);
            }
        }
        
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
        /// Raising PropertyChanging first lets a tracker note this event before the transaction's
        /// own setter changes state.
        /// </summary>
        private void attach_BankFeedTransaction(PFBankFeedTransaction entity)
        {
            this.SendPropertyChanging();
            entity.BankFeedEvent = this;
        }
        
        /// <summary>
        /// Clears the transaction's reference to this event so it no longer points at a collection
        /// it has left.
        /// </summary>
        private void detach_BankFeedTransaction(PFBankFeedTransaction entity)
        {
            this.SendPropertyChanging();
            entity.BankFeedEvent = null;
        }
    }
}
