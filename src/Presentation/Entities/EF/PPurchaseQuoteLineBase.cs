/*
 * Holds the key, row version, discriminator, description, line number and parent quote link, plus
 * the service plumbing the derived lines use. Each setter follows one pattern: skip if unchanged,
 * raise PropertyChanging, store, raise PropertyChanged, then call ForceDetectChanges. That call
 * reaches the context only once SetServices has supplied IForceDetectChanges. Lazy loading uses
 * _LazyLoader and _LoadInvoker, set either by the two-argument constructor or by SetServices.
 * ClearServices drops all three, after which navigation getters only return their fields.
 */
namespace VALNEVIK.Huxley.Presentation.Entities.EF {
    /// <summary>
    /// Root of the line hierarchy; every subclass shares the PurchaseQuoteLine table and is told
    /// apart by the Type column.
    /// </summary>
    [System.Serializable()]
    [System.ComponentModel.DataAnnotations.Schema.TableAttribute("PurchaseQuoteLine")]
    public class PPurchaseQuoteLineBase : VALNEVIK.Huxley.Utilities.Context.IEFPresentationEntity, VALNEVIK.Huxley.Utilities.Context.IEntity, System.ComponentModel.INotifyPropertyChanging, System.ComponentModel.INotifyPropertyChanged, VALNEVIK.Huxley.Utilities.Context.IEntityServices {
        /// <summary>
        /// Key field; RealId returns it and ResetEntityId zeroes it directly, both without change
        /// events.
        /// </summary>
        protected int _RecordID;
        private byte[] _ChangeCtr;
        /// <summary>
        /// Protected so derived constructors can write their discriminator directly, which the Type
        /// setter would refuse.
        /// </summary>
        protected int _Type;
        private string _Description;
        private int _ParentPurchaseQuoteId;
        private int _LineNumber;
        private VALNEVIK.Huxley.Presentation.Entities.EF.PPurchaseQuote _PurchaseQuote;
        /// <summary>
        /// Lists discriminator values 1 through 11 under this root. The root's own constructor uses
        /// 1, and derived constructors overwrite _Type with theirs, such as 5 and 7.
        /// </summary>
        [System.NonSerializedAttribute()]
        public static System.Collections.Generic.IEnumerable<int> PPurchaseQuoteLineBase_TypeIds = new System.Collections.Generic.List<int>() { 1, 2, 3, 4, 5, 6, 7, 8, 9, 10, 11 };
        /// <summary>
        /// Services are marked non-serialized, so a deserialized line has none until SetServices
        /// runs.
        /// </summary>
        [System.NonSerializedAttribute()]
        protected Microsoft.EntityFrameworkCore.Infrastructure.ILazyLoader _LazyLoader;
        [System.NonSerializedAttribute()]
        protected VALNEVIK.Huxley.Utilities.Context.ILoadInvoker _LoadInvoker;
        [System.NonSerializedAttribute()]
        protected VALNEVIK.Huxley.Utilities.Context.IForceDetectChanges _ForceDetectChanges;
        /// <summary>
        /// One shared args object with an empty property name, so every PropertyChanging event
        /// reports no specific property and no allocation is made per change.
        /// </summary>
        private static System.ComponentModel.PropertyChangingEventArgs emptyChangingEventArgs = new System.ComponentModel.PropertyChangingEventArgs(string.Empty);

        public PPurchaseQuoteLineBase() {
            this._PurchaseQuote = default(VALNEVIK.Huxley.Presentation.Entities.EF.PPurchaseQuote);
            // Derived constructors run after this one and replace the 1 with their own value.
            this._Type = 1;
        }

        public PPurchaseQuoteLineBase(Microsoft.EntityFrameworkCore.Infrastructure.ILazyLoader lazyLoader, VALNEVIK.Huxley.Utilities.Context.ILoadInvoker loadInvoker) : 
                this() {
            this._LazyLoader = lazyLoader;
            this._LoadInvoker = loadInvoker;
        }

        /// <summary>
        /// Assigning the key through this setter raises events, unlike ResetEntityId.
        /// </summary>
        [VALNEVIK.Huxley.Presentation.Entities.EF.MappedAttribute()]
        [System.ComponentModel.DataAnnotations.KeyAttribute()]
        [System.ComponentModel.DataAnnotations.Schema.ColumnAttribute("RecordID")]
        public int RecordID {
            get {
                return this._RecordID;
            }
            set {
                if ((this._RecordID != value)) {
                    this.SendPropertyChanging();
                    this._RecordID = value;
                    this.SendPropertyChanged("RecordID");
                    ((VALNEVIK.Huxley.Utilities.Context.IEntityServices)(this)).ForceDetectChanges();
                }
            }
        }

        /// <summary>
        /// Timestamp makes this the row version EF checks on update. The setter compares array
        /// references, so a new array with equal bytes still counts as a change.
        /// </summary>
        [VALNEVIK.Huxley.Presentation.Entities.EF.MappedAttribute()]
        [System.ComponentModel.DataAnnotations.TimestampAttribute()]
        [System.ComponentModel.DataAnnotations.Schema.ColumnAttribute("ChangeCtr")]
        public byte[] ChangeCtr {
            get {
                return this._ChangeCtr;
            }
            set {
                if ((this._ChangeCtr != value)) {
                    this.SendPropertyChanging();
                    this._ChangeCtr = value;
                    this.SendPropertyChanged("ChangeCtr");
                    ((VALNEVIK.Huxley.Utilities.Context.IEntityServices)(this)).ForceDetectChanges();
                }
            }
        }

        /// <summary>
        /// Assigning the current value is a no-op, and any other value throws UsageError, so the
        /// discriminator can only be set through a constructor.
        /// </summary>
        [VALNEVIK.Huxley.Presentation.Entities.EF.MappedAttribute()]
        [System.ComponentModel.DataAnnotations.Schema.ColumnAttribute("Type")]
        public int Type {
            get {
                return this._Type;
            }
            set {
                if ((this._Type != value)) {
                    throw new VALNEVIK.Huxley.API.HuxleyDataException(VALNEVIK.Huxley.API.ExceptionCodes.UsageError, "Invalid Discriminator Value", value);
                }
            }
        }

        /// <summary>
        /// The 1000-character limit is only metadata for EF; the setter stores longer strings
        /// without checking.
        /// </summary>
        [VALNEVIK.Huxley.Presentation.Entities.EF.MappedAttribute()]
        [System.ComponentModel.DataAnnotations.StringLengthAttribute(1000)]
        [System.ComponentModel.DataAnnotations.Schema.ColumnAttribute("Description")]
        public string Description {
            get {
                return this._Description;
            }
            set {
                if ((this._Description != value)) {
                    this.SendPropertyChanging();
                    this._Description = value;
                    this.SendPropertyChanged("Description");
                    ((VALNEVIK.Huxley.Utilities.Context.IEntityServices)(this)).ForceDetectChanges();
                }
            }
        }

        [VALNEVIK.Huxley.Presentation.Entities.EF.MappedAttribute()]
        [System.ComponentModel.DataAnnotations.Schema.ColumnAttribute("ParentPurchaseQuoteId")]
        public int ParentPurchaseQuoteId {
            get {
                return this._ParentPurchaseQuoteId;
            }
            set {
                if ((this._ParentPurchaseQuoteId != value)) {
                    this.SendPropertyChanging();
                    this._ParentPurchaseQuoteId = value;
                    this.SendPropertyChanged("ParentPurchaseQuoteId");
                    ((VALNEVIK.Huxley.Utilities.Context.IEntityServices)(this)).ForceDetectChanges();
                }
            }
        }

        [VALNEVIK.Huxley.Presentation.Entities.EF.MappedAttribute()]
        [System.ComponentModel.DataAnnotations.Schema.ColumnAttribute("LineNumber")]
        public int LineNumber {
            get {
                return this._LineNumber;
            }
            set {
                if ((this._LineNumber != value)) {
                    this.SendPropertyChanging();
                    this._LineNumber = value;
                    this.SendPropertyChanged("LineNumber");
                    ((VALNEVIK.Huxley.Utilities.Context.IEntityServices)(this)).ForceDetectChanges();
                }
            }
        }

        /// <summary>
        /// Parent quote link; ParentPurchaseQuoteId is a non-null int, so unlinking sets it to 0,
        /// not null.
        /// </summary>
        [VALNEVIK.Huxley.Presentation.Entities.EF.MappedAttribute()]
        public VALNEVIK.Huxley.Presentation.Entities.EF.PPurchaseQuote PurchaseQuote {
            get {
                this._LazyLoader?.Load(this, "PurchaseQuote");
                this._LoadInvoker?.Invoke(this._PurchaseQuote);
                return this._PurchaseQuote;
            }
            set {
                VALNEVIK.Huxley.Presentation.Entities.EF.PPurchaseQuote previousValue = this._PurchaseQuote;
                if ((previousValue != value)) {
                    this.SendPropertyChanging();
                    // Clear the field before leaving the old quote's lines so the collection sees
                    // this side already detached.
                    if ((previousValue != null)) {
                        this._PurchaseQuote = default(VALNEVIK.Huxley.Presentation.Entities.EF.PPurchaseQuote);
                        previousValue.PurchaseQuoteLine.Remove(this);
                    }
                    // Only PurchaseQuote is announced; ParentPurchaseQuoteId is written straight
                    // to its field without its own events.
                    this._PurchaseQuote = value;
                    if ((value != null)) {
                        value.PurchaseQuoteLine.Add(this);
                        // Takes the parent's RealId, which stays 0 while the quote is unsaved.
                        this._ParentPurchaseQuoteId = ((VALNEVIK.Huxley.Utilities.Context.IEntityServices)(value)).RealId;
                    }
                    else {
                        this._ParentPurchaseQuoteId = default(int);
                    }
                    this.SendPropertyChanged("PurchaseQuote");
                    ((VALNEVIK.Huxley.Utilities.Context.IEntityServices)(this)).ForceDetectChanges();
                }
            }
        }

        /// <summary>
        /// Field-targeted NonSerialized keeps subscribers out of serialization, so a deserialized
        /// line starts with no handlers.
        /// </summary>
        [field: System.NonSerializedAttribute()]
        public event System.ComponentModel.PropertyChangingEventHandler PropertyChanging;

        [field: System.NonSerializedAttribute()]
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Raises PropertyChanging with the shared empty-name args only when a handler is attached;
        /// derived classes may override it.
        /// </summary>
        protected virtual void SendPropertyChanging() {
            if ((this.PropertyChanging != null)) {
                this.PropertyChanging(this, emptyChangingEventArgs);
            }
        }

        /// <summary>
        /// Allocates new args on each call, carrying the property name, unlike the changing notice.
        /// </summary>
        protected virtual void SendPropertyChanged(string propertyName) {
            if ((this.PropertyChanged != null)) {
                this.PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }

        /// <summary>
        /// Takes factories rather than instances, so a factory runs only for a slot that is still
        /// null. Services set earlier, by the constructor or a previous call, are kept.
        /// </summary>
        void VALNEVIK.Huxley.Utilities.Context.IEntityServices.SetServices(System.Func<Microsoft.EntityFrameworkCore.Infrastructure.ILazyLoader> lazyLoader, System.Func<VALNEVIK.Huxley.Utilities.Context.ILoadInvoker> loadInvoker, System.Func<VALNEVIK.Huxley.Utilities.Context.IForceDetectChanges> forceDetectChanges) {
            if ((this._LazyLoader == null)) {
                this._LazyLoader = lazyLoader();
            }
            if ((this._LoadInvoker == null)) {
                this._LoadInvoker = loadInvoker();
            }
            if ((this._ForceDetectChanges == null)) {
                this._ForceDetectChanges = forceDetectChanges();
            }
        }

        /// <summary>
        /// Drops every service, including constructor-supplied ones. Navigation getters then return
        /// fields without loading, and ForceDetectChanges does nothing until SetServices is called
        /// again.
        /// </summary>
        void VALNEVIK.Huxley.Utilities.Context.IEntityServices.ClearServices() {
            this._LazyLoader = null;
            this._LoadInvoker = null;
            this._ForceDetectChanges = null;
        }

        /// <summary>
        /// Null-conditional, so setters called before SetServices or after ClearServices still
        /// succeed without telling the context.
        /// </summary>
        void VALNEVIK.Huxley.Utilities.Context.IEntityServices.ForceDetectChanges() {
            this._ForceDetectChanges?.ForceDetectChanges();
        }

        /// <summary>
        /// Returns the key field directly, with no loading or events.
        /// </summary>
        int VALNEVIK.Huxley.Utilities.Context.IEntityServices.RealId {
            get {
                return this._RecordID;
            }
        }

        /// <summary>
        /// Writes the field rather than RecordID, so no change events fire and no change detection
        /// is forced.
        /// </summary>
        void VALNEVIK.Huxley.Utilities.Context.IEntityServices.ResetEntityId() {
            this._RecordID = 0;
        }
    }
}
