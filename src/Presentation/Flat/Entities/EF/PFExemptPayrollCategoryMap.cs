/*
 * Maps one row of the ExemptPayrollCategoryMap table, pairing two PFPayrollCategory rows with an
 * integer ExemptPayrollCategoryType, as a change-tracked object. Each setter follows the same
 * pattern: skip equal values, notify before and after, then run change detection through the
 * injected service. Two separate navigations point at PFPayrollCategory. PayrollCategory drives
 * SourcePayrollCategoryId and is mirrored in the parent's ExemptPayrollCategoryMap collection,
 * while ExemptPayrollCategory drives ExemptPayrollCategoryId and is mirrored in
 * ExemptPayrollCategoryMap_PayrollCategory1. Lazy loading and change detection come from services
 * set through the constructor or IEntityServices.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using VALNEVIK.Huxley.API;
using VALNEVIK.Huxley.Utilities.Context;
using Microsoft.EntityFrameworkCore.Infrastructure;

namespace VALNEVIK.Huxley.Presentation.Flat.Entities.EF
{
    [Serializable]
    [Table("ExemptPayrollCategoryMap")]
    public class PFExemptPayrollCategoryMap : IEFFlatPresentationEntity, IEntity, INotifyPropertyChanging, INotifyPropertyChanged, IEntityServices
    {
        /* ********************************************************
		 * RELATIONS
		 *********************************************************/
                private int _SourcePayrollCategoryId;
        /// <summary>
        /// Navigation tied to _SourcePayrollCategoryId above, not to a field of its own name.
        /// </summary>
        private PFPayrollCategory _PayrollCategory;
        private int _ExemptPayrollCategoryId;
        /// <summary>
        /// Second navigation to the same entity type. If one category is set on both sides, this
        /// map appears in both of that category's collections.
        /// </summary>
        private PFPayrollCategory _ExemptPayrollCategory;

        /* ********************************************************
		 * SERVICES
		 *********************************************************/
        [NonSerialized]
        protected ILazyLoader _LazyLoader;
        /// <summary>
        /// The service fields are excluded from serialization, so a deserialized map has no loader,
        /// invoker or detector until SetServices runs.
        /// </summary>
        [NonSerialized]
        protected ILoadInvoker _LoadInvoker;
        [NonSerialized]
        protected IForceDetectChanges _ForceDetectChanges;
        

        /* ********************************************************
		 * PRIVATE FIELDS
		 *********************************************************/

        private int _RecordID;
        private byte[] _ChangeCtr;
        private int _ExemptPayrollCategoryType;

        /* ********************************************************
		 * PUBLIC PROPERTIES
		 *********************************************************/

        [Mapped]
        [Key]
        [Column("RecordID")]
        public int RecordID
        {
            get => _RecordID;
            set
            {
                // Equal values return early, raising no events and forcing no change detection.
                if (_RecordID != value)
                {
                    // PropertyChanging carries an empty name, so it signals only that some
                    // property of this map will change.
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
            get => _ChangeCtr;
            set
            {
                // Compared by reference, so a new array instance always counts as a change even if
                // its bytes match.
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
        [Column("ExemptPayrollCategoryType")]
        public int ExemptPayrollCategoryType
        {
            get => _ExemptPayrollCategoryType;
            set
            {
                if (_ExemptPayrollCategoryType != value)
                {
                    SendPropertyChanging();
                    _ExemptPayrollCategoryType = value;
                    SendPropertyChanged("ExemptPayrollCategoryType");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        [Mapped]
        [Column("SourcePayrollCategoryId")]
        public int SourcePayrollCategoryId
        {
            get => _SourcePayrollCategoryId;
            set
            {
                // Setting only the key leaves _PayrollCategory as it is; the two are tied together
                // only through the PayrollCategory setter.
                if (_SourcePayrollCategoryId != value)
                {
                    SendPropertyChanging();
                    _SourcePayrollCategoryId = value;
                    SendPropertyChanged("SourcePayrollCategoryId");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        [Mapped]
        [Column("ExemptPayrollCategoryId")]
        public int ExemptPayrollCategoryId
        {
            get => _ExemptPayrollCategoryId;
            set
            {
                if (_ExemptPayrollCategoryId != value)
                {
                    SendPropertyChanging();
                    _ExemptPayrollCategoryId = value;
                    SendPropertyChanged("ExemptPayrollCategoryId");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }


        [Mapped]
        public PFPayrollCategory PayrollCategory
        {
            get
            {
                // The loader is asked to fill the navigation before the invoker sees it; without
                // services the getter returns the field unchanged.
                _LazyLoader?.Load(this, "PayrollCategory");
                _LoadInvoker?.Invoke(_PayrollCategory);
                return _PayrollCategory;
            }
            set
            {
                var initialValue = _PayrollCategory;
                if (initialValue != value)
                {
                    SendPropertyChanging();
                    if (initialValue != null)
                    {
                        // Cleared before removal so that, while the old category drops this map
                        // from ExemptPayrollCategoryMap, the map no longer points to it.
                        _PayrollCategory = null;
                        initialValue.ExemptPayrollCategoryMap.Remove(this);
                    }

                    _PayrollCategory = value;
                    if (value != null)
                    {
                        // Mirrors the link in the new category's collection and takes its RealId
                        // as the source key. A category with RecordID 12 gives
                        // SourcePayrollCategoryId 12, and an unsaved one gives 0.
                        value.ExemptPayrollCategoryMap.Add(this);
                        _SourcePayrollCategoryId = ((IEntityServices)value).RealId;
                    }
                    else
                    {
                        // No category means a source key of 0.
                        _SourcePayrollCategoryId = 0;
                    }

                    // The key was written through its field, so only the navigation name is
                    // reported.
                    SendPropertyChanged("PayrollCategory");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        [Mapped]
        public PFPayrollCategory ExemptPayrollCategory
        {
            get
            {
                // Same load-then-invoke order as PayrollCategory, with its own navigation name.
                _LazyLoader?.Load(this, "ExemptPayrollCategory");
                _LoadInvoker?.Invoke(_ExemptPayrollCategory);
                return _ExemptPayrollCategory;
            }
            set
            {
                var initialValue = _ExemptPayrollCategory;
                if (initialValue != value)
                {
                    SendPropertyChanging();
                    if (initialValue != null)
                    {
                        _ExemptPayrollCategory = null;
                        // Uses ExemptPayrollCategoryMap_PayrollCategory1, not
                        // ExemptPayrollCategoryMap, so the two navigations never share a
                        // collection on the category side.
                        initialValue.ExemptPayrollCategoryMap_PayrollCategory1.Remove(this);
                    }

                    _ExemptPayrollCategory = value;
                    if (value != null)
                    {
                        value.ExemptPayrollCategoryMap_PayrollCategory1.Add(this);
                        // For example, an exempt category with RecordID 5 sets
                        // ExemptPayrollCategoryId to 5; setting null below writes 0.
                        _ExemptPayrollCategoryId = ((IEntityServices)value).RealId;
                    }
                    else
                    {
                        _ExemptPayrollCategoryId = 0;
                    }

                    SendPropertyChanged("ExemptPayrollCategory");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        /* ********************************************************
		 * TECHNICAL FIELDS
		 *********************************************************/

        int IEntityServices.RealId => _RecordID;

        /// <summary>
        /// One static empty-name args object is reused by every PropertyChanging notification.
        /// </summary>
        static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
        [field: NonSerialized]
        public event PropertyChangingEventHandler PropertyChanging;
        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        /* ********************************************************
		 * CONSTRUCTORS
		 *********************************************************/
        public PFExemptPayrollCategoryMap()
        {
            _PayrollCategory = null;
            _ExemptPayrollCategory = null;
            
        }

        /// <summary>
        /// Does not receive a change detector, so setters skip change detection until SetServices
        /// adds it.
        /// </summary>
        public PFExemptPayrollCategoryMap(ILazyLoader lazyLoader, ILoadInvoker loadInvoker) : this()
        {
            _LazyLoader = lazyLoader;
            _LoadInvoker = loadInvoker;
        }

        /* ********************************************************
		 * TECHNICAL METHODS
		 *********************************************************/

        protected virtual void SendPropertyChanging()
        {
            if ((PropertyChanging != null))
            {
                PropertyChanging(this, emptyChangingEventArgs);
            }
        }
        protected virtual void SendPropertyChanged(string propertyName)
        {
            if ((PropertyChanged != null))
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        void IEntityServices.SetServices(Func<ILazyLoader> lazyLoader, Func<ILoadInvoker> loadInvoker, Func<IForceDetectChanges> forceDetectChanges)
        {
            // Each slot is filled only if empty, so constructor-supplied services survive and
            // later calls leave existing services in place.
            if (_LazyLoader == null) _LazyLoader = lazyLoader();
            if (_LoadInvoker == null) _LoadInvoker = loadInvoker();
            if (_ForceDetectChanges == null) _ForceDetectChanges = forceDetectChanges();
        }

        void IEntityServices.ClearServices()
        {
            // Afterwards, both navigation getters stop loading and setters stop forcing change
            // detection, while property events still fire.
            _LazyLoader = null;
            _LoadInvoker = null;
            _ForceDetectChanges = null;
        }

        void IEntityServices.ForceDetectChanges()
        {
            _ForceDetectChanges?.ForceDetectChanges();
        }

        void IEntityServices.ResetEntityId()
        {
            // Bypasses the RecordID setter, so no events or change detection occur; RealId then
            // returns 0.
            _RecordID = 0;
        }
    }
}
