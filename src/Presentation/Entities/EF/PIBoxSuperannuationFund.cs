/*
 * Entity mapped to the IBoxSuperannuationFund table. It holds a description, an IBoxKey string and
 * an active flag, and it is the parent side of a one-to-many link to PSuperannuationFund. It
 * implements change notification and IEntityServices directly, and every scalar setter runs only
 * on a real change and ends by forcing change detection through the injected service. The
 * SuperannuationFund collection is a NotifyingHashSet whose attach and detach callbacks set or
 * clear each fund's IBoxSuperannuationFund reference. The collection getter runs the loader
 * services before returning, and the setter replaces the whole set.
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
    * PIBoxSuperannuationFund - Persist Data Entity Class.</para>
    * <para>
                * PIBoxSuperannuationFund
                * Inherits from: Object</para>
    * <para>
    * Domain Object Name: IBoxSuperannuationFund</para>
    * <para>
    * Doman Name: Payroll</para>
    * </summary>
    */
    [Serializable]
    [Table("IBoxSuperannuationFund")]
    public class PIBoxSuperannuationFund : IEFPresentationEntity, IEntity, INotifyPropertyChanging, INotifyPropertyChanged, IEntityServices, IPresentationTable
    {
        /// <summary>
        /// Primary key. RealId returns it, and ResetEntityId sets it to 0.
        /// </summary>
        private int _RecordID;
        /// <summary>
        /// The row version concurrency token, because of [Timestamp]. Its setter compares array
        /// references, not contents.
        /// </summary>
        private byte[] _ChangeCtr;
        private string _Description;
        private string _IBoxKey;
        private bool _IsActive;
        /// <summary>
        /// Never null on a new instance, because the constructor creates it.
        /// </summary>
        private ICollection<PSuperannuationFund> _SuperannuationFund;

        /// <summary>
        /// The service fields are NonSerialized and stay null until the constructor or SetServices
        /// fills them.
        /// </summary>
        [NonSerialized]
        protected ILazyLoader _LazyLoader;

        [NonSerialized]
        protected ILoadInvoker _LoadInvoker;

        [NonSerialized]
        protected IForceDetectChanges _ForceDetectChanges;

        /// <summary>
        /// Binds the attach and detach callbacks to this instance, so membership changes update
        /// each fund's back-reference.
        /// </summary>
        public PIBoxSuperannuationFund()
        {
            _SuperannuationFund = new NotifyingHashSet<PSuperannuationFund>(this, attach_SuperannuationFund, detach_SuperannuationFund);
        }

        /// <summary>
        /// Runs the default constructor first, so the collection exists before the services are
        /// stored. _ForceDetectChanges is left for SetServices.
        /// </summary>
        public PIBoxSuperannuationFund(ILazyLoader lazyLoader, ILoadInvoker loadInvoker)
            : this()
        {
            _LazyLoader = lazyLoader;
            _LoadInvoker = loadInvoker;
        }

        /*<summary>
        * <para>
        * IBoxSuperannuationFund.RecordID.</para>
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
                // Without the guard, a repeated assignment would still raise both events and force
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

        /*<summary>
        * <para>
        * IBoxSuperannuationFund.ChangeCtr.</para>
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
        * IBoxSuperannuationFund.Description.</para>
        * <para>
        * Typed as NVarChar</para>
        * </summary>
        */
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
                // Strings compare by content here, so setting the same text again is a no-op.
                if (_Description != value)
                {
                    SendPropertyChanging();
                    _Description = value;
                    SendPropertyChanged("Description");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        /*<summary>
        * <para>
        * IBoxSuperannuationFund.IBoxKey.</para>
        * <para>
        * Typed as NVarChar</para>
        * </summary>
        */
        [Mapped]
        [StringLength(255)]
        [Column("IBoxKey")]
        public string IBoxKey
        {
            get
            {
                return _IBoxKey;
            }

            set
            {
                if (_IBoxKey != value)
                {
                    SendPropertyChanging();
                    _IBoxKey = value;
                    SendPropertyChanged("IBoxKey");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        /*<summary>
        * <para>
        * IBoxSuperannuationFund.IsActive.</para>
        * <para>
        * Typed as Bit</para>
        * </summary>
        */
        [Mapped]
        [Column("IsActive")]
        public bool IsActive
        {
            get
            {
                return _IsActive;
            }

            set
            {
                // Only a real change raises events and forces change detection.
                if (_IsActive != value)
                {
                    SendPropertyChanging();
                    _IsActive = value;
                    SendPropertyChanged("IsActive");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        #region SuperannuationFund, a collection of PSuperannuationFund
        /*<summary>
        * <para>
        * IBoxSuperannuationFund.SuperannuationFund.</para>
        * <para>
        * Has NotifyingHashSet of PSuperannuationFund via 
        * ParentChildAssociationImplementation, where the 
        * 'IBoxSuperannuationFund' class is the Parent in the Association Class: 
        * 'IBoxSuperannuationToSuperannuationFund'</para>
        * </summary>
        */
        [Mapped]
        public ICollection<PSuperannuationFund> SuperannuationFund
        {
            get
            {
                if (_LazyLoader != null)
                {
                    // The navigation name passed to the loader must match the property name
                    // exactly.
                    _LazyLoader.Load(this, "SuperannuationFund");
                }

                if (_LoadInvoker != null)
                {
                    _LoadInvoker.Invoke(_SuperannuationFund);
                }

                return _SuperannuationFund;
            }

            set
            {
                // This setter has no equality guard and always forces change detection. Only a
                // NotifyingHashSet gets this entity's services injected.
                _SuperannuationFund = value;
                (value as NotifyingHashSet<PSuperannuationFund>)?.InjectEntityServices(this);
                ((IEntityServices)this).ForceDetectChanges();
            }
        }
        #endregion

        /// <summary>
        /// A fund that references this entity would read its key through this member.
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
        /// Every PropertyChanging event reuses the static args object with an empty property name.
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
        /// Attach callback. It raises PropertyChanging on this entity, then points the added fund
        /// at it.
        /// </summary>
        private void attach_SuperannuationFund(PSuperannuationFund entity)
        {
            this.SendPropertyChanging();
            entity.IBoxSuperannuationFund = this;
        }

        /// <summary>
        /// Detach callback. It raises PropertyChanging, then sets the removed fund's
        /// IBoxSuperannuationFund to null.
        /// </summary>
        private void detach_SuperannuationFund(PSuperannuationFund entity)
        {
            this.SendPropertyChanging();
            entity.IBoxSuperannuationFund = null;
        }

        /// <summary>
        /// Fills only the services that are still null, so services set by the constructor survive,
        /// and repeated calls have no further effect.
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
        /// After this call, reads skip loading and ForceDetectChanges does nothing until
        /// SetServices runs again.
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
        /// Writes the key field directly, without notification or forced detection.
        /// </summary>
        void IEntityServices.ResetEntityId()
        {
            _RecordID = 0;
        }

        /// <summary>
        /// Created once and shared by all instances, because its property name is always empty.
        /// </summary>
        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(string.Empty);
    }
}
