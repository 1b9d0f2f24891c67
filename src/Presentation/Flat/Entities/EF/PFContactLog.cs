/*
 * Maps a ContactLog row as an EF Core entity that records one contact against a card: notes,
 * contact name, contact date, elapsed time and an optional next contact date. Scalar setters
 * follow one sequence: skip if unchanged, validate where needed, raise PropertyChanging, store,
 * raise PropertyChanged, then trigger change detection. The Card navigation lazy-loads when read.
 * When written, it moves this log between the ContactLog collections of the old and new card and
 * copies the card's id into CardRecordId. Loading and change-detection services come from the
 * constructor or SetServices; without them, reads return stored fields and writes skip detection.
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
    [Table("ContactLog")]
    public class PFContactLog : IEFFlatPresentationEntity
    {
        #region Private Members

        private int _RecordID;
        private Byte[]? _ChangeCtr;
        /// <summary>
        /// Both strings have no initializer, so a new instance holds null in each until set.
        /// </summary>
        private string _Notes;
        private string _ContactName;
        private DateTime _ContactDate;
        private int _ElapseTime;
        private DateTime? _NextContactDate;
        /// <summary>
        /// The key is non-nullable, so a detached card leaves 0 here rather than null.
        /// </summary>
        private int _CardRecordId;
        private PFCard _Card;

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

        public PFContactLog()
        {
            _Card = null;
        }

        /// <summary>
        /// Chains to this() so _Card is cleared before the loaders are stored. EF Core can supply
        /// the ILazyLoader argument itself.
        /// </summary>
        public PFContactLog(ILazyLoader? lazyLoader, ILoadInvoker? loadInvoker): this()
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
            set { if(_ChangeCtr != value) { SendPropertyChanging(); _ChangeCtr = value; SendPropertyChanged(nameof(ChangeCtr)); ((IEntityServices)this).ForceDetectChanges(); } }
        }

        [Mapped]
        [StringLength(4000)]
        [Column("Notes")]
        public String Notes
        {
            get { return _Notes; }
            // String != compares by value, so assigning an equal string from another source is not
            // a change and raises nothing.
            set { if(_Notes != value) { SendPropertyChanging(); _Notes = value; SendPropertyChanged(nameof(Notes)); ((IEntityServices)this).ForceDetectChanges(); } }
        }

        [Mapped]
        [StringLength(255)]
        [Column("ContactName")]
        public String ContactName
        {
            get { return _ContactName; }
            set { if(_ContactName != value) { SendPropertyChanging(); _ContactName = value; SendPropertyChanged(nameof(ContactName)); ((IEntityServices)this).ForceDetectChanges(); } }
        }

        [Mapped]
        [Column("ContactDate", TypeName="datetime")]
        public DateTime ContactDate
        {
            get { return _ContactDate; }
            // The range check sits inside the change test and before any event, so a rejected date
            // leaves the field and listeners untouched. default(DateTime) lies below
            // SqlDateTime.MinValue and throws HuxleyDataException with DB_INVALIDDATE. A new
            // instance already holds that default, so it is never validated until a different date
            // is assigned.
            set { if(_ContactDate != value) { if (value < (DateTime)SqlDateTime.MinValue || value > (DateTime)SqlDateTime.MaxValue) throw new HuxleyDataException(ExceptionCodes.DB_INVALIDDATE, "Invalid Date", value); SendPropertyChanging(); _ContactDate = value; SendPropertyChanged(nameof(ContactDate)); ((IEntityServices)this).ForceDetectChanges(); } }
        }

        [Mapped]
        [Column("ElapseTime")]
        public Int32 ElapseTime
        {
            get { return _ElapseTime; }
            // Any int is accepted here, including negative values.
            set { if(_ElapseTime != value) { SendPropertyChanging(); _ElapseTime = value; SendPropertyChanged(nameof(ElapseTime)); ((IEntityServices)this).ForceDetectChanges(); } }
        }

        [Mapped]
        [Column("NextContactDate", TypeName="datetime")]
        public DateTime? NextContactDate
        {
            get { return _NextContactDate; }
            // For null, both lifted comparisons yield false, so clearing the date passes. A
            // non-null value must lie within the SqlDateTime range.
            set { if(_NextContactDate != value) { if (value < (DateTime)SqlDateTime.MinValue || value > (DateTime)SqlDateTime.MaxValue) throw new HuxleyDataException(ExceptionCodes.DB_INVALIDDATE, "Invalid Date", value); SendPropertyChanging(); _NextContactDate = value; SendPropertyChanged(nameof(NextContactDate)); ((IEntityServices)this).ForceDetectChanges(); } }
        }

        [Mapped]
        [Column("CardRecordId")]
        public Int32 CardRecordId
        {
            get { return _CardRecordId; }
            set { if(_CardRecordId != value) { SendPropertyChanging(); _CardRecordId = value; SendPropertyChanged(nameof(CardRecordId)); ((IEntityServices)this).ForceDetectChanges(); } }
        }

        [Mapped]
        public PFCard Card
        {
            // The card is loaded first, if a loader is present, and the current field is returned
            // after that.
            get { _LazyLoader?.Load(this, nameof(Card)); _LoadInvoker?.Invoke(_Card); return _Card; }
            set
            {
                var previous = _Card;
                // Reference comparison only, so reassigning the same card does nothing.
                if ((object)previous != (object)value)
                {
                    SendPropertyChanging();

                    if (previous != null)
                    {
                        // Clearing before Remove lets a nested set to null, coming from the old
                        // card's collection, see no change and stop.
                        _Card = null;
                        previous.ContactLog.Remove(this);
                    }

                    _Card = value;

                    if (value != null)
                    { 
                        // With a card whose RecordID is 15, CardRecordId becomes 15. The field is
                        // written directly, so no CardRecordId events fire.
                        value.ContactLog.Add(this);
                        _CardRecordId = ((IEntityServices)value).RealId; 
                    }
                    else
                    {
                        // Detaching writes 0, the non-nullable default.
                        _CardRecordId = default(int);
                    }

                    SendPropertyChanged(nameof(Card));
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        int IEntityServices.RealId => _RecordID;

        #endregion Properties

        #region INotifyPropertyChanging

        /// <summary>
        /// Shared by all instances, so every changing notification passes the same args.
        /// </summary>
        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(System.String.Empty);

        [field: NonSerialized]
        public event PropertyChangingEventHandler? PropertyChanging;
        [field: NonSerialized]
        public event PropertyChangedEventHandler? PropertyChanged;

        protected virtual void SendPropertyChanging()
        {
            // The local copy avoids calling a delegate that was removed after the null check.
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

        #region IEntityServices

        /// <summary>
        /// Factories run only for slots still empty, so services given to the constructor win.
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
        /// Leaves the entity detached from loading and change detection until SetServices runs
        /// again.
        /// </summary>
        void IEntityServices.ClearServices()
        {
            _LazyLoader = null;
            _LoadInvoker = null;
            _ForceDetectChanges = null;

        }

        void IEntityServices.ForceDetectChanges()
        {
            if(_ForceDetectChanges != null)
            {
                _ForceDetectChanges.ForceDetectChanges();
            }
        }

        /// <summary>
        /// Clears the key without events or change detection.
        /// </summary>
        void IEntityServices.ResetEntityId()
        {
            _RecordID = default(int);
        }

        #endregion IEntityServices
    }
}
