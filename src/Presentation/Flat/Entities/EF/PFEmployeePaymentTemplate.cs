/*
 * Entity mapped to the "EmployeePaymentTemplate" table. It holds the payment's scalar columns,
 * three parent references (PayRun, Card, Category) and three child collections, and it keeps both
 * ends of each relationship in step. Scalar setters do nothing when the value is unchanged.
 * Otherwise they raise PropertyChanging, store the value, raise PropertyChanged with the property
 * name, then run change detection through the injected service. Navigation getters first let the
 * lazy loader and load invoker, when present, fill the backing field. Reference setters move this
 * entity from the old parent's collection to the new one and copy the new parent's RealId into the
 * matching foreign-key field. Child collections are NotifyingHashSets built with attach and detach
 * callbacks that set or clear each child's back-reference.
 */
using VALNEVIK.Huxley.API;
using VALNEVIK.Huxley.Utilities.Context;
using Microsoft.EntityFrameworkCore.Infrastructure;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data.SqlTypes;
using System.ComponentModel.DataAnnotations.Schema;

namespace VALNEVIK.Huxley.Presentation.Flat.Entities.EF {
    /// <summary>
    /// There are public properties, constructors and helper methods in this class.
    /// </summary>
    [Serializable]
    [System.ComponentModel.DataAnnotations.Schema.Table("EmployeePaymentTemplate")]
    public class PFEmployeePaymentTemplate : IEFFlatPresentationEntity {
        #region Private members
        /// <summary>
        /// A single static instance that every SendPropertyChanging call reuses. Its property name
        /// is String.Empty, so PropertyChanging handlers are not told which property is about to
        /// change.
        /// </summary>
        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

        /// <summary>
        /// Key value, also returned by IEntityServices.RealId. ResetEntityId sets it back to 0
        /// without raising any events.
        /// </summary>
        private int _RecordID;
        /// <summary>
        /// Row-version bytes. The setter compares array references, so assigning a new array with
        /// the same contents still counts as a change.
        /// </summary>
        private byte[] _ChangeCtr;
        private string _Address;
        private string _Memo;
        private string _TransactionNumber;
        private bool _ChequeAlreadyPrinted;
        private int _DeliveryStatus;
        private decimal _NetAmount;
        private int _EmployeePaymentMethod;
        private bool _IsActive;
        /// <summary>
        /// Nullable column: null is a valid stored value and differs from 0 in the setter's
        /// comparison.
        /// </summary>
        private int? _EtpReason;
        /// <summary>
        /// Foreign keys written directly by the PayRun and Card setters, which set them to 0 when
        /// the reference is cleared.
        /// </summary>
        private int _PayRunId;
        private int _CardId;
        /// <summary>
        /// Foreign key written directly by the Category setter, which sets it to null rather than 0
        /// when the reference is cleared.
        /// </summary>
        private int? _CategoryId;

        /// <summary>
        /// Navigation backing fields. Setters read these directly, not through the getters, so
        /// assigning a reference never calls the lazy loader.
        /// </summary>
        private PFPayRun _PayRun;
        private PFCard _Card;
        private PFCategory _Category;
        private ICollection<PFEmployeePaymentTemplateAllocation> _EmployeePaymentTemplateAllocation;
        private ICollection<PFEmployeePaymentTemplateLine> _EmployeePaymentTemplateLine;
        private ICollection<PFEmployeePaymentTemplateTimeAllocation> _EmployeePaymentTemplateTimeAllocation;
        /// <summary>
        /// The three service fields are excluded from serialization, so a deserialized instance has
        /// no loader, invoker or change detector until SetServices runs.
        /// </summary>
        [NonSerialized]
        protected ILazyLoader _LazyLoader;
        [NonSerialized]
        protected ILoadInvoker _LoadInvoker;
        [NonSerialized]
        protected IForceDetectChanges _ForceDetectChanges;
        #endregion

        /// <summary>
        /// There are no comments for PFEmployeePaymentTemplateEF in the schema.
        /// </summary>
        public PFEmployeePaymentTemplate() {
            _PayRun = null;
            _Card = null;
            _Category = null;
            // Each child collection gets this entity as owner plus a pair of callbacks. Attach
            // points the child at this template and detach clears the child's reference.
            _EmployeePaymentTemplateAllocation = new NotifyingHashSet<PFEmployeePaymentTemplateAllocation>(this, attach_EmployeePaymentTemplateAllocation, detach_EmployeePaymentTemplateAllocation);
            _EmployeePaymentTemplateLine = new NotifyingHashSet<PFEmployeePaymentTemplateLine>(this, attach_EmployeePaymentTemplateLine, detach_EmployeePaymentTemplateLine);
            _EmployeePaymentTemplateTimeAllocation = new NotifyingHashSet<PFEmployeePaymentTemplateTimeAllocation>(this, attach_EmployeePaymentTemplateTimeAllocation, detach_EmployeePaymentTemplateTimeAllocation);
        }

        /// <summary>
        /// There are no comments for PFEmployeePaymentTemplateEF in the schema.
        /// </summary>
        public PFEmployeePaymentTemplate(ILazyLoader lazyLoader, ILoadInvoker loadInvoker)
            : this() {
            // _ForceDetectChanges is not set here, so setters on an instance built this way skip
            // change detection until SetServices supplies it.
            _LazyLoader = lazyLoader;
            _LoadInvoker = loadInvoker;
        }

        #region Public Properties
        /// <summary>
        /// There are no comments for RecordID in the schema.
        /// </summary>
        [Mapped]
        [System.ComponentModel.DataAnnotations.Key]
        [System.ComponentModel.DataAnnotations.Schema.Column("RecordID")]
        public int RecordID {
            get { return _RecordID; }
            set {
                // Equality guard: assigning the current value raises no events and does not
                // trigger change detection.
                if (_RecordID != value) {
                    SendPropertyChanging();
                    _RecordID = value;
                    SendPropertyChanged("RecordID");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }
        /// <summary>
        /// There are no comments for ChangeCtr in the schema.
        /// </summary>
        [Mapped]
        [System.ComponentModel.DataAnnotations.Timestamp]
        [System.ComponentModel.DataAnnotations.Schema.Column("ChangeCtr")]
        public byte[] ChangeCtr {
            get { return _ChangeCtr; }
            set {
                if (_ChangeCtr != value) {
                    SendPropertyChanging();
                    _ChangeCtr = value;
                    SendPropertyChanged("ChangeCtr");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }
        /// <summary>
        /// There are no comments for Address in the schema.
        /// </summary>
        [Mapped]
        [System.ComponentModel.DataAnnotations.StringLength(255)]
        [System.ComponentModel.DataAnnotations.Schema.Column("Address")]
        public string Address {
            get { return _Address; }
            set {
                if (_Address != value) {
                    SendPropertyChanging();
                    _Address = value;
                    SendPropertyChanged("Address");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }
        /// <summary>
        /// There are no comments for Memo in the schema.
        /// </summary>
        [Mapped]
        [System.ComponentModel.DataAnnotations.StringLength(255)]
        [System.ComponentModel.DataAnnotations.Schema.Column("Memo")]
        public string Memo {
            get { return _Memo; }
            set {
                if (_Memo != value) {
                    SendPropertyChanging();
                    _Memo = value;
                    SendPropertyChanged("Memo");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }
        /// <summary>
        /// There are no comments for TransactionNumber in the schema.
        /// </summary>
        [Mapped]
        [System.ComponentModel.DataAnnotations.StringLength(255)]
        [System.ComponentModel.DataAnnotations.Schema.Column("TransactionNumber")]
        public string TransactionNumber {
            get { return _TransactionNumber; }
            set {
                if (_TransactionNumber != value) {
                    SendPropertyChanging();
                    _TransactionNumber = value;
                    SendPropertyChanged("TransactionNumber");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }
        /// <summary>
        /// There are no comments for ChequeAlreadyPrinted in the schema.
        /// </summary>
        [Mapped]
        [System.ComponentModel.DataAnnotations.Schema.Column("ChequeAlreadyPrinted")]
        public bool ChequeAlreadyPrinted {
            get { return _ChequeAlreadyPrinted; }
            set {
                if (_ChequeAlreadyPrinted != value) {
                    SendPropertyChanging();
                    _ChequeAlreadyPrinted = value;
                    SendPropertyChanged("ChequeAlreadyPrinted");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }
        /// <summary>
        /// There are no comments for DeliveryStatus in the schema.
        /// </summary>
        [Mapped]
        [System.ComponentModel.DataAnnotations.Schema.Column("DeliveryStatus")]
        public int DeliveryStatus {
            get { return _DeliveryStatus; }
            set {
                if (_DeliveryStatus != value) {
                    SendPropertyChanging();
                    _DeliveryStatus = value;
                    SendPropertyChanged("DeliveryStatus");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }
        /// <summary>
        /// There are no comments for NetAmount in the schema.
        /// </summary>
        [Mapped]
        [System.ComponentModel.DataAnnotations.Schema.Column("NetAmount")]
        public decimal NetAmount {
            get { return _NetAmount; }
            set {
                if (_NetAmount != value) {
                    // Checks that the value fits the column's decimal(19,6) shape before anything
                    // is changed. Precision 19 with scale 6 leaves 13 integer digits, so
                    // 1234567890123.5 passes while 12345678901234 makes the conversion throw. The
                    // converted result is discarded and the original decimal is what gets stored.
                    try {
                        SqlDecimal s = new SqlDecimal(value);
                        SqlDecimal.ConvertToPrecScale(s, 19, 6);
                    }
                    catch (Exception e) {
                        // Any conversion failure is rethrown as a HuxleyDataException with the
                        // out-of-range code and the original exception as inner. Because this
                        // happens before SendPropertyChanging, a rejected value raises no events
                        // and leaves _NetAmount unchanged.
                        throw new HuxleyDataException(ExceptionCodes.DATEXOutOfRangeValue, e);
                    }

                    SendPropertyChanging();
                    _NetAmount = value;
                    SendPropertyChanged("NetAmount");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }
        /// <summary>
        /// There are no comments for EmployeePaymentMethod in the schema.
        /// </summary>
        [Mapped]
        [System.ComponentModel.DataAnnotations.Schema.Column("EmployeePaymentMethod")]
        public int EmployeePaymentMethod {
            get { return _EmployeePaymentMethod; }
            set {
                if (_EmployeePaymentMethod != value) {
                    SendPropertyChanging();
                    _EmployeePaymentMethod = value;
                    SendPropertyChanged("EmployeePaymentMethod");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }
        /// <summary>
        /// There are no comments for IsActive in the schema.
        /// </summary>
        [Mapped]
        [System.ComponentModel.DataAnnotations.Schema.Column("IsActive")]
        public bool IsActive {
            get { return _IsActive; }
            set {
                if (_IsActive != value) {
                    SendPropertyChanging();
                    _IsActive = value;
                    SendPropertyChanged("IsActive");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }
        /// <summary>
        /// There are no comments for EtpReason in the schema.
        /// </summary>
        [Mapped]
        [System.ComponentModel.DataAnnotations.Schema.Column("EtpReason")]
        public int? EtpReason {
            get { return _EtpReason; }
            set {
                if (_EtpReason != value) {
                    SendPropertyChanging();
                    _EtpReason = value;
                    SendPropertyChanged("EtpReason");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }
        /// <summary>
        /// There are no comments for PayRunId in the schema.
        /// </summary>
        [Mapped]
        [System.ComponentModel.DataAnnotations.Schema.Column("PayRunId")]
        public int PayRunId {
            get { return _PayRunId; }
            set {
                if (_PayRunId != value) {
                    SendPropertyChanging();
                    _PayRunId = value;
                    SendPropertyChanged("PayRunId");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }
        /// <summary>
        /// There are no comments for CardId in the schema.
        /// </summary>
        [Mapped]
        [System.ComponentModel.DataAnnotations.Schema.Column("CardId")]
        public int CardId {
            get { return _CardId; }
            set {
                if (_CardId != value) {
                    SendPropertyChanging();
                    _CardId = value;
                    SendPropertyChanged("CardId");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }
        /// <summary>
        /// There are no comments for CategoryId in the schema.
        /// </summary>
        [Mapped]
        [System.ComponentModel.DataAnnotations.Schema.Column("CategoryId")]
        public int? CategoryId {
            get { return _CategoryId; }
            set {
                if (_CategoryId != value) {
                    SendPropertyChanging();
                    _CategoryId = value;
                    SendPropertyChanged("CategoryId");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        /// <summary>
        /// Related PFPayRun
        /// </summary>
        [Mapped]
        public PFPayRun PayRun {
            get {
                // Loading runs in a fixed order: the lazy loader is asked for the "PayRun"
                // navigation first, then the invoker receives whatever the field then holds, which
                // may be null. Either service may be absent, and then the raw field is returned.
                if (_LazyLoader != null)
                    _LazyLoader.Load(this, "PayRun");
                if (_LoadInvoker != null)
                    _LoadInvoker.Invoke(_PayRun);
                return _PayRun;
            }
            set {
                PFPayRun oldValue = _PayRun;
                // The cast to object forces a reference comparison, so only assigning a different
                // instance, or null versus non-null, counts as a change.
                if ((object)oldValue != value) {
                    SendPropertyChanging();
                    if (oldValue != null) {
                        // The field is cleared before removal from the old parent's collection. If
                        // that removal calls back into this setter with null, the guard sees null
                        // equals null and stops, so the two sides don't recurse.
                        _PayRun = null;
                        oldValue.EmployeePaymentTemplate.Remove(this);
                    }
                    // The new reference is stored before Add. A callback from Add that assigns
                    // this same PayRun then hits the equality guard and returns.
                    _PayRun = value;
                    if (value != null) {
                        value.EmployeePaymentTemplate.Add(this);
                        // The foreign key is copied from the parent's RealId, which is the
                        // parent's RecordID. It is written to the field, not the PayRunId
                        // property, so no separate PayRunId events fire. A parent whose RecordID
                        // is still 0 leaves _PayRunId at 0.
                        _PayRunId = ((IEntityServices)value).RealId;
                    } else {
                        // The column is non-nullable, so clearing the reference stores 0 here
                        // instead of null.
                        _PayRunId = 0;
                    }
                    SendPropertyChanged("PayRun");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        /// <summary>
        /// Related PFCard
        /// </summary>
        [Mapped]
        public PFCard Card {
            get {
                if (_LazyLoader != null)
                    _LazyLoader.Load(this, "Card");
                if (_LoadInvoker != null)
                    _LoadInvoker.Invoke(_Card);
                return _Card;
            }
            set {
                PFCard oldValue = _Card;
                if ((object)oldValue != value) {
                    SendPropertyChanging();
                    if (oldValue != null) {
                        _Card = null;
                        oldValue.EmployeePaymentTemplate.Remove(this);
                    }
                    _Card = value;
                    if (value != null) {
                        value.EmployeePaymentTemplate.Add(this);
                        _CardId = ((IEntityServices)value).RealId;
                    } else {
                        _CardId = 0;
                    }
                    SendPropertyChanged("Card");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        /// <summary>
        /// Related PFCategory
        /// </summary>
        [Mapped]
        public PFCategory Category {
            get {
                if (_LazyLoader != null)
                    _LazyLoader.Load(this, "Category");
                if (_LoadInvoker != null)
                    _LoadInvoker.Invoke(_Category);
                return _Category;
            }
            set {
                PFCategory oldValue = _Category;
                if ((object)oldValue != value) {
                    SendPropertyChanging();
                    if (oldValue != null) {
                        _Category = null;
                        oldValue.EmployeePaymentTemplate.Remove(this);
                    }
                    _Category = value;
                    if (value != null) {
                        value.EmployeePaymentTemplate.Add(this);
                        _CategoryId = ((IEntityServices)value).RealId;
                    } else {
                        // Unlike PayRun and Card, this key is nullable, so clearing Category
                        // stores null.
                        _CategoryId = null;
                    }
                    SendPropertyChanged("Category");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        /// <summary>
        /// There are no comments for EmployeePaymentTemplateAllocation in the schema.
        /// </summary>
        [Mapped]
        public ICollection<PFEmployeePaymentTemplateAllocation> EmployeePaymentTemplateAllocation {
            get {
                if (_LazyLoader != null)
                    _LazyLoader.Load(this, "EmployeePaymentTemplateAllocation");
                if (_LoadInvoker != null)
                    _LoadInvoker.Invoke(_EmployeePaymentTemplateAllocation);
                return _EmployeePaymentTemplateAllocation;
            }
            set {
                // Replacing the whole collection has no equality guard and raises no property
                // events. Items in the previous collection are left untouched and keep their
                // back-references.
                _EmployeePaymentTemplateAllocation = value;
                // Only a NotifyingHashSet receives this entity's services. Any other ICollection
                // is stored as-is, and later adds to it run no attach callback.
                if (value is NotifyingHashSet<PFEmployeePaymentTemplateAllocation>)
                {
                    var notifyingEmployeePaymentTemplateAllocation = (NotifyingHashSet<PFEmployeePaymentTemplateAllocation>)value;
                    notifyingEmployeePaymentTemplateAllocation.InjectEntityServices(this);
                }

                ((IEntityServices)this).ForceDetectChanges();
            }
        }
        /// <summary>
        /// There are no comments for EmployeePaymentTemplateLine in the schema.
        /// </summary>
        [Mapped]
        public ICollection<PFEmployeePaymentTemplateLine> EmployeePaymentTemplateLine {
            get {
                if (_LazyLoader != null)
                    _LazyLoader.Load(this, "EmployeePaymentTemplateLine");
                if (_LoadInvoker != null)
                    _LoadInvoker.Invoke(_EmployeePaymentTemplateLine);
                return _EmployeePaymentTemplateLine;
            }
            set {
                _EmployeePaymentTemplateLine = value;
                if (value is NotifyingHashSet<PFEmployeePaymentTemplateLine>)
                {
                    var notifyingEmployeePaymentTemplateLine = (NotifyingHashSet<PFEmployeePaymentTemplateLine>)value;
                    notifyingEmployeePaymentTemplateLine.InjectEntityServices(this);
                }

                ((IEntityServices)this).ForceDetectChanges();
            }
        }
        /// <summary>
        /// There are no comments for EmployeePaymentTemplateTimeAllocation in the schema.
        /// </summary>
        [Mapped]
        public ICollection<PFEmployeePaymentTemplateTimeAllocation> EmployeePaymentTemplateTimeAllocation {
            get {
                if (_LazyLoader != null)
                    _LazyLoader.Load(this, "EmployeePaymentTemplateTimeAllocation");
                if (_LoadInvoker != null)
                    _LoadInvoker.Invoke(_EmployeePaymentTemplateTimeAllocation);
                return _EmployeePaymentTemplateTimeAllocation;
            }
            set {
                _EmployeePaymentTemplateTimeAllocation = value;
                if (value is NotifyingHashSet<PFEmployeePaymentTemplateTimeAllocation>)
                {
                    var notifyingEmployeePaymentTemplateTimeAllocation = (NotifyingHashSet<PFEmployeePaymentTemplateTimeAllocation>)value;
                    notifyingEmployeePaymentTemplateTimeAllocation.InjectEntityServices(this);
                }

                ((IEntityServices)this).ForceDetectChanges();
            }
        }

        /// <summary>
        /// Exposes the key to related entities; the allocation's EmployeePaymentTemplate setter
        /// reads it to fill its EmployeePaymentTemplateId.
        /// </summary>
        int IEntityServices.RealId {
            get { return _RecordID; }
        }
        #endregion

        /// <summary>
        /// There are no comments for PropertyChanging in the schema.
        /// </summary>
        [field: NonSerialized]
        public event PropertyChangingEventHandler PropertyChanging;
    	/// <summary>
        /// There are no comments for PropertyChanged in the schema.
        /// </summary>
        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        protected virtual void SendPropertyChanging() {
               if ((PropertyChanging != null)) {
                   PropertyChanging(this, emptyChangingEventArgs);
               }
        }
        /// <summary>
        /// A new args object is built for each call because, unlike the changing event, it carries
        /// the property name.
        /// </summary>
        protected virtual void SendPropertyChanged(String propertyName) {
               if ((PropertyChanged != null)) {
                   PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
               }
        }

        /// <summary>
        /// Raises PropertyChanging on this template, then assigns the child's back-reference. The
        /// child's setter also copies this template's RealId into the child's
        /// EmployeePaymentTemplateId. If the child already points here, that setter's guard makes
        /// the assignment a no-op.
        /// </summary>
        private void attach_EmployeePaymentTemplateAllocation(PFEmployeePaymentTemplateAllocation entity) {
            SendPropertyChanging();
            entity.EmployeePaymentTemplate = this;
        }
    
        /// <summary>
        /// Clearing the back-reference through the child's setter also resets the child's
        /// EmployeePaymentTemplateId to 0.
        /// </summary>
        private void detach_EmployeePaymentTemplateAllocation(PFEmployeePaymentTemplateAllocation entity) {
            SendPropertyChanging();
            entity.EmployeePaymentTemplate = null;
        }
        private void attach_EmployeePaymentTemplateLine(PFEmployeePaymentTemplateLine entity) {
            SendPropertyChanging();
            entity.EmployeePaymentTemplate = this;
        }
    
        private void detach_EmployeePaymentTemplateLine(PFEmployeePaymentTemplateLine entity) {
            SendPropertyChanging();
            entity.EmployeePaymentTemplate = null;
        }
        private void attach_EmployeePaymentTemplateTimeAllocation(PFEmployeePaymentTemplateTimeAllocation entity) {
            SendPropertyChanging();
            entity.EmployeePaymentTemplate = this;
        }
    
        private void detach_EmployeePaymentTemplateTimeAllocation(PFEmployeePaymentTemplateTimeAllocation entity) {
            SendPropertyChanging();
            entity.EmployeePaymentTemplate = null;
        }

        /// <summary>
        /// Each service is filled only when missing, so ones given to the constructor or an earlier
        /// call are kept. Each factory is invoked only for a missing service, and a factory that
        /// returns null leaves that service absent.
        /// </summary>
        void IEntityServices.SetServices(Func<ILazyLoader> lazyLoader, Func<ILoadInvoker> loadInvoker, Func<IForceDetectChanges> forceDetectChanges) {
            if (_LazyLoader == null) {
                _LazyLoader = lazyLoader();
            }
            if (_LoadInvoker == null) {
                _LoadInvoker = loadInvoker();
            }
            if (_ForceDetectChanges == null) {
                _ForceDetectChanges = forceDetectChanges();
            }
        }

        /// <summary>
        /// After this, getters return the fields without loading and setters stop triggering change
        /// detection until SetServices runs again.
        /// </summary>
        void IEntityServices.ClearServices() {
            _LazyLoader = null;
            _LoadInvoker = null;
            _ForceDetectChanges = null;
        }

        /// <summary>
        /// Silently does nothing when no change detector has been supplied, which is how setters
        /// behave on a detached instance.
        /// </summary>
        void IEntityServices.ForceDetectChanges() {
            if (_ForceDetectChanges != null) {
                _ForceDetectChanges.ForceDetectChanges();
            }
        }

        /// <summary>
        /// Only the key field is reset. No events are raised and no change detection runs, so
        /// listeners and the tracker are not notified by this call.
        /// </summary>
        void IEntityServices.ResetEntityId() {
            _RecordID = 0;
        }
    }
}
