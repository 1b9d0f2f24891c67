/*
 * Maps one row of the Tag table, holding text stored in the Tag column, a label and a system flag,
 * plus the tag's PCardTagMapping links. Scalar setters skip equal values. Otherwise they raise
 * PropertyChanging, store the value, raise PropertyChanged and request change detection through an
 * injected service. The link collection starts as a NotifyingHashSet built with this tag and two
 * callbacks that set or clear a mapping's Tag. Its getter lets an injected lazy loader fill it
 * first. Services come from the constructor or SetServices and are removed by ClearServices.
 */
using VALNEVIK.Huxley.Utilities.Context;
using Microsoft.EntityFrameworkCore.Infrastructure;
using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Collections.Generic;

namespace VALNEVIK.Huxley.Presentation.Entities.EF
{
    [Serializable]
    [Table("Tag")]
    public class PTag : IEFPresentationEntity, IEntity
    {
        #region Private Fields
    
        private int _RecordID;
        private byte[] _ChangeCtr;
        private string _Tag1;
        private string _Label;
        private bool _IsSystem;
        private ICollection<PCardTagMapping> _CardTagMapping;

        #endregion

        #region Public Constructors
    
        /// <summary>
        /// Creates the collection up front, so CardTagMapping is non-null until something assigns
        /// null to it.
        /// </summary>
        public PTag()
        {
            // Hands the set this entity plus the attach and detach callbacks defined at the end of
            // the class.
            _CardTagMapping = new NotifyingHashSet<PCardTagMapping>(this, attach_CardTagMapping, detach_CardTagMapping);
        }

        /// <summary>
        /// Stores the loader and invoker; change detection stays off until SetServices supplies it.
        /// </summary>
        public PTag(ILazyLoader lazyLoader, ILoadInvoker loadInvoker) : this()
        {
            this._LazyLoader = lazyLoader;
            this._LoadInvoker = loadInvoker;
        }

        #endregion

        #region Public Properties        
    
        [Mapped, Key, Column("RecordID")]
        public int RecordID
        {
            get
            {
                return _RecordID;
            }
            set
            {
                if(_RecordID != value)
                {
                    SendPropertyChanging();
                    _RecordID = value;
                    SendPropertyChanged("RecordID");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }
        
        [Timestamp, Column("ChangeCtr"), Mapped]
        public byte[] ChangeCtr
        {
            get
            {
                return _ChangeCtr;
            }
            set
            {
                // Reference comparison of byte arrays: a new array with the same bytes still
                // counts as a change.
                if(_ChangeCtr != value)
                {
                    SendPropertyChanging();
                    _ChangeCtr = value;
                    SendPropertyChanged("ChangeCtr");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }
        
        /// <summary>
        /// The property is Tag1 but maps to the Tag column. Its change event carries "Tag1", the
        /// property name, not the column name.
        /// </summary>
        [Mapped, Column("Tag"), StringLength(255)]
        public string Tag1
        {
            get
            {
                return _Tag1;
            }
            set
            {
                if(_Tag1 != value)
                {
                    SendPropertyChanging();
                    _Tag1 = value;
                    SendPropertyChanged("Tag1");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }
        
        [Mapped, Column("Label"), StringLength(255)]
        public string Label
        {
            get
            {
                return _Label;
            }
            set
            {
                if(_Label != value)
                {
                    SendPropertyChanging();
                    _Label = value;
                    SendPropertyChanged("Label");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }
        
        [Mapped, Column("IsSystem")]
        public bool IsSystem
        {
            get
            {
                return _IsSystem;
            }
            set
            {
                if(_IsSystem != value)
                {
                    // Like every scalar setter, this raises events only when the value actually
                    // differs.
                    SendPropertyChanging();
                    _IsSystem = value;
                    SendPropertyChanged("IsSystem");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }
        
        [Mapped]
        public ICollection<PCardTagMapping> CardTagMapping
        {
            get
            {
                // Asks the lazy loader to load the "CardTagMapping" navigation on this entity if
                // it is not loaded yet, then passes the field to the load invoker. With no
                // services it returns the field as is.
                if (_LazyLoader != null)
                    _LazyLoader.Load(this, "CardTagMapping");
                if (_LoadInvoker != null)
                    _LoadInvoker.Invoke(_CardTagMapping);
                return _CardTagMapping;
            }
            set
            {
                // Replaces the collection without raising PropertyChanging or PropertyChanged.
                _CardTagMapping = value;
                (value as NotifyingHashSet<PCardTagMapping>)?.InjectEntityServices(this);
                ((IEntityServices)this).ForceDetectChanges();
            }
        }
        

        int IEntityServices.RealId => _RecordID;

        #endregion

        #region Public Events

        [field: NonSerialized]
        public event PropertyChangingEventHandler PropertyChanging;
        
        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;
        
        #endregion

        #region Protected Fields

        [NonSerialized]
        protected ILazyLoader _LazyLoader;

        [NonSerialized]
        protected ILoadInvoker _LoadInvoker;

        [NonSerialized]
        protected IForceDetectChanges _ForceDetectChanges;

        #endregion

        #region Protected Methods

        protected virtual void SendPropertyChanging()
        {
            if ((PropertyChanging != null))
            {
                PropertyChanging(this, emptyChangingEventArgs);
            }
        }
        
        protected virtual void SendPropertyChanged(String propertyName)
        {
            if ((PropertyChanged != null))
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        void IEntityServices.SetServices(Func<ILazyLoader> lazyLoader, Func<ILoadInvoker> loadInvoker, Func<IForceDetectChanges> forceDetectChanges)
        {
            // Fills only services still null, so constructor-supplied ones survive and factories
            // run only when needed.
            if (_LazyLoader == null) _LazyLoader = lazyLoader();
            if (_LoadInvoker == null) _LoadInvoker = loadInvoker();
            if (_ForceDetectChanges == null) _ForceDetectChanges = forceDetectChanges();
        }

        void IEntityServices.ClearServices()
        {
            // After clearing, the collection getter no longer loads, and setters no longer request
            // change detection.
            _LazyLoader = null;
            _LoadInvoker = null;
            _ForceDetectChanges = null;
        }

        void IEntityServices.ForceDetectChanges()
        {
            if (_ForceDetectChanges != null)
                _ForceDetectChanges.ForceDetectChanges();
        }

        void IEntityServices.ResetEntityId()
        {
            // Writes the key field directly without events or detection; RealId then returns 0.
            _RecordID = default(int);
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Attach callback given to the set: it announces a pending change on this tag, then points
        /// the mapping's Tag at this tag.
        /// </summary>
        private void attach_CardTagMapping(VALNEVIK.Huxley.Presentation.Entities.EF.PCardTagMapping entity)
        {
            this.SendPropertyChanging();
            entity.Tag = this;
        }

        /// <summary>
        /// Detach callback: it announces a pending change, then clears the mapping's Tag so the
        /// mapping no longer refers to this tag.
        /// </summary>
        private void detach_CardTagMapping(VALNEVIK.Huxley.Presentation.Entities.EF.PCardTagMapping entity)
        {
            this.SendPropertyChanging();
            entity.Tag = null;
        }

        #endregion

        /// <summary>
        /// Single shared instance with an empty property name, used by every PropertyChanging raise
        /// in this class.
        /// </summary>
        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
    }
}
