/*
 * Represents a purchase-order line whose quantity, unit amounts and discount are all optional
 * decimals, plus an optional link to an activity. Setters compare with Nullable.Equals and run the
 * precision-19, scale-6 check only when a value is present. They then raise PropertyChanging,
 * store the value, raise PropertyChanged and trigger the inherited change-detection hook. The
 * Activity navigation keeps the activity's PurchaseOrderLine collection and the ActivityId key
 * consistent with the reference, and its getter lazy-loads through the injected services.
 */
namespace VALNEVIK.Huxley.Presentation.Entities.EF {
    [System.Serializable()]
    public class PPurchaseOrderLine : VALNEVIK.Huxley.Presentation.Entities.EF.PPurchaseOrderFinancialLine {
        /// <summary>
        /// Every numeric column here is nullable, so a new line starts with no quantity, amounts or
        /// discount rather than zeros.
        /// </summary>
        private System.Nullable<decimal> _UnitCount;
        private string _UnitOfMeasure;
        private System.Nullable<decimal> _UnitAmount;
        private System.Nullable<decimal> _UnitAmountForeign;
        private System.Nullable<decimal> _UnitAmountInclusive;
        private System.Nullable<decimal> _UnitAmountInclusiveForeign;
        private System.Nullable<decimal> _PercentDiscount;
        private System.Nullable<int> _ActivityId;
        private VALNEVIK.Huxley.Presentation.Entities.EF.PActivity _Activity;
        /// <summary>
        /// Discriminator code 5; the constructor assigns the same number as a literal, independent
        /// of this field.
        /// </summary>
        [System.NonSerializedAttribute()]
        public static int PPurchaseOrderLine_TypeId = 5;

        /// <summary>
        /// Sets the discriminator to 5 and leaves Activity null. After this, the inherited Type
        /// setter rejects any attempt to change the type.
        /// </summary>
        public PPurchaseOrderLine() {
            this._Activity = default(VALNEVIK.Huxley.Presentation.Entities.EF.PActivity);
            this._Type = 5;
        }

        /// <summary>
        /// The parameterless constructor runs first, then the lazy loader and load invoker are
        /// stored. Forced change detection stays inactive until SetServices supplies it.
        /// </summary>
        public PPurchaseOrderLine(Microsoft.EntityFrameworkCore.Infrastructure.ILazyLoader lazyLoader, VALNEVIK.Huxley.Utilities.Context.ILoadInvoker loadInvoker) : 
                this() {
            this._LazyLoader = lazyLoader;
            this._LoadInvoker = loadInvoker;
        }

        [VALNEVIK.Huxley.Presentation.Entities.EF.MappedAttribute()]
        [System.ComponentModel.DataAnnotations.Schema.ColumnAttribute("UnitCount")]
        public System.Nullable<decimal> UnitCount {
            get {
                return this._UnitCount;
            }
            set {
                // A change from null to null is no change and returns without events.
                if ((System.Nullable.Equals(this._UnitCount, value) == false)) {                    
                    // Null is always accepted: the precision check only applies when a value is
                    // present, so clearing a quantity can never raise the overflow error.
                    if ((value.HasValue == true)) {
                        try {
                            // The conversion result is thrown away; it only proves the value fits
                            // 13 integer digits and 6 decimals, for example 9999999999999 passes
                            // while 10000000000000 fails.
                            System.Data.SqlTypes.SqlDecimal.ConvertToPrecScale(new System.Data.SqlTypes.SqlDecimal(value.Value), 19, 6);
                        }
                        catch (System.Exception e) {
                            // Raised before any event, so a rejected value leaves the old one in
                            // place and listeners unaware.
                            throw new VALNEVIK.Huxley.API.HuxleyDataException(VALNEVIK.Huxley.API.ExceptionCodes.ModelOverflowException, e);
                        }
                    }
                    // Listeners see Changing with the old value still stored, then Changed with
                    // the new one, and the change-detection hook runs after both.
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
                // The 5-character limit from the attribute is not checked in this setter.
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
        public System.Nullable<decimal> UnitAmount {
            get {
                return this._UnitAmount;
            }
            set {
                if ((System.Nullable.Equals(this._UnitAmount, value) == false)) {                    
                    // Same null-skipping precision check as UnitCount.
                    if ((value.HasValue == true)) {
                        try {
                            System.Data.SqlTypes.SqlDecimal.ConvertToPrecScale(new System.Data.SqlTypes.SqlDecimal(value.Value), 19, 6);
                        }
                        catch (System.Exception e) {
                            throw new VALNEVIK.Huxley.API.HuxleyDataException(VALNEVIK.Huxley.API.ExceptionCodes.ModelOverflowException, e);
                        }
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
        public System.Nullable<decimal> UnitAmountForeign {
            get {
                return this._UnitAmountForeign;
            }
            set {
                if ((System.Nullable.Equals(this._UnitAmountForeign, value) == false)) {                    
                    // The foreign-currency unit amount is checked and stored on its own; no
                    // conversion from UnitAmount happens here.
                    if ((value.HasValue == true)) {
                        try {
                            System.Data.SqlTypes.SqlDecimal.ConvertToPrecScale(new System.Data.SqlTypes.SqlDecimal(value.Value), 19, 6);
                        }
                        catch (System.Exception e) {
                            throw new VALNEVIK.Huxley.API.HuxleyDataException(VALNEVIK.Huxley.API.ExceptionCodes.ModelOverflowException, e);
                        }
                    }
                    this.SendPropertyChanging();
                    this._UnitAmountForeign = value;
                    this.SendPropertyChanged("UnitAmountForeign");
                    ((VALNEVIK.Huxley.Utilities.Context.IEntityServices)(this)).ForceDetectChanges();
                }
            }
        }

        [VALNEVIK.Huxley.Presentation.Entities.EF.MappedAttribute()]
        [System.ComponentModel.DataAnnotations.Schema.ColumnAttribute("UnitAmountInclusive")]
        public System.Nullable<decimal> UnitAmountInclusive {
            get {
                return this._UnitAmountInclusive;
            }
            set {
                if ((System.Nullable.Equals(this._UnitAmountInclusive, value) == false)) {                    
                    // The inclusive amount is stored as given; it is not derived here from
                    // UnitAmount or the discount.
                    if ((value.HasValue == true)) {
                        try {
                            System.Data.SqlTypes.SqlDecimal.ConvertToPrecScale(new System.Data.SqlTypes.SqlDecimal(value.Value), 19, 6);
                        }
                        catch (System.Exception e) {
                            throw new VALNEVIK.Huxley.API.HuxleyDataException(VALNEVIK.Huxley.API.ExceptionCodes.ModelOverflowException, e);
                        }
                    }
                    this.SendPropertyChanging();
                    this._UnitAmountInclusive = value;
                    this.SendPropertyChanged("UnitAmountInclusive");
                    ((VALNEVIK.Huxley.Utilities.Context.IEntityServices)(this)).ForceDetectChanges();
                }
            }
        }

        [VALNEVIK.Huxley.Presentation.Entities.EF.MappedAttribute()]
        [System.ComponentModel.DataAnnotations.Schema.ColumnAttribute("UnitAmountInclusiveForeign")]
        public System.Nullable<decimal> UnitAmountInclusiveForeign {
            get {
                return this._UnitAmountInclusiveForeign;
            }
            set {
                if ((System.Nullable.Equals(this._UnitAmountInclusiveForeign, value) == false)) {                    
                    // Same check for the foreign inclusive amount; each of the four amount fields
                    // is validated separately, so one overflow does not affect the others.
                    if ((value.HasValue == true)) {
                        try {
                            System.Data.SqlTypes.SqlDecimal.ConvertToPrecScale(new System.Data.SqlTypes.SqlDecimal(value.Value), 19, 6);
                        }
                        catch (System.Exception e) {
                            throw new VALNEVIK.Huxley.API.HuxleyDataException(VALNEVIK.Huxley.API.ExceptionCodes.ModelOverflowException, e);
                        }
                    }
                    this.SendPropertyChanging();
                    this._UnitAmountInclusiveForeign = value;
                    this.SendPropertyChanged("UnitAmountInclusiveForeign");
                    ((VALNEVIK.Huxley.Utilities.Context.IEntityServices)(this)).ForceDetectChanges();
                }
            }
        }

        [VALNEVIK.Huxley.Presentation.Entities.EF.MappedAttribute()]
        [System.ComponentModel.DataAnnotations.Schema.ColumnAttribute("PercentDiscount")]
        public System.Nullable<decimal> PercentDiscount {
            get {
                return this._PercentDiscount;
            }
            set {
                if ((System.Nullable.Equals(this._PercentDiscount, value) == false)) {                    
                    // Only precision is limited; the discount is not constrained to a percentage
                    // range here.
                    if ((value.HasValue == true)) {
                        try {
                            System.Data.SqlTypes.SqlDecimal.ConvertToPrecScale(new System.Data.SqlTypes.SqlDecimal(value.Value), 19, 6);
                        }
                        catch (System.Exception e) {
                            throw new VALNEVIK.Huxley.API.HuxleyDataException(VALNEVIK.Huxley.API.ExceptionCodes.ModelOverflowException, e);
                        }
                    }
                    this.SendPropertyChanging();
                    this._PercentDiscount = value;
                    this.SendPropertyChanged("PercentDiscount");
                    ((VALNEVIK.Huxley.Utilities.Context.IEntityServices)(this)).ForceDetectChanges();
                }
            }
        }

        [VALNEVIK.Huxley.Presentation.Entities.EF.MappedAttribute()]
        [System.ComponentModel.DataAnnotations.Schema.ColumnAttribute("ActivityId")]
        public System.Nullable<int> ActivityId {
            get {
                return this._ActivityId;
            }
            set {
                // Changing the key by itself does not reload or clear the Activity reference.
                if ((System.Nullable.Equals(this._ActivityId, value) == false)) {
                    this.SendPropertyChanging();
                    this._ActivityId = value;
                    this.SendPropertyChanged("ActivityId");
                    ((VALNEVIK.Huxley.Utilities.Context.IEntityServices)(this)).ForceDetectChanges();
                }
            }
        }

        [VALNEVIK.Huxley.Presentation.Entities.EF.MappedAttribute()]
        public VALNEVIK.Huxley.Presentation.Entities.EF.PActivity Activity {
            get {
                // Loads the "Activity" navigation through the lazy loader if one is set, then
                // hands the current reference to the load invoker before returning it.
                this._LazyLoader?.Load(this, "Activity");
                this._LoadInvoker?.Invoke(this._Activity);
                return this._Activity;
            }
            set {
                VALNEVIK.Huxley.Presentation.Entities.EF.PActivity previousValue = this._Activity;
                // Assigning the activity already linked is a no-op, which keeps this line from
                // being added twice to its collection.
                if ((previousValue != value)) {
                    this.SendPropertyChanging();
                    if ((previousValue != null)) {
                        // The reference is cleared before the old activity's PurchaseOrderLine
                        // collection drops this line, so during that Remove this line no longer
                        // points at the old activity.
                        this._Activity = default(VALNEVIK.Huxley.Presentation.Entities.EF.PActivity);
                        previousValue.PurchaseOrderLine.Remove(this);
                    }
                    this._Activity = value;
                    if ((value != null)) {
                        value.PurchaseOrderLine.Add(this);
                        // The key is taken from the new activity's RealId and written to the field
                        // directly, so no separate "ActivityId" notification is sent.
                        this._ActivityId = ((VALNEVIK.Huxley.Utilities.Context.IEntityServices)(value)).RealId;
                    }
                    else {
                        // Removing the activity also sets ActivityId to null.
                        this._ActivityId = default(System.Nullable<int>);
                    }
                    this.SendPropertyChanged("Activity");
                    ((VALNEVIK.Huxley.Utilities.Context.IEntityServices)(this)).ForceDetectChanges();
                }
            }
        }
    }
}
