/*
 * Maps one EmployeePayrollHistory table row for Entity Framework Core: key, row-version stamp,
 * year, payroll month and employee id, plus a collection of
 * PFEmployeePayrollHistoryPayrollCategory children. Scalar setters skip unchanged values;
 * otherwise they raise PropertyChanging, store the value, raise PropertyChanged and force change
 * detection. The constructor creates the child collection as a NotifyingHashSet bound to this
 * entity and to the private attach and detach methods. Those methods set a child's
 * EmployeePayrollHistory to this parent or clear it. Loading and detection services come from the
 * second constructor or SetServices, and ClearServices removes them.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.ComponentModel;
using System.Data.SqlTypes;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using Microsoft.EntityFrameworkCore.Infrastructure;
using VALNEVIK.Huxley.API;
using VALNEVIK.Huxley.Utilities.Context;


namespace VALNEVIK.Huxley.Presentation.Flat.Entities.EF
{
    /// <summary>
    /// The service and event fields are NonSerialized, so after deserialization no loading or
    /// forced detection happens until SetServices is called.
    /// </summary>
    [Serializable]
    [Table("EmployeePayrollHistory")]
    public class PFEmployeePayrollHistory : IEFFlatPresentationEntity, IEntity, INotifyPropertyChanging, INotifyPropertyChanged, IEntityServices
    {
        private int _RecordId;
        private byte[] _ChangeCtr;
        private int _Year;
        private int _PayrollMonth;
        private int _EmployeeId;
        private ICollection<PFEmployeePayrollHistoryPayrollCategory> _EmployeePayrollHistoryPayrollCategory;

        public PFEmployeePayrollHistory()
        {
            // The set receives this entity and the attach and detach methods below as its
            // callbacks.
            _EmployeePayrollHistoryPayrollCategory = new VALNEVIK.Huxley.Utilities.Context.NotifyingHashSet<PFEmployeePayrollHistoryPayrollCategory>(this, this.attach_EmployeePayrollHistoryPayrollCategory, this.detach_EmployeePayrollHistoryPayrollCategory);
        }

        public PFEmployeePayrollHistory(ILazyLoader lazyLoader, ILoadInvoker loadInvoker)
            : this()
        {
            _LazyLoader = lazyLoader;
            _LoadInvoker = loadInvoker;
        }

        [NonSerialized]
        protected ILazyLoader _LazyLoader;

        [NonSerialized]
        protected ILoadInvoker _LoadInvoker;

        [NonSerialized]
        protected IForceDetectChanges _ForceDetectChanges;

        [Column("RecordId")]
        [Key]
        [Mapped]
        public int RecordId
        {
            get { return _RecordId; }
            set
            {
                if (_RecordId != value)
                {
                    SendPropertyChanging();
                    _RecordId = value;
                    SendPropertyChanged("RecordId");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        /// <summary>
        /// Timestamp makes this the row-version concurrency token that EF Core compares on save.
        /// The setter compares arrays by reference, so an equal but new array still counts as a
        /// change.
        /// </summary>
        [Column("ChangeCtr")]
        [Timestamp]
        [Mapped]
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

        [Column("Year")]
        [Mapped]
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

        [Column("PayrollMonth")]
        [Mapped]
        public int PayrollMonth
        {
            get { return _PayrollMonth; }
            set
            {
                if (_PayrollMonth != value)
                {
                    SendPropertyChanging();
                    _PayrollMonth = value;
                    SendPropertyChanged("PayrollMonth");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        [Column("EmployeeId")]
        [Mapped]
        public int EmployeeId
        {
            get { return _EmployeeId; }
            set
            {
                if (_EmployeeId != value)
                {
                    SendPropertyChanging();
                    _EmployeeId = value;
                    SendPropertyChanged("EmployeeId");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        [Mapped]
        public ICollection<PFEmployeePayrollHistoryPayrollCategory> EmployeePayrollHistoryPayrollCategory
        {
            get
            {
                // The collection is loaded by this navigation name when a lazy loader exists, then
                // handed to the load invoker. Without services, the getter returns the current
                // collection as it is.
                _LazyLoader?.Load(this, "EmployeePayrollHistoryPayrollCategory");
                _LoadInvoker?.Invoke(_EmployeePayrollHistoryPayrollCategory);
                return _EmployeePayrollHistoryPayrollCategory;
            }

            set
            {
                // The collection is replaced without PropertyChanging or PropertyChanged, but
                // detection is still forced. InjectEntityServices is called only when the new
                // value is a NotifyingHashSet; any other collection, or null, is stored without
                // it.
                _EmployeePayrollHistoryPayrollCategory = value;
                (value as VALNEVIK.Huxley.Utilities.Context.NotifyingHashSet<PFEmployeePayrollHistoryPayrollCategory>)?.InjectEntityServices(this);
                ((IEntityServices)this).ForceDetectChanges();
            }
        }

        /// <summary>
        /// Child navigation setters read this key to fill their foreign key.
        /// </summary>
        int IEntityServices.RealId
        {
            get { return _RecordId; }
        }

        [field: NonSerialized]
        public event PropertyChangingEventHandler PropertyChanging;

        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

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
        /// Raises a nameless changing event on this parent, then points the child at this parent
        /// through the child's own navigation setter.
        /// </summary>
        private void attach_EmployeePayrollHistoryPayrollCategory(PFEmployeePayrollHistoryPayrollCategory entity)
        {
            SendPropertyChanging();
            entity.EmployeePayrollHistory = this;
        }

        /// <summary>
        /// Raises the changing event and clears the child's parent through its setter, which
        /// handles the child's side of the link.
        /// </summary>
        private void detach_EmployeePayrollHistoryPayrollCategory(PFEmployeePayrollHistoryPayrollCategory entity)
        {
            SendPropertyChanging();
            entity.EmployeePayrollHistory = null;
        }

        /// <summary>
        /// A factory runs only for a service that is still null, so constructor-supplied services
        /// are kept and repeat calls change nothing.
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
        /// Dropping all three services stops lazy loading, invoker calls and forced change
        /// detection for this entity.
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
        /// The key field is reset without going through the RecordId setter, so no events are
        /// raised and no detection is forced.
        /// </summary>
        void IEntityServices.ResetEntityId()
        {
            _RecordId = default(int);
        }
    }
}
