/*
 * Maps one AccountBalanceForeign row, an account's balance held in one foreign currency, to an
 * entity that reports its own changes. Each scalar setter returns early on an equal value.
 * Otherwise it raises PropertyChanging, stores the value, raises PropertyChanged with the name,
 * and asks the detect-changes service to run. The three decimal setters first check that the value
 * fits a SQL decimal(19,3), and fail before anything is stored. The Account setter moves this
 * entity between the old and new account's AccountBalanceForeign collections and copies the
 * account's key. The Currency setter copies the currency's key. Getters for both links let the
 * lazy loader and load invoker act before returning the field.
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
    /// Serializable, but the service fields and both events are NonSerialized, so a deserialized
    /// copy starts with no services or subscribers.
    /// </summary>
    [Serializable]
    [Table("AccountBalanceForeign")]
    public class PAccountBalanceForeign : IEFPresentationEntity, IEntity, INotifyPropertyChanging, INotifyPropertyChanged, IEntityServices
    {
        private int _RecordID;
        private byte[] _ChangeCtr;
        private int _AccountId;
        /// <summary>
        /// Non-nullable, so clearing Currency sets this to 0 rather than null.
        /// </summary>
        private int _ForeignCurrencyId;
        private decimal _CurrentBalanceLocal;
        private decimal _CurrentBalanceForeign;
        /// <summary>
        /// Validated like the two current balances but set independently; nothing in this class
        /// derives it from them.
        /// </summary>
        private decimal _ConversionOpeningBalanceForeign;
        private PAccount _Account;
        private PCurrency _Currency;
        [System.NonSerialized]
        protected ILazyLoader _LazyLoader;
        [System.NonSerialized]
        protected ILoadInvoker _LoadInvoker;
        [System.NonSerialized]
        protected IForceDetectChanges _ForceDetectChanges;

        public PAccountBalanceForeign()
        {
            _Account = null;
            _Currency = null;
        }
        /// <summary>
        /// Supplies the loader and invoker up front. The detect-changes service stays null until
        /// SetServices runs.
        /// </summary>
        public PAccountBalanceForeign(ILazyLoader lazyLoader, ILoadInvoker loadInvoker)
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
                // A byte[] compares by reference, so a new array with the same bytes still counts
                // as a change.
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
        /// FK: VALNEVIK.HUX.PAccount
        ///
        /// Account to which this balance belongs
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
        /// FK: VALNEVIK.HUX.PCurrency
        ///
        /// Foreign Currency being used
        /// </summary>
        [Mapped]
        [Column("ForeignCurrencyId")]
        public int ForeignCurrencyId
        {
            get { return _ForeignCurrencyId; }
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
        /// Balance in the local currency
        /// </summary>
        [Mapped]
        [Column("CurrentBalanceLocal")]
        public decimal CurrentBalanceLocal
        {
            get { return _CurrentBalanceLocal; }
            set
            {
                // An equal value returns here without validation or events.
                if (_CurrentBalanceLocal != value)
                {
                    try
                    {
                        // The converted result is discarded; only the thrown exception matters.
                        // With scale 3 the value may have at most 16 integer digits, so
                        // -9999999999999999.999m passes and 10000000000000000m throws.
                        SqlDecimal.ConvertToPrecScale(new SqlDecimal(value), 19, 3);
                    }
                    catch (Exception e)
                    {
                        // Thrown before assignment, so a rejected value leaves the field and its
                        // listeners untouched.
                        throw new HuxleyDataException(ExceptionCodes.DbDataPrecisionViolation, e);
                    }

                    SendPropertyChanging();
                    _CurrentBalanceLocal = value;
                    SendPropertyChanged("CurrentBalanceLocal");
                    ((IEntityServices) this).ForceDetectChanges();
                }
            }
        }

        /// <summary>
        /// Balance in the foreign currency.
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
                        // Same decimal(19,3) check, applied to the foreign-currency figure.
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
        /// The balance in the foreign currency at conversion day. This is saved to ensure consistent references.
        /// </summary>
        [Mapped]
        [Column("ConversionOpeningBalanceForeign")]
        public decimal ConversionOpeningBalanceForeign
        {
            get { return _ConversionOpeningBalanceForeign; }
            set
            {
                if (_ConversionOpeningBalanceForeign != value)
                {
                    try
                    {
                        // Same check again, so all three balances share one range.
                        SqlDecimal.ConvertToPrecScale(new SqlDecimal(value), 19, 3);
                    }
                    catch (Exception e)
                    {
                        throw new HuxleyDataException(ExceptionCodes.DbDataPrecisionViolation, e);
                    }

                    SendPropertyChanging();
                    _ConversionOpeningBalanceForeign = value;
                    SendPropertyChanged("ConversionOpeningBalanceForeign");
                    ((IEntityServices) this).ForceDetectChanges();
                }
            }
        }

        /// <summary>
        /// Account to which this balance belongs
        /// </summary>
        [Mapped]
        public PAccount Account
        {
            get
            {
                // Null-conditional calls: with no services the getter returns _Account as it
                // stands, even when AccountId is set.
                _LazyLoader?.Load(this, "Account");
                _LoadInvoker?.Invoke(_Account);
                return _Account;
            }
            set
            {
                // One-to-many link: this balance leaves the old account's AccountBalanceForeign
                // collection and joins the new one's.
                PAccount previousValue = _Account;

                if (!ReferenceEquals(previousValue, value))
                {
                    SendPropertyChanging();

                    // Remove the parent key value on the previous related entity.
                    if (previousValue != null)
                    {
                        // Nulled before the Remove call. If removal leads the account to set this
                        // entity's Account to null, the reference check above sees no change and
                        // returns.
                        _Account = null;
                        previousValue.AccountBalanceForeign.Remove(this);
                    }

                    _Account = value;

                    // Add the parent Id value to the current related object.
                    if (value != null)
                    {
                        // Added to the collection before the key is copied. An account whose
                        // RecordID is still 0 gives AccountId 0.
                        value.AccountBalanceForeign.Add(this);
                        _AccountId = ((IEntityServices) value).RealId;
                    }
                    else
                    {
                        // Detaching sets AccountId to 0.
                        _AccountId = default(int);
                    }

                    SendPropertyChanged("Account");
                    ((IEntityServices) this).ForceDetectChanges();
                }
            }
        }

        /// <summary>
        /// Foreign Currency being used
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
                // Only this side changes; no collection on the currency is updated.
                if (!ReferenceEquals(_Currency, value))
                {
                    SendPropertyChanging();
                    _Currency = value;
                    // Raised before the key below is written, so a PropertyChanged handler still
                    // sees the old ForeignCurrencyId.
                    SendPropertyChanged("Currency");

                    // Assign the foreign key to the other side of the relationship.
                    if (value != null)
                    {
                        _ForeignCurrencyId = ((IEntityServices) value).RealId;
                    }
                    else
                    {
                        // A null currency writes 0, because the key is a non-nullable int.
                        _ForeignCurrencyId = default(int);
                    }

                    ((IEntityServices) this).ForceDetectChanges();
                }
            }
        }

        // Empty ChangingEventArgs for use by objects with no properties to be displayed.
        private static readonly PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

        #region IEntity Members

        /// <summary>
        /// Exposes the primary key so related entities can use it as a foreign key.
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
                // All PropertyChanging calls share one args instance with an empty name, so the
                // changing property is not identified.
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
        /// Fills only empty slots; a factory whose slot is already set is not called.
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
        /// Drops every service, so later getters stop loading and setters stop forcing change
        /// detection.
        /// </summary>
        void IEntityServices.ClearServices()
        {
            _LazyLoader = null;
            _LoadInvoker = null;
            _ForceDetectChanges = null;
        }

        void IEntityServices.ForceDetectChanges()
        {
            // Skipped when no detect-changes service is set.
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
