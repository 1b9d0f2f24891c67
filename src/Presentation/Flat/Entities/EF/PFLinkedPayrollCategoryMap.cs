/*
 * Maps one row of the LinkedPayrollCategoryMap table, which references two PFPayrollCategory rows.
 * One is reached through ParentPayrollCategoryId and the PayrollCategory navigation, the other
 * through LinkedHourlyWagesPayrollCategoryId and LinkedHourlyWagesPayrollCategory. Scalar setters
 * follow the usual order: skip if equal, PropertyChanging, store, PropertyChanged, change
 * detection. Each navigation getter lets the lazy loader and the load invoker run before it
 * returns the cached reference. Each navigation setter moves this map from the old category's
 * collection to the new one and copies the new category's RealId into the matching foreign-key
 * field.
 */
using VALNEVIK.Huxley.API;
using VALNEVIK.Huxley.Utilities.Context;
using Microsoft.EntityFrameworkCore.Infrastructure;
using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace VALNEVIK.Huxley.Presentation.Flat.Entities.EF
{
    [System.Serializable]
    [Table("LinkedPayrollCategoryMap")]
    public class PFLinkedPayrollCategoryMap : IEFFlatPresentationEntity, IEntity, INotifyPropertyChanging, INotifyPropertyChanged, IEntityServices
    {
        #region Primitive Properties
    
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
        private int _RecordID;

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
        private byte[] _ChangeCtr;
    
        /// <summary>
        /// Setting this key directly changes only the number. The PayrollCategory reference and the
        /// categories' collections stay as they were.
        /// </summary>
        [Mapped]
        [Column("ParentPayrollCategoryId")]
        public int ParentPayrollCategoryId
        {
            get { return _ParentPayrollCategoryId; }
            set
            {
                if (_ParentPayrollCategoryId != value)
                {
                    SendPropertyChanging();
                    _ParentPayrollCategoryId = value;
                    SendPropertyChanged("ParentPayrollCategoryId");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }
        private int _ParentPayrollCategoryId;
    
        [Mapped]
        [Column("LinkedHourlyWagesPayrollCategoryId")]
        public int LinkedHourlyWagesPayrollCategoryId
        {
            get { return _LinkedHourlyWagesPayrollCategoryId; }
            set
            {
                if (_LinkedHourlyWagesPayrollCategoryId != value)
                {
                    SendPropertyChanging();
                    _LinkedHourlyWagesPayrollCategoryId = value;
                    SendPropertyChanged("LinkedHourlyWagesPayrollCategoryId");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }
        private int _LinkedHourlyWagesPayrollCategoryId;

        #endregion
        #region Navigation Properties
    
        [Mapped]
        public PFPayrollCategory PayrollCategory
        {
            get
            {
                // Asks the lazy loader to load this entity's PayrollCategory navigation before the
                // field is read. With no loader set, the field is returned as it stands, which may
                // be null.
                _LazyLoader?.Load(this, "PayrollCategory");
                // The invoker receives the current reference, which may still be null.
                _LoadInvoker?.Invoke(_PayrollCategory);
                return _PayrollCategory;
            }
            set
            {
                // The setter reads the field, not the getter, so it never triggers lazy loading.
                // If the old category was never loaded, this map is not removed from that
                // category's collection.
                PFPayrollCategory payrollCategory = _PayrollCategory;
                // Only the same instance counts as no change. A different object with the same
                // RealId still goes through the full reassignment.
                if (ReferenceEquals(payrollCategory, value)) return;
                SendPropertyChanging();
                if (payrollCategory != null)
                {
                    // The field is cleared before Remove is called, so this map no longer points
                    // at the old category while that category updates its collection.
                    _PayrollCategory = null;
                    payrollCategory.LinkedPayrollCategoryMap.Remove(this);
                }
                _PayrollCategory = value;
                if (value != null)
                {
                    value.LinkedPayrollCategoryMap.Add(this);
                    // Copies the category's RealId into the backing field, so
                    // ParentPayrollCategoryId changes without its own events. For example,
                    // assigning a category whose RealId is 42 sets ParentPayrollCategoryId to 42
                    // but raises only PayrollCategory.
                    _ParentPayrollCategoryId = ((IEntityServices)value).RealId;
                }
                else
                {
                    // Clearing the reference resets the foreign key to 0.
                    _ParentPayrollCategoryId = default(int);
                }
                SendPropertyChanged("PayrollCategory");
                ((IEntityServices)this).ForceDetectChanges();
            }
        }
        private PFPayrollCategory _PayrollCategory;
    
        [Mapped]
        public PFPayrollCategory LinkedHourlyWagesPayrollCategory
        {
            get
            {
                _LazyLoader?.Load(this, "LinkedHourlyWagesPayrollCategory");
                _LoadInvoker?.Invoke(_LinkedHourlyWagesPayrollCategory);
                return _LinkedHourlyWagesPayrollCategory;
            }
            set
            {
                PFPayrollCategory linkedHourlyWagesPayrollCategory = _LinkedHourlyWagesPayrollCategory;
                if (ReferenceEquals(linkedHourlyWagesPayrollCategory, value)) return;
                SendPropertyChanging();
                if (linkedHourlyWagesPayrollCategory != null)
                {
                    _LinkedHourlyWagesPayrollCategory = null;
                    // The wages category tracks this map in
                    // LinkedPayrollCategoryMap_PayrollCategory1, a different collection from the
                    // one PayrollCategory uses. A category assigned to both roles therefore holds
                    // this map in both collections.
                    linkedHourlyWagesPayrollCategory.LinkedPayrollCategoryMap_PayrollCategory1.Remove(this);
                }
                _LinkedHourlyWagesPayrollCategory = value;
                if (value != null)
                {
                    value.LinkedPayrollCategoryMap_PayrollCategory1.Add(this);
                    _LinkedHourlyWagesPayrollCategoryId = ((IEntityServices)value).RealId;
                }
                else
                {
                    _LinkedHourlyWagesPayrollCategoryId = default(int);
                }
                SendPropertyChanged("LinkedHourlyWagesPayrollCategory");
                ((IEntityServices)this).ForceDetectChanges();
            }
        }
        private PFPayrollCategory _LinkedHourlyWagesPayrollCategory;

        #endregion

        #region INotifyPropertyChanging

        [field: NonSerialized]
        public event PropertyChangingEventHandler PropertyChanging;
        
        protected virtual void SendPropertyChanging()
        {
            if (PropertyChanging != null)
            {
                PropertyChanging(this, emptyChangingEventArgs);
            }
        }

        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

        #endregion

        #region INotifyPropertyChanged

        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;
        protected virtual void SendPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        #endregion

        #region IEntity

        int IEntityServices.RealId => _RecordID;

        #endregion
        
        #region Entity Services

        [NonSerialized] protected ILazyLoader _LazyLoader;
        [NonSerialized] protected ILoadInvoker _LoadInvoker;
        [NonSerialized] protected IForceDetectChanges _ForceDetectChanges;

        /// <summary>
        /// Both references start null, so the first setter call has no old category to detach this
        /// map from.
        /// </summary>
        public PFLinkedPayrollCategoryMap()
        {
            _PayrollCategory = null;
            _LinkedHourlyWagesPayrollCategory = null;
        }

        /// <summary>
        /// The loader and invoker given here are kept, because SetServices fills only fields that
        /// are still null.
        /// </summary>
        public PFLinkedPayrollCategoryMap(ILazyLoader lazyLoader, ILoadInvoker loadInvoker)
            : this()
        {
            _LazyLoader = lazyLoader;
            _LoadInvoker = loadInvoker;
        }

        /// <summary>
        /// Factories run only for services that are still null, so repeated calls keep the first
        /// instances.
        /// </summary>
        void IEntityServices.SetServices(Func<ILazyLoader> lazyLoader, Func<ILoadInvoker> loadInvoker,
            Func<IForceDetectChanges> forceDetectChanges)
        {
            _LazyLoader = _LazyLoader ?? lazyLoader();
            _LoadInvoker = _LoadInvoker ?? loadInvoker();
            _ForceDetectChanges = _ForceDetectChanges ?? forceDetectChanges();
        }

        /// <summary>
        /// After this, the navigation getters return their fields without loading, and the setters
        /// skip change detection.
        /// </summary>
        void IEntityServices.ClearServices()
        {
            _LazyLoader = default(ILazyLoader);
            _LoadInvoker = default(ILoadInvoker);
            _ForceDetectChanges = default(IForceDetectChanges);
        }

        void IEntityServices.ForceDetectChanges()
        {
            _ForceDetectChanges?.ForceDetectChanges();
        }

        /// <summary>
        /// Resets only the key field and raises no events. The two foreign keys and the navigation
        /// references keep their values.
        /// </summary>
        void IEntityServices.ResetEntityId()
        {
            _RecordID = default(int);
        }
        #endregion
    }
}
