/*
 * Represents a pay-liability detail record, mapped to its own table, that links an employee
 * payment event, one of that event's lines and a parent pay-liability line, and carries an amount.
 * It has no base class, so it implements the change notifications and the entity-services plumbing
 * itself. Services are filled in only when empty, cleared together, and change detection is forced
 * only while a service is present. Setters follow the check, notify, store, notify, force-detect
 * pattern, and two of the three reference setters also keep the inverse collection in step.
 * Foreign keys are plain ints, so clearing a reference writes 0 rather than null.
 */
namespace VALNEVIK.Huxley.Presentation.Entities.EF
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    using System.Data.SqlTypes;
    using VALNEVIK.Huxley.API;
    using VALNEVIK.Huxley.Utilities;
    using VALNEVIK.Huxley.Utilities.Context;
    using Microsoft.EntityFrameworkCore.Infrastructure;
    
    [System.SerializableAttribute()]
    [Table("PayLiabilityDetails")]
    public class PPayLiabilityDetails : IEFPresentationEntity, IEntity, INotifyPropertyChanging, INotifyPropertyChanged, IEntityServices
    {
        /// <summary>
        /// The services are excluded from serialization, so after deserializing they stay null
        /// until SetServices runs. Until then, every getter and ForceDetectChanges simply skips
        /// them.
        /// </summary>
        [NonSerialized()]
        protected ILazyLoader _LazyLoader;
        [NonSerialized()]
        protected ILoadInvoker _LoadInvoker;
        [NonSerialized()]
        protected IForceDetectChanges _ForceDetectChanges;
        private int _RecordID;
        private byte[] _ChangeCtr;
        private int _EmployeePaymentEventId;
        private int _EmployeePaymentEventLineId;
        private int _ParentBusinessEventLineId;
        private decimal _Amount;
        private PEmployeePaymentEvent _EmployeePaymentEvent;
        private PEmployeePaymentEventLineBase _EmployeePaymentEventLine;
        private PPayLiabilityEventLineBase _ParentBusinessEventLine;
        /// <summary>
        /// A single shared args object with an empty property name serves every changing
        /// notification. PropertyChanging listeners therefore learn that something is changing, but
        /// not which property.
        /// </summary>
        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

        [field: NonSerialized()]
        public event PropertyChangingEventHandler PropertyChanging;
        
        [field: NonSerialized()]
        public event PropertyChangedEventHandler PropertyChanged;
        
        /// <summary>
        /// Raises PropertyChanging only when a handler is subscribed.
        /// </summary>
        protected virtual void SendPropertyChanging()
        {
            if ((this.PropertyChanging != null))
            {
                this.PropertyChanging(this, emptyChangingEventArgs);
            }
        }
        
        /// <summary>
        /// Creates a new args object on each call, carrying the property name passed in by the
        /// setter.
        /// </summary>
        protected virtual void SendPropertyChanged(String propertyName)
        {
            if ((this.PropertyChanged != null))
            {
                this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        /// <summary>
        /// The three references start null. The int keys and the amount keep their default of 0.
        /// </summary>
        public PPayLiabilityDetails() : 
                base()
        {
            this._EmployeePaymentEvent = null;
            this._EmployeePaymentEventLine = null;
            this._ParentBusinessEventLine = null;
        }

        public PPayLiabilityDetails(ILazyLoader lazyLoader, ILoadInvoker loadInvoker) : 
                this()
        {
            this._LazyLoader = lazyLoader;
            this._LoadInvoker = loadInvoker;
        }
        
        [Mapped()]
        [Key()]
        [Column("RecordID")]
        public int RecordID
        {
            get
            {
                return this._RecordID;
            }
            set
            {
                // Changing the key raises notifications like any other property.
                // IEntityServices.RealId reads this same field.
                if ((this._RecordID != value))
                {
                    this.SendPropertyChanging();
                    this._RecordID = value;
                    this.SendPropertyChanged("RecordID");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }
        
        /// <summary>
        /// Timestamp column, which the store uses as a concurrency token. Arrays are compared by
        /// reference here, so assigning a new array with identical bytes still counts as a change.
        /// </summary>
        [Mapped()]
        [Timestamp()]
        [Column("ChangeCtr")]
        public byte[] ChangeCtr
        {
            get
            {
                return this._ChangeCtr;
            }
            set
            {
                if ((this._ChangeCtr != value))
                {
                    this.SendPropertyChanging();
                    this._ChangeCtr = value;
                    this.SendPropertyChanged("ChangeCtr");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }
        
        [Mapped()]
        [Column("EmployeePaymentEventId")]
        public int EmployeePaymentEventId
        {
            get
            {
                return this._EmployeePaymentEventId;
            }
            set
            {
                if ((this._EmployeePaymentEventId != value))
                {
                    this.SendPropertyChanging();
                    this._EmployeePaymentEventId = value;
                    this.SendPropertyChanged("EmployeePaymentEventId");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }
        
        [Mapped()]
        [Column("EmployeePaymentEventLineId")]
        public int EmployeePaymentEventLineId
        {
            get
            {
                return this._EmployeePaymentEventLineId;
            }
            set
            {
                if ((this._EmployeePaymentEventLineId != value))
                {
                    this.SendPropertyChanging();
                    this._EmployeePaymentEventLineId = value;
                    this.SendPropertyChanged("EmployeePaymentEventLineId");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }
        
        [Mapped()]
        [Column("ParentBusinessEventLineId")]
        public int ParentBusinessEventLineId
        {
            get
            {
                return this._ParentBusinessEventLineId;
            }
            set
            {
                if ((this._ParentBusinessEventLineId != value))
                {
                    this.SendPropertyChanging();
                    this._ParentBusinessEventLineId = value;
                    this.SendPropertyChanged("ParentBusinessEventLineId");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }
        
        [Mapped()]
        [Column("Amount")]
        public decimal Amount
        {
            get
            {
                return this._Amount;
            }
            set
            {
                if ((this._Amount != value))
                {
                    // The amount cannot be null, so every changed value is checked against
                    // decimal(19,6), which allows up to 13 integer digits. For example,
                    // 9999999999999.999999 is accepted, while 10000000000000 is rejected with a
                    // data exception before anything is stored.
                    try
                    {
                        System.Data.SqlTypes.SqlDecimal.ConvertToPrecScale(new System.Data.SqlTypes.SqlDecimal(value), 19, 6);
                    }
                    catch (System.Exception e)
                    {
                        throw new HuxleyDataException(ExceptionCodes.EF_INVALID_STORE_DATATYPE_PRECISION_SCALE, e);
                    }
                    this.SendPropertyChanging();
                    this._Amount = value;
                    this.SendPropertyChanged("Amount");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }
        
        [Mapped()]
        public PEmployeePaymentEvent EmployeePaymentEvent
        {
            get
            {
                if ((this._LazyLoader != null))
                {
                    this._LazyLoader.Load(this, "EmployeePaymentEvent");
                }
                if ((this._LoadInvoker != null))
                {
                    this._LoadInvoker.Invoke(this._EmployeePaymentEvent);
                }
                return this._EmployeePaymentEvent;
            }
            set
            {
                // Clears the field before removing this record from the old event's
                // PayLiabilityDetails set, so a detach callback that sets this property to null
                // does nothing. The key is then copied from the new event's RealId, or reset to 0
                // when the reference is cleared.
                PEmployeePaymentEvent previous = this._EmployeePaymentEvent;
                if ((previous != value))
                {
                    this.SendPropertyChanging();
                    if ((previous != null))
                    {
                        this._EmployeePaymentEvent = null;
                        previous.PayLiabilityDetails.Remove(this);
                    }
                    this._EmployeePaymentEvent = value;
                    if ((value != null))
                    {
                        value.PayLiabilityDetails.Add(this);
                        this._EmployeePaymentEventId = ((IEntityServices)value).RealId;
                    }
                    else
                    {
                        this._EmployeePaymentEventId = default(int);
                    }
                    this.SendPropertyChanged("EmployeePaymentEvent");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }
        
        [Mapped()]
        public PEmployeePaymentEventLineBase EmployeePaymentEventLine
        {
            get
            {
                if ((this._LazyLoader != null))
                {
                    this._LazyLoader.Load(this, "EmployeePaymentEventLine");
                }
                if ((this._LoadInvoker != null))
                {
                    this._LoadInvoker.Invoke(this._EmployeePaymentEventLine);
                }
                return this._EmployeePaymentEventLine;
            }
            set
            {
                // This setter updates only the field and the key, and touches no collection on the
                // line. PropertyChanged is raised before the key is written, so a handler that
                // reads EmployeePaymentEventLineId still sees the old id.
                PEmployeePaymentEventLineBase previous = this._EmployeePaymentEventLine;
                if ((previous != value))
                {
                    this.SendPropertyChanging();
                    this._EmployeePaymentEventLine = value;
                    this.SendPropertyChanged("EmployeePaymentEventLine");
                    if ((value != null))
                    {
                        this._EmployeePaymentEventLineId = ((IEntityServices)value).RealId;
                    }
                    else
                    {
                        this._EmployeePaymentEventLineId = default(int);
                    }
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }
        
        [Mapped()]
        public PPayLiabilityEventLineBase ParentBusinessEventLine
        {
            get
            {
                if ((this._LazyLoader != null))
                {
                    this._LazyLoader.Load(this, "ParentBusinessEventLine");
                }
                if ((this._LoadInvoker != null))
                {
                    this._LoadInvoker.Invoke(this._ParentBusinessEventLine);
                }
                return this._ParentBusinessEventLine;
            }
            set
            {
                // The inverse collection on the parent line is named Record. The same
                // clear-then-remove and store-then-add order applies, with 0 written as the key
                // when the reference is cleared.
                PPayLiabilityEventLineBase previous = this._ParentBusinessEventLine;
                if ((previous != value))
                {
                    this.SendPropertyChanging();
                    if ((previous != null))
                    {
                        this._ParentBusinessEventLine = null;
                        previous.Record.Remove(this);
                    }
                    this._ParentBusinessEventLine = value;
                    if ((value != null))
                    {
                        value.Record.Add(this);
                        this._ParentBusinessEventLineId = ((IEntityServices)value).RealId;
                    }
                    else
                    {
                        this._ParentBusinessEventLineId = default(int);
                    }
                    this.SendPropertyChanged("ParentBusinessEventLine");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }
        
        /// <summary>
        /// Setters on this record and on others read this value to fill their foreign keys. It
        /// stays 0 until RecordID is set, and returns to 0 after ResetEntityId.
        /// </summary>
        int IEntityServices.RealId
        {
            get
            {
                return this._RecordID;
            }
        }
        
        /// <summary>
        /// Fills only empty slots, so services passed to the constructor or set by an earlier call
        /// are kept. Each factory is called only when its slot is null, and a factory that returns
        /// null leaves the slot empty for the next call.
        /// </summary>
        void IEntityServices.SetServices(Func<ILazyLoader> lazyLoader, Func<ILoadInvoker> loadInvoker, Func<IForceDetectChanges> forceDetectChanges)
        {
            if ((this._LazyLoader == null))
            {
                this._LazyLoader = lazyLoader();
            }
            if ((this._LoadInvoker == null))
            {
                this._LoadInvoker = loadInvoker();
            }
            if ((this._ForceDetectChanges == null))
            {
                this._ForceDetectChanges = forceDetectChanges();
            }
        }
        
        /// <summary>
        /// Drops all three services at once. Afterwards the getters return the raw fields without
        /// loading, and ForceDetectChanges does nothing until SetServices runs again.
        /// </summary>
        void IEntityServices.ClearServices()
        {
            this._LazyLoader = null;
            this._LoadInvoker = null;
            this._ForceDetectChanges = null;
        }
        
        /// <summary>
        /// Every setter on this record ends with this call; with no service attached, it is
        /// silently skipped.
        /// </summary>
        void IEntityServices.ForceDetectChanges()
        {
            if ((this._ForceDetectChanges != null))
            {
                this._ForceDetectChanges.ForceDetectChanges();
            }
        }
        
        /// <summary>
        /// Sets the key to 0 directly through the field, bypassing the RecordID setter, so no
        /// notifications are raised and no change detection is forced.
        /// </summary>
        void IEntityServices.ResetEntityId()
        {
            this._RecordID = default(int);
        }
    }
}
