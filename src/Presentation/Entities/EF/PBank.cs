/*
 * Maps one row of the Bank table for Entity Framework Core and raises change notifications around
 * each scalar write. Each scalar setter compares the new value with the stored one, raises
 * PropertyChanging, stores the value, raises PropertyChanged with the property name, then asks the
 * injected change-detection service to run. The BankFeedAccount collection is a NotifyingHashSet
 * built in the constructor and given two callbacks that point a feed account's Bank at this entity
 * or clear it. Lazy loading, load invocation and change detection come from services set through
 * the constructor or SetServices and dropped by ClearServices; while they are null, reads and
 * writes skip them.
 */
namespace VALNEVIK.Huxley.Presentation.Entities.EF
{
    using VALNEVIK.Huxley.API;
    using VALNEVIK.Huxley.Utilities.Context;
    using Microsoft.EntityFrameworkCore;
    using Microsoft.EntityFrameworkCore.Infrastructure;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    using System.Data.SqlTypes;

    /// <summary>
    /// All three service fields and both event backing fields are NonSerialized, so a deserialized
    /// copy has no subscribers and no services until SetServices runs again.
    /// </summary>
    [System.Serializable]
    [Table("Bank")]
    public class PBank : IEFPresentationEntity, IEntity, INotifyPropertyChanging, INotifyPropertyChanged, IEntityServices
    {
        [Mapped]
        [Key]
        [Column("RecordID")]
        public int RecordID
        {
            get
            {
                return this._RecordID;
            }
            set
            {
                // Writing the id it already holds raises no events and requests no change
                // detection.
                if (this._RecordID != value)
                {
                    SendPropertyChanging();
                    this._RecordID = value;
                    SendPropertyChanged("RecordID");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }
        private int _RecordID;

        /// <summary>
        /// Timestamp marks this column as the EF Core concurrency token for the row.
        /// </summary>
        [Mapped]
        [Timestamp]
        [Column("ChangeCtr")]
        public byte[] ChangeCtr
        {
            get
            {
                return this._ChangeCtr;
            }
            set
            {
                // On byte arrays != compares references, so assigning a new array with the same
                // bytes still counts as a change and raises both events.
                if (this._ChangeCtr != value)
                {
                    SendPropertyChanging();
                    this._ChangeCtr = value;
                    SendPropertyChanged("ChangeCtr");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }
        private byte[] _ChangeCtr;

        [Mapped]
        [Column("Code")]
        [StringLength(10)]
        public string Code
        {
            get
            {
                return this._Code;
            }
            set
            {
                // String != compares contents ordinally, so null and an empty string count as
                // different values.
                if (this._Code != value)
                {
                    SendPropertyChanging();
                    this._Code = value;
                    SendPropertyChanged("Code");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }
        private string _Code;

        [Mapped]
        [Column("Name")]
        [StringLength(255)]
        public string Name
        {
            get
            {
                return this._Name;
            }
            set
            {
                if (this._Name != value)
                {
                    SendPropertyChanging();
                    this._Name = value;
                    SendPropertyChanged("Name");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }
        private string _Name;

        [Mapped]
        [Column("IsActive")]
        public bool IsActive
        {
            get
            {
                return this._IsActive;
            }
            set
            {
                if (this._IsActive != value)
                {
                    SendPropertyChanging();
                    this._IsActive = value;
                    SendPropertyChanged("IsActive");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }
        private bool _IsActive;

        [Mapped]
        public ICollection<PBankFeedAccount> BankFeedAccount
        {
            get
            {
                // Each read asks the loader to load the navigation by name before the field is
                // returned, so reading this property can reach the database while a loader is set.
                if (_LazyLoader != null) _LazyLoader.Load(this, "BankFeedAccount");
                if (_LoadInvoker != null) _LoadInvoker.Invoke(this._BankFeedAccount);
                return this._BankFeedAccount;
            }
            set
            {
                // Unlike the scalar setters, replacing the collection raises no PropertyChanging
                // or PropertyChanged; only a NotifyingHashSet has services injected, so any other
                // collection type gets none.
                this._BankFeedAccount = value;
                if (value is NotifyingHashSet<PBankFeedAccount> notifyingHashSet) notifyingHashSet.InjectEntityServices(this);
                ((IEntityServices)this).ForceDetectChanges();
            }
        }
        private ICollection<PBankFeedAccount> _BankFeedAccount;

        public PBank()
        {
            // The set receives this entity plus the attach and detach callbacks below, which keep
            // each member's Bank pointing here.
            this._BankFeedAccount = new NotifyingHashSet<PBankFeedAccount>(this, this.attach_BankFeedAccount, this.detach_BankFeedAccount);
        }

        /// <summary>
        /// EF Core can bind an ILazyLoader through this constructor; the services it passes are
        /// kept by SetServices, which fills only null slots.
        /// </summary>
        public PBank(ILazyLoader lazyLoader, ILoadInvoker loadInvoker) : this()
        {
            _LazyLoader = lazyLoader;
            _LoadInvoker = loadInvoker;
        }

        /// <summary>
        /// PBankFeedAccount.Bank copies this value into its BankId, so a bank whose RecordID is
        /// still 0 yields BankId 0, not null.
        /// </summary>
        int IEntityServices.RealId => this._RecordID;

        [NonSerialized]
        protected ILazyLoader _LazyLoader;

        [NonSerialized]
        protected ILoadInvoker _LoadInvoker;

        [NonSerialized]
        protected IForceDetectChanges _ForceDetectChanges;

        [field: NonSerialized]
        public event PropertyChangingEventHandler PropertyChanging;

        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Every changing event carries the one shared args object with an empty property name, so
        /// listeners cannot tell which property is about to change.
        /// </summary>
        protected virtual void SendPropertyChanging()
        {
            if ((this.PropertyChanging != null))
            {
                this.PropertyChanging(this, emptyChangingEventArgs);
            }
        }

        protected virtual void SendPropertyChanged(string propertyName)
        {
            if ((this.PropertyChanged != null))
            {
                this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        /// <summary>
        /// Setting entity.Bank runs the feed account's Bank setter, which adds the account to this
        /// set; because that setter stores this bank before adding, any call back into it hits its
        /// ReferenceEquals check and ends.
        /// </summary>
        private void attach_BankFeedAccount(PBankFeedAccount entity)
        {
            this.SendPropertyChanging();
            entity.Bank = this;
        }

        private void detach_BankFeedAccount(PBankFeedAccount entity)
        {
            this.SendPropertyChanging();
            entity.Bank = null;
        }

        /// <summary>
        /// A factory is invoked only for a slot that is still null, so services supplied earlier
        /// are never replaced.
        /// </summary>
        void IEntityServices.SetServices(Func<ILazyLoader> lazyLoader, Func<ILoadInvoker> loadInvoker, Func<IForceDetectChanges> forceDetectChanges)
        {
            if (_LazyLoader == null) _LazyLoader = lazyLoader.Invoke();
            if (_LoadInvoker == null) _LoadInvoker = loadInvoker.Invoke();
            if (_ForceDetectChanges == null) _ForceDetectChanges = forceDetectChanges.Invoke();
        }

        /// <summary>
        /// After this, navigation getters stop loading and the change-detection request in every
        /// setter does nothing.
        /// </summary>
        void IEntityServices.ClearServices()
        {
            _LazyLoader = null;
            _LoadInvoker = null;
            _ForceDetectChanges = null;
        }

        void IEntityServices.ForceDetectChanges()
        {
            _ForceDetectChanges?.ForceDetectChanges();
        }

        /// <summary>
        /// Writes the backing field directly, so no events are raised and no change detection is
        /// requested.
        /// </summary>
        void IEntityServices.ResetEntityId()
        {
            this._RecordID = default(int);
        }

        /// <summary>
        /// One static instance is shared by all PBank objects so no args are allocated per change.
        /// </summary>
        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(string.Empty);
    }
}
