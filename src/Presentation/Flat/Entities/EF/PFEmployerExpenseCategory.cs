/*
 * Maps the EmployerExpenseCategory table as a change-notifying entity that holds only its key,
 * RecordID, and the ChangeCtr concurrency token, with no navigation properties. Each setter that
 * gets a new value raises PropertyChanging, writes the field, raises PropertyChanged with the
 * property name, and then asks the injected IForceDetectChanges, if there is one, to run.
 */
using System;
using System.Data.SqlTypes;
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
    /// Services and event fields are not serialized, so a deserialized copy has none until
    /// SetServices runs.
    /// </summary>
    [Serializable]
    [Table("EmployerExpenseCategory")]
    public class PFEmployerExpenseCategory : IEFFlatPresentationEntity, IEntity, INotifyPropertyChanging, INotifyPropertyChanged, IEntityServices
    {
        #region Private Fields

        /// <summary>
        /// The key is spelled RecordID here, and RealId and ResetEntityId use this field.
        /// </summary>
        private int _RecordID;
        private byte[] _ChangeCtr;

        #endregion
        
        #region Navigation Property Storage

        #endregion

        #region Foreign Keys

        #endregion

        #region EntityServices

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
        [Column("RecordID")]
        public int RecordID
        {
            get
            {
                return _RecordID;
            }
            set
            {
                // An equal value returns early, so no events fire and no detection is forced.
                if (_RecordID != value)
                {
                    SendPropertyChanging();

                    _RecordID = value;
                    SendPropertyChanged("RecordID");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        /// <summary>
        /// [Timestamp] makes EF Core treat ChangeCtr as a row version for optimistic concurrency.
        /// As a byte[], it is compared by reference in the setter below.
        /// </summary>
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

        /// <summary>
        /// Nothing to initialise, because there are no references or collections.
        /// </summary>
        public PFEmployerExpenseCategory()
        {
        }

        /// <summary>
        /// Sets the loader and invoker. _ForceDetectChanges stays null until SetServices supplies
        /// it, so setters skip detection until then.
        /// </summary>
        public PFEmployerExpenseCategory(ILazyLoader lazyLoader, ILoadInvoker loadInvoker) : this()
        {
            _LazyLoader = lazyLoader;
            _LoadInvoker = loadInvoker;
        }

        #endregion

        #region IEntityServices Implementation

        /// <summary>
        /// Each factory is called only when its field is still null, so services that are already
        /// set are kept.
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
        /// Drops all three services, so setters stop forcing change detection.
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
        /// Zeroes the key field directly, without events or forced detection.
        /// </summary>
        void IEntityServices.ResetEntityId()
        {
            _RecordID = default(int);
        }

        /// <summary>
        /// Returns the key straight from the backing field.
        /// </summary>
        int IEntityServices.RealId { get { return _RecordID; } }

        #endregion
    }
}
