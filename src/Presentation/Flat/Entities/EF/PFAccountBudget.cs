/*
 * Maps one row of the AccountBudget table as an Entity Framework Core entity: a year, a month and
 * an amount for one account, with an optional currency. Each property setter that sees a new value
 * raises PropertyChanging, stores the value, raises PropertyChanged and then asks the optional
 * IForceDetectChanges service to run. Those services live in non-serialized fields, set either by
 * the lazy-loading constructor or by IEntityServices.SetServices, and ClearServices drops them.
 * The two navigation properties load through ILazyLoader on read and, on write, copy the related
 * entity's RealId into the matching foreign-key field.
 */
namespace VALNEVIK.Huxley.Presentation.Flat.Entities.EF {
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Data.SqlTypes;
    using VALNEVIK.Huxley.API;
    using VALNEVIK.Huxley.Utilities.Context;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;

    [Serializable]
    [Table("AccountBudget")]
    public class PFAccountBudget : IEFFlatPresentationEntity, IEntity, INotifyPropertyChanging, INotifyPropertyChanged, IEntityServices
    {
        /// <summary>
        /// Returns the key field directly rather than through RecordID, so reading it raises no
        /// events; navigation setters such as Account below read this member on the entity they are
        /// given to fill their foreign key.
        /// </summary>
        int IEntityServices.RealId
        {
            get { return _RecordID; }
        }

        #region "Construction"

        /// <summary>
        /// One shared instance is used for every PropertyChanging raise, and its property name is
        /// empty, so listeners learn that some property of this entity is about to change but not
        /// which one.
        /// </summary>
        static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

        /// <summary>
        /// The field: target puts NonSerialized on the delegate field behind the event, so
        /// subscribed handlers are not serialized with the entity and are absent after
        /// deserialization.
        /// </summary>
        [field: NonSerialized]
        public event PropertyChangingEventHandler PropertyChanging;
        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Navigations start null, which is also what the field defaults would give.
        /// </summary>
        public PFAccountBudget()
        {
            _Account = null;
            _Currency = null;
        }

        /// <summary>
        /// EF Core can pass its ILazyLoader into a constructor parameter of that type; the chained
        /// default constructor runs first, then both services are stored, while _ForceDetectChanges
        /// stays null until SetServices supplies it.
        /// </summary>
        public PFAccountBudget(Microsoft.EntityFrameworkCore.Infrastructure.ILazyLoader lazyLoader, ILoadInvoker loadInvoker) : this()
        {
            this._LazyLoader = lazyLoader;
            this._LoadInvoker = loadInvoker;
        }

        /// <summary>
        /// Fills only the service slots that are still null, and calls a factory only for such a
        /// slot, so services given to the constructor or by an earlier call are kept.
        /// </summary>
        void IEntityServices.SetServices(Func<Microsoft.EntityFrameworkCore.Infrastructure.ILazyLoader> lazyLoader, Func<ILoadInvoker> loadInvoker, Func<IForceDetectChanges> forceDetectChanges)
        {
            if (_LazyLoader == null) _LazyLoader = lazyLoader();
            if (_LoadInvoker == null) _LoadInvoker = loadInvoker();
            if (_ForceDetectChanges == null) _ForceDetectChanges = forceDetectChanges();
        }

        /// <summary>
        /// After this the navigation getters skip loading and ForceDetectChanges does nothing until
        /// SetServices runs again.
        /// </summary>
        void IEntityServices.ClearServices()
        {
            _LazyLoader = null;
            _LoadInvoker = null;
            _ForceDetectChanges = null;
        }

        void IEntityServices.ForceDetectChanges()
        {
            if (_ForceDetectChanges != null) _ForceDetectChanges.ForceDetectChanges();
        }

        /// <summary>
        /// Writes the field directly, so unlike the RecordID setter it raises no events and does
        /// not call ForceDetectChanges.
        /// </summary>
        void IEntityServices.ResetEntityId()
        {
            _RecordID = 0;
        }

        #endregion

        #region "Properties"

        private int _RecordID;
        private byte[] _ChangeCtr;
        private int _Year;
        private int _Month;
        private decimal _Amount;
        private int _AccountId;
        private int? _ForeignCurrencyId;
        private PFAccount _Account;
        private PFCurrency _Currency;

        /// <summary>
        /// The services are not serialized; a deserialized entity needs SetServices before lazy
        /// loading or change forcing works.
        /// </summary>
        [NonSerialized]
        protected Microsoft.EntityFrameworkCore.Infrastructure.ILazyLoader _LazyLoader;
        [NonSerialized]
        protected ILoadInvoker _LoadInvoker;
        [NonSerialized]
        protected IForceDetectChanges _ForceDetectChanges;

        [Mapped]
        [System.Diagnostics.CodeAnalysis.SuppressMessage(
			"Microsoft.Usage", 
			"CA2214:DoNotCallOverridableMethodsInConstructors")]
        [Key]
        [Column("RecordID")]
        public int RecordID
        {
            get
            {
                return _RecordID;
            }
            set
            {
                if (_RecordID != value)
                {
                    SendPropertyChanging();
                    _RecordID = value;
                    SendPropertyChanged("RecordID");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        /// <summary>
        /// [Timestamp] makes this the row-version concurrency token that EF Core checks on update.
        /// </summary>
        [Mapped]
        [System.Diagnostics.CodeAnalysis.SuppressMessage(
			"Microsoft.Usage", 
			"CA2214:DoNotCallOverridableMethodsInConstructors")]
        [Timestamp]
        [Column("ChangeCtr")]
        public byte[] ChangeCtr
        {
            get
            {
                return _ChangeCtr;
            }
            set
            {
                // != on byte[] compares references, so assigning a new array with the same bytes
                // still counts as a change and raises both events, while writing into the current
                // array's elements raises none.
                if (_ChangeCtr != value)
                {
                    SendPropertyChanging();
                    _ChangeCtr = value;
                    SendPropertyChanged("ChangeCtr");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        [Mapped]
        [System.Diagnostics.CodeAnalysis.SuppressMessage(
			"Microsoft.Usage", 
			"CA2214:DoNotCallOverridableMethodsInConstructors")]
        [Column("Year")]
        public int Year
        {
            get
            {
                return _Year;
            }
            set
            {
                if (_Year != value)
                {
                    SendPropertyChanging();
                    _Year = value;
                    SendPropertyChanged("Year");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        [Mapped]
        [System.Diagnostics.CodeAnalysis.SuppressMessage(
			"Microsoft.Usage", 
			"CA2214:DoNotCallOverridableMethodsInConstructors")]
        [Column("Month")]
        public int Month
        {
            get
            {
                return _Month;
            }
            set
            {
                if (_Month != value)
                {
                    SendPropertyChanging();
                    _Month = value;
                    SendPropertyChanged("Month");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        [Mapped]
        [System.Diagnostics.CodeAnalysis.SuppressMessage(
			"Microsoft.Usage", 
			"CA2214:DoNotCallOverridableMethodsInConstructors")]
        [Column("Amount")]
        public decimal Amount
        {
            get
            {
                return _Amount;
            }
            set
            {
                if (_Amount != value)
                {
                    try
                    {
                        // Validation only: the converted result is discarded and _Amount keeps the
                        // value as given. Precision 19 with scale 6 leaves 13 digits before the
                        // point, so 1234567890123.5 passes and 12345678901234.5 makes the
                        // conversion throw.
                        SqlDecimal.ConvertToPrecScale(new SqlDecimal(value), 19, 6);
                    }
                    catch (Exception ex)
                    {
                        // Any failure surfaces as HuxleyDataException with the conversion error
                        // inside; this happens before SendPropertyChanging, so a rejected value
                        // leaves the field unchanged and raises no event.
                        throw new HuxleyDataException(ExceptionCodes.MiscellaneousExceptionCode, ex);
                    }
                    SendPropertyChanging();
                    _Amount = value;
                    SendPropertyChanged("Amount");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        [Mapped]
        [System.Diagnostics.CodeAnalysis.SuppressMessage(
			"Microsoft.Usage", 
			"CA2214:DoNotCallOverridableMethodsInConstructors")]
        [Column("AccountId")]
        public int AccountId
        {
            get
            {
                return _AccountId;
            }
            set
            {
                // Setting the key directly leaves _Account untouched, so the navigation can refer
                // to an entity whose RealId differs from AccountId until Account is set again.
                if (_AccountId != value)
                {
                    SendPropertyChanging();
                    _AccountId = value;
                    SendPropertyChanged("AccountId");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        [Mapped]
        [System.Diagnostics.CodeAnalysis.SuppressMessage(
			"Microsoft.Usage", 
			"CA2214:DoNotCallOverridableMethodsInConstructors")]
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
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        [Mapped]
        [System.Diagnostics.CodeAnalysis.SuppressMessage(
			"Microsoft.Usage", 
			"CA2214:DoNotCallOverridableMethodsInConstructors")]
        public PFAccount Account
        {
            get
            {
                // Lazy loading is asked on every read when a loader is present; _Account is then
                // handed to the load invoker before being returned, even when it is null.
                if (_LazyLoader != null) _LazyLoader.Load(this, "Account");
                if (_LoadInvoker != null) _LoadInvoker.Invoke(_Account);
                return _Account;
            }
            set
            {
                // Reference comparison, so assigning the same PFAccount again does nothing.
                var previous = _Account;
                if (!ReferenceEquals(previous, value))
                {
                    SendPropertyChanging();
                    if (previous != null)
                    {
                        // The field is cleared before the old account's AccountBudget collection
                        // is changed; if that removal sets this entity's Account to null, the
                        // nested setter finds it already null and returns at once.
                        _Account = null;
                        previous.AccountBudget.Remove(this);
                    }
                    _Account = value;
                    if (value != null)
                    {
                        // Keeps both sides in step: this budget joins the new account's collection
                        // and AccountId takes that account's RealId, e.g. 42 for an account loaded
                        // with RecordID 42, or 0 for one not yet saved.
                        value.AccountBudget.Add(this);
                        _AccountId = ((IEntityServices)value).RealId;
                    }
                    else
                    {
                        // Clearing the navigation also sets AccountId to 0.
                        _AccountId = default(int);
                    }
                    SendPropertyChanged("Account");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        [Mapped]
        [System.Diagnostics.CodeAnalysis.SuppressMessage(
			"Microsoft.Usage", 
			"CA2214:DoNotCallOverridableMethodsInConstructors")]
        public PFCurrency Currency
        {
            get
            {
                if (_LazyLoader != null) _LazyLoader.Load(this, "Currency");
                if (_LoadInvoker != null) _LoadInvoker.Invoke(_Currency);
                return _Currency;
            }
            set
            {
                // Unlike Account, no collection on the currency is updated here.
                if (!ReferenceEquals(_Currency, value))
                {
                    SendPropertyChanging();
                    _Currency = value;
                    // PropertyChanged for Currency fires before _ForeignCurrencyId is updated, and
                    // no ForeignCurrencyId event is raised, so a handler reading ForeignCurrencyId
                    // at this point still sees the previous key.
                    SendPropertyChanged("Currency");
                    if (value != null)
                        _ForeignCurrencyId = ((IEntityServices)value).RealId;
                    else
                        _ForeignCurrencyId = default(int?);
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        #endregion

        #region "Property Event Handlers"

        /// <summary>
        /// Every setter calls this before touching its field; being virtual, a subclass can change
        /// how the notification is raised.
        /// </summary>
        protected virtual void SendPropertyChanging()
        {
            if ((PropertyChanging != null))
            {
                PropertyChanging(this, emptyChangingEventArgs);
            }
        }
        
        /// <summary>
        /// A new PropertyChangedEventArgs is made for each raise, naming the property just stored.
        /// </summary>
        protected virtual void SendPropertyChanged(string propertyName)
        {
            if ((PropertyChanged != null))
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        #endregion

    }
}
