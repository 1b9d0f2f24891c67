/*
 * Links one card to one tag as a mapping row that has its own RecordID and row version, storing
 * the foreign keys CardId and TagId beside the Card and Tag navigations. Each navigation setter
 * detaches this row from the old target's CardTagMapping collection, attaches it to the new one,
 * and copies the target's RealId into the matching key, or 0 when cleared. Scalar setters raise
 * changing and changed events and trigger change detection only on a real change. Lazy loading and
 * change detection run only while services are present.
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
    /// Serializable with the services and event subscribers excluded, so a deserialized row has
    /// neither until SetServices is called.
    /// </summary>
    [Serializable]
    [Table("CardTagMapping")]
    public class PCardTagMapping : IEFPresentationEntity,IEntityServices
    {
        #region Private Fields

        private int _RecordID;
        private byte[] _ChangeCtr;
        private int _CardId;
        private int _TagId;
        private PCard _Card;
        private PTag _Tag;

        [NonSerialized]
        protected ILazyLoader _LazyLoader;
        [NonSerialized]
        protected ILoadInvoker _LoadInvoker;
        [NonSerialized]
        protected IForceDetectChanges _ForceDetectChanges;

        #endregion

        #region Default Constructor

        public PCardTagMapping()
        {
              
            _Card = null;
            _Tag = null;
        }

        /// <summary>
        /// Only two of the three services come through here; change detection has to be supplied
        /// through SetServices.
        /// </summary>
        public PCardTagMapping(ILazyLoader lazyLoader, ILoadInvoker loadInvoker) : this()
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
        /// Row-version token compared by array reference, so any new array, even one with equal
        /// bytes, is treated as changed.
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

        /// <summary>
        /// The Card setter writes this field directly and bypasses these events. Setting CardId
        /// alone leaves the Card navigation as it was.
        /// </summary>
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
        [Column("TagId")]
        public int TagId
        {
            get { return _TagId; }
            set
            {
                if (_TagId != value)
                {
                    SendPropertyChanging();
                    _TagId = value;
                    SendPropertyChanged("TagId");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        [Mapped]
        public PCard Card
        {
            get
            {
                // Card is passed to the loader on every read while a loader is present, and the
                // loader decides whether anything is fetched.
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
                    // Clearing _Card before Remove means a detach callback that sets Card to null
                    // meets an already-null field and stops.
                    if (relatedEntity != null)
                    {
                        _Card = null;
                        relatedEntity.CardTagMapping.Remove(this);
                    }

                    _Card = value;

                    if (value != null)
                    {
                        value.CardTagMapping.Add(this);
                        // A card with RealId 5 sets CardId 5, and clearing the card sets 0. No
                        // CardId event is raised for this write.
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
        [Mapped]
        public PTag Tag
        {
            get
            {
                if (_LazyLoader != null)
                {
                    _LazyLoader.Load(this, "Tag");
                }
                _LoadInvoker?.Invoke(_Tag);
                return _Tag;
            }
            set
            {
                var relatedEntity = _Tag;
                if (!ReferenceEquals(relatedEntity, value))
                {
                    SendPropertyChanging();
                    // Same order as Card: clear the field, remove this row from the old tag's
                    // CardTagMapping, store the new tag, then add to it. Re-entrant assignments
                    // from either collection therefore find nothing to change.
                    if (relatedEntity != null)
                    {
                        _Tag = null;
                        relatedEntity.CardTagMapping.Remove(this);
                    }

                    _Tag = value;

                    if (value != null)
                    {
                        value.CardTagMapping.Add(this);
                        // TagId takes the tag's RealId, or 0 when the tag is cleared; only the Tag
                        // event is raised.
                        _TagId = ((IEntityServices)value).RealId;
                    }
                    else
                    {
                        _TagId = 0;
                    }
                    SendPropertyChanged("Tag");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        #endregion
               
        #region IEntityId Interface

        /// <summary>
        /// Gives other entities' navigation setters this row's RecordID to use as a foreign-key
        /// value.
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
        /// Shared empty-name args, so PropertyChanging never says which property is changing.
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
        /// Keeps services that are already set and calls only the factories for the missing ones.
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

        /// <summary>
        /// Drops all three services; getters then return the fields without loading, and setters
        /// skip change detection.
        /// </summary>
        void IEntityServices.ClearServices()
        {
            _LazyLoader = null;
            _LoadInvoker = null;
            _ForceDetectChanges = null;
        }

        /// <summary>
        /// Called by every setter after a change; it does nothing when no service is present.
        /// </summary>
        void IEntityServices.ForceDetectChanges()
        {
            if (_ForceDetectChanges != null)
            {
                _ForceDetectChanges.ForceDetectChanges();
            }
        }

        #endregion
        /// <summary>
        /// Resets the key without events or change detection.
        /// </summary>
        void IEntityServices.ResetEntityId()
        {
            _RecordID = 0;
        }

    }
}
