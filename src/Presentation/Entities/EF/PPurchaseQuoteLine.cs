/*
 * Purchase quote line that adds an optional activity link to the financial line it extends.
 * ActivityId can be set on its own. The Activity setter instead leaves the old activity's
 * PurchaseQuoteLine collection, joins the new one, and copies the activity's RealId into
 * ActivityId, or null when cleared. Every effective change raises property events and asks the
 * context to detect changes.
 */
namespace VALNEVIK.Huxley.Presentation.Entities.EF {
    /// <summary>
    /// General purchase quote line with an activity, under discriminator 5 of the shared
    /// PurchaseQuoteLine table.
    /// </summary>
    [System.Serializable()]
    public class PPurchaseQuoteLine : VALNEVIK.Huxley.Presentation.Entities.EF.PPurchaseQuoteFinancialLine {
        private System.Nullable<int> _ActivityId;
        private VALNEVIK.Huxley.Presentation.Entities.EF.PActivity _Activity;
        /// <summary>
        /// Shares value 5 with PPurchaseQuoteLineTemplate_TypeId; the constructor sets the literal,
        /// not this field.
        /// </summary>
        [System.NonSerializedAttribute()]
        public static int PPurchaseQuoteLine_TypeId = 5;

        public PPurchaseQuoteLine() {
            this._Activity = default(VALNEVIK.Huxley.Presentation.Entities.EF.PActivity);
            // Must equal PPurchaseQuoteLine_TypeId or the base Type setter rejects the stored
            // discriminator.
            this._Type = 5;
        }

        /// <summary>
        /// Services passed here are kept by SetServices, which only fills empty slots;
        /// IForceDetectChanges still has to come from SetServices.
        /// </summary>
        public PPurchaseQuoteLine(Microsoft.EntityFrameworkCore.Infrastructure.ILazyLoader lazyLoader, VALNEVIK.Huxley.Utilities.Context.ILoadInvoker loadInvoker) : 
                this() {
            this._LazyLoader = lazyLoader;
            this._LoadInvoker = loadInvoker;
        }

        [VALNEVIK.Huxley.Presentation.Entities.EF.MappedAttribute()]
        [System.ComponentModel.DataAnnotations.Schema.ColumnAttribute("ActivityId")]
        public System.Nullable<int> ActivityId {
            get {
                return this._ActivityId;
            }
            set {
                // Unlike the Activity setter, this leaves any loaded Activity untouched, so the
                // key and the navigation can point at different activities.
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
                // Without a lazy loader this returns whatever the field holds, which is null for
                // an activity that was never assigned or loaded.
                this._LazyLoader?.Load(this, "Activity");
                this._LoadInvoker?.Invoke(this._Activity);
                return this._Activity;
            }
            set {
                VALNEVIK.Huxley.Presentation.Entities.EF.PActivity previousValue = this._Activity;
                if ((previousValue != value)) {
                    this.SendPropertyChanging();
                    if ((previousValue != null)) {
                        this._Activity = default(VALNEVIK.Huxley.Presentation.Entities.EF.PActivity);
                        previousValue.PurchaseQuoteLine.Remove(this);
                    }
                    this._Activity = value;
                    // The activity's RealId is copied as it is, so an activity whose RealId is 0
                    // gives ActivityId 0, not null.
                    if ((value != null)) {
                        value.PurchaseQuoteLine.Add(this);
                        this._ActivityId = ((VALNEVIK.Huxley.Utilities.Context.IEntityServices)(value)).RealId;
                    }
                    else {
                        this._ActivityId = default(System.Nullable<int>);
                    }
                    this.SendPropertyChanged("Activity");
                    ((VALNEVIK.Huxley.Utilities.Context.IEntityServices)(this)).ForceDetectChanges();
                }
            }
        }
    }
}
