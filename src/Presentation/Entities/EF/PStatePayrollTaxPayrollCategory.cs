/*
 * Maps one row of the StatePayrollTaxPayrollCategory table, linking a state payroll tax to a
 * payroll category together with a category type number. Scalar setters follow the same guard,
 * notify, store and force-detect sequence as the parent entity. The two reference navigations copy
 * the related entity's RealId into the matching foreign key field whenever they are assigned. The
 * StatePayrollTax setter also keeps the parent's child collection in step by removing this link
 * from the old parent and adding it to the new one.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using Microsoft.EntityFrameworkCore.Infrastructure;
using VALNEVIK.Huxley.API;
using VALNEVIK.Huxley.Utilities.Context;

namespace VALNEVIK.Huxley.Presentation.Entities.EF
{
    #region PStatePayrollTaxPayrollCategory
    [Serializable()]
    [Table("StatePayrollTaxPayrollCategory")]
    public class PStatePayrollTaxPayrollCategory: IEFPresentationEntity, IEntity, INotifyPropertyChanging, INotifyPropertyChanged, IEntityServices
    {
        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(string.Empty);

        #region Extensibility Method Definitions
        #endregion
        /// <summary>
        /// Leaves all services null; the service-taking constructor chains here and then stores the
        /// loader and invoker.
        /// </summary>
        public PStatePayrollTaxPayrollCategory()
        {
            _PayrollCategory = null;
            _StatePayrollTax = null;
        }

        public PStatePayrollTaxPayrollCategory(ILazyLoader lazyLoader, ILoadInvoker loadInvoker) : this()
        {
            _LazyLoader = lazyLoader;
            _LoadInvoker = loadInvoker;
        }

        [NonSerialized()]
        protected ILazyLoader _LazyLoader;

        [NonSerialized()]
        protected ILoadInvoker _LoadInvoker;

        /// <summary>
        /// Filled only by SetServices; no constructor accepts it.
        /// </summary>
        [NonSerialized()]
        protected IForceDetectChanges _ForceDetectChanges;

        [Key()]
        [Column("RecordId")]
        [Mapped()]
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
                    (this as IEntityServices).ForceDetectChanges();
                }
            }
        }

        [Timestamp()]
        [Column("ChangeCtr")]
        [Mapped()]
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
                    (this as IEntityServices).ForceDetectChanges();
                }
            }
        }

        /// <summary>
        /// Writing the id directly does not touch the StatePayrollTax navigation or the parent's
        /// collection, so the two can disagree until the navigation is reassigned.
        /// </summary>
        [Column("StatePayrollTaxId")]
        [Mapped()]
        public int StatePayrollTaxId
        {
            get { return _StatePayrollTaxId; }
            set
            {
                if (_StatePayrollTaxId != value)
                {
                    SendPropertyChanging();
                    _StatePayrollTaxId = value;
                    SendPropertyChanged("StatePayrollTaxId");
                    (this as IEntityServices).ForceDetectChanges();
                }
            }
        }

        [Column("PayrollCategoryType")]
        [Mapped()]
        public int PayrollCategoryType
        {
            get { return _PayrollCategoryType; }
            set
            {
                if (_PayrollCategoryType != value)
                {
                    SendPropertyChanging();
                    _PayrollCategoryType = value;
                    SendPropertyChanged("PayrollCategoryType");
                    (this as IEntityServices).ForceDetectChanges();
                }
            }
        }

        /// <summary>
        /// As with StatePayrollTaxId, setting this id leaves the PayrollCategory reference
        /// unchanged.
        /// </summary>
        [Column("PayrollCategoryId")]
        [Mapped()]
        public int PayrollCategoryId
        {
            get { return _PayrollCategoryId; }
            set
            {
                if (_PayrollCategoryId != value)
                {
                    SendPropertyChanging();
                    _PayrollCategoryId = value;
                    SendPropertyChanged("PayrollCategoryId");
                    (this as IEntityServices).ForceDetectChanges();
                }
            }
        }

        [Mapped()]
        public PPayrollCategory PayrollCategory
        {
            get
            {
                _LazyLoader?.Load(this, "PayrollCategory");
                // The cast selects the object overload of Invoke, passing the loaded reference, or
                // null when there is none.
                _LoadInvoker?.Invoke((object)_PayrollCategory);
                return _PayrollCategory;
            }

            set
            {
                // The object casts force a reference comparison, so only assigning a different
                // instance (or null versus non-null) counts as a change.
                if ((object)_PayrollCategory != (object)value)
                {
                    SendPropertyChanging();
                    _PayrollCategory = value;
                    // PropertyChanged is raised before the id is updated. The id change itself
                    // raises no event of its own.
                    SendPropertyChanged("PayrollCategory");
                    if (value != null)
                    {
                        // The id is copied once, at assignment. If the category's RecordId is
                        // still 0 at that moment, PayrollCategoryId becomes 0 as well.
                        _PayrollCategoryId = ((IEntityServices)value).RealId;
                    }
                    else
                    {
                        _PayrollCategoryId = 0;
                    }
                    (this as IEntityServices).ForceDetectChanges();
                }
            }
        }

        [Mapped()]
        public PStatePayrollTax StatePayrollTax
        {
            get
            {
                _LazyLoader?.Load(this, "StatePayrollTax");
                _LoadInvoker?.Invoke((object)_StatePayrollTax);
                return _StatePayrollTax;
            }

            set
            {
                // The old parent is captured first because the field is cleared before it is
                // removed from that parent.
                PStatePayrollTax oldEntity = _StatePayrollTax;
                if ((object)oldEntity != (object)value)
                {
                    SendPropertyChanging();

                    if (oldEntity != null)
                    {
                        // Clearing the field before Remove means a detach callback that sets this
                        // property to null finds it already null and returns. Reading
                        // oldEntity.StatePayrollTaxPayrollCategory may lazy-load that collection.
                        _StatePayrollTax = null;
                        oldEntity.StatePayrollTaxPayrollCategory.Remove(this);
                    }
                    // The field is set before Add. For example, assigning parent P with RecordId 7
                    // stores P, then calls Add. A callback that assigns P again sees no change and
                    // stops. StatePayrollTaxId then becomes 7.
                    _StatePayrollTax = value;
                    if (value != null)
                    {
                        value.StatePayrollTaxPayrollCategory.Add(this);
                        _StatePayrollTaxId = ((IEntityServices)value).RealId;
                    }
                    else
                    {
                        // Clearing the navigation also clears the foreign key to 0.
                        _StatePayrollTaxId = 0;
                    }
                    // Here PropertyChanged fires after the collections and id are updated, unlike
                    // PayrollCategory, which notifies before setting its id.
                    SendPropertyChanged("StatePayrollTax");
                    (this as IEntityServices).ForceDetectChanges();
                }
            }
        }

        /// <summary>
        /// Gives other entities this link's own key, read straight from the field.
        /// </summary>
        int IEntityServices.RealId { get { return _RecordId; } }

        private int _RecordId;
        private byte[] _ChangeCtr;
        private int _StatePayrollTaxId;
        private int _PayrollCategoryType;
        private int _PayrollCategoryId;

        private PPayrollCategory _PayrollCategory;
        private PStatePayrollTax _StatePayrollTax;

        [field: NonSerialized()]
        public event PropertyChangingEventHandler PropertyChanging;

        [field: NonSerialized()]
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
        /// Fills only missing services, keeping any loader or invoker passed to the constructor.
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

        void IEntityServices.ResetEntityId()
        {
            // Sets the key to 0 directly, with no events or forced detection.
            _RecordId = 0;
        }
    }
    #endregion
}
