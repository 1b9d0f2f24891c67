namespace VALNEVIK.Huxley.Presentation.Entities.EF
{
	using System;
	using System.Collections.Generic;
    using System.ComponentModel;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    using VALNEVIK.Huxley.Utilities.Context;
    using VALNEVIK.Huxley.API;
    using Microsoft.EntityFrameworkCore.Infrastructure;

    /// <summary>
    /// Entity holding the last number issued for a sequence, together with the identifier sequences
    /// that use it.
    /// </summary>
    [Serializable]
    [Table("SequenceNumber")]
    public class PSequenceNumber : IEFPresentationEntity, INotifyPropertyChanging, INotifyPropertyChanged
    {
        private int _RecordID;

        private byte[] _ChangeCtr;

        private long _LastNumber;

        private ICollection<PIdentifierSequence> _IdentifierSequence;
    
        #region Lazy/Eager Loading Fields

        [NonSerialized]
        protected ILazyLoader _LazyLoader;

        [NonSerialized]
        protected ILoadInvoker _LoadInvoker;

        [NonSerialized]
        protected IForceDetectChanges _ForceDetectChanges;

        #endregion

        #region Constructors 
        
        /// <summary>
        /// Default constructor for PSequenceNumber
        /// </summary>
        public PSequenceNumber()
        {
            // The set calls attach and detach on Add and Remove, which keeps each
            // PIdentifierSequence's SequenceNumber in step with this collection.
            _IdentifierSequence = new NotifyingHashSet<PIdentifierSequence>(this, attach_IdentifierSequence, detach_IdentifierSequence);
        }

        /// <summary>
        /// Lazy Loader invoking constructor for PSequenceNumber
        /// </summary>
        public PSequenceNumber(ILazyLoader lazyLoader, ILoadInvoker loadInvoker) : this()
        {
            _LazyLoader = lazyLoader;
            _LoadInvoker = loadInvoker;
        }

        #endregion

        #region Properties
        
        /// <summary>
        /// Primitive property 'RecordID' (key)
        /// </summary>
        [Mapped]
        [Key]
        [Column("RecordID")]
        public int RecordID
        {
            get { return this._RecordID; }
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
        /// Primitive property 'ChangeCtr' (timestamp)
        /// </summary>
        [Mapped]
        [Timestamp]
        [Column("ChangeCtr")]
        public byte[] ChangeCtr
        {
            get { return this._ChangeCtr; }
            set
            {
                // Arrays compare by reference, so assigning an equal copy still raises change
                // events.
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
        /// Primitive property 'LastNumber'
        /// </summary>
        [Mapped]
        [Column("LastNumber")]
        public long LastNumber
        {
            get { return this._LastNumber; }
            set
            {
                // LastNumber is only stored here; nothing in this class increments or checks it.
                if (this._LastNumber != value)
                {
                    this.SendPropertyChanging();
                    this._LastNumber = value;
                    this.SendPropertyChanged("LastNumber");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }
    
        /// <summary>
        /// Navigation property 'IdentifierSequence' (OneToMany)
        /// </summary>
        [Mapped]
        public ICollection<PIdentifierSequence> IdentifierSequence
        {
            get 
            {
                _LazyLoader?.Load(this, "IdentifierSequence");
                _LoadInvoker?.Invoke(_IdentifierSequence);
                return _IdentifierSequence; 
            }
            set
            {
                // Replacing the collection raises no change events and does not re-parent its
                // items. Only a NotifyingHashSet receives this entity's services; any other
                // collection type loses the attach and detach sync.
                this._IdentifierSequence = value;
                if (value is NotifyingHashSet<PIdentifierSequence>)
                {
                    ((NotifyingHashSet<PIdentifierSequence>) value).InjectEntityServices(this);
                }
                ((IEntityServices)this).ForceDetectChanges();
            }
        }

        #endregion

        #region Entity Services

        [NonSerialized]
        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

        /// <summary>
        /// Gets the real Id value of the current entity regardless of persistence state
        /// </summary>
        int IEntityServices.RealId { get { return this._RecordID; } }

        /// <summary>
        /// Occurs when a property value is changing.
        /// </summary>
        [field: NonSerialized]
        public event PropertyChangingEventHandler PropertyChanging;

        /// <summary>
        /// Occurs when a property value changes.
        /// </summary>
        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Allows EntityFramework services to be injected into the current entity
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
        /// Removes all EntityFramework service injections from the current entity
        /// </summary>
        void IEntityServices.ClearServices()
        {
            this._LazyLoader = null;
            this._LoadInvoker = null;
            this._ForceDetectChanges = null;
        }

        /// <summary>
        /// Force changes to be detected if an instance exists
        /// </summary>
        void IEntityServices.ForceDetectChanges() 
        {
            if (this._ForceDetectChanges != null) 
            {
                this._ForceDetectChanges.ForceDetectChanges();
            }
        }

        /// <summary>
        /// Resets the current entities Id value
        /// </summary>
        void IEntityServices.ResetEntityId() 
        {
            this._RecordID = 0;
        }

        /// <summary>
        /// Notify the PIdentifierSequence that this entity has attached (called by INotifyingSet)
        /// </summary>
        private void attach_IdentifierSequence(PIdentifierSequence entity)
        {
            // The empty-name changing event is raised before the child's back-reference is
            // updated, so listeners see this entity as changing as well.
            this.SendPropertyChanging();
            // Setting the child's reference completes the other side of the relationship. Its
            // setter sees the reference already matches and stops, so the call does not recurse.
            entity.SequenceNumber = this;
        }

        /// <summary>
        /// Notify the PIdentifierSequence that this entity has detached (called by INotifyingSet)
        /// </summary>
        private void detach_IdentifierSequence(PIdentifierSequence entity)
        {
            this.SendPropertyChanging();
            // Clearing the child's reference leaves it with no parent.
            entity.SequenceNumber = null;
        }

        /// <summary>
        /// Raises the PropertyChanging event
        /// </summary>
        protected virtual void SendPropertyChanging()
        {
            if (this.PropertyChanging != null)
            {
                this.PropertyChanging(this, emptyChangingEventArgs);
            }
        }

        /// <summary>
        /// Raises the PropertyChanged event
        /// </summary>
        protected virtual void SendPropertyChanged(String propertyName)
        {
            if (this.PropertyChanged != null)
            {
                this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
        #endregion
    }
}
