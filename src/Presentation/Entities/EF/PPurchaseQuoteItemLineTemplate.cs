/*
 * Purchase quote item line template under discriminator 7. It adds a unit count, two unit amounts,
 * a percent discount and an optional item link to the financial line template it extends. Each
 * decimal setter first checks that the value fits SQL decimal(19,6), then raises PropertyChanging,
 * stores the value, raises PropertyChanged and asks the context to detect changes. An unchanged
 * value skips all of that. The Item navigation keeps three things in step: its own field, the
 * item's PurchaseQuoteItemLineTemplate collection and the ItemId key.
 */
namespace VALNEVIK.Huxley.Presentation.Entities.EF {
    [System.Serializable]
    public class PPurchaseQuoteItemLineTemplate : VALNEVIK.Huxley.Presentation.Entities.EF.PPurchaseQuoteFinancialLineTemplate {
        private decimal _UnitCount;
        private decimal _UnitAmount;
        private decimal _UnitAmountForeign;
        private decimal _PercentDiscount;
        /// <summary>
        /// Foreign key field for Item; the navigation setter overwrites it, while
        /// setting it directly leaves the loaded navigation as it is.
        /// </summary>
        private System.Nullable<int> _ItemId;
        private VALNEVIK.Huxley.Presentation.Entities.EF.PItem _Item;
        /// <summary>
        /// The constructor writes the literal 7 rather than reading this static field, so the field
        /// and the constructor must be changed together.
        /// </summary>
        [System.NonSerializedAttribute()]
        public static int PPurchaseQuoteItemLineTemplate_TypeId = 7;

        public PPurchaseQuoteItemLineTemplate() {
            this._Item = default(VALNEVIK.Huxley.Presentation.Entities.EF.PItem);
            // Must match PPurchaseQuoteItemLineTemplate_TypeId; the base Type setter throws on any
            // other value, so a mismatch makes every assignment of the stored type fail.
            this._Type = 7;
        }

        /// <summary>
        /// Runs the parameterless constructor first, so the discriminator and the null Item are set
        /// before the services. IForceDetectChanges is not passed here and stays null until
        /// SetServices supplies it.
        /// </summary>
        public PPurchaseQuoteItemLineTemplate(Microsoft.EntityFrameworkCore.Infrastructure.ILazyLoader lazyLoader, VALNEVIK.Huxley.Utilities.Context.ILoadInvoker loadInvoker) : 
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
                if ((this._UnitCount != value)) {
                    try {
                        // Validation only: the converted result is discarded and the caller's
                        // value is stored as given. Precision 19 with scale 6 leaves 13 digits
                        // before the point, so 1234567890123.5 passes, while 12345678901234 needs
                        // 20 digits and fails.
                        System.Data.SqlTypes.SqlDecimal.ConvertToPrecScale(new System.Data.SqlTypes.SqlDecimal(value), 19, 6);
                    }
                    catch (System.Exception e) {
                        // Any conversion failure is rewrapped with the ModelOverflowException code
                        // and the original exception inside. This happens before any event, so the
                        // field keeps its old value.
                        throw new VALNEVIK.Huxley.API.HuxleyDataException(VALNEVIK.Huxley.API.ExceptionCodes.ModelOverflowException, e);
                    }
                    // Changing is raised before the store and Changed after it, so a
                    // PropertyChanging handler still sees the old value.
                    this.SendPropertyChanging();
                    this._UnitCount = value;
                    this.SendPropertyChanged("UnitCount");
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
                        // Same (19,6) check as UnitCount.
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
                        // Same (19,6) check as UnitCount.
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
                        // A percentage gets the same (19,6) limit as the amounts; no range such as
                        // 0 to 100 is enforced here.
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
                // Nullable.Equals treats two nulls as equal and null versus a value as different,
                // so setting null on a null key raises no events.
                if ((System.Nullable.Equals(this._ItemId, value) == false)) {
                    this.SendPropertyChanging();
                    this._ItemId = value;
                    this.SendPropertyChanged("ItemId");
                    ((VALNEVIK.Huxley.Utilities.Context.IEntityServices)(this)).ForceDetectChanges();
                }
            }
        }

        [VALNEVIK.Huxley.Presentation.Entities.EF.MappedAttribute()]
        public VALNEVIK.Huxley.Presentation.Entities.EF.PItem Item {
            get {
                // Loading comes first, so the invoker receives the field after the loader may have
                // filled it. Without services both calls are skipped and the field is returned as
                // it is.
                this._LazyLoader?.Load(this, "Item");
                this._LoadInvoker?.Invoke(this._Item);
                return this._Item;
            }
            set {
                VALNEVIK.Huxley.Presentation.Entities.EF.PItem previousValue = this._Item;
                // Reassigning the current item does nothing, so this setter never adds the line to
                // the same collection twice.
                if ((previousValue != value)) {
                    this.SendPropertyChanging();
                    // Unlink in this order: clear the field, then leave the old item's
                    // collection.
                    if ((previousValue != null)) {
                        this._Item = default(VALNEVIK.Huxley.Presentation.Entities.EF.PItem);
                        previousValue.PurchaseQuoteItemLineTemplate.Remove(this);
                    }
                    this._Item = value;
                    if ((value != null)) {
                        // Joining the new item's collection keeps the inverse side in step. ItemId
                        // is then written straight to its field, bypassing the ItemId setter and
                        // its events.
                        value.PurchaseQuoteItemLineTemplate.Add(this);
                        this._ItemId = ((VALNEVIK.Huxley.Utilities.Context.IEntityServices)(value)).RealId;
                    }
                    else {
                        // Clearing Item also sets ItemId to null.
                        this._ItemId = default(System.Nullable<int>);
                    }
                    // Only the Item change is announced; the key written above gets no event of
                    // its own.
                    this.SendPropertyChanged("Item");
                    ((VALNEVIK.Huxley.Utilities.Context.IEntityServices)(this)).ForceDetectChanges();
                }
            }
        }
    }
}
