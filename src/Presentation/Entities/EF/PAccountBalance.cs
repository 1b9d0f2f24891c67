/*
 * Maps one AccountBalance row to an entity that reports its own changes and keeps its navigation
 * links and foreign keys in step. Each scalar setter returns early when the new value equals the
 * old one. Otherwise it raises PropertyChanging, stores the value, raises PropertyChanged with the
 * property name, and then asks the injected detect-changes service to run. The two navigation
 * getters first let the lazy loader and load invoker act, then return the backing field. Services
 * come from the two-argument constructor or from SetServices, and ClearServices drops them, after
 * which getters and setters work on the fields alone.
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
    /// Serializable, but the three service fields and both events are NonSerialized, so a
    /// deserialized copy has no services and no subscribers until SetServices runs again and
    /// handlers reattach.
    /// </summary>
    [Serializable]
    [Table("AccountBalance")]
    public class PAccountBalance : IEFPresentationEntity, IEntity, INotifyPropertyChanging, INotifyPropertyChanged, IEntityServices
    {
        private int _RecordID;
        private byte[] _ChangeCtr;
        private int _AccountId;
        private decimal _CurrentBalance;
        private decimal _CurrentBalanceForeign;
        /// <summary>
        /// Null means no foreign currency. The Currency setter writes this field directly,
        /// bypassing the ForeignCurrencyId setter and its events.
        /// </summary>
        private int? _ForeignCurrencyId;
        private PAccount _Account;
        private PCurrency _Currency;
        [System.NonSerialized]
        protected ILazyLoader _LazyLoader;
        [System.NonSerialized]
        protected ILoadInvoker _LoadInvoker;
        [System.NonSerialized]
        protected IForceDetectChanges _ForceDetectChanges;

        public PAccountBalance()
        {
            _Account = null;
            _Currency = null;
        }
        /// <summary>
        /// Takes the lazy loader and load invoker at construction. The detect-changes service is
        /// not passed here and stays null until SetServices runs.
        /// </summary>
        public PAccountBalance(ILazyLoader lazyLoader, ILoadInvoker loadInvoker)
            : this()
        {
            _LazyLoader = lazyLoader;
            _LoadInvoker = loadInvoker;
        }

        /// <summary>
        /// PK: Identity.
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
                    // Order in every scalar setter: PropertyChanging, assign, PropertyChanged with
                    // the name, then ForceDetectChanges. A PropertyChanging listener still reads
                    // the old value.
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
                // A byte[] compares by reference, so assigning a fresh array with identical bytes
                // still raises both events and forces change detection.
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
        /// FK: Account that is this account balance for.
        /// </summary>
        [Mapped]
        [Column("AccountId")]
        public int AccountId
        {
            get { return _AccountId; }
            set
            {
                if (_AccountId != value)
                {
                    SendPropertyChanging();
                    _AccountId = value;
                    SendPropertyChanged("AccountId");
                    ((IEntityServices) this).ForceDetectChanges();
                }
            }
        }

        /// <summary>
        /// Balance in home currency.
        /// </summary>
        [Mapped]
        [Column("CurrentBalance")]
        public decimal CurrentBalance
        {
            get { return _CurrentBalance; }
            set
            {
                // An equal value returns here, so neither validation nor events run.
                if (_CurrentBalance != value)
                {
                    try
                    {
                        // This is only a range check: the converted result is discarded and the
                        // original value is stored. Precision 19 with scale 3 leaves 16 digits
                        // before the point, so 1234567890123456.5m passes while 12345678901234567m
                        // throws.
                        SqlDecimal.ConvertToPrecScale(new SqlDecimal(value), 19, 3);
                    }
                    catch (Exception e)
                    {
                        // Any failure is rethrown as HuxleyDataException with
                        // DbDataPrecisionViolation. This happens before assignment, so the field
                        // keeps its old value and no events fire.
                        throw new HuxleyDataException(ExceptionCodes.DbDataPrecisionViolation, e);
                    }

                    SendPropertyChanging();
                    _CurrentBalance = value;
                    SendPropertyChanged("CurrentBalance");
                    ((IEntityServices) this).ForceDetectChanges();
                }
            }
        }

        /// <summary>
        /// Balance in foreign currency.
        /// </summary>
        [Mapped]
        [Column("CurrentBalanceForeign")]
        public decimal CurrentBalanceForeign
        {
            get { return _CurrentBalanceForeign; }
            set
            {
                if (_CurrentBalanceForeign != value)
                {
                    try
                    {
                        // Same 19,3 check as CurrentBalance; a value with too many integer digits
                        // throws before anything changes.
                        SqlDecimal.ConvertToPrecScale(new SqlDecimal(value), 19, 3);
                    }
                    catch (Exception e)
                    {
                        throw new HuxleyDataException(ExceptionCodes.DbDataPrecisionViolation, e);
                    }

                    SendPropertyChanging();
                    _CurrentBalanceForeign = value;
                    SendPropertyChanged("CurrentBalanceForeign");
                    ((IEntityServices) this).ForceDetectChanges();
                }
            }
        }

        /// <summary>
        /// FK: Currency / Rate definitions.
        ///
        /// If NULL, then this account does not have foreign currency transactions.
        /// </summary>
        [Mapped]
        [Column("ForeignCurrencyId")]
        public int? ForeignCurrencyId
        {
            get
            {
                return _ForeignCurrencyId;
            }
            set
            {
                if (_ForeignCurrencyId != value)
                {
                    SendPropertyChanging();
                    _ForeignCurrencyId = value;
                    SendPropertyChanged("ForeignCurrencyId");
                    ((IEntityServices) this).ForceDetectChanges();
                }
            }
        }

        /// <summary>
        /// Account that is this account balance for.
        /// </summary>
        [Mapped]
        public PAccount Account
        {
            get
            {
                // Both calls are null-conditional. Without services the getter returns whatever
                // _Account holds, which can be null even while AccountId is set.
                _LazyLoader?.Load(this, "Account");
                _LoadInvoker?.Invoke(_Account);
                return _Account;
            }
            set
            {
                // One-to-one link: the old account's AccountBalance is cleared and the new
                // account's AccountBalance is pointed at this entity.
                PAccount previousValue = _Account;

                if (!ReferenceEquals(previousValue, value))
                {
                    SendPropertyChanging();

                    // Remove the parent key value on the previous related entity.
                    if (previousValue != null)
                    {
                        // _Account is nulled before the old account is touched. If that account's
                        // setter assigns this entity's Account back to null, the reference check
                        // above sees no change and returns instead of recursing.
                        _Account = null;
                        previousValue.AccountBalance = null;
                    }

                    _Account = value;

                    // Add the parent Id value to the current related object.
                    if (value != null)
                    {
                        value.AccountBalance = this;
                        // The key is the account's RealId, its RecordID, so an account whose
                        // RecordID is still 0 gives AccountId 0. The field is written directly, so
                        // no AccountId events are raised.
                        _AccountId = ((IEntityServices) value).RealId;
                    }
                    else
                    {
                        // Detaching sets AccountId to 0, since the key is a non-nullable int.
                        _AccountId = default(int);
                    }

                    SendPropertyChanged("Account");
                    ((IEntityServices) this).ForceDetectChanges();
                }
            }
        }

        /// <summary>
        /// Currency / Rate definitions.
        ///
        /// If NULL, then this account does not have foreign currency transactions.
        /// </summary>
        [Mapped]
        public PCurrency Currency
        {
            get
            {
                _LazyLoader?.Load(this, "Currency");
                _LoadInvoker?.Invoke(_Currency);
                return _Currency;
            }
            set
            {
                // Unlike Account, nothing is written back onto the currency; only this side's
                // reference and key change.
                if (!ReferenceEquals(_Currency, value))
                {
                    SendPropertyChanging();
                    _Currency = value;
                    // PropertyChanged fires here, before the key is updated, so a handler reading
                    // ForeignCurrencyId at this point sees the old id.
                    SendPropertyChanged("Currency");

                    // Assign the foreign key to the other side of the relationship.
                    if (value != null)
                    {
                        _ForeignCurrencyId = ((IEntityServices) value).RealId;
                    }
                    else
                    {
                        // A null currency sets ForeignCurrencyId to null, matching the nullable
                        // column.
                        _ForeignCurrencyId = default(int?);
                    }

                    ((IEntityServices) this).ForceDetectChanges();
                }
            }
        }

        // Empty ChangingEventArgs for use by objects with no properties to be displayed.
        private static readonly PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

        #region IEntity Members

        /// <summary>
        /// RealId exposes the primary key so related entities can copy it into their own foreign
        /// keys.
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
                // Every PropertyChanging call shares one args instance with an empty name, so
                // handlers cannot tell which property is changing.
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
        /// Each factory is called only when its slot is empty. Services passed to the constructor
        /// are kept, and repeat calls replace nothing.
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
        /// After this, navigation getters no longer load, and setters no longer force change
        /// detection, until SetServices runs again.
        /// </summary>
        void IEntityServices.ClearServices()
        {
            _LazyLoader = null;
            _LoadInvoker = null;
            _ForceDetectChanges = null;
        }

        void IEntityServices.ForceDetectChanges()
        {
            // Does nothing when no detect-changes service is registered, as with any entity from
            // either constructor before SetServices.
            _ForceDetectChanges?.ForceDetectChanges();
        }

        void IEntityServices.ResetEntityId()
        {
            // Writes the key field directly, with no events and no forced change detection.
            _RecordID = 0;
        }

        #endregion
    }
}
