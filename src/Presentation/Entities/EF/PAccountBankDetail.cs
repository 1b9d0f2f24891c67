/*
 * Maps one AccountBankDetail row to an entity that reports its own changes. The row ties an
 * account to a banking details record and holds the bank file settings and codes for that pair.
 * Each scalar setter returns early on an equal value. Otherwise it raises PropertyChanging, stores
 * the value, raises PropertyChanged with the name, and asks the detect-changes service to run. The
 * Account and BankingDetails setters each move this entity between the AccountBankDetail
 * collections of the old and new parent, then copy that parent's RecordID into AccountRecordId or
 * BankingDetailsId. Their getters let the lazy loader and load invoker act first. Services come
 * from the constructor or SetServices and are dropped by ClearServices.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.SqlTypes;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using VALNEVIK.Huxley.API;
using VALNEVIK.Huxley.Utilities.Context;

namespace VALNEVIK.Huxley.Presentation.Entities.EF
{
    /// <summary>
    /// Serializable, but the services and both events are NonSerialized, so a deserialized copy has
    /// none until they are set up again.
    /// </summary>
    [Serializable]
    [Table("AccountBankDetail")]
    public class PAccountBankDetail : IEFPresentationEntity, IEntity, INotifyPropertyChanging, INotifyPropertyChanged, IEntityServices
    {
        private int _RecordID;
        private byte[] _ChangeCtr;
        /// <summary>
        /// The Account setter writes this field directly, so changing the link raises no
        /// AccountRecordId events.
        /// </summary>
        private int _AccountRecordId;
        /// <summary>
        /// The three strings carry StringLength(255), but the setters store values of any length;
        /// the limit is only in the attribute.
        /// </summary>
        private string _CompanyTradingName;
        private string _BankCode;
        private string _DirectEntryUserId;
        private bool _CreateBankFile;
        private bool _IncludeSelfBalancingTransaction;
        /// <summary>
        /// Written directly by the BankingDetails setter, bypassing this property's events.
        /// </summary>
        private int _BankingDetailsId;
        /// <summary>
        /// A plain int; the setter accepts any value.
        /// </summary>
        private int _BankAccountType;
        private PAccount _Account;
        private PBankingDetails _BankingDetails;
        [System.NonSerialized]
        protected ILazyLoader _LazyLoader;
        [System.NonSerialized]
        protected ILoadInvoker _LoadInvoker;
        [System.NonSerialized]
        protected IForceDetectChanges _ForceDetectChanges;

        public PAccountBankDetail()
        {
            _Account = null;
            _BankingDetails = null;
        }
        /// <summary>
        /// Supplies the loader and invoker. The detect-changes service stays null until SetServices
        /// runs.
        /// </summary>
        public PAccountBankDetail(ILazyLoader lazyLoader, ILoadInvoker loadInvoker)
            : this()
        {
            _LazyLoader = lazyLoader;
            _LoadInvoker = loadInvoker;
        }

        /// <summary>
        /// PK: Identity, Record No.
        /// </summary>
        [Mapped]
        [Key]
        [Column("RecordID")]
        public int RecordID
        {
            get { return _RecordID; }
            set
            {
                if (_RecordID != value)
                {
                    // Order in every scalar setter: PropertyChanging, assign, PropertyChanged,
                    // then ForceDetectChanges.
                    SendPropertyChanging();
                    _RecordID = value;
                    SendPropertyChanged("RecordID");
                    ((IEntityServices) this).ForceDetectChanges();
                }
            }
        }

        /// <summary>
        /// Timestamp column to deal with concurrency.
        /// </summary>
        [Mapped]
        [Timestamp]
        [Column("ChangeCtr")]
        public byte[] ChangeCtr
        {
            get { return _ChangeCtr; }
            set
            {
                // A byte[] compares by reference, so a new array with the same contents still
                // raises events.
                if (_ChangeCtr != value)
                {
                    SendPropertyChanging();
                    _ChangeCtr = value;
                    SendPropertyChanged("ChangeCtr");
                    ((IEntityServices) this).ForceDetectChanges();
                }
            }
        }

        /// <summary>
        /// FK: Account record no.
        /// </summary>
        [Mapped]
        [Column("AccountRecordId")]
        public int AccountRecordId
        {
            get { return _AccountRecordId; }
            set
            {
                if (_AccountRecordId != value)
                {
                    SendPropertyChanging();
                    _AccountRecordId = value;
                    SendPropertyChanged("AccountRecordId");
                    ((IEntityServices) this).ForceDetectChanges();
                }
            }
        }

        /// <summary>
        /// Company trading name from the banking details tab.
        /// </summary>
        [Mapped]
        [StringLength(255)]
        [Column("CompanyTradingName")]
        public string CompanyTradingName
        {
            get { return _CompanyTradingName; }
            set
            {
                // String inequality compares contents, so an equal string, or null over null,
                // raises nothing.
                if (_CompanyTradingName != value)
                {
                    SendPropertyChanging();
                    _CompanyTradingName = value;
                    SendPropertyChanged("CompanyTradingName");
                    ((IEntityServices) this).ForceDetectChanges();
                }
            }
        }

        /// <summary>
        /// Bank Code from the banking details tab.
        /// </summary>
        [Mapped]
        [StringLength(255)]
        [Column("BankCode")]
        public string BankCode
        {
            get { return _BankCode; }
            set
            {
                if (_BankCode != value)
                {
                    SendPropertyChanging();
                    _BankCode = value;
                    SendPropertyChanged("BankCode");
                    ((IEntityServices) this).ForceDetectChanges();
                }
            }
        }

        /// <summary>
        /// Direct entry user ID from banking details tab.
        /// </summary>
        [Mapped]
        [StringLength(255)]
        [Column("DirectEntryUserId")]
        public string DirectEntryUserId
        {
            get { return _DirectEntryUserId; }
            set
            {
                if (_DirectEntryUserId != value)
                {
                    SendPropertyChanging();
                    _DirectEntryUserId = value;
                    SendPropertyChanged("DirectEntryUserId");
                    ((IEntityServices) this).ForceDetectChanges();
                }
            }
        }

        /// <summary>
        /// Create bank file that should be used by this account. 
        /// </summary>
        [Mapped]
        [Column("CreateBankFile")]
        public bool CreateBankFile
        {
            get { return _CreateBankFile; }
            set
            {
                // A bool only raises events when it actually flips.
                if (_CreateBankFile != value)
                {
                    SendPropertyChanging();
                    _CreateBankFile = value;
                    SendPropertyChanged("CreateBankFile");
                    ((IEntityServices) this).ForceDetectChanges();
                }
            }
        }

        /// <summary>
        /// Include self balancing transaction that should be used by this account. 
        /// </summary>
        [Mapped]
        [Column("IncludeSelfBalancingTransaction")]
        public bool IncludeSelfBalancingTransaction
        {
            get { return _IncludeSelfBalancingTransaction; }
            set
            {
                if (_IncludeSelfBalancingTransaction != value)
                {
                    SendPropertyChanging();
                    _IncludeSelfBalancingTransaction = value;
                    SendPropertyChanged("IncludeSelfBalancingTransaction");
                    ((IEntityServices) this).ForceDetectChanges();
                }
            }
        }

        /// <summary>
        /// FK: VALNEVIK.Banking.PBankingDetails
        ///
        /// Banking details for which this self balanced account has a record
        /// </summary>
        [Mapped]
        [Column("BankingDetailsId")]
        public int BankingDetailsId
        {
            get { return _BankingDetailsId; }
            set
            {
                if (_BankingDetailsId != value)
                {
                    SendPropertyChanging();
                    _BankingDetailsId = value;
                    SendPropertyChanged("BankingDetailsId");
                    ((IEntityServices) this).ForceDetectChanges();
                }
            }
        }

        /// <summary>
        /// Bank Account Type from the banking details tab.
        /// </summary>
        [Mapped]
        [Column("BankAccountType")]
        public int BankAccountType
        {
            get { return _BankAccountType; }
            set
            {
                if (_BankAccountType != value)
                {
                    SendPropertyChanging();
                    _BankAccountType = value;
                    SendPropertyChanged("BankAccountType");
                    ((IEntityServices) this).ForceDetectChanges();
                }
            }
        }

        [Mapped]
        public PAccount Account
        {
            get
            {
                // Null-conditional: with no services the getter returns _Account unchanged,
                // possibly null while AccountRecordId is set.
                _LazyLoader?.Load(this, "Account");
                _LoadInvoker?.Invoke(_Account);
                return _Account;
            }
            set
            {
                // One-to-many link: this detail leaves the old account's AccountBankDetail
                // collection and joins the new account's.
                PAccount previousValue = _Account;

                if (!ReferenceEquals(previousValue, value))
                {
                    SendPropertyChanging();

                    // Remove the parent key value on the previous related entity.
                    if (previousValue != null)
                    {
                        // Cleared before Remove. If the old account then sets this entity's
                        // Account to null, the reference check sees no change and returns instead
                        // of recursing.
                        _Account = null;
                        previousValue.AccountBankDetail.Remove(this);
                    }

                    _Account = value;

                    // Add the parent Id value to the current related object.
                    if (value != null)
                    {
                        value.AccountBankDetail.Add(this);
                        // Copies the account's RecordID. An account whose RecordID is still 0
                        // gives AccountRecordId 0.
                        _AccountRecordId = ((IEntityServices) value).RealId;
                    }
                    else
                    {
                        // Detaching sets the key to 0.
                        _AccountRecordId = default(int);
                    }

                    SendPropertyChanged("Account");
                    ((IEntityServices) this).ForceDetectChanges();
                }
            }
        }

        [Mapped]
        public PBankingDetails BankingDetails
        {
            get
            {
                // Same loading pattern as Account, for the banking details link.
                _LazyLoader?.Load(this, "BankingDetails");
                _LoadInvoker?.Invoke(_BankingDetails);
                return _BankingDetails;
            }
            set
            {
                // Same pattern as Account, against the banking details' AccountBankDetail
                // collection. The two links are independent, so changing one leaves the other and
                // its key as they were.
                PBankingDetails previousValue = _BankingDetails;

                if (!ReferenceEquals(previousValue, value))
                {
                    SendPropertyChanging();

                    // Remove the parent key value on the previous related entity.
                    if (previousValue != null)
                    {
                        // Nulled before Remove, for the same re-entry reason as in the Account
                        // setter.
                        _BankingDetails = null;
                        previousValue.AccountBankDetail.Remove(this);
                    }

                    _BankingDetails = value;

                    // Add the parent Id value to the current related object.
                    if (value != null)
                    {
                        value.AccountBankDetail.Add(this);
                        // Copies the banking details' RecordID; an unsaved parent with RecordID 0
                        // gives BankingDetailsId 0.
                        _BankingDetailsId = ((IEntityServices) value).RealId;
                    }
                    else
                    {
                        // Detaching sets BankingDetailsId to 0.
                        _BankingDetailsId = default(int);
                    }

                    // Raised only after the collections and BankingDetailsId are updated, so
                    // handlers see the new key.
                    SendPropertyChanged("BankingDetails");
                    ((IEntityServices) this).ForceDetectChanges();
                }
            }
        }

        // Empty ChangingEventArgs for use by objects with no properties to be displayed.
        private static readonly PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

        #region IEntity Members

        /// <summary>
        /// Exposes the primary key for related entities to copy into their foreign keys.
        /// </summary>
        int IEntityServices.RealId => _RecordID;

        #endregion

        #region INotifyPropertyChanged Members

        /// <summary>
        /// Raised when a property is changing. Parameter is the name of the property that is changing.
        /// </summary>
        [field: System.NonSerialized]
        public event PropertyChangingEventHandler PropertyChanging;

        /// <summary>
        /// Raised when a property is changed. Parameter is the name of the property that changed.
        /// </summary>
        [field: System.NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        #endregion

        #region INotifyPropertyChanging Members

        protected virtual void SendPropertyChanging()
        {
            if (PropertyChanging != null) {
                // One shared args instance with an empty name serves every PropertyChanging call,
                // so handlers cannot tell which property changes.
                PropertyChanging(this, emptyChangingEventArgs);
            }
        }

        protected virtual void SendPropertyChanged(String propertyName)
        {
            if (PropertyChanged != null) {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        #endregion

        #region Service Registration

        /// <summary>
        /// Each factory runs only when its slot is empty. Services set earlier, including by the
        /// constructor, are kept.
        /// </summary>
        void IEntityServices.SetServices(Func<ILazyLoader> lazyLoader, Func<ILoadInvoker> loadInvoker, Func<IForceDetectChanges> forceDetectChanges)
        {
            if (_LazyLoader == null) {
                _LazyLoader = lazyLoader();
            }
            if (_LoadInvoker == null) {
                _LoadInvoker = loadInvoker();
            }
            if (_ForceDetectChanges == null) {
                _ForceDetectChanges = forceDetectChanges();
            }
        }

        /// <summary>
        /// After this, getters stop loading and setters stop forcing change detection until
        /// SetServices runs.
        /// </summary>
        void IEntityServices.ClearServices()
        {
            _LazyLoader = null;
            _LoadInvoker = null;
            _ForceDetectChanges = null;
        }

        void IEntityServices.ForceDetectChanges()
        {
            // Does nothing when no detect-changes service is registered.
            _ForceDetectChanges?.ForceDetectChanges();
        }

        void IEntityServices.ResetEntityId()
        {
            // Resets the key to 0 directly, without events or change detection.
            _RecordID = 0;
        }

        #endregion
    }
}
