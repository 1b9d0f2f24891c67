/*
 * Holds one FormPaymentSettings row for Entity Framework: enable flags for direct deposit, mail
 * and PayId, free-text bank and account fields, a PayId value with an integer type code, and an
 * optional link to a PBankingDetails record. Every mapped setter follows the same sequence: skip
 * if the value is unchanged, raise PropertyChanging, store the value, raise PropertyChanged with
 * the property name, then ask the injected change-detection service to rescan. Lazy-loading and
 * load-invoking services arrive through the constructor or through IEntityServices.SetServices,
 * and the BankingDetails getter uses them to fill the navigation before it is read. The
 * BankingDetails setter keeps both ends of the relationship and the foreign key in step.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.ComponentModel;
using Microsoft.EntityFrameworkCore.Infrastructure;
using VALNEVIK.Huxley.Utilities.Context;

namespace VALNEVIK.Huxley.Presentation.Entities.EF
{
    /// <summary>
    /// Only the data fields are serialized; the service fields and event backing fields are
    /// excluded, so a deserialized copy has no loader, no change detection and no subscribers until
    /// SetServices is called again.
    /// </summary>
    [Serializable()]
    [Table("FormPaymentSettings")]
    public class PFormPaymentSettings : IEFPresentationEntity
    {
        #region Private attributes and relationships

        private int _RecordID;
        private byte[] _ChangeCtr;
        private bool _EnableDirectDeposit;
        private bool _EnableMail;
        /// <summary>
        /// Foreign key to PBankingDetails; null means no banking record is linked. Setting
        /// BankingDetailsId alone does not touch the BankingDetails navigation field.
        /// </summary>
        private int? _BankingDetailsId;
        private string _BankNumber;
        private string _AccountNumber;
        private string _AccountName;
        private string _BankName;
        private bool _EnablePayId;
        private string _PayIdValue;
        /// <summary>
        /// No range check is made, so any int is stored as given.
        /// </summary>
        private int _PayIdTypeEnum;
        private PBankingDetails _BankingDetails;
        #endregion
        #region Lazyloading notification implementation

        /// <summary>
        /// Set by the two-argument constructor or by SetServices; while it is null, navigation
        /// getters return whatever the backing field already holds without loading.
        /// </summary>
        [NonSerialized]
        protected ILazyLoader _LazyLoader;
        [NonSerialized]
        protected ILoadInvoker _LoadInvoker;
        /// <summary>
        /// Only SetServices fills this, so an entity built with either constructor requests no
        /// change detection until SetServices runs.
        /// </summary>
        [NonSerialized]
        protected IForceDetectChanges _ForceDetectChanges;
        #endregion
        #region Events for notifying property and collection changes

        #region Events

        [field: NonSerialized]
        public event PropertyChangingEventHandler PropertyChanging;
        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        #endregion Events
        #region Methods

        /// <summary>
        /// Always raised with an empty property name through the shared static args, so listeners
        /// learn that something is about to change but not which property.
        /// </summary>
        protected virtual void SendPropertyChanging()
        {
            if ((PropertyChanging != null))
            {
                PropertyChanging(this, emptyChangingEventArgs);
            }
        }
        /// <summary>
        /// One args instance is reused for every PropertyChanging raise, so no allocation happens
        /// per call.
        /// </summary>
        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
        /// <summary>
        /// Unlike SendPropertyChanging, this allocates fresh args carrying the property name.
        /// </summary>
        protected virtual void SendPropertyChanged(String propertyName)
        {
            if ((PropertyChanged != null))
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        #endregion Methods
        #endregion
        /// <summary>
        /// Starts with no linked banking record; BankingDetailsId also stays at its default of
        /// null.
        /// </summary>
        public PFormPaymentSettings()
        {
            this._BankingDetails = null;
        }
        /// <summary>
        /// Takes the loader services at construction, as EF Core can inject ILazyLoader this way;
        /// the change-detection service is still left for SetServices to supply.
        /// </summary>
        public PFormPaymentSettings(ILazyLoader lazyLoader, ILoadInvoker loadInvoker)
            : this()
        {
            this._LazyLoader = lazyLoader;
            this._LoadInvoker = loadInvoker;
        }

        [Mapped()]
        [Key()]
        [Column("RecordID")]
        public int RecordID
        {
            get
            {
                return this._RecordID;
            }
            set
            {
                // The equality check makes reassigning the same value silent: no events fire and
                // no change detection is requested.
                if ((this._RecordID != value))
                {
                    this.SendPropertyChanging();
                    this._RecordID = value;
                    this.SendPropertyChanged("RecordID");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        [Mapped()]
        [Timestamp()]
        [Column("ChangeCtr")]
        public byte[] ChangeCtr
        {
            get
            {
                return this._ChangeCtr;
            }
            set
            {
                // For byte[] this operator compares references, so assigning a new array with
                // identical bytes still counts as a change and raises both events.
                if ((this._ChangeCtr != value))
                {
                    this.SendPropertyChanging();
                    this._ChangeCtr = value;
                    this.SendPropertyChanged("ChangeCtr");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        [Mapped()]
        [Column("EnableDirectDeposit")]
        public bool EnableDirectDeposit
        {
            get
            {
                return this._EnableDirectDeposit;
            }
            set
            {
                if ((this._EnableDirectDeposit != value))
                {
                    this.SendPropertyChanging();
                    this._EnableDirectDeposit = value;
                    this.SendPropertyChanged("EnableDirectDeposit");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        [Mapped()]
        [Column("EnableMail")]
        public bool EnableMail
        {
            get
            {
                return this._EnableMail;
            }
            set
            {
                if ((this._EnableMail != value))
                {
                    this.SendPropertyChanging();
                    this._EnableMail = value;
                    this.SendPropertyChanged("EnableMail");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        [Mapped()]
        [Column("BankingDetailsId")]
        public int? BankingDetailsId
        {
            get
            {
                return this._BankingDetailsId;
            }
            set
            {
                // Lifted comparison on int?: null to 5 or 5 to null counts as a change, while null
                // to null does not.
                if ((this._BankingDetailsId != value))
                {
                    this.SendPropertyChanging();
                    this._BankingDetailsId = value;
                    this.SendPropertyChanged("BankingDetailsId");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        [Mapped()]
        [StringLength(255)]
        [Column("BankNumber")]
        public string BankNumber
        {
            get
            {
                return this._BankNumber;
            }
            set
            {
                // String inequality compares contents, so assigning an equal string raises
                // nothing. StringLength(255) is an annotation only; this setter does not check
                // length.
                if ((this._BankNumber != value))
                {
                    this.SendPropertyChanging();
                    this._BankNumber = value;
                    this.SendPropertyChanged("BankNumber");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        [Mapped()]
        [StringLength(255)]
        [Column("AccountNumber")]
        public string AccountNumber
        {
            get
            {
                return this._AccountNumber;
            }
            set
            {
                if ((this._AccountNumber != value))
                {
                    this.SendPropertyChanging();
                    this._AccountNumber = value;
                    this.SendPropertyChanged("AccountNumber");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        [Mapped()]
        [StringLength(255)]
        [Column("AccountName")]
        public string AccountName
        {
            get
            {
                return this._AccountName;
            }
            set
            {
                if ((this._AccountName != value))
                {
                    this.SendPropertyChanging();
                    this._AccountName = value;
                    this.SendPropertyChanged("AccountName");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        [Mapped()]
        [StringLength(255)]
        [Column("BankName")]
        public string BankName
        {
            get
            {
                return this._BankName;
            }
            set
            {
                if ((this._BankName != value))
                {
                    this.SendPropertyChanging();
                    this._BankName = value;
                    this.SendPropertyChanged("BankName");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        [Mapped()]
        [Column("EnablePayId")]
        public bool EnablePayId
        {
            get
            {
                return this._EnablePayId;
            }
            set
            {
                if ((this._EnablePayId != value))
                {
                    this.SendPropertyChanging();
                    this._EnablePayId = value;
                    this.SendPropertyChanged("EnablePayId");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        [Mapped()]
        [StringLength(255)]
        [Column("PayIdValue")]
        public string PayIdValue
        {
            get
            {
                return this._PayIdValue;
            }
            set
            {
                if ((this._PayIdValue != value))
                {
                    this.SendPropertyChanging();
                    this._PayIdValue = value;
                    this.SendPropertyChanged("PayIdValue");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        [Mapped()]
        [Column("PayIdTypeEnum")]
        public int PayIdTypeEnum
        {
            get
            {
                return this._PayIdTypeEnum;
            }
            set
            {
                if ((this._PayIdTypeEnum != value))
                {
                    this.SendPropertyChanging();
                    this._PayIdTypeEnum = value;
                    this.SendPropertyChanged("PayIdTypeEnum");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        [Mapped()]
        public PBankingDetails BankingDetails
        {
            get
            {
                // The loader is asked to fill BankingDetails first, then the field goes to the
                // load invoker. With neither service set, the field is returned as is and may be
                // null even when BankingDetailsId has a value.
                this._LazyLoader?.Load(this, "BankingDetails");
                this._LoadInvoker?.Invoke(_BankingDetails);
                return this._BankingDetails;
            }
            set
            {
                var previous = this._BankingDetails;
                // Reference comparison: reassigning the same object does nothing.
                if ((previous != value))
                {
                    this.SendPropertyChanging();

                    if ((previous != null))
                    {
                        // The field is cleared before the removal, so if removing from the old
                        // parent's collection calls back into this setter with null, that call
                        // sees no change and returns at once.
                        this._BankingDetails = null;
                        previous.FormPaymentSettings.Remove(this);
                    }

                    // Assigned before the Add below for the same reason: a callback with the same
                    // object finds the field already set.
                    this._BankingDetails = value;

                    if ((value != null))
                    {
                        value.FormPaymentSettings.Add(this);
                        // The key is copied from the new parent's RealId and written to the field
                        // directly, so no BankingDetailsId change event fires; a parent whose
                        // RealId is 42 leaves BankingDetailsId at 42.
                        this._BankingDetailsId = ((IEntityServices)value).RealId;
                    }
                    else
                    {
                        // Unlinking clears the foreign key to null.
                        this._BankingDetailsId = default(Nullable<int>);
                    }
                    this.SendPropertyChanged("BankingDetails");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }
        #region Infrastructure implementation

        /// <summary>
        /// Exposes the primary key to related entities, which copy it into their foreign keys.
        /// </summary>
        int IEntityServices.RealId
        {
            get
            {
                return this._RecordID;
            }
        }

        /// <summary>
        /// Fills only the services that are still missing, so ones passed to the constructor are
        /// kept and each factory is invoked only when its slot is empty; a second call changes
        /// nothing.
        /// </summary>
        void IEntityServices.SetServices(Func<ILazyLoader> lazyLoader, Func<ILoadInvoker> loadInvoker, Func<IForceDetectChanges> forceDetectChanges)
        {
            if (this._LazyLoader == null)
            {
                this._LazyLoader = lazyLoader();
            }

            if (this._LoadInvoker == null)
            {
                this._LoadInvoker = loadInvoker();
            }
            if (this._ForceDetectChanges == null)
            {
                this._ForceDetectChanges = forceDetectChanges();
            }
        }

        /// <summary>
        /// Afterwards navigation getters stop loading and setters stop requesting change detection
        /// until SetServices runs again.
        /// </summary>
        void IEntityServices.ClearServices()
        {
            this._LazyLoader = null;
            this._LoadInvoker = null;
            this._ForceDetectChanges = null;
        }
        /// <summary>
        /// Does nothing when no change-detection service is set, so setters work on detached
        /// entities.
        /// </summary>
        void IEntityServices.ForceDetectChanges()
        {
            if (this._ForceDetectChanges != null)
            {
                this._ForceDetectChanges.ForceDetectChanges();
            }
        }

        /// <summary>
        /// Writes the key field directly rather than through the RecordID setter, so no events fire
        /// and no change detection is requested.
        /// </summary>
        void IEntityServices.ResetEntityId()
        {
            this._RecordID = 0;
        }
        #endregion
    }
}
