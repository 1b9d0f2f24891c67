/*
 * Base entity for every row of the EmployeePaymentEventLine table, where the Type column tells the
 * row kinds apart and subclass constructors overwrite _Type. It holds the key, the row version,
 * the owning payment event and a NotifyingHashSet of PPaySuperannuationEventLine children. That
 * set is built with this line's attach and detach handlers. Column setters raise PropertyChanging
 * and PropertyChanged and then run the injected change detection, while the Type setter never
 * changes anything. The lazy-load, load-invoker and change-detection services sit in protected
 * fields that subclasses share. They are filled by the lazy-load constructor or by SetServices.
 */
namespace VALNEVIK.Huxley.Presentation.Entities.EF
{
    #region Includes
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Data.SqlTypes;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    using Microsoft.EntityFrameworkCore;
    using Microsoft.EntityFrameworkCore.Infrastructure;
    using VALNEVIK.Huxley.API;
    using VALNEVIK.Huxley.Utilities.Context;
    #endregion

    #region Attribute
    [Serializable]
    [Table("EmployeePaymentEventLine")]
    #endregion
    public class PEmployeePaymentEventLineBase : IEFPresentationEntity, IEntity, INotifyPropertyChanging, INotifyPropertyChanged, IEntityServices
    {
        #region Constructor
        public PEmployeePaymentEventLineBase()
        {
            _EmployeePaymentEvent = null;
            // The set is given this line and the two handlers below: attach points a child's
            // EmployeePaymentEventLine at this line, and detach clears it.
            _PaySuperannuationEventLine = new NotifyingHashSet<PPaySuperannuationEventLine>(this, attach_PaySuperannuationEventLine, detach_PaySuperannuationEventLine);
            
           // Default for a plain base row; a subclass constructor runs after this and overwrites
           // it, so for example a PEmployeePaymentEventLine ends at 1.
           _Type = (Int32) 10;

        }
        #endregion

        #region Array of Sub Type values
        /// <summary>
        /// Type values of the table: 10 for this class, plus the 1, 6 and 12 set by subclasses,
        /// among others.
        /// </summary>
        [NonSerialized]
        public static IEnumerable<Int32> PEmployeePaymentEventLineBase_TypeIds = new List<Int32>() { 
        1,
        2,
        3,
        4,
        5,
        6,
        7,
        8,
        9,
        10,
        11,
        12,
        13};

        #endregion

        #region Private fields
        /// <summary>
        /// Protected so subclasses can reach it; RealId returns it and ResetEntityId sets it to 0.
        /// </summary>
        protected Int32 _RecordID;
        private System.Byte[] _ChangeCtr;
        /// <summary>
        /// Written only by constructors; the Type setter never writes it.
        /// </summary>
        protected Int32 _Type;
        private Int32 _EmployeePaymentEventId;
        #endregion

        #region Parent Association properties
        private PEmployeePaymentEvent _EmployeePaymentEvent;
        #endregion

        #region Child Collection Navigation properties
        /// <summary>
        /// The PaySuperannuationEventLine setter replaces this wholesale, which can drop the set
        /// made in the constructor.
        /// </summary>
        private ICollection<PPaySuperannuationEventLine> _PaySuperannuationEventLine;
        #endregion

        #region Lazy Loader
        [NonSerialized]
        protected ILazyLoader _LazyLoader;
        [NonSerialized]
        protected ILoadInvoker _LoadInvoker;
        [NonSerialized]
        protected IForceDetectChanges _ForceDetectChanges;

        /// <summary>
        /// Calls this() so the collection and the default Type exist before the loaders are stored;
        /// subclasses assign these same protected fields in their own lazy-load constructors.
        /// </summary>
        public PEmployeePaymentEventLineBase(ILazyLoader lazyLoader, ILoadInvoker loadInvoker)
            : this()
        {
            _LazyLoader = lazyLoader;
            _LoadInvoker = loadInvoker;
        }
        #endregion

        #region Type specific Column properties
        [Mapped]
        #region Attributes
        [Key]
        [Column("RecordID")]
        #endregion
        public Int32 RecordID 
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

        [Mapped]
        #region Attributes
        [Timestamp]
        [Column("ChangeCtr")]
        #endregion
        public System.Byte[] ChangeCtr 
        { 
            get 
            { 
                return _ChangeCtr; 
            }
            set 
            { 
                if(_ChangeCtr != value)
                {
                    SendPropertyChanging();
                    _ChangeCtr = value;
                    SendPropertyChanged("ChangeCtr");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        [Mapped]
        #region Attributes
        [Column("Type")]
        #endregion
        public Int32 Type 
        { 
            get 
            { 
                return _Type; 
            }
            set 
            { 
               // The setter only validates: a value equal to the constructor-set _Type is accepted
               // and ignored, and any other value throws. For example, on a
               // PEmployeePaymentEventHourlyLine, Type = 12 does nothing and Type = 4 throws, so a
               // row's kind cannot change after construction.
               if(_Type != value)
                throw new HuxleyDataException(ExceptionCodes.DA_FAIL_DISCRIMINATOR_METADATA_MISMATCH, "Invalid Discriminator Value", value);
            }
        }

        [Mapped]
        #region Attributes
        [Column("EmployeePaymentEventId")]
        #endregion
        public Int32 EmployeePaymentEventId 
        { 
            get 
            { 
                return _EmployeePaymentEventId; 
            }
            set 
            { 
                if(_EmployeePaymentEventId != value)
                {
                    SendPropertyChanging();
                    _EmployeePaymentEventId = value;
                    SendPropertyChanged("EmployeePaymentEventId");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        #endregion

        #region Parent Property Handlers
        [Mapped]
        public PEmployeePaymentEvent EmployeePaymentEvent
        {
            get
            {
                if (_LazyLoader != null)
                {
                    _LazyLoader.Load(this, "EmployeePaymentEvent");
                }

                if (_LoadInvoker != null)
                {
                    _LoadInvoker.Invoke(_EmployeePaymentEvent);
                }

                return _EmployeePaymentEvent;
            }
            set
            {
                PEmployeePaymentEvent oldValue = _EmployeePaymentEvent;
                if (oldValue != value)
                {
                    SendPropertyChanging();
                
                    if (oldValue != null)
                    {
                        // Nulled before the removal so that, if the old event's collection calls
                        // back into this setter with null, the equality check stops the recursion.
                        _EmployeePaymentEvent = null;
                        oldValue.EmployeePaymentEventLine.Remove(this);
                    }

                    // Set before Add, so a callback that assigns this same event finds no change.
                    _EmployeePaymentEvent = value;
                    if (value != null)
                    {
                        value.EmployeePaymentEventLine.Add(this);
                        // Copies the event's RealId, and a null event resets the id to 0; no
                        // separate event is raised for EmployeePaymentEventId.
                        _EmployeePaymentEventId = ((IEntityServices)value).RealId;
                    }
                    else
                    { 
                        _EmployeePaymentEventId = default(Int32);
                    }
                
                    SendPropertyChanged("EmployeePaymentEvent");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }
        #endregion

        #region Child Collection Navigation Property Handlers
        [Mapped]
        public ICollection<PPaySuperannuationEventLine> PaySuperannuationEventLine
        {
            get {
                if (_LazyLoader != null)
                {
                    _LazyLoader.Load(this, "PaySuperannuationEventLine");
                }
                    
                if (_LoadInvoker != null)
                {
                    _LoadInvoker.Invoke(_PaySuperannuationEventLine);
                }

                return _PaySuperannuationEventLine;
            }
            set
            {
                // No equality check and no change events: the new collection is stored as given,
                // even when it is null.
                _PaySuperannuationEventLine = value;
                
                // Only a NotifyingHashSet receives this entity's services; any other collection
                // type is stored without them.
                if ((Object)value is NotifyingHashSet<PPaySuperannuationEventLine>)
                    ((NotifyingHashSet<PPaySuperannuationEventLine>)value).InjectEntityServices(this);
                
                ((IEntityServices)this).ForceDetectChanges();
            }
        }
        #endregion

        #region IEntityServices
        int IEntityServices.RealId
        {
            get
            {
                return _RecordID;
            }
        }
        #endregion

        #region INotifyPropertyChanged, INotifyPropertyChanging
        /// <summary>
        /// Shared arguments with an empty name, reused for each PropertyChanging raised through
        /// SendPropertyChanging.
        /// </summary>
        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
        
        [field: NonSerialized]
        public event PropertyChangingEventHandler PropertyChanging;

        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;
        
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

        /// <summary>
        /// PropertyChanging is raised on this line first, then the child's own
        /// EmployeePaymentEventLine setter makes the link.
        /// </summary>
        private void attach_PaySuperannuationEventLine(PPaySuperannuationEventLine entity)
        {
            SendPropertyChanging();
            entity.EmployeePaymentEventLine = this;
        }

        private void detach_PaySuperannuationEventLine(PPaySuperannuationEventLine entity)
        {
            SendPropertyChanging();
            // Raises PropertyChanging here, then clears the link through the child's
            // EmployeePaymentEventLine setter.
            entity.EmployeePaymentEventLine = null;
        }
        #endregion        

        #region IEntityServices Methods
        void IEntityServices.SetServices(Func<ILazyLoader> lazyLoader, Func<ILoadInvoker> loadInvoker, Func<IForceDetectChanges> forceDetectChanges)
        {
            // Only null slots are filled and a factory runs only for those, so loaders passed to
            // the constructor survive.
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
            // Subclasses use these same fields, so this switches off lazy loading and change
            // detection for them too.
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

        void IEntityServices.ResetEntityId()
        {
            // Writes the field directly, with no events and no change detection; RealId reads 0
            // afterwards.
            _RecordID = 0;
        }
        #endregion        
    }
}
