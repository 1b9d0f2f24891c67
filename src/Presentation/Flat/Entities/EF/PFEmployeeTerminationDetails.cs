/*
 * Maps one row of EmployeeTerminationDetails: a termination date, two 255-length strings, a method
 * code and an optional cessation code, plus the collection of PFEmployeePayrollDetails that refer
 * to it. The scalar setters share one pattern: skip equal values, raise PropertyChanging, write,
 * raise PropertyChanged, force change detection. The collection is a NotifyingHashSet built with
 * attach and detach callbacks, so adding or removing a child sets or clears that child's
 * EmployeeTerminationDetails reference. Services are injected through the second constructor or
 * SetServices and removed by ClearServices.
 */
using System;
using System.Data.SqlTypes;
using System.Collections.Generic;
using System.ComponentModel;
using VALNEVIK.Huxley.Utilities.Context;
using VALNEVIK.Huxley.Utilities;
using VALNEVIK.Huxley.API;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.ChangeTracking;
using Microsoft.EntityFrameworkCore.Infrastructure;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Runtime.CompilerServices;

namespace VALNEVIK.Huxley.Presentation.Flat.Entities.EF
{
    /// <summary>
    /// The service fields and both event fields are not serialized, so a deserialized copy has no
    /// services or subscribers until SetServices runs.
    /// </summary>
    [Serializable]
    [Table("EmployeeTerminationDetails")]
    public class PFEmployeeTerminationDetails : IEFFlatPresentationEntity, IEntity, INotifyPropertyChanging, INotifyPropertyChanged, IEntityServices
    {
        #region Private Fields

        private int _RecordId;
        private byte[] _ChangeCtr;
        private DateTime _TerminationDate;
        private string _TerminatedBy;
        private int _TerminationMethod;
        private string _TerminationReason;
        private int? _CessationCode;
        private ICollection<PFEmployeePayrollDetails> _EmployeePayrollDetails;

        #endregion
        
        #region Navigation Property Storage

        #endregion

        #region Foreign Keys

        #endregion

        #region EntityServices

        /// <summary>
        /// These are null after the parameterless constructor. While one is null, its loading or
        /// detection step is skipped.
        /// </summary>
        [NonSerialized]
        protected ILazyLoader _LazyLoader;
        [NonSerialized]
        protected ILoadInvoker _LoadInvoker;
        [NonSerialized]
        protected IForceDetectChanges _ForceDetectChanges;

        #endregion

        #region Properties

        [Mapped]
        [Key]
        [Column("RecordId")]
        public int RecordId
        {
            get
            {
                return _RecordId;
            }
            set
            {
                // Assigning the same value returns early, with no events and no forced detection.
                if (_RecordId != value)
                {
                    SendPropertyChanging();

                    _RecordId = value;
                    SendPropertyChanged("RecordId");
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
                // byte[] is compared by reference, so an equal-content but different array still
                // raises both events.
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
        [Column("TerminationDate", TypeName = "datetime")]
        public DateTime TerminationDate
        {
            get
            {
                return _TerminationDate;
            }
            set
            {
                if (_TerminationDate != value)
                {
                    // The date must fit the datetime range given by SqlDateTime. For example,
                    // default(DateTime) lies below SqlDateTime.MinValue and is rejected with
                    // HuxleyDataException before any event fires, leaving the old value in place.
                    if (value < (DateTime)SqlDateTime.MinValue || value > (DateTime)SqlDateTime.MaxValue)
                    {
                        throw new HuxleyDataException(ExceptionCodes.DB_LLBLGEN_DATA_VALIDATION_EXCEPTION, "Invalid Date", value);
                    }
                    SendPropertyChanging();

                    _TerminationDate = value;
                    SendPropertyChanged("TerminationDate");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        [Mapped]
        [StringLength(255)]
        [Column("TerminatedBy")]
        public string TerminatedBy
        {
            get
            {
                return _TerminatedBy;
            }
            set
            {
                // String != compares content, so assigning equal text, or null over null, does
                // nothing.
                if (_TerminatedBy != value)
                {
                    SendPropertyChanging();

                    _TerminatedBy = value;
                    SendPropertyChanged("TerminatedBy");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        [Mapped]
        [Column("TerminationMethod")]
        public int TerminationMethod
        {
            get
            {
                return _TerminationMethod;
            }
            set
            {
                if (_TerminationMethod != value)
                {
                    SendPropertyChanging();

                    _TerminationMethod = value;
                    SendPropertyChanged("TerminationMethod");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        [Mapped]
        [StringLength(255)]
        [Column("TerminationReason")]
        public string TerminationReason
        {
            get
            {
                return _TerminationReason;
            }
            set
            {
                if (_TerminationReason != value)
                {
                    SendPropertyChanging();

                    _TerminationReason = value;
                    SendPropertyChanged("TerminationReason");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        [Mapped]
        [Column("CessationCode")]
        public int? CessationCode
        {
            get
            {
                return _CessationCode;
            }
            set
            {
                // The comparison on int? is lifted: null to null is no change, while null to a
                // number or a number to null is.
                if (_CessationCode != value)
                {
                    SendPropertyChanging();

                    _CessationCode = value;
                    SendPropertyChanged("CessationCode");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        [Mapped]
        public ICollection<PFEmployeePayrollDetails> EmployeePayrollDetails
        {
            get
            {
                // Each read asks the lazy loader to load the collection by name and passes the
                // field to the load invoker before returning it.
                if (_LazyLoader != null) { _LazyLoader.Load(this, "EmployeePayrollDetails"); }
                if (_LoadInvoker != null) { _LoadInvoker.Invoke(_EmployeePayrollDetails); }

                return _EmployeePayrollDetails;
            }
            set
            {
                // Replacing the collection has no equality check and raises no property events.
                // Only a NotifyingHashSet gets this entity's services injected; any other
                // ICollection is stored as is. Change detection is forced either way.
                _EmployeePayrollDetails = value;
                var notify = value as NotifyingHashSet<PFEmployeePayrollDetails>;
                if (notify != null)
                {
                    notify.InjectEntityServices(this);
                }
                ((IEntityServices)this).ForceDetectChanges();
            }
        }

        #endregion

        #region Notify Implementation

        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

        [field: NonSerialized]
        public event PropertyChangingEventHandler PropertyChanging;

        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        protected virtual void SendPropertyChanging()
        {
            if (this.PropertyChanging != null)
            {
                this.PropertyChanging(this, emptyChangingEventArgs);
            }
        }

        protected virtual void SendPropertyChanged(String propertyName)
        {
            if (this.PropertyChanged != null)
            {
                this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        #endregion

        #region Constructors and Factory Methods

        public PFEmployeeTerminationDetails()
        {
            // Starts with an empty NotifyingHashSet wired to the attach and detach fixers, so a
            // new entity has an empty collection rather than null.
            _EmployeePayrollDetails = new NotifyingHashSet<PFEmployeePayrollDetails>(this, attach_EmployeePayrollDetails, detach_EmployeePayrollDetails);

        }

        /// <summary>
        /// Supplies the loader and invoker up front. _ForceDetectChanges stays null until
        /// SetServices provides it.
        /// </summary>
        public PFEmployeeTerminationDetails(ILazyLoader lazyLoader, ILoadInvoker loadInvoker) : this()
        {
            _LazyLoader = lazyLoader;
            _LoadInvoker = loadInvoker;
        }

        #endregion

        #region Association Fixers

        /// <summary>
        /// This is the attach callback given to the NotifyingHashSet. It raises PropertyChanging on
        /// this parent, then points the child's EmployeeTerminationDetails at this entity so both
        /// sides agree.
        /// </summary>
        private void attach_EmployeePayrollDetails(PFEmployeePayrollDetails entity)
        {
            SendPropertyChanging();
            entity.EmployeeTerminationDetails = this;
        }

        /// <summary>
        /// This is the detach callback. It raises PropertyChanging on this parent and clears the
        /// child's EmployeeTerminationDetails reference.
        /// </summary>
        private void detach_EmployeePayrollDetails(PFEmployeePayrollDetails entity)
        {
            SendPropertyChanging();
            entity.EmployeeTerminationDetails = null;
        }

        #endregion

        #region IEntityServices Implementation

        /// <summary>
        /// Each factory is called only when its field is still null, so a second call keeps the
        /// existing services, including those passed to the constructor.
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
        /// Drops all three services, so getters stop loading and setters stop forcing detection.
        /// </summary>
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

        /// <summary>
        /// Zeroes the key field directly, so the RecordId events and change detection are bypassed.
        /// </summary>
        void IEntityServices.ResetEntityId()
        {
            _RecordId = default(int);
        }

        /// <summary>
        /// Returns the key from the backing field, without the property getter.
        /// </summary>
        int IEntityServices.RealId { get { return _RecordId; } }

        #endregion
    }
}
