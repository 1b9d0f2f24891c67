/*
 * Entity mapped to the GroupPayrollCategoryMap table. It links two payroll categories: a parent
 * group category through ParentGroupPayrollCategoryId and a member category through
 * MemberPayrollCategoryId. It implements change notification and IEntityServices itself. Setters
 * raise PropertyChanging, store the value, raise PropertyChanged, then call the injected
 * IForceDetectChanges if there is one. Both navigation setters keep the PPayrollCategory side in
 * step by moving this map between the category's GroupPayrollCategoryMap or
 * GroupPayrollCategoryMap_PayrollCategory1 collection and copying RealId into the matching id
 * field. Services arrive through SetServices or the two-argument constructor; while they are null,
 * loading and forced detection are skipped.
 */
using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using VALNEVIK.Huxley.Utilities.Context;
using Microsoft.EntityFrameworkCore.Infrastructure;
using System.Data.SqlTypes;
using VALNEVIK.Huxley.API;
using VALNEVIK.Huxley.Presentation;
using VALNEVIK.Huxley.Utilities;

namespace VALNEVIK.Huxley.Presentation.Entities.EF
{
    /*<summary>
    * <para>
    * PGroupPayrollCategoryMap - Persist Data Entity Class.</para>
    * <para>
                * PGroupPayrollCategoryMap
                * Inherits from: Object</para>
    * <para>
    * Domain Object Name: GroupPayrollCategoryMap</para>
    * <para>
    * Doman Name: Payroll</para>
    * </summary>
    */
    [Serializable]
    [Table("GroupPayrollCategoryMap")]
    public class PGroupPayrollCategoryMap : IEFPresentationEntity, IEntity, INotifyPropertyChanging, INotifyPropertyChanged, IEntityServices
    {
        /// <summary>
        /// Primary key. RealId returns it, and ResetEntityId sets it to 0.
        /// </summary>
        private int _RecordID;
        /// <summary>
        /// Marked [Timestamp], so EF Core treats it as the row version concurrency token. The
        /// setter compares array references, so a new array with equal bytes still counts as a
        /// change.
        /// </summary>
        private byte[] _ChangeCtr;
        private int _ParentGroupPayrollCategoryId;
        private int _MemberPayrollCategoryId;
        private PPayrollCategory _PayrollCategory;
        private PPayrollCategory _MemberPayrollCategory;

        /// <summary>
        /// The service fields are NonSerialized, so a deserialized copy has none until SetServices
        /// runs.
        /// </summary>
        [NonSerialized]
        protected ILazyLoader _LazyLoader;

        [NonSerialized]
        protected ILoadInvoker _LoadInvoker;

        [NonSerialized]
        protected IForceDetectChanges _ForceDetectChanges;

        public PGroupPayrollCategoryMap()
        {
            _PayrollCategory = null;
            _MemberPayrollCategory = null;
        }

        /// <summary>
        /// Sets only the loader and invoker. _ForceDetectChanges stays null until SetServices
        /// provides it.
        /// </summary>
        public PGroupPayrollCategoryMap(ILazyLoader lazyLoader, ILoadInvoker loadInvoker)
            : this()
        {
            _LazyLoader = lazyLoader;
            _LoadInvoker = loadInvoker;
        }

        /*<summary>
        * <para>
        * GroupPayrollCategoryMap.RecordID.</para>
        * <para>
        * Typed as Int</para>
        * </summary>
        */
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
                if (_RecordID != value)
                {
                    SendPropertyChanging();
                    _RecordID = value;
                    SendPropertyChanged("RecordID");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        /*<summary>
        * <para>
        * GroupPayrollCategoryMap.ChangeCtr.</para>
        * <para>
        * Typed as Binary</para>
        * </summary>
        */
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

        /*<summary>
        * <para>
        * GroupPayrollCategoryMap.ParentGroupPayrollCategoryId.</para>
        * <para>
        * Typed as Int</para>
        * </summary>
        */
        [Mapped]
        [Column("ParentGroupPayrollCategoryId")]
        public int ParentGroupPayrollCategoryId
        {
            get
            {
                return _ParentGroupPayrollCategoryId;
            }

            set
            {
                if (_ParentGroupPayrollCategoryId != value)
                {
                    SendPropertyChanging();
                    _ParentGroupPayrollCategoryId = value;
                    SendPropertyChanged("ParentGroupPayrollCategoryId");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        /*<summary>
        * <para>
        * GroupPayrollCategoryMap.MemberPayrollCategoryId.</para>
        * <para>
        * Typed as Int</para>
        * </summary>
        */
        [Mapped]
        [Column("MemberPayrollCategoryId")]
        public int MemberPayrollCategoryId
        {
            get
            {
                return _MemberPayrollCategoryId;
            }

            set
            {
                if (_MemberPayrollCategoryId != value)
                {
                    SendPropertyChanging();
                    _MemberPayrollCategoryId = value;
                    SendPropertyChanged("MemberPayrollCategoryId");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        #region PayrollCategory, required, dependent
        /*<summary>
        * <para>
        * GroupPayrollCategoryMap.PayrollCategory.</para>
        * <para>
        * Parent PPayrollCategory (required) via ParentGroupPayrollCategoryId</para>
        * </summary>
        */
        [Mapped]
        public PPayrollCategory PayrollCategory
        {
            get
            {
                if (_LazyLoader != null)
                {
                    _LazyLoader.Load(this, "PayrollCategory");
                }

                if (_LoadInvoker != null)
                {
                    _LoadInvoker.Invoke(_PayrollCategory);
                }

                return _PayrollCategory;
            }

            set
            {
                if (_PayrollCategory != value)
                {
                    SendPropertyChanging();
                    // The old value is read before the field is cleared, so it can still be
                    // removed from the old category's collection.
                    PPayrollCategory previousValue = this._PayrollCategory;
                    if (previousValue != null)
                    {
                        // The field is nulled before Remove, so any callback that assigns null
                        // back to this property meets the equality guard and returns.
                        _PayrollCategory = null;
                        previousValue.GroupPayrollCategoryMap.Remove(this);
                    }

                    _PayrollCategory = value;
                    if (value != null)
                    {
                        value.GroupPayrollCategoryMap.Add(this);
                        // The id follows the category's RealId. For example, a category whose
                        // RealId is 42 sets ParentGroupPayrollCategoryId to 42.
                        _ParentGroupPayrollCategoryId = ((IEntityServices)value).RealId;
                    }
                    else
                    {
                        // The id column is a non-nullable int, so clearing the category resets it
                        // to 0 rather than null.
                        _ParentGroupPayrollCategoryId = default(int);
                    }
                    
                    SendPropertyChanged("PayrollCategory");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }
        #endregion

        #region MemberPayrollCategory, required, dependent
        /*<summary>
        * <para>
        * GroupPayrollCategoryMap.MemberPayrollCategory.</para>
        * <para>
        * Parent PPayrollCategory (required) via MemberPayrollCategoryId</para>
        * </summary>
        */
        [Mapped]
        public PPayrollCategory MemberPayrollCategory
        {
            get
            {
                if (_LazyLoader != null)
                {
                    _LazyLoader.Load(this, "MemberPayrollCategory");
                }

                if (_LoadInvoker != null)
                {
                    _LoadInvoker.Invoke(_MemberPayrollCategory);
                }

                return _MemberPayrollCategory;
            }

            set
            {
                if (_MemberPayrollCategory != value)
                {
                    SendPropertyChanging();
                    PPayrollCategory previousValue = this._MemberPayrollCategory;
                    if (previousValue != null)
                    {
                        _MemberPayrollCategory = null;
                        // The member role uses the category's second collection,
                        // GroupPayrollCategoryMap_PayrollCategory1, so one category can appear on
                        // both sides of different maps.
                        previousValue.GroupPayrollCategoryMap_PayrollCategory1.Remove(this);
                    }

                    _MemberPayrollCategory = value;
                    if (value != null)
                    {
                        value.GroupPayrollCategoryMap_PayrollCategory1.Add(this);
                        _MemberPayrollCategoryId = ((IEntityServices)value).RealId;
                    }
                    else
                    {
                        _MemberPayrollCategoryId = default(int);
                    }
                    
                    SendPropertyChanged("MemberPayrollCategory");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }
        #endregion

        /// <summary>
        /// Entities that reference this map read its key through this member.
        /// </summary>
        int IEntityServices.RealId
        {
            get
            {
                return _RecordID;
            }
        }

        [field: NonSerialized]
        public event PropertyChangingEventHandler PropertyChanging;

        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// One static args object with an empty property name is shared by every PropertyChanging
        /// event.
        /// </summary>
        protected virtual void SendPropertyChanging()
        {
            PropertyChanging?.Invoke(this, emptyChangingEventArgs);
        }

        protected virtual void SendPropertyChanged(string propertyName)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        /// Each factory is called only when its field is still null. Services that are already
        /// present, for example from the constructor, are never replaced, and a second call changes
        /// nothing.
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
        /// After this call, getters return the fields without loading, and forced change detection
        /// does nothing.
        /// </summary>
        void IEntityServices.ClearServices()
        {
            _LazyLoader = null;
            _LoadInvoker = null;
            _ForceDetectChanges = null;
        }

        /// <summary>
        /// Does nothing when no IForceDetectChanges has been supplied.
        /// </summary>
        void IEntityServices.ForceDetectChanges()
        {
            if (_ForceDetectChanges != null)
            {
                _ForceDetectChanges.ForceDetectChanges();
            }
        }

        /// <summary>
        /// Sets the key field directly to 0, without raising events or forcing change detection.
        /// </summary>
        void IEntityServices.ResetEntityId()
        {
            _RecordID = 0;
        }

        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(string.Empty);
    }
}
