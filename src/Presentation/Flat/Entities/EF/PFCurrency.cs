/*
 * Maps a Currency row as an EF Core entity: code, name, manual and retrieved exchange rates each
 * with a last-updated time, an active flag, an optional UID, a last-modified time, and the cards
 * that use the currency. Scalar setters validate decimals against precision 19, scale 8 and dates
 * against the SQL datetime range, then raise PropertyChanging, store, raise PropertyChanged and
 * trigger change detection. The Card collection is a NotifyingHashSet built with attach_Card and
 * detach_Card as callbacks; these set or clear each card's Currency reference. Loading and
 * change-detection services come from the constructor or SetServices, and are optional.
 */
namespace VALNEVIK.Huxley.Presentation.Flat.Entities.EF
{
    #region Using Directives

    using global::System;
    using global::System.Collections;
    using global::System.Collections.Generic;
    using global::System.ComponentModel;
    using global::System.ComponentModel.DataAnnotations;
    using global::System.ComponentModel.DataAnnotations.Schema;
    using global::System.Data.SqlTypes;
    using global::Microsoft.EntityFrameworkCore.Infrastructure;

    using global::VALNEVIK.Huxley.API;
    using global::VALNEVIK.Huxley.Utilities;
    using global::VALNEVIK.Huxley.Utilities.Context;

    using global::VALNEVIK.Huxley.Presentation.Flat;
    using global::VALNEVIK.Huxley.Presentation.Flat.Entities.EF;

    #endregion Using Directives

    [Serializable]
    [Table("Currency")]
    public class PFCurrency : IEFFlatPresentationEntity
    {
        #region Private Members

        private int _RecordID;
        private Byte[]? _ChangeCtr;
        private string _Code;
        private string _Name;
        private decimal _ManualExchangeRate;
        private DateTime _ManualExchangeRateLastUpdated;
        private decimal _RetrievedExchangeRate;
        private DateTime _RetrievedExchangeRateLastUpdated;
        private bool _IsActive;
        private Guid? _UID;
        private DateTime _LastModified;
        /// <summary>
        /// Starts as a NotifyingHashSet bound to this entity. The Card setter can replace it with
        /// any ICollection.
        /// </summary>
        private ICollection<PFCard> _Card;

        #endregion Private Members

        #region Protected Members

        [NonSerialized]
        protected ILazyLoader? _LazyLoader;
        [NonSerialized]
        protected ILoadInvoker? _LoadInvoker;
        [NonSerialized]
        protected IForceDetectChanges? _ForceDetectChanges;

        #endregion Protected Members

        #region Constructors

        public PFCurrency()
        {
            // The set is given this entity and both callbacks, which update each card's Currency
            // when cards are added or removed.
            _Card = new Utilities.Context.NotifyingHashSet<PFCard>(this, attach_Card, detach_Card);
        }

        /// <summary>
        /// Chains to this() so the Card set exists before the loaders are stored.
        /// </summary>
        public PFCurrency(ILazyLoader? lazyLoader, ILoadInvoker? loadInvoker): this()
        {
            _LazyLoader = lazyLoader;
            _LoadInvoker = loadInvoker;
        }

        #endregion Constructors

        #region Properties
        
        [Mapped]
        [Key]
        [Column("RecordID")]
        public Int32 RecordID
        {
            get { return _RecordID; }
            set { if(_RecordID != value) { SendPropertyChanging(); _RecordID = value; SendPropertyChanged(nameof(RecordID)); ((IEntityServices)this).ForceDetectChanges(); } }
        }

        [Mapped]
        [Timestamp]
        [Column("ChangeCtr")]
        public Byte[]? ChangeCtr
        {
            get { return _ChangeCtr; }
            // Arrays compare by reference, so a new array with equal bytes counts as a change.
            set { if(_ChangeCtr != value) { SendPropertyChanging(); _ChangeCtr = value; SendPropertyChanged(nameof(ChangeCtr)); ((IEntityServices)this).ForceDetectChanges(); } }
        }

        [Mapped]
        [StringLength(3)]
        [Column("Code")]
        public String Code
        {
            get { return _Code; }
            // String comparison is by value. [StringLength(3)] declares the column width for the
            // mapping.
            set { if(_Code != value) { SendPropertyChanging(); _Code = value; SendPropertyChanged(nameof(Code)); ((IEntityServices)this).ForceDetectChanges(); } }
        }

        [Mapped]
        [StringLength(50)]
        [Column("Name")]
        public String Name
        {
            get { return _Name; }
            set { if(_Name != value) { SendPropertyChanging(); _Name = value; SendPropertyChanged(nameof(Name)); ((IEntityServices)this).ForceDetectChanges(); } }
        }

        [Mapped]
        [Column("ManualExchangeRate")]
        public decimal ManualExchangeRate
        {
            get { return _ManualExchangeRate; }
            // ConvertToPrecScale is used only as a check: its result is discarded and the original
            // decimal is stored. A value that needs more than 11 digits before the point, such as
            // 123456789012.5, cannot fit precision 19, scale 8. Any exception thrown is wrapped in
            // HuxleyDataException before events fire, so the field keeps its old value.
            set { if(_ManualExchangeRate != value) { try { SqlDecimal.ConvertToPrecScale(new SqlDecimal(value), 19, 8); } catch(Exception e) { throw new HuxleyDataException(ExceptionCodes.DB_INVALIDDATE, e); } SendPropertyChanging(); _ManualExchangeRate = value; SendPropertyChanged(nameof(ManualExchangeRate)); ((IEntityServices)this).ForceDetectChanges(); } }
        }

        [Mapped]
        [Column("ManualExchangeRateLastUpdated", TypeName="datetime")]
        public DateTime ManualExchangeRateLastUpdated
        {
            get { return _ManualExchangeRateLastUpdated; }
            // A value outside the SqlDateTime range, such as default(DateTime), throws before any
            // event. The unchanged default held by a new instance is never checked.
            set { if(_ManualExchangeRateLastUpdated != value) { if (value < (DateTime)SqlDateTime.MinValue || value > (DateTime)SqlDateTime.MaxValue) throw new HuxleyDataException(ExceptionCodes.DB_INVALIDDATE, "Invalid Date", value); SendPropertyChanging(); _ManualExchangeRateLastUpdated = value; SendPropertyChanged(nameof(ManualExchangeRateLastUpdated)); ((IEntityServices)this).ForceDetectChanges(); } }
        }

        [Mapped]
        [Column("RetrievedExchangeRate")]
        public decimal RetrievedExchangeRate
        {
            get { return _RetrievedExchangeRate; }
            // Same precision and scale rule as ManualExchangeRate, so both rates accept the same
            // values.
            set { if(_RetrievedExchangeRate != value) { try { SqlDecimal.ConvertToPrecScale(new SqlDecimal(value), 19, 8); } catch(Exception e) { throw new HuxleyDataException(ExceptionCodes.DB_INVALIDDATE, e); } SendPropertyChanging(); _RetrievedExchangeRate = value; SendPropertyChanged(nameof(RetrievedExchangeRate)); ((IEntityServices)this).ForceDetectChanges(); } }
        }

        [Mapped]
        [Column("RetrievedExchangeRateLastUpdated", TypeName="datetime")]
        public DateTime RetrievedExchangeRateLastUpdated
        {
            get { return _RetrievedExchangeRateLastUpdated; }
            set { if(_RetrievedExchangeRateLastUpdated != value) { if (value < (DateTime)SqlDateTime.MinValue || value > (DateTime)SqlDateTime.MaxValue) throw new HuxleyDataException(ExceptionCodes.DB_INVALIDDATE, "Invalid Date", value); SendPropertyChanging(); _RetrievedExchangeRateLastUpdated = value; SendPropertyChanged(nameof(RetrievedExchangeRateLastUpdated)); ((IEntityServices)this).ForceDetectChanges(); } }
        }

        [Mapped]
        [Column("IsActive")]
        public bool IsActive
        {
            get { return _IsActive; }
            // Toggling only when the value differs keeps repeated assignments silent.
            set { if(_IsActive != value) { SendPropertyChanging(); _IsActive = value; SendPropertyChanged(nameof(IsActive)); ((IEntityServices)this).ForceDetectChanges(); } }
        }

        [Mapped]
        [Column("UID")]
        public Guid? UID
        {
            get { return _UID; }
            // Lifted Guid? comparison treats null to null as no change, and null to any Guid as a
            // change.
            set { if(_UID != value) { SendPropertyChanging(); _UID = value; SendPropertyChanged(nameof(UID)); ((IEntityServices)this).ForceDetectChanges(); } }
        }

        [Mapped]
        [Column("LastModified", TypeName="datetime")]
        public DateTime LastModified
        {
            get { return _LastModified; }
            // Same range rule as the other datetime columns. Nothing here updates LastModified
            // when other properties change.
            set { if(_LastModified != value) { if (value < (DateTime)SqlDateTime.MinValue || value > (DateTime)SqlDateTime.MaxValue) throw new HuxleyDataException(ExceptionCodes.DB_INVALIDDATE, "Invalid Date", value); SendPropertyChanging(); _LastModified = value; SendPropertyChanged(nameof(LastModified)); ((IEntityServices)this).ForceDetectChanges(); } }
        }

        [Mapped]
        public ICollection<PFCard> Card
        {
            // The loader may fill the collection first. The generic Invoke<PFCard> then receives
            // the collection itself, not a single entity.
            get { _LazyLoader?.Load(this, nameof(Card)); _LoadInvoker?.Invoke<PFCard>(_Card); return _Card; }
            // Unlike the scalar setters, this has no equality test and raises no property events.
            // Only a NotifyingHashSet gets this entity's services injected; any other ICollection
            // is stored as it is, and change detection follows either way.
            set { _Card = value; (value as Utilities.Context.NotifyingHashSet<PFCard>)?.InjectEntityServices(this); ((IEntityServices)this).ForceDetectChanges(); }
        }


        /// <summary>
        /// The key related cards copy into their foreign keys when they pick this currency through
        /// the set.
        /// </summary>
        int IEntityServices.RealId => _RecordID;

        #endregion Properties

        #region INotifyPropertyChanging

        /// <summary>
        /// One shared args object for every changing notification.
        /// </summary>
        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(System.String.Empty);

        [field: NonSerialized]
        public event PropertyChangingEventHandler? PropertyChanging;
        [field: NonSerialized]
        public event PropertyChangedEventHandler? PropertyChanged;

        protected virtual void SendPropertyChanging()
        {
            // The local copy guards against a handler removed between check and call.
            var handler = PropertyChanging;
            if (handler != null)
                handler(this, emptyChangingEventArgs);
        }

        protected virtual void SendPropertyChanged(String propertyName)
        {
            var handler = PropertyChanged;
            if (handler != null)
                handler(this, new PropertyChangedEventArgs(propertyName));
        }

        #endregion INotifyPropertyChanging

        #region Associations

        /// <summary>
        /// PropertyChanging is raised on the currency before the card's Currency is set, so
        /// listeners hear of the change before the link moves.
        /// </summary>
        private void attach_Card(PFCard entity) 
        {
            SendPropertyChanging();
            entity.Currency = this;
        }

        private void detach_Card(PFCard entity) 
        {
            SendPropertyChanging();
            // Clearing Currency on the removed card breaks its link from the card side as well.
            entity.Currency = null;
        }

        #endregion Associations

        #region IEntityServices

        /// <summary>
        /// Each factory runs only for an empty slot, so existing services are kept.
        /// </summary>
        void IEntityServices.SetServices(Func<ILazyLoader?> lazyLoader, Func<ILoadInvoker?> loadInvoker, Func<IForceDetectChanges?> forceDetectChanges)
        {
            if (_LazyLoader == null)
            {
                _LazyLoader = lazyLoader();
            }
            if (_LoadInvoker == null)
            {
                _LoadInvoker = loadInvoker();
            }
            if (_ForceDetectChanges == null)
            {
                _ForceDetectChanges = forceDetectChanges();
            }
        }

        /// <summary>
        /// Afterwards, Card reads skip loading and changes skip detection.
        /// </summary>
        void IEntityServices.ClearServices()
        {
            _LazyLoader = null;
            _LoadInvoker = null;
            _ForceDetectChanges = null;

        }

        /// <summary>
        /// Does nothing until a change-detection service has been set.
        /// </summary>
        void IEntityServices.ForceDetectChanges()
        {
            if(_ForceDetectChanges != null)
            {
                _ForceDetectChanges.ForceDetectChanges();
            }
        }

        /// <summary>
        /// Writes the key directly, with no events or change detection.
        /// </summary>
        void IEntityServices.ResetEntityId()
        {
            _RecordID = default(int);
        }

        #endregion IEntityServices
    }
}
