/*
 * Represents one item-line template row of a purchase order as an entity. Each property setter
 * that sees a new value first checks it: every decimal must fit SQL precision 19 and scale 6. It
 * then raises PropertyChanging, stores the value, raises PropertyChanged with the property name
 * and asks the inherited change-detection hook to run. The Location and Item navigations keep the
 * related entity's PurchaseOrderItemLineTemplate collection and the matching foreign-key field in
 * step. Their getters lazy-load through the injected services first.
 */
namespace VALNEVIK.Huxley.Presentation.Entities.EF {
    [System.Serializable]
    public class PPurchaseOrderItemLineTemplate : VALNEVIK.Huxley.Presentation.Entities.EF.PPurchaseOrderFinancialLineTemplate {
        /// <summary>
        /// The four decimal fields are non-nullable, so a new instance holds 0 in each, and any
        /// later assignment of a different value passes through the precision check in its setter.
        /// </summary>
        private decimal _UnitCount;
        private string _UnitOfMeasure;
        private decimal _UnitAmount;
        private decimal _UnitAmountForeign;
        private decimal _PercentDiscount;
        private System.Nullable<int> _ItemId;
        private System.Nullable<int> _LocationId;
        private VALNEVIK.Huxley.Presentation.Entities.EF.PLocation _Location;
        private VALNEVIK.Huxley.Presentation.Entities.EF.PItem _Item;
        /// <summary>
        /// Discriminator code for this class. The constructor writes the literal 7 into _Type
        /// rather than reading this field, so changing one does not change the other.
        /// </summary>
        [System.NonSerializedAttribute()]
        public static int PPurchaseOrderItemLineTemplate_TypeId = 7;

        /// <summary>
        /// Starts with both navigations null and the discriminator at 7; the Type setter refuses
        /// any other value afterwards.
        /// </summary>
        public PPurchaseOrderItemLineTemplate() {
            this._Location = default(VALNEVIK.Huxley.Presentation.Entities.EF.PLocation);
            this._Item = default(VALNEVIK.Huxley.Presentation.Entities.EF.PItem);
            this._Type = 7;
        }

        /// <summary>
        /// Chains to the parameterless constructor first, so _Type is already 7 when the services
        /// are stored. _ForceDetectChanges is not set here; it stays null until SetServices fills
        /// it, and until then setters skip forced change detection.
        /// </summary>
        public PPurchaseOrderItemLineTemplate(Microsoft.EntityFrameworkCore.Infrastructure.ILazyLoader lazyLoader, VALNEVIK.Huxley.Utilities.Context.ILoadInvoker loadInvoker) : 
                this() {
            this._LazyLoader = lazyLoader;
            this._LoadInvoker = loadInvoker;
        }

        [VALNEVIK.Huxley.Presentation.Entities.EF.MappedAttribute()]
        [System.ComponentModel.DataAnnotations.Schema.ColumnAttribute("UnitCount")]
        public decimal UnitCount {
            get {
                return this._UnitCount;
            }
            set {
                // Assigning the value already held returns at once, with no events and no change
                // detection.
                if ((this._UnitCount != value)) {
                    try {
                        // Only a check: the converted SqlDecimal is discarded, so the field later
                        // keeps the caller's exact decimal. Precision 19 with scale 6 leaves 13
                        // digits before the point, so 1234567890123 passes and 12345678901234
                        // fails.
                        System.Data.SqlTypes.SqlDecimal.ConvertToPrecScale(new System.Data.SqlTypes.SqlDecimal(value), 19, 6);
                    }
                    catch (System.Exception e) {
                        // Any failure in the check surfaces as a model-overflow data error
                        // carrying the original exception. Because this happens before
                        // SendPropertyChanging, the field and listeners are left untouched.
                        throw new VALNEVIK.Huxley.API.HuxleyDataException(VALNEVIK.Huxley.API.ExceptionCodes.ModelOverflowException, e);
                    }
                    // Listeners get PropertyChanging while the old value is still in place and
                    // PropertyChanged after the new one is stored; forced change detection runs
                    // last.
                    this.SendPropertyChanging();
                    this._UnitCount = value;
                    this.SendPropertyChanged("UnitCount");
                    ((VALNEVIK.Huxley.Utilities.Context.IEntityServices)(this)).ForceDetectChanges();
                }
            }
        }

        [VALNEVIK.Huxley.Presentation.Entities.EF.MappedAttribute()]
        [System.ComponentModel.DataAnnotations.StringLengthAttribute(5)]
        [System.ComponentModel.DataAnnotations.Schema.ColumnAttribute("UnitOfMeasure")]
        public string UnitOfMeasure {
            get {
                return this._UnitOfMeasure;
            }
            set {
                // The setter does not enforce the 5-character limit; it exists only as the
                // StringLength attribute on the property.
                if ((this._UnitOfMeasure != value)) {
                    this.SendPropertyChanging();
                    this._UnitOfMeasure = value;
                    this.SendPropertyChanged("UnitOfMeasure");
                    ((VALNEVIK.Huxley.Utilities.Context.IEntityServices)(this)).ForceDetectChanges();
                }
            }
        }

        [VALNEVIK.Huxley.Presentation.Entities.EF.MappedAttribute()]
        [System.ComponentModel.DataAnnotations.Schema.ColumnAttribute("UnitAmount")]
        public decimal UnitAmount {
            get {
                return this._UnitAmount;
            }
            set {
                if ((this._UnitAmount != value)) {
                    try {
                        // Same precision-19, scale-6 check as UnitCount; a failing amount is
                        // rejected before any event fires.
                        System.Data.SqlTypes.SqlDecimal.ConvertToPrecScale(new System.Data.SqlTypes.SqlDecimal(value), 19, 6);
                    }
                    catch (System.Exception e) {
                        throw new VALNEVIK.Huxley.API.HuxleyDataException(VALNEVIK.Huxley.API.ExceptionCodes.ModelOverflowException, e);
                    }
                    this.SendPropertyChanging();
                    this._UnitAmount = value;
                    this.SendPropertyChanged("UnitAmount");
                    ((VALNEVIK.Huxley.Utilities.Context.IEntityServices)(this)).ForceDetectChanges();
                }
            }
        }

        [VALNEVIK.Huxley.Presentation.Entities.EF.MappedAttribute()]
        [System.ComponentModel.DataAnnotations.Schema.ColumnAttribute("UnitAmountForeign")]
        public decimal UnitAmountForeign {
            get {
                return this._UnitAmountForeign;
            }
            set {
                if ((this._UnitAmountForeign != value)) {
                    try {
                        // The foreign-currency amount goes through the identical check and is
                        // stored independently of UnitAmount; nothing here converts one into the
                        // other.
                        System.Data.SqlTypes.SqlDecimal.ConvertToPrecScale(new System.Data.SqlTypes.SqlDecimal(value), 19, 6);
                    }
                    catch (System.Exception e) {
                        throw new VALNEVIK.Huxley.API.HuxleyDataException(VALNEVIK.Huxley.API.ExceptionCodes.ModelOverflowException, e);
                    }
                    this.SendPropertyChanging();
                    this._UnitAmountForeign = value;
                    this.SendPropertyChanged("UnitAmountForeign");
                    ((VALNEVIK.Huxley.Utilities.Context.IEntityServices)(this)).ForceDetectChanges();
                }
            }
        }

        [VALNEVIK.Huxley.Presentation.Entities.EF.MappedAttribute()]
        [System.ComponentModel.DataAnnotations.Schema.ColumnAttribute("PercentDiscount")]
        public decimal PercentDiscount {
            get {
                return this._PercentDiscount;
            }
            set {
                if ((this._PercentDiscount != value)) {
                    try {
                        // Only the precision limit is applied; no percentage range is checked
                        // here.
                        System.Data.SqlTypes.SqlDecimal.ConvertToPrecScale(new System.Data.SqlTypes.SqlDecimal(value), 19, 6);
                    }
                    catch (System.Exception e) {
                        throw new VALNEVIK.Huxley.API.HuxleyDataException(VALNEVIK.Huxley.API.ExceptionCodes.ModelOverflowException, e);
                    }
                    this.SendPropertyChanging();
                    this._PercentDiscount = value;
                    this.SendPropertyChanged("PercentDiscount");
                    ((VALNEVIK.Huxley.Utilities.Context.IEntityServices)(this)).ForceDetectChanges();
                }
            }
        }

        [VALNEVIK.Huxley.Presentation.Entities.EF.MappedAttribute()]
        [System.ComponentModel.DataAnnotations.Schema.ColumnAttribute("ItemId")]
        public System.Nullable<int> ItemId {
            get {
                return this._ItemId;
            }
            set {
                // Nullable.Equals counts two nulls as equal and null against a number as
                // different. Setting the id alone leaves the _Item reference as it was.
                if ((System.Nullable.Equals(this._ItemId, value) == false)) {
                    this.SendPropertyChanging();
                    this._ItemId = value;
                    this.SendPropertyChanged("ItemId");
                    ((VALNEVIK.Huxley.Utilities.Context.IEntityServices)(this)).ForceDetectChanges();
                }
            }
        }

        [VALNEVIK.Huxley.Presentation.Entities.EF.MappedAttribute()]
        [System.ComponentModel.DataAnnotations.Schema.ColumnAttribute("LocationId")]
        public System.Nullable<int> LocationId {
            get {
                return this._LocationId;
            }
            set {
                // Like ItemId, this only moves the key; the Location reference is not reloaded or
                // cleared.
                if ((System.Nullable.Equals(this._LocationId, value) == false)) {
                    this.SendPropertyChanging();
                    this._LocationId = value;
                    this.SendPropertyChanged("LocationId");
                    ((VALNEVIK.Huxley.Utilities.Context.IEntityServices)(this)).ForceDetectChanges();
                }
            }
        }

        [VALNEVIK.Huxley.Presentation.Entities.EF.MappedAttribute()]
        public VALNEVIK.Huxley.Presentation.Entities.EF.PLocation Location {
            get {
                // Asks the lazy loader to fill the "Location" navigation, then passes the current
                // reference to the load invoker; with no services set, both calls are skipped and
                // the stored field is returned.
                this._LazyLoader?.Load(this, "Location");
                this._LoadInvoker?.Invoke(this._Location);
                return this._Location;
            }
            set {
                VALNEVIK.Huxley.Presentation.Entities.EF.PLocation previousValue = this._Location;
                // Reassigning the same location does nothing, so the line is not added twice to
                // that location's collection.
                if ((previousValue != value)) {
                    this.SendPropertyChanging();
                    if ((previousValue != null)) {
                        // The field is cleared before the old location's collection drops this
                        // line, so during that Remove this line no longer points at the old
                        // location.
                        this._Location = default(VALNEVIK.Huxley.Presentation.Entities.EF.PLocation);
                        previousValue.PurchaseOrderItemLineTemplate.Remove(this);
                    }
                    this._Location = value;
                    if ((value != null)) {
                        value.PurchaseOrderItemLineTemplate.Add(this);
                        // The key is copied from the new location's RealId straight into the
                        // field, bypassing the LocationId setter, so only a "Location" change
                        // notification is raised.
                        this._LocationId = ((VALNEVIK.Huxley.Utilities.Context.IEntityServices)(value)).RealId;
                    }
                    else {
                        // Clearing the navigation also clears the nullable key to null.
                        this._LocationId = default(System.Nullable<int>);
                    }
                    this.SendPropertyChanged("Location");
                    ((VALNEVIK.Huxley.Utilities.Context.IEntityServices)(this)).ForceDetectChanges();
                }
            }
        }

        [VALNEVIK.Huxley.Presentation.Entities.EF.MappedAttribute()]
        public VALNEVIK.Huxley.Presentation.Entities.EF.PItem Item {
            get {
                // Lazy-loads "Item" and runs the load invoker on the current reference, exactly as
                // the Location getter does.
                this._LazyLoader?.Load(this, "Item");
                this._LoadInvoker?.Invoke(this._Item);
                return this._Item;
            }
            set {
                VALNEVIK.Huxley.Presentation.Entities.EF.PItem previousValue = this._Item;
                // Mirrors the Location setter: it detaches this line from the old item's
                // collection and attaches it to the new one, then sets _ItemId from the new item's
                // RealId, or to null when the item is cleared.
                if ((previousValue != value)) {
                    this.SendPropertyChanging();
                    if ((previousValue != null)) {
                        this._Item = default(VALNEVIK.Huxley.Presentation.Entities.EF.PItem);
                        previousValue.PurchaseOrderItemLineTemplate.Remove(this);
                    }
                    this._Item = value;
                    if ((value != null)) {
                        value.PurchaseOrderItemLineTemplate.Add(this);
                        this._ItemId = ((VALNEVIK.Huxley.Utilities.Context.IEntityServices)(value)).RealId;
                    }
                    else {
                        this._ItemId = default(System.Nullable<int>);
                    }
                    this.SendPropertyChanged("Item");
                    ((VALNEVIK.Huxley.Utilities.Context.IEntityServices)(this)).ForceDetectChanges();
                }
            }
        }
    }
}
