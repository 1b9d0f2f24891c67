/*
 * Holds one card register row for Entity Framework: a card id, a year and month, two decimal
 * amounts, a row version and a navigation to the owning PCard. Each mapped setter acts only when
 * the value differs. It raises PropertyChanging, stores the value, raises PropertyChanged with the
 * property name, and then asks the change-detection service to run. Lazy loading and change
 * detection rely on services from the constructor or SetServices, and ClearServices removes them.
 * The Card setter also keeps the card's CardRegister collection and CardId in step.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Xml.Serialization;
using System.Data.SqlTypes;


using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using VALNEVIK.Huxley.Utilities.Context;

namespace VALNEVIK.Huxley.Presentation.Entities.EF
{
    /// <summary>
    /// Serializable, but the service fields and both events are excluded, so a deserialized copy
    /// starts with no services and no subscribers.
    /// </summary>
    [Serializable]
    [Table("CardRegister")]
    public class PCardRegister : IEFPresentationEntity,IEntityServices
    {
        #region Private Fields

        private int _RecordID;
        private byte[] _ChangeCtr;
        private int _CardId;
        private int _Year;
        private int _Month;
        private decimal _Activity;
        private decimal _Adjustment;
        private PCard _Card;

        /// <summary>
        /// These services are not part of the row's data. They stay null until the constructor or
        /// SetServices supplies them, and every use checks for null first.
        /// </summary>
        [NonSerialized]
        protected ILazyLoader _LazyLoader;
        [NonSerialized]
        protected ILoadInvoker _LoadInvoker;
        [NonSerialized]
        protected IForceDetectChanges _ForceDetectChanges;

        #endregion

        #region Default Constructor

        public PCardRegister()
        {
              
            _Card = null;
        }

        /// <summary>
        /// Takes only the lazy loader and load invoker. _ForceDetectChanges is not set here and
        /// stays null until SetServices fills it.
        /// </summary>
        public PCardRegister(ILazyLoader lazyLoader, ILoadInvoker loadInvoker) : this()
        {
            _LazyLoader = lazyLoader;
            _LoadInvoker = loadInvoker;
        }

        #endregion

        #region Public Properties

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
                    SendPropertyChanging();
                    _RecordID = value;
                    SendPropertyChanged("RecordID");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        /// <summary>
        /// Marked as the row-version concurrency token. The comparison below is by array reference,
        /// so a new array with the same bytes still counts as a change.
        /// </summary>
        [Mapped]
        [Timestamp]
        [Column("ChangeCtr")]
        public byte[] ChangeCtr
        {
            get { return _ChangeCtr; }
            set
            {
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
        [Column("CardId")]
        public int CardId
        {
            get { return _CardId; }
            set
            {
                if (_CardId != value)
                {
                    SendPropertyChanging();
                    _CardId = value;
                    SendPropertyChanged("CardId");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        [Mapped]
        [Column("Year")]
        public int Year
        {
            get { return _Year; }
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
        [Column("Month")]
        public int Month
        {
            get { return _Month; }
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
        [Column("Activity")]
        public decimal Activity
        {
            get { return _Activity; }
            set
            {
                if (_Activity != value)
                {
                    // Checks that the value fits a SQL decimal of precision 19 and scale 6, which
                    // leaves 13 digits before the point; 10,000,000,000,000 has 14 and makes the
                    // conversion throw. The converted result is discarded and the original value
                    // is stored. Any exception is rethrown as a HuxleyDataException with the
                    // NumericOverflow code, before any event fires or the field changes.
                    try { SqlDecimal.ConvertToPrecScale(new SqlDecimal(value), 19, 6); }
                    catch (Exception exc)
                    { throw new Huxley.API.HuxleyDataException(VALNEVIK.Huxley.API.ExceptionCodes.NumericOverflow, exc); }
                    SendPropertyChanging();
                    _Activity = value;
                    SendPropertyChanged("Activity");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        [Mapped]
        [Column("Adjustment")]
        public decimal Adjustment
        {
            get { return _Adjustment; }
            set
            {
                if (_Adjustment != value)
                {
                    // Same precision 19, scale 6 check as Activity. A rejected value leaves
                    // _Adjustment untouched and raises no events.
                    try { SqlDecimal.ConvertToPrecScale(new SqlDecimal(value), 19, 6); }
                    catch (Exception exc)
                    { throw new Huxley.API.HuxleyDataException(VALNEVIK.Huxley.API.ExceptionCodes.NumericOverflow, exc); }
                    SendPropertyChanging();
                    _Adjustment = value;
                    SendPropertyChanged("Adjustment");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        [Mapped]
        public PCard Card
        {
            get
            {
                // Asks the loader to load Card for this instance before the field is read. Without
                // a loader, the field is returned as it stands.
                if (_LazyLoader != null)
                {
                    _LazyLoader.Load(this, "Card");
                }
                _LoadInvoker?.Invoke(_Card);
                return _Card;
            }
            set
            {
                var relatedEntity = _Card;
                if (!ReferenceEquals(relatedEntity, value))
                {
                    SendPropertyChanging();
                    // _Card is cleared before this row is removed from the old card's collection,
                    // so any callback that sets Card back to null finds nothing to change and
                    // returns.
                    if (relatedEntity != null)
                    {
                        _Card = null;
                        relatedEntity.CardRegister.Remove(this);
                    }

                    // Stored before the Add below for the same reason: a callback assigning this
                    // card again sees the same reference and does nothing.
                    _Card = value;

                    if (value != null)
                    {
                        value.CardRegister.Add(this);
                        // CardId follows the card's RealId. A card with RealId 12 gives CardId 12,
                        // and a card whose RealId is still 0 gives 0. The field is written
                        // directly, so no CardId event fires; only Card is announced.
                        _CardId = ((IEntityServices)value).RealId;
                    }
                    else
                    {
                        _CardId = 0;
                    }
                    SendPropertyChanged("Card");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        #endregion
               
        #region IEntityId Interface

        /// <summary>
        /// Returns RecordID. The navigation setters in this document read RealId from the related
        /// entity to fill their foreign keys.
        /// </summary>
        int IEntityServices.RealId
        {
            get { return _RecordID; } 
        }

        #endregion

        #region INotifyPropertyChanged Interface


        [field: NonSerialized]
        public event PropertyChangingEventHandler PropertyChanging;

        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// One shared instance with an empty property name serves every PropertyChanging event, so
        /// listeners cannot tell which property is about to change.
        /// </summary>
        static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

        protected virtual void SendPropertyChanging()
        {
            if (PropertyChanging != null)
            {
                PropertyChanging(this, emptyChangingEventArgs);
            }
        }

        protected virtual void SendPropertyChanged(String propertyName)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        #endregion

        #region IEntityServices Implementation

        /// <summary>
        /// Fills only services that are still null, and calls a factory only in that case, so
        /// services given to the constructor are kept.
        /// </summary>
        void IEntityServices.SetServices(Func<ILazyLoader> lazyLoader, Func<ILoadInvoker> loadInvoker, Func<IForceDetectChanges> forceDetectChanges)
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

        void IEntityServices.ClearServices()
        {
            _LazyLoader = null;
            _LoadInvoker = null;
            _ForceDetectChanges = null;
        }

        void IEntityServices.ForceDetectChanges()
        {
            if (_ForceDetectChanges != null)
            {
                _ForceDetectChanges.ForceDetectChanges();
            }
        }

        #endregion
        /// <summary>
        /// Sets the key to 0 directly, raising no events and triggering no change detection.
        /// </summary>
        void IEntityServices.ResetEntityId()
        {
            _RecordID = 0;
        }

    }
}
