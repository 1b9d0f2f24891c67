/*
 * An Entity Framework Core entity for one row of the TaxTransactionComponent table. It holds base
 * and foreign amounts, thresholds, tax bases, calculated tax and a rate for one tax code within
 * one tax transaction. Each property setter does nothing when the value is unchanged. Otherwise it
 * raises PropertyChanging, writes the field, raises PropertyChanged, and then asks the injected
 * change-detection service to run. Decimal setters first check that the value fits SQL precision
 * 19 and scale 6. Navigation getters ask the injected loader to load the related object, and
 * navigation setters keep the matching foreign-key field in step.
 */
namespace VALNEVIK.Huxley.Presentation.Entities.EF
{
    using System;
    using System.ComponentModel;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    using Microsoft.EntityFrameworkCore;
    using Microsoft.EntityFrameworkCore.Infrastructure;
    using System.Collections.Generic;
    using Huxley.Utilities.Context;
    
    [Serializable]
    [Table("TaxTransactionComponent")]
    public class PTaxTransactionComponent : Huxley.Utilities.Context.IEFPresentationEntity, IEntity, INotifyPropertyChanging, INotifyPropertyChanged, IEntityServices
    {
        /// <summary>
        /// Static, so every instance shares this one list of six type ids; an instance's own Type
        /// starts at 1 and its setter refuses any other value.
        /// </summary>
        [NonSerialized]
        public static IEnumerable<int> PTaxTransactionComponent_TypeIds = new List<int> {
            1,
2,
3,
4,
5,
6
        };

        /// <summary>
        /// One shared args object with an empty property name is reused for every PropertyChanging
        /// raise, so listeners never learn which property is changing and no object is allocated
        /// per change.
        /// </summary>
        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
        
        /// <summary>
        /// Marking the backing field non-serialized keeps subscribers out of the serialized entity,
        /// so a deserialized copy starts with no listeners.
        /// </summary>
        [field : NonSerialized]
        public event PropertyChangingEventHandler PropertyChanging;

        [field : NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;
        
        /// <summary>
        /// Every setter calls this before writing its field, so listeners see the old value while
        /// handling the event.
        /// </summary>
        protected virtual void SendPropertyChanging()
        {
            if (this.PropertyChanging != null)
            {
                this.PropertyChanging(this, PTaxTransactionComponent.emptyChangingEventArgs);
            }
        }
        
        /// <summary>
        /// Unlike the changing event, this one carries the property name and allocates new args on
        /// each call.
        /// </summary>
        protected virtual void SendPropertyChanged(String propertyName)
        {
            if (this.PropertyChanged != null)
            {
                this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        #region ROOM FOR OVERRIDES

        /// <summary>
        /// Each factory runs only when its slot is empty, so services passed to the second
        /// constructor or set by an earlier call are kept. For example, after the two-argument
        /// constructor only the change-detection factory is invoked.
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
        /// After this, navigation getters return their fields without loading, and setters skip
        /// forced change detection.
        /// </summary>
        void IEntityServices.ClearServices()
        {
            this._LazyLoader = null;
            this._LoadInvoker = null;
            this._ForceDetectChanges = null;
        }

        /// <summary>
        /// When no change-detection service is set, as after the parameterless constructor or
        /// ClearServices, this does nothing and setters only raise events.
        /// </summary>
        void IEntityServices.ForceDetectChanges()
        {
            if (this._ForceDetectChanges != null)
            {
                this._ForceDetectChanges.ForceDetectChanges();
            }
        }

        /// <summary>
        /// Writes the field directly instead of going through RecordID, so no change events are
        /// raised and no change detection is forced.
        /// </summary>
        void IEntityServices.ResetEntityId()
        {
            this._RecordID = 0;
        }
        /// <summary>
        /// Exposes the key without the public property; the navigation setters below read this same
        /// member on the related entity to copy its key.
        /// </summary>
        int IEntityServices.RealId
        {
            get { return this._RecordID; }
        }
        #endregion ROOM FOR OVERRIDES

        /// <summary>
        /// Type is set on the field because the Type setter throws on any value other than the
        /// current one, and the field starts at 0.
        /// </summary>
        public PTaxTransactionComponent()
        {
            this._TaxCode = null;
            this._TaxTransaction = null;
            this._Currency = null;
            this._Type = 1;
        }

        /// <summary>
        /// Only the loader and invoker are supplied here; change detection stays null until
        /// SetServices fills it.
        /// </summary>
        public PTaxTransactionComponent(ILazyLoader lazyLoader, ILoadInvoker loadInvoker) : this()
        {
            this._LazyLoader = lazyLoader;
            this._LoadInvoker = loadInvoker;
        }

        #region FIELDS DEFNITIONS
        /// <summary>
        /// Primary key value, returned by RealId and set to 0 by ResetEntityId.
        /// </summary>
        protected int _RecordID;

        /// <summary>
        /// Row-version bytes; the setter compares array references, not contents.
        /// </summary>
        private byte[] _ChangeCtr;

        private int _TaxTransactionId;

        private int _TaxCodeId;

        private decimal _Amount;
        
        private decimal _AmountForeign;
        
        /// <summary>
        /// Null means no foreign currency; the Currency setter keeps it in step with the Currency
        /// reference.
        /// </summary>
        private Nullable<int> _ForeignCurrencyId;
        
        /// <summary>
        /// Stored as double, so unlike the decimal fields it gets no precision check.
        /// </summary>
        private double _Rate;
        
        private decimal _Threshold;
        
        private decimal _ThresholdForeign;
        
        private decimal _CalculatedTaxAmount;
        
        private decimal _TaxBasisAmount;
        
        private decimal _TaxBasisAmountForeign;
        
        private decimal _CalculatedTaxAmountForeign;


        /// <summary>
        /// These hold the related objects after loading; setters write them directly, and getters
        /// return them after the loader runs.
        /// </summary>
        private PTaxCode _TaxCode;
        private PTaxTransaction _TaxTransaction;
        private PCurrency _Currency;

        #endregion FIELDS DEFNITIONS

        #region CONTEXT SERVICES


        /// <summary>
        /// The context services are not serialized, so a deserialized entity loads nothing and
        /// forces no change detection until SetServices runs.
        /// </summary>
        [NonSerialized]
        protected ILazyLoader _LazyLoader;

        [NonSerialized]
        protected ILoadInvoker _LoadInvoker;

        [NonSerialized]
        protected IForceDetectChanges _ForceDetectChanges;

        #endregion CONTEXT SERVICES

        #region PARENT NAVIGATION INITIALIZED PROPERTIES
        
        /// <summary>
        /// Key column; changing it raises events but does not touch any related entity's
        /// collection.
        /// </summary>
        [Mapped]
        [Key]
        [Column("RecordID")]
        public int RecordID 
        { 
            get 
            {
                return this._RecordID;
            }
            set
            {
                if (this._RecordID != value)
                {
                    this.SendPropertyChanging();
                    this._RecordID = value;
                    this.SendPropertyChanged("RecordID");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }
        /// <summary>
        /// As a timestamp column it serves as the concurrency token. Because the check is reference
        /// inequality, assigning a new array with the same bytes still counts as a change.
        /// </summary>
        [Mapped]
        [Timestamp]
        [Column("ChangeCtr")]
        public byte[] ChangeCtr 
        { 
            get 
            {
                return this._ChangeCtr;
            }
            set
            {
                if (this._ChangeCtr != value)
                {
                    this.SendPropertyChanging();
                    this._ChangeCtr = value;
                    this.SendPropertyChanged("ChangeCtr");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        /// <summary>
        /// Protected, so this class and subclasses can assign the field directly and bypass the
        /// setter's check.
        /// </summary>
        protected int _Type;

        [Mapped]
        [Column("Type")]
        public int Type 
        { 
            get 
            {
                return this._Type;
            }
            // Assigning the current value is a no-op. For example, with Type at 1, setting 1 does
            // nothing and setting 2 throws INVALID_DISCRIMINATOR carrying the rejected 2, leaving
            // the field unchanged.
            set
            {
                if (this._Type != value)
                {
                    throw new Huxley.API.HuxleyDataException(Huxley.API.ExceptionCodes.INVALID_DISCRIMINATOR, "Invalid Discriminator Value", value);
                }
            }
        }
        #endregion PARENT NAVIGATION INITIALIZED PROPERTIES

        #region MODEL INITIALIZED PROPERTIES
        
        [Mapped]
        [Column("TaxTransactionId")]
        public int TaxTransactionId 
        { 
            get 
            {
                return this._TaxTransactionId;
            }
            // Changing the id alone leaves the TaxTransaction reference as it is; only the
            // navigation setter updates both.
            set
            {
                if (this._TaxTransactionId != value)
                {
                    this.SendPropertyChanging();
                    this._TaxTransactionId = value;
                    this.SendPropertyChanged("TaxTransactionId");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }
        
        [Mapped]
        [Column("TaxCodeId")]
        public int TaxCodeId 
        { 
            get 
            {
                return this._TaxCodeId;
            }
            // Changing the id alone leaves the TaxCode reference as it is.
            set
            {
                if (this._TaxCodeId != value)
                {
                    this.SendPropertyChanging();
                    this._TaxCodeId = value;
                    this.SendPropertyChanged("TaxCodeId");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }
        
        [Mapped]
        [Column("Amount")]
        public decimal Amount 
        { 
            get 
            {
                return this._Amount;
            }
            set
            {
                // The converted SqlDecimal is discarded; only the exception matters, and the
                // original value is stored unchanged. With precision 19 and scale 6, at most 13
                // integer digits fit. So 12345678901234.5, which has 14, throws, and the failure
                // is wrapped as DECIMAL_PRECISION_EXCEEDED.
                if (this._Amount != value)
                {
                    try
                    {
                        var tempPrecisionScale = System.Data.SqlTypes.SqlDecimal.ConvertToPrecScale(new System.Data.SqlTypes.SqlDecimal(value), 19, 6);
                    }
                    catch (Exception exc)
                    {
                        // The throw happens before SendPropertyChanging, so a rejected value
                        // raises no events and leaves the field as it was.
                        throw new Huxley.API.HuxleyDataException(Huxley.API.ExceptionCodes.DECIMAL_PRECISION_EXCEEDED, exc);
                    }
                    this.SendPropertyChanging();
                    this._Amount = value;
                    this.SendPropertyChanged("Amount");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }
        
        [Mapped]
        [Column("AmountForeign")]
        public decimal AmountForeign 
        { 
            get 
            {
                return this._AmountForeign;
            }
            // Same 19,6 check as Amount; a failing value keeps the old foreign amount and raises
            // no events.
            set
            {
                if (this._AmountForeign != value)
                {
                    try
                    {
                        var tempPrecisionScale = System.Data.SqlTypes.SqlDecimal.ConvertToPrecScale(new System.Data.SqlTypes.SqlDecimal(value), 19, 6);
                    }
                    catch (Exception exc)
                    {
                        throw new Huxley.API.HuxleyDataException(Huxley.API.ExceptionCodes.DECIMAL_PRECISION_EXCEEDED, exc);
                    }
                    this.SendPropertyChanging();
                    this._AmountForeign = value;
                    this.SendPropertyChanged("AmountForeign");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }
        
        [Mapped]
        [Column("ForeignCurrencyId")]
        public Nullable<int> ForeignCurrencyId 
        { 
            get 
            {
                return this._ForeignCurrencyId;
            }
            // Setting the id alone leaves the Currency reference unchanged.
            set
            {
                if (this._ForeignCurrencyId != value)
                {
                    this.SendPropertyChanging();
                    this._ForeignCurrencyId = value;
                    this.SendPropertyChanged("ForeignCurrencyId");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }
        
        [Mapped]
        [Column("Rate")]
        public double Rate 
        { 
            get 
            {
                return this._Rate;
            }
            // Compared with exact double equality, so any bit difference counts as a change.
            set
            {
                if (this._Rate != value)
                {
                    this.SendPropertyChanging();
                    this._Rate = value;
                    this.SendPropertyChanged("Rate");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }
        
        [Mapped]
        [Column("Threshold")]
        public decimal Threshold 
        { 
            get 
            {
                return this._Threshold;
            }
            // Same 19,6 precision check as the other decimal columns, done before any event is
            // raised.
            set
            {
                if (this._Threshold != value)
                {
                    try
                    {
                        var tempPrecisionScale = System.Data.SqlTypes.SqlDecimal.ConvertToPrecScale(new System.Data.SqlTypes.SqlDecimal(value), 19, 6);
                    }
                    catch (Exception exc)
                    {
                        throw new Huxley.API.HuxleyDataException(Huxley.API.ExceptionCodes.DECIMAL_PRECISION_EXCEEDED, exc);
                    }
                    this.SendPropertyChanging();
                    this._Threshold = value;
                    this.SendPropertyChanged("Threshold");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }
        
        [Mapped]
        [Column("ThresholdForeign")]
        public decimal ThresholdForeign 
        { 
            get 
            {
                return this._ThresholdForeign;
            }
            // Same 19,6 precision check; it is independent of Threshold, and nothing here converts
            // between the two.
            set
            {
                if (this._ThresholdForeign != value)
                {
                    try
                    {
                        var tempPrecisionScale = System.Data.SqlTypes.SqlDecimal.ConvertToPrecScale(new System.Data.SqlTypes.SqlDecimal(value), 19, 6);
                    }
                    catch (Exception exc)
                    {
                        throw new Huxley.API.HuxleyDataException(Huxley.API.ExceptionCodes.DECIMAL_PRECISION_EXCEEDED, exc);
                    }
                    this.SendPropertyChanging();
                    this._ThresholdForeign = value;
                    this.SendPropertyChanged("ThresholdForeign");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }
        
        [Mapped]
        [Column("CalculatedTaxAmount")]
        public decimal CalculatedTaxAmount 
        { 
            get 
            {
                return this._CalculatedTaxAmount;
            }
            // Stored as given; nothing in this class computes it from the rate or the basis.
            set
            {
                if (this._CalculatedTaxAmount != value)
                {
                    try
                    {
                        var tempPrecisionScale = System.Data.SqlTypes.SqlDecimal.ConvertToPrecScale(new System.Data.SqlTypes.SqlDecimal(value), 19, 6);
                    }
                    catch (Exception exc)
                    {
                        throw new Huxley.API.HuxleyDataException(Huxley.API.ExceptionCodes.DECIMAL_PRECISION_EXCEEDED, exc);
                    }
                    this.SendPropertyChanging();
                    this._CalculatedTaxAmount = value;
                    this.SendPropertyChanged("CalculatedTaxAmount");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }
        
        [Mapped]
        [Column("TaxBasisAmount")]
        public decimal TaxBasisAmount 
        { 
            get 
            {
                return this._TaxBasisAmount;
            }
            // Precision is checked only; the value is not rounded to six places before it is
            // stored.
            set
            {
                if (this._TaxBasisAmount != value)
                {
                    try
                    {
                        var tempPrecisionScale = System.Data.SqlTypes.SqlDecimal.ConvertToPrecScale(new System.Data.SqlTypes.SqlDecimal(value), 19, 6);
                    }
                    catch (Exception exc)
                    {
                        throw new Huxley.API.HuxleyDataException(Huxley.API.ExceptionCodes.DECIMAL_PRECISION_EXCEEDED, exc);
                    }
                    this.SendPropertyChanging();
                    this._TaxBasisAmount = value;
                    this.SendPropertyChanged("TaxBasisAmount");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }
        
        [Mapped]
        [Column("TaxBasisAmountForeign")]
        public decimal TaxBasisAmountForeign 
        { 
            get 
            {
                return this._TaxBasisAmountForeign;
            }
            // Same 19,6 check as TaxBasisAmount, applied independently.
            set
            {
                if (this._TaxBasisAmountForeign != value)
                {
                    try
                    {
                        var tempPrecisionScale = System.Data.SqlTypes.SqlDecimal.ConvertToPrecScale(new System.Data.SqlTypes.SqlDecimal(value), 19, 6);
                    }
                    catch (Exception exc)
                    {
                        throw new Huxley.API.HuxleyDataException(Huxley.API.ExceptionCodes.DECIMAL_PRECISION_EXCEEDED, exc);
                    }
                    this.SendPropertyChanging();
                    this._TaxBasisAmountForeign = value;
                    this.SendPropertyChanged("TaxBasisAmountForeign");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }
        
        [Mapped]
        [Column("CalculatedTaxAmountForeign")]
        public decimal CalculatedTaxAmountForeign 
        { 
            get 
            {
                return this._CalculatedTaxAmountForeign;
            }
            // The last decimal column; it gets the same 19,6 check and the same event sequence as
            // the others.
            set
            {
                if (this._CalculatedTaxAmountForeign != value)
                {
                    try
                    {
                        var tempPrecisionScale = System.Data.SqlTypes.SqlDecimal.ConvertToPrecScale(new System.Data.SqlTypes.SqlDecimal(value), 19, 6);
                    }
                    catch (Exception exc)
                    {
                        throw new Huxley.API.HuxleyDataException(Huxley.API.ExceptionCodes.DECIMAL_PRECISION_EXCEEDED, exc);
                    }
                    this.SendPropertyChanging();
                    this._CalculatedTaxAmountForeign = value;
                    this.SendPropertyChanged("CalculatedTaxAmountForeign");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        #endregion MODEL INITIALIZED PROPERTIES
        
        #region NAVIGATION PROPERTIES

        #region ONE TO MANY

        #endregion ONE TO MANY

        #region REFERENCED ONE TO ONE

        #endregion REFERENCED ONE TO ONE

        #region LINK ONE TO ONE
        #endregion LINK ONE TO ONE

        #region ONE TO ONE OR MANY
        #endregion ONE TO ONE OR MANY

        #region ONE TO ONE OR ZERO
        #endregion ONE TO ONE OR ZERO

        #region ONE TO ZERO OR ONE
        #endregion ONE TO ZERO OR ONE

        #region ONE TO ZERO OR ONE OR MANY
        #endregion ONE TO ZERO OR ONE OR MANY

        #region ONE TO ZERO OR MANY

        #endregion ONE TO ZERO OR MANY

        #region ZERO OR ONE TO ONE
        #endregion ZERO OR ONE TO ONE

        #region ZERO OR ONE TO ZERO OR ONE
        #endregion ZERO OR ONE TO ZERO OR ONE

        #region ZERO OR ONE TO ZERO OR MANY
        #endregion ZERO OR ONE TO ZERO OR MANY

        #region MANY TO ONE OR MANY
        #endregion MANY TO ONE OR MANY

        #region MANY TO ONE OR ZERO
        #endregion MANY TO ONE OR ZERO

        #region MANY TO ONE
        
        [Mapped]
        public PTaxCode TaxCode
        {
            // The loader is asked on every read, not only the first. Either service may be null,
            // and then the field is returned as it stands.
            get
            {
                this._LazyLoader?.Load(this, "TaxCode");
                this._LoadInvoker?.Invoke(this._TaxCode);
                return this._TaxCode;
            }
            set
            {
                // On a change, the entity is removed from the old tax code's collection and added
                // to the new one's, so both sides stay consistent.
                var oldValue = this._TaxCode;
                if(oldValue != value)
                {
                    this.SendPropertyChanging();
                    if(oldValue != null)
                    {
                        // The field is cleared before the removal. If removing from the collection
                        // assigns TaxCode back to null, the re-entered setter finds the field
                        // already null and returns at once.
                        this._TaxCode = null;
                        oldValue.TaxTransactionComponent.Remove(this);
                    }
                    // The field is set before Add, so if adding assigns the same tax code back,
                    // the re-entered setter sees an equal value and does nothing.
                    this._TaxCode = value;
                    if(value != null)
                    {
                        value.TaxTransactionComponent.Add(this);
                        // The key is copied at this moment, and a later change to the tax code's
                        // key is not reflected here. The id field is written directly, so no
                        // TaxCodeId change event is raised.
                        this._TaxCodeId = ((IEntityServices)value).RealId;
                    }
                    else
                    {
                        // The id is an int, not a nullable, so clearing the reference stores 0
                        // rather than null.
                        this._TaxCodeId = 0;
                    }
                    this.SendPropertyChanged("TaxCode");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        #endregion MANY TO ONE

        #region MANY TO ZERO OR ONE
        
        [Mapped]
        public PTaxTransaction TaxTransaction
        {
            // Same load-then-invoke sequence as TaxCode, run on every read.
            get
            {
                this._LazyLoader?.Load(this, "TaxTransaction");
                this._LoadInvoker?.Invoke(this._TaxTransaction);
                return this._TaxTransaction;
            }
            // Mirrors the TaxCode setter: it detaches from the old transaction's collection,
            // attaches to the new one, and copies the key.
            set
            {
                var oldValue = this._TaxTransaction;
                if(oldValue != value)
                {
                    this.SendPropertyChanging();
                    if(oldValue != null)
                    {
                        this._TaxTransaction = null;
                        oldValue.TaxTransactionComponent.Remove(this);
                    }
                    this._TaxTransaction = value;
                    if(value != null)
                    {
                        value.TaxTransactionComponent.Add(this);
                        this._TaxTransactionId = ((IEntityServices)value).RealId;
                    }
                    else
                    {
                        // The id is non-nullable, so a cleared transaction leaves 0 in
                        // TaxTransactionId.
                        this._TaxTransactionId = 0;
                    }
                    this.SendPropertyChanged("TaxTransaction");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        #endregion MANY TO ZERO OR ONE

        #region MANY TO ZERO OR MANY
        [Mapped]
        public PCurrency Currency
        {
            get
            {
                this._LazyLoader?.Load(this, "Currency");
                this._LoadInvoker?.Invoke(this._Currency);
                return this._Currency;
            }
            // Unlike the other two navigations, no inverse collection is maintained; only the
            // local reference and ForeignCurrencyId change.
            set
            {
                var oldValue = this._Currency;
                if(oldValue != value)
                {
                    this.SendPropertyChanging();
                    this._Currency = value;
                    this.SendPropertyChanged("Currency");
                    if(value != null)
                    {
                        // The id is written after PropertyChanged and directly to the field, so
                        // listeners get a Currency event but none for ForeignCurrencyId.
                        this._ForeignCurrencyId = ((IEntityServices)value).RealId;
                    }
                    else
                    {
                        // Clearing the currency stores null, matching a row with no foreign
                        // currency.
                        this._ForeignCurrencyId = ((Nullable<int>)(null));
                    }
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }
        #endregion MANY TO ZERO OR MANY

        #region MANY TO ONE OR MANY OR ZERO
        #endregion MANY TO ONE OR MANY OR ZERO
        #endregion NAVIGATION PROPERTIES
    }
}
