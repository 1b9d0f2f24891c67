/*
 * Two change-tracked entity classes map the CardAddress and CardBalanceAndHistory tables through
 * data annotations. Each property setter skips equal values, raises PropertyChanging with an empty
 * name, stores the value, raises PropertyChanged with the property name, and then calls
 * ForceDetectChanges. That last call does something only once SetServices has supplied a service.
 * Navigation getters load through the injected ILazyLoader and ILoadInvoker. Navigation setters
 * keep the inverse collection on the related PFCard or PFAddress in step and copy that entity's
 * RealId into the foreign-key field. Decimal and date setters check the value against SQL ranges
 * and throw HuxleyDataException with code 10012 when it does not fit.
 */
namespace VALNEVIK.Huxley.Presentation.Flat.Entities.EF
{
    /// <summary>
    /// Row that ties one PFCard to one PFAddress. It holds both ids as plain ints and both entities
    /// as navigations, and the Card and Address setters keep each id pair consistent.
    /// </summary>
    [global::System.Serializable]
    [global::System.ComponentModel.DataAnnotations.Schema.Table("CardAddress")]
    public class PFCardAddress : global::VALNEVIK.Huxley.Utilities.Context.IEFFlatPresentationEntity, global::VALNEVIK.Huxley.Utilities.Context.IEntity, global::System.ComponentModel.INotifyPropertyChanging, global::System.ComponentModel.INotifyPropertyChanged, global::VALNEVIK.Huxley.Utilities.Context.IEntityServices
    {
        /// <summary>
        /// Primary key value. RealId returns it to related entities, and ResetEntityId sets it to 0
        /// directly, which raises no notification.
        /// </summary>
        private int _RecordID;
        private byte[] _ChangeCtr;
        private int _AddressIndex;
        /// <summary>
        /// There are two writers: the CardRecordId setter, which raises notifications, and the Card
        /// setter, which writes this field directly. Setting CardRecordId alone does not change or
        /// clear _Card.
        /// </summary>
        private int _CardRecordId;
        private int _AddressRecordId;
    
        private PFCard _Card;
        private PFAddress _Address;
    
        /// <summary>
        /// The service fields are excluded from serialization, so a deserialized instance starts
        /// with all three null. Because every use checks for null, the entity still works detached,
        /// with no loading and no forced change detection.
        /// </summary>
        [global::System.NonSerialized]
        protected global::Microsoft.EntityFrameworkCore.Infrastructure.ILazyLoader _LazyLoader;
        [global::System.NonSerialized]
        protected global::VALNEVIK.Huxley.Utilities.Context.ILoadInvoker _LoadInvoker;
        [global::System.NonSerialized]
        protected global::VALNEVIK.Huxley.Utilities.Context.IForceDetectChanges _ForceDetectChanges;
    
        /// <summary>
        /// With every service null, reading a navigation only returns the field, and setters skip
        /// change detection.
        /// </summary>
        public PFCardAddress()
        {
            _Card = null;
            _Address = null;
        }
    
        /// <summary>
        /// This overload supplies only the loader and the load invoker. _ForceDetectChanges stays
        /// null until SetServices fills it.
        /// </summary>
        public PFCardAddress(global::Microsoft.EntityFrameworkCore.Infrastructure.ILazyLoader lazyLoader, global::VALNEVIK.Huxley.Utilities.Context.ILoadInvoker loadInvoker) : this()
        {
            _LazyLoader = lazyLoader;
            _LoadInvoker = loadInvoker;
        }
    
        /// <summary>
        /// Key marks RecordID as the primary key for the Entity Framework model.
        /// </summary>
        [Mapped]
        [global::System.ComponentModel.DataAnnotations.Key]
        [global::System.ComponentModel.DataAnnotations.Schema.Column("RecordID")]
        public int RecordID
        {
            get {
                return _RecordID;
            }
            // PropertyChanging fires before the field changes and PropertyChanged fires after, so
            // a listener can read the old state first and the new state second. Assigning the
            // current value raises nothing and does not force detection.
            set {
                if ( _RecordID != value )
                {
                    SendPropertyChanging();
                    _RecordID = value;
                    SendPropertyChanged("RecordID");
    
                    ((global::VALNEVIK.Huxley.Utilities.Context.IEntityServices) this).ForceDetectChanges();
                }
            }
        }
    
        /// <summary>
        /// Timestamp makes Entity Framework treat this column as a concurrency token.
        /// </summary>
        [Mapped]
        [global::System.ComponentModel.DataAnnotations.Timestamp]
        [global::System.ComponentModel.DataAnnotations.Schema.Column("ChangeCtr")]
        public byte[] ChangeCtr
        {
            get {
                return _ChangeCtr;
            }
            set {
                // This compares array references, so assigning a different array with the same
                // bytes still counts as a change and raises both events.
                if ( _ChangeCtr != value )
                {
                    SendPropertyChanging();
                    _ChangeCtr = value;
                    SendPropertyChanged("ChangeCtr");
    
                    ((global::VALNEVIK.Huxley.Utilities.Context.IEntityServices) this).ForceDetectChanges();
                }
            }
        }
    
        [Mapped]
        [global::System.ComponentModel.DataAnnotations.Schema.Column("AddressIndex")]
        public int AddressIndex
        {
            get {
                return _AddressIndex;
            }
            set {
                if ( _AddressIndex != value )
                {
                    SendPropertyChanging();
                    _AddressIndex = value;
                    SendPropertyChanged("AddressIndex");
    
                    ((global::VALNEVIK.Huxley.Utilities.Context.IEntityServices) this).ForceDetectChanges();
                }
            }
        }
    
        [Mapped]
        [global::System.ComponentModel.DataAnnotations.Schema.Column("CardRecordId")]
        public int CardRecordId
        {
            get {
                return _CardRecordId;
            }
            set {
                if ( _CardRecordId != value )
                {
                    SendPropertyChanging();
                    _CardRecordId = value;
                    SendPropertyChanged("CardRecordId");
    
                    ((global::VALNEVIK.Huxley.Utilities.Context.IEntityServices) this).ForceDetectChanges();
                }
            }
        }
    
        [Mapped]
        [global::System.ComponentModel.DataAnnotations.Schema.Column("AddressRecordId")]
        public int AddressRecordId
        {
            get {
                return _AddressRecordId;
            }
            set {
                if ( _AddressRecordId != value )
                {
                    SendPropertyChanging();
                    _AddressRecordId = value;
                    SendPropertyChanged("AddressRecordId");
    
                    ((global::VALNEVIK.Huxley.Utilities.Context.IEntityServices) this).ForceDetectChanges();
                }
            }
        }
    
        [Mapped]
        public PFCard Card
        {
            // Each read asks the lazy loader to load "Card" when a loader is present. It then
            // passes the field to the load invoker, even when the field is null, before returning
            // it.
            get {
                if ( _LazyLoader != null )
                {
                    _LazyLoader.Load(this,"Card");
                }
    
                if ( _LoadInvoker != null )
                {
                    _LoadInvoker.Invoke(_Card);
                }
    
                return _Card;
            }
            set {
                // The comparison is by reference, so a different PFCard instance always counts as
                // a change, even if it represents the same row.
                PFCard oldCard = _Card;
                if ( (object) oldCard != (object) value )
                {
                    SendPropertyChanging();
                    if ( oldCard != null )
                    {
                        // The field is cleared before the old card's collection is changed. If
                        // Remove re-enters this setter with null, the old and new values then
                        // match and the call does nothing, which prevents recursion.
                        _Card = null;
                        oldCard.CardAddress.Remove(this);
                    }
    
                    // The field is assigned before Add for the same reason: if the collection sets
                    // Card back to this same card, the reference check turns that call into a
                    // no-op.
                    _Card = value;
    
                    if ( value != null )
                    {
                        value.CardAddress.Add(this);
                        // The key comes from the card's RealId, which is its RecordID. For
                        // example, linking a card whose RecordID is 42 sets _CardRecordId to 42. A
                        // card not yet saved, with RecordID 0, gives 0. No CardRecordId
                        // notification is raised, only "Card".
                        _CardRecordId = ((global::VALNEVIK.Huxley.Utilities.Context.IEntityServices) value).RealId;
                    }
                    else
                    {
                        // Clearing the navigation also clears the foreign key to 0.
                        _CardRecordId = 0;
                    }
    
                    SendPropertyChanged("Card");
    
                    ((global::VALNEVIK.Huxley.Utilities.Context.IEntityServices) this).ForceDetectChanges();
                }
            }
        }
    
        [Mapped]
        public PFAddress Address
        {
            get {
                if ( _LazyLoader != null )
                {
                    _LazyLoader.Load(this,"Address");
                }
    
                if ( _LoadInvoker != null )
                {
                    _LoadInvoker.Invoke(_Address);
                }
    
                return _Address;
            }
            set {
                // This follows the Card setter, but it works on the address's CardAddress
                // collection and on _AddressRecordId.
                PFAddress oldAddress = _Address;
                if ( (object) oldAddress != (object) value )
                {
                    SendPropertyChanging();
                    if ( oldAddress != null )
                    {
                        _Address = null;
                        oldAddress.CardAddress.Remove(this);
                    }
    
                    _Address = value;
    
                    if ( value != null )
                    {
                        value.CardAddress.Add(this);
                        // An address with RecordID 7 gives _AddressRecordId 7. The value is
                        // written directly, so only "Address" is announced.
                        _AddressRecordId = ((global::VALNEVIK.Huxley.Utilities.Context.IEntityServices) value).RealId;
                    }
                    else
                    {
                        _AddressRecordId = 0;
                    }
    
                    SendPropertyChanged("Address");
    
                    ((global::VALNEVIK.Huxley.Utilities.Context.IEntityServices) this).ForceDetectChanges();
                }
            }
        }
    
        /// <summary>
        /// Related entities read this through the interface to fill their foreign keys, as the Card
        /// and Address setters of this class do with their targets.
        /// </summary>
        int global::VALNEVIK.Huxley.Utilities.Context.IEntityServices.RealId => _RecordID;
    
        /// <summary>
        /// The field: target keeps subscriber delegates out of serialization along with the
        /// services.
        /// </summary>
        [field: global::System.NonSerialized]
        public event global::System.ComponentModel.PropertyChangingEventHandler PropertyChanging;
    
        [field: global::System.NonSerialized]
        public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
    
        /// <summary>
        /// One shared args instance with an empty property name serves every PropertyChanging call.
        /// Listeners therefore learn that something is about to change, but not which property.
        /// </summary>
        private static global::System.ComponentModel.PropertyChangingEventArgs emptyChangingEventArgs = new global::System.ComponentModel.PropertyChangingEventArgs(string.Empty);
    
        /// <summary>
        /// This is a no-op when nothing is subscribed. Subclasses may override it because it is
        /// virtual.
        /// </summary>
        protected virtual void SendPropertyChanging()
        {
            if ( (this.PropertyChanging != null) )
            {
                this.PropertyChanging(this, emptyChangingEventArgs);
            }
        }
    
        /// <summary>
        /// A new args object is created for each call and carries the name given by the setter, for
        /// example "Card" after a navigation change.
        /// </summary>
        protected virtual void SendPropertyChanged(string propertyName)
        {
            if ( (this.PropertyChanged != null) )
            {
                this.PropertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    
        /// <summary>
        /// Only empty slots are filled, and a factory is invoked only for the slot it fills. For
        /// example, an instance built with a loader keeps that loader, and only
        /// forceDetectChanges() is called for it. Calling this again after all slots are set
        /// changes nothing.
        /// </summary>
        void global::VALNEVIK.Huxley.Utilities.Context.IEntityServices.SetServices(global::System.Func<global::Microsoft.EntityFrameworkCore.Infrastructure.ILazyLoader> lazyLoader, global::System.Func<global::VALNEVIK.Huxley.Utilities.Context.ILoadInvoker>  loadInvoker, global::System.Func<global::VALNEVIK.Huxley.Utilities.Context.IForceDetectChanges>  forceDetectChanges)
        {
            if ( _LazyLoader == null )
            {
                _LazyLoader = lazyLoader();
            }
    
            if ( _LoadInvoker == null )
            {
                _LoadInvoker = loadInvoker();
            }
    
            if ( _ForceDetectChanges == null )
            {
                _ForceDetectChanges = forceDetectChanges();
            }
    
        }
        
        /// <summary>
        /// After this call, loading and forced detection stop until SetServices runs again. The
        /// related entities and the foreign keys are left as they are.
        /// </summary>
        void global::VALNEVIK.Huxley.Utilities.Context.IEntityServices.ClearServices()
        {
            _LazyLoader = null;
            _LoadInvoker = null;
            _ForceDetectChanges = null;
        }
    
        /// <summary>
        /// Every setter routes through here, so with no service set, a property change only raises
        /// the two events.
        /// </summary>
        void global::VALNEVIK.Huxley.Utilities.Context.IEntityServices.ForceDetectChanges()
        {
            if ( _ForceDetectChanges != null )
            {
                _ForceDetectChanges.ForceDetectChanges();
            }
        }
    
        /// <summary>
        /// The key is zeroed without events or ForceDetectChanges, and RealId returns 0 afterwards.
        /// </summary>
        void global::VALNEVIK.Huxley.Utilities.Context.IEntityServices.ResetEntityId()
        {
            _RecordID = 0;
        }
    
    }
}

namespace VALNEVIK.Huxley.Presentation.Flat.Entities.EF
{
    /// <summary>
    /// Balance and history figures for one card. Its decimal and date setters validate before
    /// raising any event, so a rejected value leaves the field and the listeners untouched.
    /// </summary>
    [global::System.Serializable]
    [global::System.ComponentModel.DataAnnotations.Schema.Table("CardBalanceAndHistory")]
    public class PFCardBalanceAndHistory : global::VALNEVIK.Huxley.Utilities.Context.IEFFlatPresentationEntity, global::VALNEVIK.Huxley.Utilities.Context.IEntity, global::System.ComponentModel.INotifyPropertyChanging, global::System.ComponentModel.INotifyPropertyChanged, global::VALNEVIK.Huxley.Utilities.Context.IEntityServices
    {
        private int _RecordID;
        private byte[] _ChangeCtr;
        private decimal _CurrentBalance;
        private decimal _CurrentBalanceForeign;
        private decimal _HistoryHighestTransactionAmount;
        private decimal _HistoryHighestTransactionAmountForeign;
        private decimal _HistoryHighestBalance;
        private decimal _HistoryHighestBalanceForeign;
        private int _HistoryTotalNumberPaid;
        private global::System.Nullable<global::System.DateTime> _HistoryLastTransaction;
        private global::System.Nullable<global::System.DateTime> _HistoryLastPayment;
        private int _HistoryTotalDaysToPay;
        /// <summary>
        /// Written either by the CardId setter or by the Card setter, which copies the card's
        /// RealId. CardId does not update _Card.
        /// </summary>
        private int _CardId;
    
        private PFCard _Card;
    
        [global::System.NonSerialized]
        protected global::Microsoft.EntityFrameworkCore.Infrastructure.ILazyLoader _LazyLoader;
        [global::System.NonSerialized]
        protected global::VALNEVIK.Huxley.Utilities.Context.ILoadInvoker _LoadInvoker;
        [global::System.NonSerialized]
        protected global::VALNEVIK.Huxley.Utilities.Context.IForceDetectChanges _ForceDetectChanges;
    
        /// <summary>
        /// Only the Card navigation is reset here. The decimals start at 0 and the dates start at
        /// null.
        /// </summary>
        public PFCardBalanceAndHistory()
        {
            _Card = null;
        }
    
        /// <summary>
        /// As in the other class, only the loader and the load invoker come from this overload.
        /// </summary>
        public PFCardBalanceAndHistory(global::Microsoft.EntityFrameworkCore.Infrastructure.ILazyLoader lazyLoader, global::VALNEVIK.Huxley.Utilities.Context.ILoadInvoker loadInvoker) : this()
        {
            _LazyLoader = lazyLoader;
            _LoadInvoker = loadInvoker;
        }
    
        [Mapped]
        [global::System.ComponentModel.DataAnnotations.Key]
        [global::System.ComponentModel.DataAnnotations.Schema.Column("RecordID")]
        public int RecordID
        {
            get {
                return _RecordID;
            }
            set {
                if ( _RecordID != value )
                {
                    SendPropertyChanging();
                    _RecordID = value;
                    SendPropertyChanged("RecordID");
    
                    ((global::VALNEVIK.Huxley.Utilities.Context.IEntityServices) this).ForceDetectChanges();
                }
            }
        }
    
        [Mapped]
        [global::System.ComponentModel.DataAnnotations.Timestamp]
        [global::System.ComponentModel.DataAnnotations.Schema.Column("ChangeCtr")]
        public byte[] ChangeCtr
        {
            get {
                return _ChangeCtr;
            }
            set {
                if ( _ChangeCtr != value )
                {
                    SendPropertyChanging();
                    _ChangeCtr = value;
                    SendPropertyChanged("ChangeCtr");
    
                    ((global::VALNEVIK.Huxley.Utilities.Context.IEntityServices) this).ForceDetectChanges();
                }
            }
        }
    
        [Mapped]
        [global::System.ComponentModel.DataAnnotations.Schema.Column("CurrentBalance")]
        public decimal CurrentBalance
        {
            get {
                return _CurrentBalance;
            }
            set {
                if ( _CurrentBalance != value )
                {
                    try
                    {
                        // The converted result is discarded, so the call is only a fit test for a
                        // SQL decimal with precision 19 and scale 6, which leaves 13 digits before
                        // the point. A value with 14 digits before the point, such as
                        // 12345678901234m, makes it throw, and that exception is wrapped below.
                        global::System.Data.SqlTypes.SqlDecimal.ConvertToPrecScale(new global::System.Data.SqlTypes.SqlDecimal(value), 19, 6);
                    }
                    catch(global::System.Exception ex)
                    {
                        // The original exception becomes the inner exception. This throw happens
                        // before SendPropertyChanging, so the stored value stays unchanged.
                        throw new global::VALNEVIK.Huxley.API.HuxleyDataException((global::VALNEVIK.Huxley.API.ExceptionCodes) 10012,ex);
                    }
    
                    SendPropertyChanging();
                    _CurrentBalance = value;
                    SendPropertyChanged("CurrentBalance");
    
                    ((global::VALNEVIK.Huxley.Utilities.Context.IEntityServices) this).ForceDetectChanges();
                }
            }
        }
    
        /// <summary>
        /// This uses the same fit test as CurrentBalance: a failed check throws before any event,
        /// and a passing check stores the value unchanged.
        /// </summary>
        [Mapped]
        [global::System.ComponentModel.DataAnnotations.Schema.Column("CurrentBalanceForeign")]
        public decimal CurrentBalanceForeign
        {
            get {
                return _CurrentBalanceForeign;
            }
            set {
                if ( _CurrentBalanceForeign != value )
                {
                    try
                    {
                        global::System.Data.SqlTypes.SqlDecimal.ConvertToPrecScale(new global::System.Data.SqlTypes.SqlDecimal(value), 19, 6);
                    }
                    catch(global::System.Exception ex)
                    {
                        throw new global::VALNEVIK.Huxley.API.HuxleyDataException((global::VALNEVIK.Huxley.API.ExceptionCodes) 10012,ex);
                    }
    
                    SendPropertyChanging();
                    _CurrentBalanceForeign = value;
                    SendPropertyChanged("CurrentBalanceForeign");
    
                    ((global::VALNEVIK.Huxley.Utilities.Context.IEntityServices) this).ForceDetectChanges();
                }
            }
        }
    
        /// <summary>
        /// The same 19/6 check applies, wrapped in HuxleyDataException code 10012 on failure.
        /// </summary>
        [Mapped]
        [global::System.ComponentModel.DataAnnotations.Schema.Column("HistoryHighestTransactionAmount")]
        public decimal HistoryHighestTransactionAmount
        {
            get {
                return _HistoryHighestTransactionAmount;
            }
            set {
                if ( _HistoryHighestTransactionAmount != value )
                {
                    try
                    {
                        global::System.Data.SqlTypes.SqlDecimal.ConvertToPrecScale(new global::System.Data.SqlTypes.SqlDecimal(value), 19, 6);
                    }
                    catch(global::System.Exception ex)
                    {
                        throw new global::VALNEVIK.Huxley.API.HuxleyDataException((global::VALNEVIK.Huxley.API.ExceptionCodes) 10012,ex);
                    }
    
                    SendPropertyChanging();
                    _HistoryHighestTransactionAmount = value;
                    SendPropertyChanged("HistoryHighestTransactionAmount");
    
                    ((global::VALNEVIK.Huxley.Utilities.Context.IEntityServices) this).ForceDetectChanges();
                }
            }
        }
    
        [Mapped]
        [global::System.ComponentModel.DataAnnotations.Schema.Column("HistoryHighestTransactionAmountForeign")]
        public decimal HistoryHighestTransactionAmountForeign
        {
            get {
                return _HistoryHighestTransactionAmountForeign;
            }
            set {
                if ( _HistoryHighestTransactionAmountForeign != value )
                {
                    try
                    {
                        global::System.Data.SqlTypes.SqlDecimal.ConvertToPrecScale(new global::System.Data.SqlTypes.SqlDecimal(value), 19, 6);
                    }
                    catch(global::System.Exception ex)
                    {
                        throw new global::VALNEVIK.Huxley.API.HuxleyDataException((global::VALNEVIK.Huxley.API.ExceptionCodes) 10012,ex);
                    }
    
                    SendPropertyChanging();
                    _HistoryHighestTransactionAmountForeign = value;
                    SendPropertyChanged("HistoryHighestTransactionAmountForeign");
    
                    ((global::VALNEVIK.Huxley.Utilities.Context.IEntityServices) this).ForceDetectChanges();
                }
            }
        }
    
        [Mapped]
        [global::System.ComponentModel.DataAnnotations.Schema.Column("HistoryHighestBalance")]
        public decimal HistoryHighestBalance
        {
            get {
                return _HistoryHighestBalance;
            }
            set {
                if ( _HistoryHighestBalance != value )
                {
                    try
                    {
                        global::System.Data.SqlTypes.SqlDecimal.ConvertToPrecScale(new global::System.Data.SqlTypes.SqlDecimal(value), 19, 6);
                    }
                    catch(global::System.Exception ex)
                    {
                        throw new global::VALNEVIK.Huxley.API.HuxleyDataException((global::VALNEVIK.Huxley.API.ExceptionCodes) 10012,ex);
                    }
    
                    SendPropertyChanging();
                    _HistoryHighestBalance = value;
                    SendPropertyChanged("HistoryHighestBalance");
    
                    ((global::VALNEVIK.Huxley.Utilities.Context.IEntityServices) this).ForceDetectChanges();
                }
            }
        }
    
        [Mapped]
        [global::System.ComponentModel.DataAnnotations.Schema.Column("HistoryHighestBalanceForeign")]
        public decimal HistoryHighestBalanceForeign
        {
            get {
                return _HistoryHighestBalanceForeign;
            }
            set {
                if ( _HistoryHighestBalanceForeign != value )
                {
                    try
                    {
                        global::System.Data.SqlTypes.SqlDecimal.ConvertToPrecScale(new global::System.Data.SqlTypes.SqlDecimal(value), 19, 6);
                    }
                    catch(global::System.Exception ex)
                    {
                        throw new global::VALNEVIK.Huxley.API.HuxleyDataException((global::VALNEVIK.Huxley.API.ExceptionCodes) 10012,ex);
                    }
    
                    SendPropertyChanging();
                    _HistoryHighestBalanceForeign = value;
                    SendPropertyChanged("HistoryHighestBalanceForeign");
    
                    ((global::VALNEVIK.Huxley.Utilities.Context.IEntityServices) this).ForceDetectChanges();
                }
            }
        }
    
        /// <summary>
        /// This int property has no range check, unlike the decimal properties.
        /// </summary>
        [Mapped]
        [global::System.ComponentModel.DataAnnotations.Schema.Column("HistoryTotalNumberPaid")]
        public int HistoryTotalNumberPaid
        {
            get {
                return _HistoryTotalNumberPaid;
            }
            set {
                if ( _HistoryTotalNumberPaid != value )
                {
                    SendPropertyChanging();
                    _HistoryTotalNumberPaid = value;
                    SendPropertyChanged("HistoryTotalNumberPaid");
    
                    ((global::VALNEVIK.Huxley.Utilities.Context.IEntityServices) this).ForceDetectChanges();
                }
            }
        }
    
        [Mapped]
        [global::System.ComponentModel.DataAnnotations.Schema.Column("HistoryLastTransaction",TypeName="datetime")]
        public global::System.Nullable<global::System.DateTime> HistoryLastTransaction
        {
            get {
                return _HistoryLastTransaction;
            }
            set {
                if ( _HistoryLastTransaction != value )
                {
                    // Null skips the range test, so a date can always be cleared.
                    if ( value != null)
                    {
                        // The value must lie within SqlDateTime.MinValue to SqlDateTime.MaxValue
                        // to match the datetime column type. default(DateTime) falls below that
                        // minimum and is rejected.
                        if ( value.Value < (global::System.DateTime) global::System.Data.SqlTypes.SqlDateTime.MinValue || value.Value > (global::System.DateTime) global::System.Data.SqlTypes.SqlDateTime.MaxValue )
                        {
                            // The rejected value is passed along with the message, and the field
                            // and events are left untouched.
                            throw new global::VALNEVIK.Huxley.API.HuxleyDataException((global::VALNEVIK.Huxley.API.ExceptionCodes)10012, "Invalid Date", value);
                        }
                    }
    
                    SendPropertyChanging();
                    _HistoryLastTransaction = value;
                    SendPropertyChanged("HistoryLastTransaction");
    
                    ((global::VALNEVIK.Huxley.Utilities.Context.IEntityServices) this).ForceDetectChanges();
                }
            }
        }
    
        [Mapped]
        [global::System.ComponentModel.DataAnnotations.Schema.Column("HistoryLastPayment",TypeName="datetime")]
        public global::System.Nullable<global::System.DateTime> HistoryLastPayment
        {
            get {
                return _HistoryLastPayment;
            }
            set {
                if ( _HistoryLastPayment != value )
                {
                    // This applies the same null bypass and SQL datetime range test as
                    // HistoryLastTransaction.
                    if ( value != null)
                    {
                        if ( value.Value < (global::System.DateTime) global::System.Data.SqlTypes.SqlDateTime.MinValue || value.Value > (global::System.DateTime) global::System.Data.SqlTypes.SqlDateTime.MaxValue )
                        {
                            throw new global::VALNEVIK.Huxley.API.HuxleyDataException((global::VALNEVIK.Huxley.API.ExceptionCodes)10012, "Invalid Date", value);
                        }
                    }
    
                    SendPropertyChanging();
                    _HistoryLastPayment = value;
                    SendPropertyChanged("HistoryLastPayment");
    
                    ((global::VALNEVIK.Huxley.Utilities.Context.IEntityServices) this).ForceDetectChanges();
                }
            }
        }
    
        [Mapped]
        [global::System.ComponentModel.DataAnnotations.Schema.Column("HistoryTotalDaysToPay")]
        public int HistoryTotalDaysToPay
        {
            get {
                return _HistoryTotalDaysToPay;
            }
            set {
                if ( _HistoryTotalDaysToPay != value )
                {
                    SendPropertyChanging();
                    _HistoryTotalDaysToPay = value;
                    SendPropertyChanged("HistoryTotalDaysToPay");
    
                    ((global::VALNEVIK.Huxley.Utilities.Context.IEntityServices) this).ForceDetectChanges();
                }
            }
        }
    
        /// <summary>
        /// Setting this raises "CardId" but leaves the Card navigation as it was, so the two can
        /// differ until the navigation is reassigned.
        /// </summary>
        [Mapped]
        [global::System.ComponentModel.DataAnnotations.Schema.Column("CardId")]
        public int CardId
        {
            get {
                return _CardId;
            }
            set {
                if ( _CardId != value )
                {
                    SendPropertyChanging();
                    _CardId = value;
                    SendPropertyChanged("CardId");
    
                    ((global::VALNEVIK.Huxley.Utilities.Context.IEntityServices) this).ForceDetectChanges();
                }
            }
        }
    
        [Mapped]
        public PFCard Card
        {
            // The loader is asked to load "Card" on every read when present, and the result then
            // goes through the load invoker.
            get {
                if ( _LazyLoader != null )
                {
                    _LazyLoader.Load(this,"Card");
                }
    
                if ( _LoadInvoker != null )
                {
                    _LoadInvoker.Invoke(_Card);
                }
    
                return _Card;
            }
            set {
                PFCard oldCard = _Card;
                if ( (object) oldCard != (object) value )
                {
                    SendPropertyChanging();
                    if ( oldCard != null )
                    {
                        // As in PFCardAddress, the field is cleared before leaving the old card's
                        // CardBalanceAndHistory collection, so a re-entrant null assignment does
                        // nothing.
                        _Card = null;
                        oldCard.CardBalanceAndHistory.Remove(this);
                    }
    
                    _Card = value;
    
                    if ( value != null )
                    {
                        // The entity joins the new card's collection after the field is already
                        // set.
                        value.CardBalanceAndHistory.Add(this);
                        // A card with RecordID 15 sets _CardId to 15 directly, and only "Card" is
                        // announced, not "CardId".
                        _CardId = ((global::VALNEVIK.Huxley.Utilities.Context.IEntityServices) value).RealId;
                    }
                    else
                    {
                        // Removing the card resets CardId to 0.
                        _CardId = 0;
                    }
    
                    SendPropertyChanged("Card");
    
                    ((global::VALNEVIK.Huxley.Utilities.Context.IEntityServices) this).ForceDetectChanges();
                }
            }
        }
    
        /// <summary>
        /// This exposes the key so that other entities can copy it into their foreign keys.
        /// </summary>
        int global::VALNEVIK.Huxley.Utilities.Context.IEntityServices.RealId => _RecordID;
    
        [field: global::System.NonSerialized]
        public event global::System.ComponentModel.PropertyChangingEventHandler PropertyChanging;
    
        [field: global::System.NonSerialized]
        public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
    
        /// <summary>
        /// This is a separate static instance for this class, again with an empty property name.
        /// </summary>
        private static global::System.ComponentModel.PropertyChangingEventArgs emptyChangingEventArgs = new global::System.ComponentModel.PropertyChangingEventArgs(string.Empty);
    
        protected virtual void SendPropertyChanging()
        {
            if ( (this.PropertyChanging != null) )
            {
                this.PropertyChanging(this, emptyChangingEventArgs);
            }
        }
    
        protected virtual void SendPropertyChanged(string propertyName)
        {
            if ( (this.PropertyChanged != null) )
            {
                this.PropertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    
        /// <summary>
        /// Factories run only for slots that are still null, so services from the constructor
        /// survive.
        /// </summary>
        void global::VALNEVIK.Huxley.Utilities.Context.IEntityServices.SetServices(global::System.Func<global::Microsoft.EntityFrameworkCore.Infrastructure.ILazyLoader> lazyLoader, global::System.Func<global::VALNEVIK.Huxley.Utilities.Context.ILoadInvoker>  loadInvoker, global::System.Func<global::VALNEVIK.Huxley.Utilities.Context.IForceDetectChanges>  forceDetectChanges)
        {
            if ( _LazyLoader == null )
            {
                _LazyLoader = lazyLoader();
            }
    
            if ( _LoadInvoker == null )
            {
                _LoadInvoker = loadInvoker();
            }
    
            if ( _ForceDetectChanges == null )
            {
                _ForceDetectChanges = forceDetectChanges();
            }
    
        }
        
        /// <summary>
        /// Only the service references are dropped. Key and navigation state stay as they are.
        /// </summary>
        void global::VALNEVIK.Huxley.Utilities.Context.IEntityServices.ClearServices()
        {
            _LazyLoader = null;
            _LoadInvoker = null;
            _ForceDetectChanges = null;
        }
    
        /// <summary>
        /// This does nothing unless SetServices has provided a service.
        /// </summary>
        void global::VALNEVIK.Huxley.Utilities.Context.IEntityServices.ForceDetectChanges()
        {
            if ( _ForceDetectChanges != null )
            {
                _ForceDetectChanges.ForceDetectChanges();
            }
        }
    
        /// <summary>
        /// The key is zeroed silently, so RealId then reports 0 to any card that links to this
        /// entity afterwards.
        /// </summary>
        void global::VALNEVIK.Huxley.Utilities.Context.IEntityServices.ResetEntityId()
        {
            _RecordID = 0;
        }
    
    }
}
