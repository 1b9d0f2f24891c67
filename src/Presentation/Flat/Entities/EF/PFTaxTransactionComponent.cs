/*
 * Defines an Entity Framework Core entity for the TaxTransactionComponent table. Each row holds
 * the local and foreign amounts, a rate, thresholds, a tax basis and calculated tax amounts, plus
 * links to a tax transaction, a tax code, a currency and an account. Each scalar setter does
 * nothing when the value is unchanged; otherwise it raises PropertyChanging, stores the value,
 * raises PropertyChanged and asks the injected change-detection service to run. Decimal setters
 * first check that the value fits SQL decimal(19,6). Navigation getters go through injected
 * lazy-loading services, which come from the proxy constructor or SetServices and are dropped by
 * ClearServices.
 */
namespace VALNEVIK.Huxley.Presentation.Flat.Entities.EF
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    using VALNEVIK.Huxley.Utilities.Context;
    using Microsoft.EntityFrameworkCore.Infrastructure;
    
    
    #region Entity Class
    /// <summary>
    /// Serializable, but the three service fields and both change events are excluded from
    /// serialization. A deserialized instance therefore has no services and no subscribers until
    /// SetServices is called and handlers are attached again.
    /// </summary>
    [System.Serializable()]
    [Table("TaxTransactionComponent")]
    public class PFTaxTransactionComponent : IEFFlatPresentationEntity, IEntity, System.ComponentModel.INotifyPropertyChanging, System.ComponentModel.INotifyPropertyChanged, IEntityServices
    {
    
        /// <summary>
        /// One shared instance, with an empty property name, is passed for every PropertyChanging
        /// raise. Listeners learn that some property is about to change, but not which one.
        /// </summary>
        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);


        private int _RecordID;

        /// <summary>
        /// Backing field for the timestamp concurrency column. The array is held by reference, so
        /// the setter compares references, not contents.
        /// </summary>
        private byte[] _ChangeCtr;

        private int _Type;

        private decimal _Amount;

        private decimal _AmountForeign;

        private double _Rate;

        private decimal _Threshold;

        private decimal _ThresholdForeign;

        private decimal _CalculatedTaxAmount;

        private decimal _TaxBasisAmount;

        private decimal _TaxBasisAmountForeign;

        private decimal _CalculatedTaxAmountForeign;

        private int _TaxTransactionId;

        private int _TaxCodeId;

        /// <summary>
        /// Nullable, unlike the TaxTransaction and TaxCode keys. The Currency and Account setters
        /// reset these two fields to null rather than 0 when their navigation is cleared.
        /// </summary>
        private Nullable<int> _ForeignCurrencyId;

        private Nullable<int> _AccountId;

        /// <summary>
        /// Navigation backing fields, written only by the navigation setters. Those setters also
        /// keep the matching foreign-key fields above in step.
        /// </summary>
        private PFTaxTransaction _TaxTransaction;

        private PFTaxCode _TaxCode;

        private PFCurrency _Currency;

        private PFAccount _Account;

        /// <summary>
        /// Services are injected per instance. When they are null, getters return the backing field
        /// without loading and setters skip change detection.
        /// </summary>
        [System.NonSerialized()]
        protected ILazyLoader _LazyLoader;
        [System.NonSerialized()]
        protected ILoadInvoker _LoadInvoker;
        [System.NonSerialized()]
        protected IForceDetectChanges _ForceDetectChanges;
        
        /// <summary>
        /// Initializes a new instance of the <see cref="PFTaxTransactionComponent"/> class.
        /// </summary>
        public PFTaxTransactionComponent()
        {
            // The plain constructor starts with all four navigations null and no services
            // attached. Such an instance never lazy loads until SetServices supplies the loaders.
            this._TaxTransaction = null;
            this._TaxCode = null;
            this._Currency = null;
            this._Account = null;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="PFTaxTransactionComponent"/> class for proxy creation.
        /// </summary>
        public PFTaxTransactionComponent(ILazyLoader lazyLoader, ILoadInvoker loadInvoker) : this()
        {
            // This constructor sets the loader and the load invoker only; _ForceDetectChanges
            // stays null until SetServices fills it.
            this._LazyLoader = lazyLoader;
            this._LoadInvoker = loadInvoker;
        }
        
        /// <summary>
        /// This is the Primary Key of the Entity.
        /// </summary>
        #region Attributes
        [Mapped]
        [Key()]
        [Column("RecordID")]
        #endregion
        public int RecordID
        {
            get
            {
                return this._RecordID;
            }
            set
            {
                // The equality guard means that assigning the current value raises no events and
                // triggers no change detection.
                if ((this._RecordID != value))
                {
                    this.SendPropertyChanging();
                    this._RecordID = value;
                    this.SendPropertyChanged("RecordID");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }
        
        #region Attributes
        [Mapped]
        [Timestamp()]
        [Column("ChangeCtr")]
        #endregion
        public byte[] ChangeCtr
        {
            get
            {
                return this._ChangeCtr;
            }
            set
            {
                // For byte arrays, != compares references. A new array with the same bytes still
                // counts as a change and raises both events.
                if ((this._ChangeCtr != value))
                {
                    this.SendPropertyChanging();
                    this._ChangeCtr = value;
                    this.SendPropertyChanged("ChangeCtr");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }
        
        #region Attributes
        [Mapped]
        [Column("Type")]
        #endregion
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
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }
        
        #region Attributes
        [Mapped]
        [Column("Amount")]
        #endregion
        public decimal Amount
        {
            get
            {
                return this._Amount;
            }
            set
            {
                // The range check sits inside this guard, so re-assigning an unchanged value is
                // never validated.
                if ((this._Amount != value))
                {
                    try
                    {
                        // Only the conversion's success matters; its result is discarded, so the
                        // field keeps the value exactly as given. Precision 19 with scale 6 leaves
                        // 13 digits before the decimal point. For example, 1234567890123.5 fits,
                        // while 12345678901234 needs 14 integer digits and makes the conversion
                        // throw.
                        _=System.Data.SqlTypes.SqlDecimal.ConvertToPrecScale(new System.Data.SqlTypes.SqlDecimal(value), 19, 6);
                    }
                    catch (Exception exception)
                    {
                        // Any failure of the conversion is wrapped in a decimal-overflow
                        // HuxleyDataException. It is thrown before SendPropertyChanging, so a
                        // rejected value leaves the field unchanged and raises no events.
                        throw new VALNEVIK.Huxley.API.HuxleyDataException(VALNEVIK.Huxley.API.ExceptionCodes.HuxleyDataExceptionDecimalOverflow, exception);
                    }
                    this.SendPropertyChanging();
                    this._Amount = value;
                    this.SendPropertyChanged("Amount");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }
        
        #region Attributes
        [Mapped]
        [Column("AmountForeign")]
        #endregion
        public decimal AmountForeign
        {
            get
            {
                return this._AmountForeign;
            }
            set
            {
                if ((this._AmountForeign != value))
                {
                    try
                    {
                        // Same decimal(19,6) check as Amount, rejecting values with more than 13
                        // integer digits before any event is raised.
                        _=System.Data.SqlTypes.SqlDecimal.ConvertToPrecScale(new System.Data.SqlTypes.SqlDecimal(value), 19, 6);
                    }
                    catch (Exception exception)
                    {
                        throw new VALNEVIK.Huxley.API.HuxleyDataException(VALNEVIK.Huxley.API.ExceptionCodes.HuxleyDataExceptionDecimalOverflow, exception);
                    }
                    this.SendPropertyChanging();
                    this._AmountForeign = value;
                    this.SendPropertyChanged("AmountForeign");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }
        
        #region Attributes
        [Mapped]
        [Column("Rate")]
        #endregion
        public double Rate
        {
            // Rate is a double and, unlike the decimal properties, has no range check before it is
            // stored.
            get
            {
                return this._Rate;
            }
            set
            {
                if ((this._Rate != value))
                {
                    this.SendPropertyChanging();
                    this._Rate = value;
                    this.SendPropertyChanged("Rate");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }
        
        #region Attributes
        [Mapped]
        [Column("Threshold")]
        #endregion
        public decimal Threshold
        {
            get
            {
                return this._Threshold;
            }
            set
            {
                if ((this._Threshold != value))
                {
                    try
                    {
                        // Same decimal(19,6) check as Amount; a value that does not fit leaves
                        // Threshold unchanged.
                        _=System.Data.SqlTypes.SqlDecimal.ConvertToPrecScale(new System.Data.SqlTypes.SqlDecimal(value), 19, 6);
                    }
                    catch (Exception exception)
                    {
                        throw new VALNEVIK.Huxley.API.HuxleyDataException(VALNEVIK.Huxley.API.ExceptionCodes.HuxleyDataExceptionDecimalOverflow, exception);
                    }
                    this.SendPropertyChanging();
                    this._Threshold = value;
                    this.SendPropertyChanged("Threshold");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }
        
        #region Attributes
        [Mapped]
        [Column("ThresholdForeign")]
        #endregion
        public decimal ThresholdForeign
        {
            get
            {
                return this._ThresholdForeign;
            }
            set
            {
                if ((this._ThresholdForeign != value))
                {
                    try
                    {
                        _=System.Data.SqlTypes.SqlDecimal.ConvertToPrecScale(new System.Data.SqlTypes.SqlDecimal(value), 19, 6);
                    }
                    catch (Exception exception)
                    {
                        throw new VALNEVIK.Huxley.API.HuxleyDataException(VALNEVIK.Huxley.API.ExceptionCodes.HuxleyDataExceptionDecimalOverflow, exception);
                    }
                    this.SendPropertyChanging();
                    this._ThresholdForeign = value;
                    this.SendPropertyChanged("ThresholdForeign");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }
        
        #region Attributes
        [Mapped]
        [Column("CalculatedTaxAmount")]
        #endregion
        public decimal CalculatedTaxAmount
        {
            get
            {
                return this._CalculatedTaxAmount;
            }
            set
            {
                if ((this._CalculatedTaxAmount != value))
                {
                    try
                    {
                        // Same decimal(19,6) check; a failure surfaces as the decimal-overflow
                        // HuxleyDataException.
                        _=System.Data.SqlTypes.SqlDecimal.ConvertToPrecScale(new System.Data.SqlTypes.SqlDecimal(value), 19, 6);
                    }
                    catch (Exception exception)
                    {
                        throw new VALNEVIK.Huxley.API.HuxleyDataException(VALNEVIK.Huxley.API.ExceptionCodes.HuxleyDataExceptionDecimalOverflow, exception);
                    }
                    this.SendPropertyChanging();
                    this._CalculatedTaxAmount = value;
                    this.SendPropertyChanged("CalculatedTaxAmount");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }
        
        #region Attributes
        [Mapped]
        [Column("TaxBasisAmount")]
        #endregion
        public decimal TaxBasisAmount
        {
            get
            {
                return this._TaxBasisAmount;
            }
            set
            {
                if ((this._TaxBasisAmount != value))
                {
                    try
                    {
                        _=System.Data.SqlTypes.SqlDecimal.ConvertToPrecScale(new System.Data.SqlTypes.SqlDecimal(value), 19, 6);
                    }
                    catch (Exception exception)
                    {
                        throw new VALNEVIK.Huxley.API.HuxleyDataException(VALNEVIK.Huxley.API.ExceptionCodes.HuxleyDataExceptionDecimalOverflow, exception);
                    }
                    this.SendPropertyChanging();
                    this._TaxBasisAmount = value;
                    this.SendPropertyChanged("TaxBasisAmount");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }
        
        #region Attributes
        [Mapped]
        [Column("TaxBasisAmountForeign")]
        #endregion
        public decimal TaxBasisAmountForeign
        {
            get
            {
                return this._TaxBasisAmountForeign;
            }
            set
            {
                if ((this._TaxBasisAmountForeign != value))
                {
                    try
                    {
                        _=System.Data.SqlTypes.SqlDecimal.ConvertToPrecScale(new System.Data.SqlTypes.SqlDecimal(value), 19, 6);
                    }
                    catch (Exception exception)
                    {
                        throw new VALNEVIK.Huxley.API.HuxleyDataException(VALNEVIK.Huxley.API.ExceptionCodes.HuxleyDataExceptionDecimalOverflow, exception);
                    }
                    this.SendPropertyChanging();
                    this._TaxBasisAmountForeign = value;
                    this.SendPropertyChanged("TaxBasisAmountForeign");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }
        
        #region Attributes
        [Mapped]
        [Column("CalculatedTaxAmountForeign")]
        #endregion
        public decimal CalculatedTaxAmountForeign
        {
            get
            {
                return this._CalculatedTaxAmountForeign;
            }
            set
            {
                if ((this._CalculatedTaxAmountForeign != value))
                {
                    try
                    {
                        _=System.Data.SqlTypes.SqlDecimal.ConvertToPrecScale(new System.Data.SqlTypes.SqlDecimal(value), 19, 6);
                    }
                    catch (Exception exception)
                    {
                        throw new VALNEVIK.Huxley.API.HuxleyDataException(VALNEVIK.Huxley.API.ExceptionCodes.HuxleyDataExceptionDecimalOverflow, exception);
                    }
                    this.SendPropertyChanging();
                    this._CalculatedTaxAmountForeign = value;
                    this.SendPropertyChanged("CalculatedTaxAmountForeign");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }
        
        #region Attributes
        /// <summary>
        /// Assigning this key directly does not touch the TaxTransaction navigation field. The
        /// TaxTransaction setter, in turn, writes the backing field without going through here.
        /// </summary>
        [Mapped]
        [Column("TaxTransactionId")]
        #endregion
        public int TaxTransactionId
        {
            get
            {
                return this._TaxTransactionId;
            }
            set
            {
                if ((this._TaxTransactionId != value))
                {
                    this.SendPropertyChanging();
                    this._TaxTransactionId = value;
                    this.SendPropertyChanged("TaxTransactionId");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }
        
        #region Attributes
        [Mapped]
        [Column("TaxCodeId")]
        #endregion
        public int TaxCodeId
        {
            get
            {
                return this._TaxCodeId;
            }
            set
            {
                if ((this._TaxCodeId != value))
                {
                    this.SendPropertyChanging();
                    this._TaxCodeId = value;
                    this.SendPropertyChanged("TaxCodeId");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }
        
        #region Attributes
        /// <summary>
        /// The Currency setter writes this key's backing field directly, so it raises no
        /// ForeignCurrencyId events.
        /// </summary>
        [Mapped]
        [Column("ForeignCurrencyId")]
        #endregion
        public Nullable<int> ForeignCurrencyId
        {
            get
            {
                return this._ForeignCurrencyId;
            }
            set
            {
                if ((this._ForeignCurrencyId != value))
                {
                    this.SendPropertyChanging();
                    this._ForeignCurrencyId = value;
                    this.SendPropertyChanged("ForeignCurrencyId");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }
        
        #region Attributes
        [Mapped]
        [Column("AccountId")]
        #endregion
        public Nullable<int> AccountId
        {
            get
            {
                return this._AccountId;
            }
            set
            {
                if ((this._AccountId != value))
                {
                    this.SendPropertyChanging();
                    this._AccountId = value;
                    this.SendPropertyChanged("AccountId");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        #region IEFFlatPresentationEntity Members
        [Mapped]
        public PFTaxTransaction TaxTransaction
        {
            get
            {
                // Both calls are null-conditional. With no services attached, the getter simply
                // returns whatever the field already holds.
                this._LazyLoader?.Load(this, nameof(TaxTransaction));
                // The invoker receives the field's value after the loader has run, so it may
                // receive a freshly loaded parent or null.
                this._LoadInvoker?.Invoke(this._TaxTransaction);
                return this._TaxTransaction;
            }
            set
            {
                PFTaxTransaction previousValue = this._TaxTransaction;
                // Reference comparison. Re-assigning the same parent does nothing, so the parent's
                // collection never receives a duplicate Add from this path.
                if ((previousValue != value))
                {
                    this.SendPropertyChanging();
                    if ((previousValue != null))
                    {
                        // The field is cleared before calling Remove. During that call, this
                        // entity already reports no TaxTransaction.
                        this._TaxTransaction = null;
                        // The old parent's TaxTransactionComponent collection loses this entity
                        // before the new parent is set.
                        previousValue.TaxTransactionComponent.Remove(this);
                    }
                    this._TaxTransaction = value;
                    if ((value != null))
                    {
                        // Adding to the new parent's collection keeps both sides of the
                        // relationship in step in memory.
                        value.TaxTransactionComponent.Add(this);
                        // The key is copied from the parent's RealId straight into the backing
                        // field. For example, a parent whose RealId is 42 makes TaxTransactionId
                        // 42, with no TaxTransactionId events and only the single change-detection
                        // call below.
                        this._TaxTransactionId = ((IEntityServices)value).RealId;
                    }
                    else
                    {
                        // Clearing the navigation sets the non-nullable key to 0.
                        this._TaxTransactionId = default(int);
                    }
                    this.SendPropertyChanged("TaxTransaction");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }
        [Mapped]
        public PFTaxCode TaxCode
        {
            get
            {
                // Same lazy-load sequence as TaxTransaction: load by navigation name, then pass
                // the field to the invoker.
                this._LazyLoader?.Load(this, nameof(TaxCode));
                this._LoadInvoker?.Invoke(this._TaxCode);
                return this._TaxCode;
            }
            set
            {
                // Same sequence as TaxTransaction: detach from the old tax code's collection,
                // attach to the new one, and copy its RealId into _TaxCodeId (0 when cleared).
                PFTaxCode previousValue = this._TaxCode;
                if ((previousValue != value))
                {
                    this.SendPropertyChanging();
                    if ((previousValue != null))
                    {
                        this._TaxCode = null;
                        previousValue.TaxTransactionComponent.Remove(this);
                    }
                    this._TaxCode = value;
                    if ((value != null))
                    {
                        value.TaxTransactionComponent.Add(this);
                        this._TaxCodeId = ((IEntityServices)value).RealId;
                    }
                    else
                    {
                        this._TaxCodeId = default(int);
                    }
                    this.SendPropertyChanged("TaxCode");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }
        [Mapped]
        public PFCurrency Currency
        {
            get
            {
                this._LazyLoader?.Load(this, nameof(Currency));
                this._LoadInvoker?.Invoke(this._Currency);
                return this._Currency;
            }
            set
            {
                // Unlike the other navigations, this setter does not update any collection on the
                // currency side.
                if ((this._Currency != value))
                {
                    this.SendPropertyChanging();
                    this._Currency = value;
                    // PropertyChanged is raised here, before _ForeignCurrencyId is updated.
                    // Listeners that read ForeignCurrencyId during this event still see the old
                    // key.
                    this.SendPropertyChanged("Currency");
                    if ((value != null))
                    {
                        // The Currency navigation maps to the ForeignCurrencyId key, not to a
                        // field named after the currency.
                        this._ForeignCurrencyId = ((IEntityServices)value).RealId;
                    }
                    else
                    {
                        this._ForeignCurrencyId = default(Nullable<int>);
                    }
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }
        [Mapped]
        public PFAccount Account
        {
            get
            {
                this._LazyLoader?.Load(this, nameof(Account));
                this._LoadInvoker?.Invoke(this._Account);
                return this._Account;
            }
            set
            {
                // Same sequence as TaxTransaction, using the account's TaxTransactionComponent
                // collection.
                PFAccount previousValue = this._Account;
                if ((previousValue != value))
                {
                    this.SendPropertyChanging();
                    if ((previousValue != null))
                    {
                        this._Account = null;
                        previousValue.TaxTransactionComponent.Remove(this);
                    }
                    this._Account = value;
                    if ((value != null))
                    {
                        value.TaxTransactionComponent.Add(this);
                        this._AccountId = ((IEntityServices)value).RealId;
                    }
                    else
                    {
                        // AccountId is nullable, so clearing the account stores null rather than
                        // 0.
                        this._AccountId = default(Nullable<int>);
                    }
                    this.SendPropertyChanged("Account");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }
        #endregion

        #region IEntityServices Members
        /// <summary>
        /// Returns the primary key field. Other entities read this value when this entity is
        /// assigned to their navigations.
        /// </summary>
        int IEntityServices.RealId
        {
            get
            {
                return this._RecordID;
            }
            
        }
        
        #region INotifyPropertyChanging Members

        /// <summary>
        /// Marking the backing field NonSerialized keeps subscribers out of the serialized graph.
        /// </summary>
        [field: NonSerialized()]
        public event PropertyChangingEventHandler PropertyChanging;
        
        #endregion
        
        #region INotifyPropertyChanged Members

        [field: NonSerialized()]
        public event PropertyChangedEventHandler PropertyChanged;
        
        #endregion

        /// <summary>
        /// Virtual, so a subclass can change how the event is raised. It sends the shared
        /// empty-name args rather than a property name.
        /// </summary>
        protected virtual void SendPropertyChanging()
        {
            if ((this.PropertyChanging != null))
            {
                this.PropertyChanging(this, emptyChangingEventArgs);
            }
        }

        /// <summary>
        /// A new args object is created on each call, carrying the property name passed by the
        /// setter.
        /// </summary>
        protected virtual void SendPropertyChanged(string propertyName)
        {
            if ((this.PropertyChanged != null))
            {
                this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
        /// <summary>
        /// The factories are called only for services that are still null. A second call never
        /// replaces services that are already set, including those set by the proxy constructor.
        /// </summary>
        void IEntityServices.SetServices(Func<ILazyLoader> lazyLoader, Func<ILoadInvoker> loadInvoker, Func<IForceDetectChanges> forceDetectChanges)
        {
            if (this._LazyLoader == null)
            {
                this._LazyLoader = lazyLoader();
            }
            if (this._LoadInvoker == null)
            {
                this._LoadInvoker = loadInvoker();
            }
            if (this._ForceDetectChanges == null)
            {
                this._ForceDetectChanges = forceDetectChanges();
            }
        }
        /// <summary>
        /// After this call, getters stop lazy loading and setters stop requesting change detection
        /// until SetServices runs again.
        /// </summary>
        void IEntityServices.ClearServices()
        {
            this._LazyLoader = null;
            this._LoadInvoker = null;
            this._ForceDetectChanges = null;
        }
        /// <summary>
        /// Every setter reaches the detection service through this method, so a missing service
        /// turns each request into a no-op.
        /// </summary>
        void IEntityServices.ForceDetectChanges()
        {
            if ((this._ForceDetectChanges != null))
            {
                this._ForceDetectChanges.ForceDetectChanges();
            }
        }
        /// <summary>
        /// Writes the field directly, so resetting the key to 0 raises no events and requests no
        /// change detection.
        /// </summary>
        void IEntityServices.ResetEntityId()
        {
            this._RecordID = default(int);
        }
        #endregion
    }

    #endregion
}
