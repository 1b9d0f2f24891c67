/*
 * An Entity Framework Core entity for the DraftEntity table. It holds a draft's scalar columns,
 * the foreign keys for account, card, category, currency and business event, and a collection of
 * child properties. Every scalar setter ignores unchanged values, raises PropertyChanging and then
 * PropertyChanged, and then asks the injected change-detection service to run. Navigation getters
 * call the lazy loader and the load invoker before returning the field, and navigation setters
 * copy the related entity's RealId into the matching key field. Services come either from the
 * two-argument constructor or from IEntityServices.SetServices, and ClearServices removes them.
 */
using VALNEVIK.Huxley.API;
using VALNEVIK.Huxley.Utilities;
using VALNEVIK.Huxley.Utilities.Context;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.SqlTypes;
using Microsoft.EntityFrameworkCore.Infrastructure;

namespace VALNEVIK.Huxley.Presentation.Entities.EF
{
    /// <summary>
    /// The services and the event fields below are NonSerialized, so serialization carries only the
    /// data fields.
    /// </summary>
    [Serializable]
    [Table("DraftEntity")]
    public class PDraftEntity : IEFPresentationEntity, IEntity, INotifyPropertyChanging, INotifyPropertyChanged, IEntityServices
    {
        #region Constructors

        /// <summary>
        /// Sets up a new instance with no related entities, an empty child set and the
        /// discriminator value; the two-argument constructor also runs this first.
        /// </summary>
        public PDraftEntity()
        {
            _Account = null;
            _Card = null;
            _Category = null;
            _Currency = null;
            _BusinessEvent = null;
            // The set receives this entity and the attach and detach methods below, which set or
            // clear each child's DraftEntity back-reference.
            _DraftEntityProperty = new NotifyingHashSet<PDraftEntityProperty>(this,
                attach_DraftEntityProperty,
                detach_DraftEntityProperty);
            // This writes the field directly because the Type setter throws for any value that
            // differs from the current one; 1 is the first entry in PDraftEntity_TypeIds.
            _Type = 1;
        }

        /// <summary>
        /// Runs the parameterless constructor first, so the child set and the discriminator are in
        /// place before the loaders used by the navigation getters are stored. _ForceDetectChanges
        /// stays null until SetServices supplies it.
        /// </summary>
        public PDraftEntity(ILazyLoader lazyLoader, ILoadInvoker loadInvoker)
            : this()
        {
            _LazyLoader = lazyLoader;
            _LoadInvoker = loadInvoker;
        }

        #endregion

        #region Entity Properties

        /// <summary>
        /// Primary key. IEntityServices.RealId returns it, and ResetEntityId sets it to 0 without
        /// raising events.
        /// </summary>
        protected int _RecordID;
        [Mapped]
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
                // Every setter in this class guards like this: assigning 5 when the field already
                // holds 5 raises no events and triggers no change detection.
                if (_RecordID != value)
                {
                    // Changing is raised before the write and Changed after it, so
                    // PropertyChanging handlers still see the old value.
                    SendPropertyChanging();
                    _RecordID = value;
                    // After Changed fires, the call through IEntityServices reaches the injected
                    // _ForceDetectChanges; with no services injected it does nothing.
                    SendPropertyChanged("RecordID");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        /// <summary>
        /// Holds the Type values 1 and 6; the constructor of this class assigns only the first.
        /// </summary>
        [NonSerialized]
        public static IEnumerable<int> PDraftEntity_TypeIds = new List<int>() { 1, 6 };

        private byte[] _ChangeCtr;
        [Mapped]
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
                // This is a reference comparison, so a new array holding the same bytes still
                // counts as a change and fires events.
                if (_ChangeCtr != value)
                {
                    SendPropertyChanging();
                    _ChangeCtr = value;
                    SendPropertyChanged("ChangeCtr");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        private Nullable<System.Guid> _UID;
        [Mapped]
        [Column("UID")]
        public Nullable<System.Guid> UID
        {
            get
            {
                return _UID;
            }
            set
            {
                // The lifted comparison treats null and null as equal, so clearing an already-null
                // UID is a no-op.
                if (_UID != value)
                {
                    SendPropertyChanging();
                    _UID = value;
                    SendPropertyChanged("UID");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        /// <summary>
        /// Non-nullable key: the Account setter writes 0 here when the account is cleared.
        /// </summary>
        private int _AccountId;
        [Mapped]
        [Column("AccountId")]
        public int AccountId
        {
            get
            {
                return _AccountId;
            }
            set
            {
                // Setting the id directly leaves _Account untouched, so the navigation and its key
                // can disagree until the navigation is reloaded.
                if (_AccountId != value)
                {
                    SendPropertyChanging();
                    _AccountId = value;
                    SendPropertyChanged("AccountId");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        private Nullable<int> _CardId;
        [Mapped]
        [Column("CardId")]
        public Nullable<int> CardId
        {
            get
            {
                return _CardId;
            }
            set
            {
                // Card is optional: the Card setter resets this to null, not 0.
                if (_CardId != value)
                {
                    SendPropertyChanging();
                    _CardId = value;
                    SendPropertyChanged("CardId");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        private Nullable<int> _CategoryId;
        [Mapped]
        [Column("CategoryId")]
        public Nullable<int> CategoryId
        {
            get
            {
                return _CategoryId;
            }
            set
            {
                if (_CategoryId != value)
                {
                    SendPropertyChanging();
                    _CategoryId = value;
                    SendPropertyChanged("CategoryId");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        /// <summary>
        /// This key is filled by the Currency navigation setter, not by a navigation named after
        /// it.
        /// </summary>
        private Nullable<int> _ForeignCurrencyId;
        [Mapped]
        [Column("ForeignCurrencyId")]
        public Nullable<int> ForeignCurrencyId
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

        /// <summary>
        /// This key is filled by the BusinessEvent navigation setter.
        /// </summary>
        private Nullable<int> _FinalisedEntityId;
        [Mapped]
        [Column("FinalisedEntityId")]
        public Nullable<int> FinalisedEntityId
        {
            get
            {
                return _FinalisedEntityId;
            }
            set
            {
                if (_FinalisedEntityId != value)
                {
                    SendPropertyChanging();
                    _FinalisedEntityId = value;
                    SendPropertyChanged("FinalisedEntityId");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        private decimal _CachedAmount;
        [Mapped]
        [Column("CachedAmount")]
        public decimal CachedAmount
        {
            get
            {
                return _CachedAmount;
            }
            set
            {
                if (_CachedAmount != value)
                {
                    // Checks that the value fits decimal(19,6), which allows at most 13 digits
                    // before the point. The converted result is discarded, so the field keeps the
                    // exact value assigned. For example, 1234567890123.5 has 13 integer digits and
                    // passes, while 12345678901234.5 has 14 and fails. Any exception from the
                    // check is rethrown as ArithmeticOverflow before any event fires, so the field
                    // stays unchanged.
                    try {SqlDecimal.ConvertToPrecScale(new SqlDecimal(value), 19, 6); }
                    catch(Exception ex) { throw new HuxleyDataException(ExceptionCodes.ArithmeticOverflow, ex); }
                    SendPropertyChanging();
                    _CachedAmount = value;
                    SendPropertyChanged("CachedAmount");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        private decimal _CachedAmountForeign;
        [Mapped]
        [Column("CachedAmountForeign")]
        public decimal CachedAmountForeign
        {
            get
            {
                return _CachedAmountForeign;
            }
            set
            {
                if (_CachedAmountForeign != value)
                {
                    // Same decimal(19,6) check as CachedAmount; a rejected value leaves the field
                    // as it was and raises no events.
                    try {SqlDecimal.ConvertToPrecScale(new SqlDecimal(value), 19, 6); }
                    catch(Exception ex) { throw new HuxleyDataException(ExceptionCodes.ArithmeticOverflow, ex); }
                    SendPropertyChanging();
                    _CachedAmountForeign = value;
                    SendPropertyChanged("CachedAmountForeign");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        private decimal _CachedTaxAmount;
        [Mapped]
        [Column("CachedTaxAmount")]
        public decimal CachedTaxAmount
        {
            get
            {
                return _CachedTaxAmount;
            }
            set
            {
                if (_CachedTaxAmount != value)
                {
                    // Same precision check as the other cached amounts, run before the change
                    // notifications.
                    try {SqlDecimal.ConvertToPrecScale(new SqlDecimal(value), 19, 6); }
                    catch(Exception ex) { throw new HuxleyDataException(ExceptionCodes.ArithmeticOverflow, ex); }
                    SendPropertyChanging();
                    _CachedTaxAmount = value;
                    SendPropertyChanged("CachedTaxAmount");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        private decimal _CachedTaxAmountForeign;
        [Mapped]
        [Column("CachedTaxAmountForeign")]
        public decimal CachedTaxAmountForeign
        {
            get
            {
                return _CachedTaxAmountForeign;
            }
            set
            {
                if (_CachedTaxAmountForeign != value)
                {
                    // Same precision check as the other cached amounts, run before the change
                    // notifications.
                    try {SqlDecimal.ConvertToPrecScale(new SqlDecimal(value), 19, 6); }
                    catch(Exception ex) { throw new HuxleyDataException(ExceptionCodes.ArithmeticOverflow, ex); }
                    SendPropertyChanging();
                    _CachedTaxAmountForeign = value;
                    SendPropertyChanged("CachedTaxAmountForeign");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        private DateTime _DateOccurred;
        [Mapped]
        [Column("DateOccurred", TypeName = "datetime")]
        public DateTime DateOccurred
        {
            get
            {
                return _DateOccurred;
            }
            set
            {
                if (_DateOccurred != value)
                {
                    // Rejects values that the SQL datetime type cannot hold. DateTime.MinValue
                    // lies below SqlDateTime.MinValue and throws here. Assigning default(DateTime)
                    // to a fresh entity does not reach this check, because the field already
                    // equals it.
                    if (value < (DateTime)SqlDateTime.MinValue || value > (DateTime)SqlDateTime.MaxValue)
                        throw new HuxleyDataException(ExceptionCodes.ArithmeticOverflow, "Invalid Date", new object[] { value });
                    SendPropertyChanging();
                    _DateOccurred = value;
                    SendPropertyChanged("DateOccurred");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        private string _Description;
        /// <summary>
        /// StringLength is only an annotation; the setter stores a string of any length.
        /// </summary>
        [Mapped]
        [StringLength(255)]
        [Column("Description")]
        public string Description
        {
            get
            {
                return _Description;
            }
            set
            {
                if (_Description != value)
                {
                    SendPropertyChanging();
                    _Description = value;
                    SendPropertyChanged("Description");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        private short _DraftState;
        [Mapped]
        [Column("DraftState")]
        public short DraftState
        {
            get
            {
                return _DraftState;
            }
            set
            {
                // No range is enforced here; any short value is stored.
                if (_DraftState != value)
                {
                    SendPropertyChanging();
                    _DraftState = value;
                    SendPropertyChanged("DraftState");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        private string _Memo;
        [Mapped]
        [StringLength(255)]
        [Column("Memo")]
        public string Memo
        {
            get
            {
                return _Memo;
            }
            set
            {
                if (_Memo != value)
                {
                    SendPropertyChanging();
                    _Memo = value;
                    SendPropertyChanged("Memo");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        private Nullable<int> _OnlinePaymentMethod;
        [Mapped]
        [Column("OnlinePaymentMethod")]
        public Nullable<int> OnlinePaymentMethod
        {
            get
            {
                return _OnlinePaymentMethod;
            }
            set
            {
                if (_OnlinePaymentMethod != value)
                {
                    SendPropertyChanging();
                    _OnlinePaymentMethod = value;
                    SendPropertyChanged("OnlinePaymentMethod");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        private Nullable<bool> _TaxablePaymentsReporting;
        [Mapped]
        [Column("TaxablePaymentsReporting")]
        public Nullable<bool> TaxablePaymentsReporting
        {
            get
            {
                return _TaxablePaymentsReporting;
            }
            set
            {
                if (_TaxablePaymentsReporting != value)
                {
                    SendPropertyChanging();
                    _TaxablePaymentsReporting = value;
                    SendPropertyChanged("TaxablePaymentsReporting");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        protected int _Type;
        /// <summary>
        /// Discriminator column with the value fixed by the constructor.
        /// </summary>
        [Mapped]
        [Column("Type")]
        public int Type
        {
            get
            {
                return _Type;
            }
            set
            {
                // Assigning the current value is a no-op, so writing 1 after construction
                // succeeds. Any other value, including 6 from PDraftEntity_TypeIds, throws
                // MappingException, and no events are raised.
                if (_Type != value)
                {
                    throw new HuxleyDataException(ExceptionCodes.MappingException, "Invalid Discriminator Value", new object[] { value });
                }
            }
        }

        #endregion

        #region Navigation properties

        private PAccount _Account;
        [Mapped]
        public PAccount Account
        {
            // On every read, the lazy loader is asked to load the "Account" navigation, the
            // invoker is then handed the field's current value, and only then is the field
            // returned. Without injected services, the getter just returns the field.
            get
            {
                // The cast to object makes this a plain reference null test.
                if (((object)_LazyLoader != null))
                    _LazyLoader.Load(this, "Account");
                _LoadInvoker?.Invoke(_Account);
                return _Account;
            }
            set
            {
                if ((_Account != value))
                {
                    SendPropertyChanging();
                    _Account = value;
                    SendPropertyChanged("Account");
                    // This writes the key field directly, so no AccountId events fire separately.
                    // The key comes from the related entity's RealId. An account whose RealId is 0
                    // leaves AccountId at 0, the same as a cleared account.
                    if (value != null)
                    {
                        _AccountId = ((IEntityServices)value).RealId;
                    }
                    else
                    {
                        // 0 is used because AccountId is non-nullable; the optional keys below are
                        // set to null instead.
                        _AccountId = 0;
                    }
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        private PCard _Card;
        [Mapped]
        public PCard Card
        {
            get
            {
                if (((object)_LazyLoader != null))
                    _LazyLoader.Load(this, "Card");
                _LoadInvoker?.Invoke(_Card);
                return _Card;
            }
            set
            {
                if ((_Card != value))
                {
                    SendPropertyChanging();
                    _Card = value;
                    SendPropertyChanged("Card");
                    if (value != null)
                    {
                        // CardId takes the card's RealId; clearing the card sets it to null.
                        _CardId = ((IEntityServices)value).RealId;
                    }
                    else
                    {
                        _CardId = null;
                    }
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        private PCategory _Category;
        [Mapped]
        public PCategory Category
        {
            get
            {
                if (((object)_LazyLoader != null))
                    _LazyLoader.Load(this, "Category");
                _LoadInvoker?.Invoke(_Category);
                return _Category;
            }
            set
            {
                if ((_Category != value))
                {
                    SendPropertyChanging();
                    _Category = value;
                    SendPropertyChanged("Category");
                    if (value != null)
                    {
                        // CategoryId takes the category's RealId and follows the same rule as the
                        // other navigations.
                        _CategoryId = ((IEntityServices)value).RealId;
                    }
                    else
                    {
                        _CategoryId = null;
                    }
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        private PCurrency _Currency;
        [Mapped]
        public PCurrency Currency
        {
            get
            {
                if (((object)_LazyLoader != null))
                    _LazyLoader.Load(this, "Currency");
                _LoadInvoker?.Invoke(_Currency);
                return _Currency;
            }
            set
            {
                if ((_Currency != value))
                {
                    SendPropertyChanging();
                    _Currency = value;
                    SendPropertyChanged("Currency");
                    if (value != null)
                    {
                        // The currency's RealId is stored in ForeignCurrencyId.
                        _ForeignCurrencyId = ((IEntityServices)value).RealId;
                    }
                    else
                    {
                        _ForeignCurrencyId = null;
                    }
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        private PBusinessEvent _BusinessEvent;
        [Mapped]
        public PBusinessEvent BusinessEvent
        {
            get
            {
                if (((object)_LazyLoader != null))
                    _LazyLoader.Load(this, "BusinessEvent");
                _LoadInvoker?.Invoke(_BusinessEvent);
                return _BusinessEvent;
            }
            set
            {
                if ((_BusinessEvent != value))
                {
                    SendPropertyChanging();
                    _BusinessEvent = value;
                    SendPropertyChanged("BusinessEvent");
                    if (value != null)
                    {
                        // The business event's RealId is stored in FinalisedEntityId; clearing the
                        // event sets it to null.
                        _FinalisedEntityId = ((IEntityServices)value).RealId;
                    }
                    else
                    {
                        _FinalisedEntityId = null;
                    }
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        private ICollection<PDraftEntityProperty> _DraftEntityProperty;
        [Mapped]
        public ICollection<PDraftEntityProperty> DraftEntityProperty
        {
            get
            {
                // Each read loads the "DraftEntityProperty" collection through the lazy loader
                // before passing it to the invoker.
                if (((object)_LazyLoader != null))
                    _LazyLoader.Load(this, "DraftEntityProperty");
                _LoadInvoker?.Invoke(_DraftEntityProperty);
                return _DraftEntityProperty;
            }
            set
            {
                // Unlike the other setters, this one has no equality check and raises no
                // PropertyChanging or PropertyChanged events. Only a NotifyingHashSet gets this
                // entity's services injected. A collection of any other type is stored as it is,
                // and the attach and detach callbacks from the constructor are not connected to
                // it.
                _DraftEntityProperty = value;
                (_DraftEntityProperty as NotifyingHashSet<PDraftEntityProperty>)
                    ?.InjectEntityServices(this);
                ((IEntityServices)this).ForceDetectChanges();
            }
        }

        #endregion

        #region Services

        /// <summary>
        /// Navigation setters read RealId from related entities to fill key fields; for this entity
        /// it is RecordID.
        /// </summary>
        int IEntityServices.RealId => _RecordID;

        [NonSerialized]
        protected ILazyLoader _LazyLoader;
        [NonSerialized]
        protected ILoadInvoker _LoadInvoker;
        /// <summary>
        /// One shared args object with an empty property name is reused for every change, so
        /// PropertyChanging handlers cannot tell which property is about to change.
        /// </summary>
        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
        [NonSerialized]
        protected IForceDetectChanges _ForceDetectChanges;

        /// <summary>
        /// field: applies NonSerialized to the compiler-generated delegate field, so subscribers
        /// are not serialized with the entity.
        /// </summary>
        [field: NonSerialized]
        public event PropertyChangingEventHandler PropertyChanging;
        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// Raised with the shared empty-name args by every setter and by the attach and detach
        /// callbacks.
        /// </summary>
        protected virtual void SendPropertyChanging()
        {
            if ((PropertyChanging != null))
            {
                PropertyChanging(this, emptyChangingEventArgs);
            }
        }

        /// <summary>
        /// A new args object carrying the property name is built for each change.
        /// </summary>
        protected virtual void SendPropertyChanged(String propertyName)
        {
            if ((PropertyChanged != null))
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        /// <summary>
        /// Called for a child added to the set: raises Changing on this entity, then points the
        /// child's DraftEntity back at it. No PropertyChanged is raised here.
        /// </summary>
        private void attach_DraftEntityProperty(PDraftEntityProperty entity)
        {
            SendPropertyChanging();
            entity.DraftEntity = this;
        }

        /// <summary>
        /// Called for a removed child: raises Changing, then clears the child's back-reference.
        /// </summary>
        private void detach_DraftEntityProperty(PDraftEntityProperty entity)
        {
            SendPropertyChanging();
            entity.DraftEntity = null;
        }

        /// <summary>
        /// Each factory is invoked only when its slot is empty. An entity built with the
        /// two-argument constructor keeps its lazy loader, and the lazyLoader factory is never
        /// called for it. Repeated calls do not replace services that are already set;
        /// ClearServices must run first.
        /// </summary>
        void IEntityServices.SetServices(
            Func<ILazyLoader> lazyLoader,
            Func<ILoadInvoker> loadInvoker,
            Func<IForceDetectChanges> forceDetectChanges)
        {
            if (((object)_LazyLoader == null)) 
                _LazyLoader = lazyLoader();
            if (((object)_LoadInvoker == null))
                _LoadInvoker = loadInvoker();
            if (((object)_ForceDetectChanges == null))
                _ForceDetectChanges = forceDetectChanges();
        }

        /// <summary>
        /// After this, navigation getters return their fields without loading anything, and setters
        /// no longer trigger change detection.
        /// </summary>
        void IEntityServices.ClearServices()
        {
            _LazyLoader = null;
            _LoadInvoker = null;
            _ForceDetectChanges = null;
        }

        void IEntityServices.ForceDetectChanges()
        {
            // Does nothing until SetServices has supplied a change-detection service.
            _ForceDetectChanges?.ForceDetectChanges();
        }

        /// <summary>
        /// Writes the field directly, so no events or change detection follow. RealId then returns
        /// 0, and any entity that takes this one as a navigation afterwards gets 0 as its key, even
        /// for a nullable key.
        /// </summary>
        void IEntityServices.ResetEntityId() => _RecordID = 0;

        #endregion
    }
}
