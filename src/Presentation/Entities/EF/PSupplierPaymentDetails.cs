/*
 * Maps one row of the SupplierPaymentDetails table to an entity that reports its own changes. Each
 * scalar setter ignores a value equal to the current one. On a real change it raises
 * PropertyChanging, stores the value, raises PropertyChanged with the property name, then asks the
 * injected change-detection service to run. The two navigation getters ask an injected lazy loader
 * to fill the reference before returning it. The two navigation setters move this entity between
 * the related entities' SupplierPaymentDetails collections. Services come from the constructor or
 * SetServices, and ClearServices drops them.
 */
using VALNEVIK.Huxley.Utilities.Context;
using Microsoft.EntityFrameworkCore.Infrastructure;
using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Collections.Generic;

namespace VALNEVIK.Huxley.Presentation.Entities.EF
{
    /// <summary>
    /// Serializable, but the service fields and both events are NonSerialized, so a deserialized
    /// copy has no loader, invoker, change-detection hook or subscribers until they are supplied
    /// again.
    /// </summary>
    [Serializable]
    [Table("SupplierPaymentDetails")]
    public class PSupplierPaymentDetails : IEFPresentationEntity, IEntity
    {
        #region Private Fields
    
        private int _RecordID;
        private byte[] _ChangeCtr;
        private int _SupplierId;
        private bool _PayElectronically;
        private int? _RemittanceMethod;
        private string _Email;
        /// <summary>
        /// Also written directly by the BankingDetails setter, which then raises no
        /// BankingDetailsId change event.
        /// </summary>
        private int? _BankingDetailsId;
        private string _Fax;
        private PBankingDetails _BankingDetails;
        private PCard _Card;

        #endregion

        #region Public Constructors
    
        /// <summary>
        /// Leaves all three services null, so getters return the bare fields and setters skip
        /// forced change detection until SetServices runs.
        /// </summary>
        public PSupplierPaymentDetails()
        {
            _BankingDetails = null;
            _Card = null;
        }

        /// <summary>
        /// Only the loader and invoker are set here; _ForceDetectChanges stays null until
        /// SetServices. SetServices then keeps these two because they are already non-null.
        /// </summary>
        public PSupplierPaymentDetails(ILazyLoader lazyLoader, ILoadInvoker loadInvoker) : this()
        {
            this._LazyLoader = lazyLoader;
            this._LoadInvoker = loadInvoker;
        }

        #endregion

        #region Public Properties        
    
        [Mapped, Key, Column("RecordID")]
        public int RecordID
        {
            get
            {
                return _RecordID;
            }
            set
            {
                // Equality guard used by every scalar setter: assigning 5 when RecordID is already
                // 5 raises no events and requests no detection.
                if(_RecordID != value)
                {
                    SendPropertyChanging();
                    _RecordID = value;
                    SendPropertyChanged("RecordID");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }
        
        [Timestamp, Column("ChangeCtr"), Mapped]
        public byte[] ChangeCtr
        {
            get
            {
                return _ChangeCtr;
            }
            set
            {
                // The byte arrays are compared by reference, so a new array holding the same bytes
                // still counts as a change and raises both events.
                if(_ChangeCtr != value)
                {
                    SendPropertyChanging();
                    _ChangeCtr = value;
                    SendPropertyChanged("ChangeCtr");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }
        
        [Mapped, Column("SupplierId")]
        public int SupplierId
        {
            get
            {
                return _SupplierId;
            }
            set
            {
                if(_SupplierId != value)
                {
                    SendPropertyChanging();
                    _SupplierId = value;
                    SendPropertyChanged("SupplierId");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }
        
        [Mapped, Column("PayElectronically")]
        public bool PayElectronically
        {
            get
            {
                return _PayElectronically;
            }
            set
            {
                if(_PayElectronically != value)
                {
                    SendPropertyChanging();
                    _PayElectronically = value;
                    SendPropertyChanged("PayElectronically");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }
        
        [Mapped, Column("RemittanceMethod")]
        public int? RemittanceMethod
        {
            get
            {
                return _RemittanceMethod;
            }
            set
            {
                // The lifted != treats null and 0 as different, so going from null to 0 raises the
                // events.
                if (_RemittanceMethod != value)
                {
                    SendPropertyChanging();
                    _RemittanceMethod = value;
                    SendPropertyChanged("RemittanceMethod");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }
        
        [Mapped, Column("Email"), StringLength(256)]
        public string Email
        {
            get
            {
                return _Email;
            }
            set
            {
                // String != compares contents, so a different string instance with the same text
                // is not a change.
                if(_Email != value)
                {
                    SendPropertyChanging();
                    _Email = value;
                    SendPropertyChanged("Email");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }
        
        [Mapped, Column("BankingDetailsId")]
        public int? BankingDetailsId
        {
            get
            {
                return _BankingDetailsId;
            }
            set
            {
                if (_BankingDetailsId != value)
                {
                    SendPropertyChanging();
                    _BankingDetailsId = value;
                    SendPropertyChanged("BankingDetailsId");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }
        
        [Mapped, Column("Fax"), StringLength(50)]
        public string Fax
        {
            get
            {
                return _Fax;
            }
            set
            {
                if(_Fax != value)
                {
                    SendPropertyChanging();
                    _Fax = value;
                    SendPropertyChanged("Fax");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }
        
        [Mapped]
        public PBankingDetails BankingDetails
        {
            get
            {
                // ILazyLoader.Load loads the navigation named "BankingDetails" on this entity if
                // it is not already loaded. The field, possibly just filled, is then handed to the
                // load invoker. With neither service set, the getter just returns the field.
                if (_LazyLoader != null)
                    _LazyLoader.Load(this, "BankingDetails");
                if (_LoadInvoker != null)
                    _LoadInvoker.Invoke(_BankingDetails);
                return _BankingDetails;
            }
            set
            {
                // Setter compares by reference, so only a different object, or null versus
                // non-null, counts as a change.
                PBankingDetails previousValue = _BankingDetails;
                if (!ReferenceEquals(previousValue, value))
                {
                    SendPropertyChanging();
                    if (previousValue != null)
                    {
                        // The field is cleared before Remove. If the removal assigns this property
                        // back to null, the ReferenceEquals guard sees no change and the setter
                        // does not re-enter.
                        _BankingDetails = null;
                        previousValue.SupplierPaymentDetails.Remove(this);
                    }
                    // Stored before Add for the same reason: if adding points this property at the
                    // same entity, the assignment is a no-op.
                    _BankingDetails = value;
                    if (value != null)
                    {
                        value.SupplierPaymentDetails.Add(this);
                        // Copies the foreign key from the related entity's RealId. For example, a
                        // PBankingDetails whose RealId is 42 leaves BankingDetailsId at 42. The
                        // key goes straight into the field, so only "BankingDetails" is announced.
                        _BankingDetailsId = ((IEntityServices)value).RealId;
                    }
                    else
                    {
                        // Detaching the navigation also clears the key to null, so the two never
                        // disagree after this setter.
                        _BankingDetailsId = default(int?);
                    }
                    SendPropertyChanged("BankingDetails");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }
        
        /// <summary>
        /// Same lazy-load getter and two-sided collection bookkeeping as BankingDetails, keyed on
        /// the Card navigation.
        /// </summary>
        [Mapped]
        public PCard Card
        {
            get
            {
                if (_LazyLoader != null)
                    _LazyLoader.Load(this, "Card");
                if(_LoadInvoker != null)
                    _LoadInvoker.Invoke(_Card);
                return _Card;
            }
            set
            {
                PCard previousValue = _Card;
                if (!ReferenceEquals(previousValue, value))
                {
                    SendPropertyChanging();
                    if (previousValue != null)
                    {
                        _Card = null;
                        previousValue.SupplierPaymentDetails.Remove(this);
                    }
                    _Card = value;
                    if (value != null)
                    {
                        value.SupplierPaymentDetails.Add(this);
                        _SupplierId = ((IEntityServices)value).RealId;
                    }
                    else
                    {
                        _SupplierId = default(int);
                    }
                    SendPropertyChanged("Card");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }
        

        /// <summary>
        /// Exposes the record key through the interface; the navigation setters here read the same
        /// member from related entities to copy their keys.
        /// </summary>
        int IEntityServices.RealId => _RecordID;

        #endregion

        #region Public Events

        [field: NonSerialized]
        public event PropertyChangingEventHandler PropertyChanging;
        
        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;
        
        #endregion

        #region Protected Fields

        [NonSerialized]
        protected ILazyLoader _LazyLoader;

        [NonSerialized]
        protected ILoadInvoker _LoadInvoker;

        /// <summary>
        /// Set only through SetServices, never by a constructor.
        /// </summary>
        [NonSerialized]
        protected IForceDetectChanges _ForceDetectChanges;

        #endregion

        #region Protected Methods

        /// <summary>
        /// Raised before the backing field changes. It passes the shared args carrying an empty
        /// property name, so handlers cannot tell which property is about to change.
        /// </summary>
        protected virtual void SendPropertyChanging()
        {
            if ((PropertyChanging != null))
            {
                PropertyChanging(this, emptyChangingEventArgs);
            }
        }
        
        /// <summary>
        /// Allocates fresh args each call carrying the literal name passed by the setter, which
        /// matches the property name.
        /// </summary>
        protected virtual void SendPropertyChanged(String propertyName)
        {
            if ((PropertyChanged != null))
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        /// <summary>
        /// Fills only the services that are still null, calling each factory only when needed. A
        /// second call, or services given to the constructor, are never replaced.
        /// </summary>
        void IEntityServices.SetServices(Func<ILazyLoader> lazyLoader, Func<ILoadInvoker> loadInvoker, Func<IForceDetectChanges> forceDetectChanges)
        {
            if (_LazyLoader == null) _LazyLoader = lazyLoader();
            if (_LoadInvoker == null) _LoadInvoker = loadInvoker();
            if (_ForceDetectChanges == null) _ForceDetectChanges = forceDetectChanges();
        }

        /// <summary>
        /// After this, getters stop loading and setters stop requesting change detection until
        /// SetServices supplies new services.
        /// </summary>
        void IEntityServices.ClearServices()
        {
            _LazyLoader = null;
            _LoadInvoker = null;
            _ForceDetectChanges = null;
        }

        /// <summary>
        /// Called at the end of every setter that changes something; it does nothing when no
        /// service is present.
        /// </summary>
        void IEntityServices.ForceDetectChanges()
        {
            if (_ForceDetectChanges != null)
                _ForceDetectChanges.ForceDetectChanges();
        }

        void IEntityServices.ResetEntityId()
        {
            // Written directly, with no events and no detection request; RealId returns 0
            // afterwards.
            _RecordID = default(int);
        }

        #endregion

        /// <summary>
        /// One static instance shared by every PSupplierPaymentDetails, since the args carry no
        /// per-change data.
        /// </summary>
        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
    }
}
