/*
 * Maps one employment classification row for Entity Framework Core and keeps it observable: every
 * scalar setter skips unchanged values, raises PropertyChanging, stores the value, raises
 * PropertyChanged and then asks the injected change detector to run. The two child collections are
 * notifying sets whose attach and detach callbacks point a child's EmploymentClassification at
 * this instance or clear it. Reading a collection first runs the lazy loader and load invoker.
 * Those two can come from the second constructor or from IEntityServices.SetServices, while the
 * change detector comes only from SetServices. ClearServices drops all three, after which reads no
 * longer load and writes no longer trigger change detection.
 */
namespace VALNEVIK.Huxley.Presentation.Entities.EF
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Data.SqlTypes;
    using Microsoft.EntityFrameworkCore.Infrastructure;
    using VALNEVIK.Huxley.API;
    using VALNEVIK.Huxley.Utilities.Context;

    using Key = System.ComponentModel.DataAnnotations.KeyAttribute;
    using Required = System.ComponentModel.DataAnnotations.RequiredAttribute;
    using Timestamp = System.ComponentModel.DataAnnotations.TimestampAttribute;
    using StringLength = System.ComponentModel.DataAnnotations.StringLengthAttribute;
    using Table = System.ComponentModel.DataAnnotations.Schema.TableAttribute;
    using Column = System.ComponentModel.DataAnnotations.Schema.ColumnAttribute;

    [Serializable]
    [Table("EmploymentClassification")]
    public class PEmploymentClassification : IEFPresentationEntity, IPresentationTable
    {
        /// <summary>
        /// Key value that RealId reads directly and ResetEntityId zeroes, both without raising
        /// events or change detection.
        /// </summary>
        private int _RecordID;
        /// <summary>
        /// Row-version bytes. The setter compares array references, so assigning a different array
        /// with identical bytes still counts as a change.
        /// </summary>
        private byte[] _ChangeCtr;
        private string _Description;
        private Guid? _UID;
        private DateTime _LastModified;
        
        /// <summary>
        /// Created in the parameterless constructor, so it is non-null unless a caller assigns null
        /// through the property setter.
        /// </summary>
        private ICollection<PEmployeePayrollDetails> _EmployeePayrollDetails;
        private ICollection<PPayRunEmployeeClassification> _PayRunEmployeeClassification;

        /// <summary>
        /// The service fields are marked NonSerialized, so a deserialized copy starts with all
        /// three null. It loads nothing and triggers no change detection until SetServices runs.
        /// </summary>
        [NonSerialized]
        protected ILazyLoader _LazyLoader;

        [NonSerialized]
        protected ILoadInvoker _LoadInvoker;

        /// <summary>
        /// Filled only by SetServices. Until then the ForceDetectChanges call at the end of each
        /// setter does nothing.
        /// </summary>
        [NonSerialized]
        protected IForceDetectChanges _ForceDetectChanges;

        /// <summary>
        /// Gives each collection this instance plus its attach and detach callbacks, so membership
        /// changes update the child's EmploymentClassification reference.
        /// </summary>
        public PEmploymentClassification()
        {
            _EmployeePayrollDetails = new NotifyingHashSet<PEmployeePayrollDetails>(this, attach_EmployeePayrollDetails, detach_EmployeePayrollDetails);
            _PayRunEmployeeClassification = new NotifyingHashSet<PPayRunEmployeeClassification>(this, attach_PayRunEmployeeClassification, detach_PayRunEmployeeClassification);
        }

        /// <summary>
        /// Chains to the parameterless constructor first so both collections exist before the
        /// loaders are stored. The change detector is not supplied here.
        /// </summary>
        public PEmploymentClassification(ILazyLoader lazyLoader, ILoadInvoker loadInvoker)
            : this()
        {
            _LazyLoader = lazyLoader;
            _LoadInvoker = loadInvoker;
        }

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
                // Equality guard: assigning the current value raises no events and skips change
                // detection.
                if (_RecordID != value)
                {
                    SendPropertyChanging();
                    _RecordID = value;
                    SendPropertyChanged("RecordID");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }        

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

        [Mapped]
        [Column("UID")]
        public Guid? UID
        {
            get
            {
                return _UID;
            }

            set
            {
                if (_UID != value)
                {
                    SendPropertyChanging();
                    _UID = value;
                    SendPropertyChanged("UID");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }        

        [Mapped]
        [Column("LastModified", TypeName = "datetime")]
        public DateTime LastModified
        {
            get
            {
                return _LastModified;
            }

            set
            {
                if (_LastModified != value)
                {
                    // The check runs only when the value differs and before PropertyChanging, so a
                    // rejected date leaves the field and listeners untouched. A fresh instance
                    // holds default(DateTime), which lies below SqlDateTime.MinValue. Assigning
                    // that same default passes because it equals the field, but assigning it after
                    // any other date throws.
                    if (value < SqlDateTime.MinValue.Value || value > SqlDateTime.MaxValue.Value)
                    {
                        throw new HuxleyDataException(ExceptionCodes.Data_DataOutOfRange, "Invalid Date", new object[] { value });
                    }

                    SendPropertyChanging();
                    _LastModified = value;
                    SendPropertyChanged("LastModified");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        [Mapped]
        public ICollection<PEmployeePayrollDetails> EmployeePayrollDetails
        {
            get
            {
                // The loader runs first so the field holds the loaded set before the invoker is
                // handed it. If either service is null it is skipped, and the field is returned as
                // it stands.
                _LazyLoader?.Load(this, "EmployeePayrollDetails");
                _LoadInvoker?.Invoke(_EmployeePayrollDetails);
                return _EmployeePayrollDetails;
            }

            set
            {
                // There is no equality guard, so every assignment, even of the same set, forces
                // change detection. A collection that is not a NotifyingHashSet is stored without
                // having services injected.
                _EmployeePayrollDetails = value;

                if (value is NotifyingHashSet<PEmployeePayrollDetails> notifyingSet)
                {
                    notifyingSet.InjectEntityServices(this);
                }

                ((IEntityServices)this).ForceDetectChanges();
            }
        }

        [Mapped]
        public ICollection<PPayRunEmployeeClassification> PayRunEmployeeClassification
        {
            get
            {
                _LazyLoader?.Load(this, "PayRunEmployeeClassification");
                _LoadInvoker?.Invoke(_PayRunEmployeeClassification);
                return _PayRunEmployeeClassification;
            }

            set
            {
                _PayRunEmployeeClassification = value;

                if (value is NotifyingHashSet<PPayRunEmployeeClassification> notifyingSet)
                {
                    notifyingSet.InjectEntityServices(this);
                }

                ((IEntityServices)this).ForceDetectChanges();
            }
        }

        /// <summary>
        /// Raised before each scalar change and by every attach or detach callback. It always sends
        /// the shared empty-name arguments, so handlers learn only that something on this instance
        /// is about to change.
        /// </summary>
        protected virtual void SendPropertyChanging()
        {
            if (PropertyChanging != null)
            {
                PropertyChanging(this, emptyChangingEventArgs);
            }
        }

        protected virtual void SendPropertyChanged(String propertyName)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        /// Attach callback for the EmployeePayrollDetails set: it raises PropertyChanging on this
        /// classification and then points the child at it. The detach callback below does the same
        /// but sets the child's reference to null.
        /// </summary>
        private void attach_EmployeePayrollDetails(PEmployeePayrollDetails entity)
        {
            SendPropertyChanging();
            entity.EmploymentClassification = this;
        }

        private void detach_EmployeePayrollDetails(PEmployeePayrollDetails entity)
        {
            SendPropertyChanging();
            entity.EmploymentClassification = null;
        }
        private void attach_PayRunEmployeeClassification(PPayRunEmployeeClassification entity)
        {
            SendPropertyChanging();
            entity.EmploymentClassification = this;
        }

        private void detach_PayRunEmployeeClassification(PPayRunEmployeeClassification entity)
        {
            SendPropertyChanging();
            entity.EmploymentClassification = null;
        }
        
        /// <summary>
        /// Fills only the slots that are still null, and calls each factory only for those. Loaders
        /// given to the constructor therefore survive, and calling it again changes nothing.
        /// </summary>
        void IEntityServices.SetServices(
            Func<ILazyLoader> lazyLoader, Func<ILoadInvoker> loadInvoker,
            Func<IForceDetectChanges> forceDetectChanges)
        {
            if (_LazyLoader == null)
            {
                _LazyLoader = lazyLoader();
            }

            if (_LoadInvoker == null)
            {
                _LoadInvoker =  loadInvoker();
            }

            if (_ForceDetectChanges == null)
            {
                _ForceDetectChanges =  forceDetectChanges();
            }
        }

        /// <summary>
        /// After this, collection getters skip loading and setters skip change detection. The
        /// entity still raises its own property events.
        /// </summary>
        void IEntityServices.ClearServices()
        {
            _LazyLoader = null;
            _LoadInvoker = null;
            _ForceDetectChanges = null;
        }

        /// <summary>
        /// Called at the end of every setter. With no detector injected it returns quietly.
        /// </summary>
        void IEntityServices.ForceDetectChanges()
        {
            if (_ForceDetectChanges != null)
            {
                _ForceDetectChanges.ForceDetectChanges();
            }
        }

        int IEntityServices.RealId => _RecordID;

        /// <summary>
        /// Zeroes the key without PropertyChanging, PropertyChanged or change detection, unlike the
        /// RecordID setter.
        /// </summary>
        void IEntityServices.ResetEntityId()
        {
            _RecordID = 0;
        }
        
        [field: NonSerialized]
        public event PropertyChangingEventHandler PropertyChanging;

        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;
        
        /// <summary>
        /// Static and shared by every instance. Its empty property name is what
        /// SendPropertyChanging always sends.
        /// </summary>
        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
    }
}
