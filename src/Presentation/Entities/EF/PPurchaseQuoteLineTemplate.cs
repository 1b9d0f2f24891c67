/*
 * Purchase quote line template that adds an optional activity link to the financial line template
 * it extends. ActivityId can be set on its own. The Activity setter instead leaves the old
 * activity's PurchaseQuoteLineTemplate collection, joins the new one, and copies the activity's
 * RealId into ActivityId, or null when cleared. Every effective change raises property events and
 * asks the context to detect changes.
 */
namespace VALNEVIK.Huxley.Presentation.Entities.EF {
    /// <summary>
    /// Line template with an activity, under discriminator 5.
    /// </summary>
    [System.Serializable()]
    public class PPurchaseQuoteLineTemplate : VALNEVIK.Huxley.Presentation.Entities.EF.PPurchaseQuoteFinancialLineTemplate {
        private System.Nullable<int> _ActivityId;
        private VALNEVIK.Huxley.Presentation.Entities.EF.PActivity _Activity;
        /// <summary>
        /// Same value as PPurchaseQuoteLine_TypeId, although this class extends the template branch
        /// rather than the line branch.
        /// </summary>
        [System.NonSerializedAttribute()]
        public static int PPurchaseQuoteLineTemplate_TypeId = 5;

        public PPurchaseQuoteLineTemplate() {
            this._Activity = default(VALNEVIK.Huxley.Presentation.Entities.EF.PActivity);
            // Must equal PPurchaseQuoteLineTemplate_TypeId so the base Type setter accepts it.
            this._Type = 5;
        }

        /// <summary>
        /// Services passed here survive SetServices, which only fills null slots.
        /// </summary>
        public PPurchaseQuoteLineTemplate(Microsoft.EntityFrameworkCore.Infrastructure.ILazyLoader lazyLoader, VALNEVIK.Huxley.Utilities.Context.ILoadInvoker loadInvoker) : 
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
                // Changes only the key, leaving any loaded Activity in place, so the two can point
                // at different activities.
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
                // Without services this returns the field as it is.
                this._LazyLoader?.Load(this, "Activity");
                this._LoadInvoker?.Invoke(this._Activity);
                return this._Activity;
            }
            set {
                VALNEVIK.Huxley.Presentation.Entities.EF.PActivity previousValue = this._Activity;
                // Setting the current activity again, or null when already null, raises no events.
                if ((previousValue != value)) {
                    this.SendPropertyChanging();
                    if ((previousValue != null)) {
                        this._Activity = default(VALNEVIK.Huxley.Presentation.Entities.EF.PActivity);
                        previousValue.PurchaseQuoteLineTemplate.Remove(this);
                    }
                    this._Activity = value;
                    if ((value != null)) {
                        value.PurchaseQuoteLineTemplate.Add(this);
                        // The RealId is copied as it is, so an activity whose RealId is 0 gives
                        // ActivityId 0, not null.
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
