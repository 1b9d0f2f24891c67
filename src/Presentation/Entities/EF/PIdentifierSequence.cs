/*
 * Maps one row of the IdentifierSequence table: a key, a row version, a fixed type code, text and
 * numeric settings, and a foreign key SequenceNumberId together with its navigation
 * SequenceNumber. Scalar setters follow the same sequence as the other entities: raise
 * PropertyChanging, store the value, raise PropertyChanged, then request change detection. The
 * SequenceNumber getter consults the lazy loader and the load invoker before returning the field.
 * Its setter updates both sides of the relation and the foreign key together. The constructor sets
 * Type to 1, and the Type setter accepts only the value already held.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.ComponentModel;
using Microsoft.EntityFrameworkCore.Infrastructure;
using VALNEVIK.Huxley.Utilities.Context;
using VALNEVIK.Huxley.API;

namespace VALNEVIK.Huxley.Presentation.Entities.EF
{
    [Serializable]
    [Table("IdentifierSequence")]
public class PIdentifierSequence : IEFPresentationEntity, IEntity, INotifyPropertyChanging, INotifyPropertyChanged, IEntityServices
    {
        
        /// <summary>
        /// Lists the type codes 1 and 2; this class's constructor uses 1.
        /// </summary>
        [NonSerialized]
        public static System.Collections.Generic.IEnumerable<int> PIdentifierSequence_TypeIds = new System.Collections.Generic.List<int>() { 1,2, };
        /// <summary>
        /// _RecordID and _Type are protected rather than private, so a subclass can write them
        /// directly without passing through the Type setter's check.
        /// </summary>
        protected Int32 _RecordID;
        private Byte[] _ChangeCtr;
        protected Int32 _Type;
        private String _Prefix;
        private Int32 _SequenceNumberId;
        private Int32 _EventType;
        private Int64 _MaxValue;
        private String _FormatSpecifier;
        private PSequenceNumber _SequenceNumber;

        [NonSerialized]
        protected ILazyLoader _LazyLoader;

        [NonSerialized]
        protected ILoadInvoker _LoadInvoker;

        [NonSerialized]
        protected IForceDetectChanges _ForceDetectChanges;
        

        /// <summary>
        /// Starts with no related sequence number and Type 1. Because the Type setter rejects any
        /// other value, this is the only place in this class that sets the type.
        /// </summary>
        public PIdentifierSequence()
        {
            _SequenceNumber = null;
            _Type = 1;
        }

        public PIdentifierSequence(ILazyLoader lazyLoader, ILoadInvoker loadInvoker)
            : this()
        {
            _LazyLoader = lazyLoader;
            _LoadInvoker = loadInvoker;
        }



        #region Persistent Properties
        [Mapped]
        [Key]
        [Column("RecordID")]
        
        public  Int32 RecordID
        { 
            get
            {
                return _RecordID;
            }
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
        }[Mapped]
        [Timestamp]
        [Column("ChangeCtr")]
        
        public  Byte[] ChangeCtr
        { 
            get
            {
                return _ChangeCtr;
            }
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
        }[Mapped]
        [Column("Type")]
        
        public  Int32 Type
        { 
            get
            {
                return _Type;
            }
            set
            {
                
                    // Accepts only the current value. On a default instance, assigning 1 does
                    // nothing and raises no events, while assigning 2 throws HuxleyDataException
                    // with the rejected value in its arguments.
                    if (_Type != value)
                        throw new Huxley.API.HuxleyDataException((Huxley.API.ExceptionCodes)ExceptionCodes.PIdentifierSequence_InvalidType, "Invalid Discriminator Value", new object[] { value });
            }
        }
        
        /// <summary>
        /// Limited to 10 characters by StringLength, unlike the 255 allowed for FormatSpecifier.
        /// </summary>
        [Mapped]
        [StringLength(10)]
        [Column("Prefix")]
        
        public  String Prefix
        { 
            get
            {
                return _Prefix;
            }
            set
            {
                if (_Prefix != value)
                {
                    SendPropertyChanging();
                    _Prefix = value;
                    SendPropertyChanged("Prefix");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }[Mapped]
        [Column("SequenceNumberId")]
        
        public  Int32 SequenceNumberId
        { 
            get
            {
                return _SequenceNumberId;
            }
            // Changes only the foreign key and leaves _SequenceNumber and the related collections
            // untouched. After this setter the id and the navigation can therefore point at
            // different rows.
            set
            {
                if (_SequenceNumberId != value)
                {
                    SendPropertyChanging();
                    _SequenceNumberId = value;
                    SendPropertyChanged("SequenceNumberId");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }[Mapped]
        [Column("EventType")]
        
        public  Int32 EventType
        { 
            get
            {
                return _EventType;
            }
            set
            {
                if (_EventType != value)
                {
                    SendPropertyChanging();
                    _EventType = value;
                    SendPropertyChanged("EventType");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }[Mapped]
        [Column("MaxValue")]
        
        public  Int64 MaxValue
        { 
            get
            {
                return _MaxValue;
            }
            set
            {
                if (_MaxValue != value)
                {
                    SendPropertyChanging();
                    _MaxValue = value;
                    SendPropertyChanged("MaxValue");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }
        
        [Mapped]
        [StringLength(255)]
        [Column("FormatSpecifier")]
        
        public  String FormatSpecifier
        { 
            get
            {
                return _FormatSpecifier;
            }
            set
            {
                if (_FormatSpecifier != value)
                {
                    SendPropertyChanging();
                    _FormatSpecifier = value;
                    SendPropertyChanged("FormatSpecifier");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }
        #endregion
        #region Persistent Navigation Properties
        [Mapped]
        public  PSequenceNumber SequenceNumber
        { 
            get
            {
                // Every read first lets the lazy loader fill the navigation by name. It then
                // passes the current value, which may be null, to the load invoker and returns the
                // field. With no services set, it just returns the field.
                if (_LazyLoader != null)
                    _LazyLoader.Load(this, "SequenceNumber");
                if (_LoadInvoker != null)
                    _LoadInvoker.Invoke(_SequenceNumber);
                return _SequenceNumber;
            }
            set
            {
                // Reads the field rather than the getter, so setting triggers no lazy load. If the
                // old value was never loaded, previousValue is null and no old collection is
                // updated.
                var previousValue = _SequenceNumber;
                // Reference comparison: only a different instance counts as a change, and
                // assigning the current instance again does nothing.
                if (!ReferenceEquals(previousValue, value))
                {
                    SendPropertyChanging();
                    if (previousValue != null)
                    {
                        // The field is cleared before this entity is removed from the old owner's
                        // IdentifierSequence collection, so during that call this entity no longer
                        // refers to the old owner.
                        _SequenceNumber = null;
                        previousValue.IdentifierSequence.Remove(this);
                    }
                    _SequenceNumber = value;
                    if (value != null)
                    {
                        // Adds this entity to the new owner's collection and copies that owner's
                        // RealId straight into the field, so no SequenceNumberId events fire.
                        // Example: an owner whose RealId is 7 makes SequenceNumberId 7.
                        value.IdentifierSequence.Add(this);
                        _SequenceNumberId = ((IEntityServices)value).RealId;
                    }
                    else
                    {
                        // Clearing the navigation sets the foreign key to 0.
                        _SequenceNumberId = 0;
                    }
                    // Only the SequenceNumber name is reported, even though SequenceNumberId may
                    // have changed as well.
                    SendPropertyChanged("SequenceNumber");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }
        #endregion

        int IEntityServices.RealId
        {
            get { return _RecordID; }
        }

        #region INotifyPropertyChanging Members



        [field: NonSerialized]
        public event PropertyChangingEventHandler PropertyChanging;
        protected virtual void SendPropertyChanging()
        {
            if ((PropertyChanging != null))
            {
                PropertyChanging(this, emptyChangingEventArgs);
            }
        }

        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

        #endregion

        #region INotifyPropertyChanged Members

        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;
        protected virtual void SendPropertyChanged(String propertyName)
        {
            if ((PropertyChanged != null))
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
        #endregion

        #region IEntityServices Members

        /// <summary>
        /// Uses the same fill-only-if-null rule as PIdentifier. Here the lazy loader matters
        /// because the SequenceNumber getter calls it on every read.
        /// </summary>
        void IEntityServices.SetServices(Func<ILazyLoader> lazyLoader, Func<ILoadInvoker> loadInvoker, Func<IForceDetectChanges> forceDetectChanges)
        {
            if (_LazyLoader == null)
                _LazyLoader = lazyLoader();
            if (_LoadInvoker == null)
                _LoadInvoker = loadInvoker();
            if (_ForceDetectChanges == null)
                _ForceDetectChanges = forceDetectChanges();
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
                _ForceDetectChanges.ForceDetectChanges();
        }

        /// <summary>
        /// Zeroes the key through the field, so no events or change detection follow.
        /// </summary>
        void IEntityServices.ResetEntityId()
        {
            _RecordID = 0;
        }

        #endregion

    }
}
