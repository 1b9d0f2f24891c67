/*
 * Gives cash-payment line templates their parent link: a nullable BusinessEventTemplateId column
 * plus an EntityRef to the owning PCashPaymentEventTemplate. The BusinessEventTemplate setter and
 * that template's BusinessEventLineTemplate callbacks call each other. Because the new entity is
 * stored before the set is touched, the repeated call sees no change. The id setter is blocked
 * once the reference has been loaded or assigned.
 */
namespace VALNEVIK.Huxley.Presentation.Entities {
    using System;
    using System.Data.Linq;
    using System.Data.Linq.Mapping;
    
    
    [Serializable()]
    public class PCashPaymentEventLineTemplateBase : PBusinessEventLineTemplate {
        
        /// <summary>
        /// Holds the parent template's RecordID, or null when the line template has no parent.
        /// </summary>
        private System.Nullable<int> _BusinessEventTemplateId;
        
        private EntityRef<PCashPaymentEventTemplate> _BusinessEventTemplate;
        
        public PCashPaymentEventLineTemplateBase() {
            this._BusinessEventTemplate = default(EntityRef<PCashPaymentEventTemplate>);
        }
        
        [Column(Storage="_BusinessEventTemplateId", DbType="Int")]
        public System.Nullable<int> BusinessEventTemplateId {
            get {
                return this._BusinessEventTemplateId;
            }
            set {
                if ((this._BusinessEventTemplateId != value)) {
                    if (this._BusinessEventTemplate.HasLoadedOrAssignedValue) {
                        throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
                    }
                    this.SendPropertyChanging();
                    this._BusinessEventTemplateId = value;
                    this.SendPropertyChanged("BusinessEventTemplateId");
                }
            }
        }
        
        [Association(Name="FK_BusinessEventLineTemplate_BusinessEventTemplate", Storage="_BusinessEventTemplate", ThisKey="BusinessEventTemplateId", OtherKey="RecordID", IsForeignKey=true)]
        public PCashPaymentEventTemplate BusinessEventTemplate {
            get {
                return this._BusinessEventTemplate.Entity;
            }
            set {
                PCashPaymentEventTemplate previousValue = this._BusinessEventTemplate.Entity;
                // Trace: line.BusinessEventTemplate = t stores t, then calls
                // t.BusinessEventLineTemplate.Add(line), whose attach callback sets
                // line.BusinessEventTemplate = t again. Now previous equals value and the
                // reference has a value, so the inner call changes nothing.
                if (((previousValue != value) 
                            || (this._BusinessEventTemplate.HasLoadedOrAssignedValue == false))) {
                    this.SendPropertyChanging();
                    if ((previousValue != null)) {
                        this._BusinessEventTemplate.Entity = null;
                        previousValue.BusinessEventLineTemplate.Remove(this);
                    }
                    this._BusinessEventTemplate.Entity = value;
                    if ((value != null)) {
                        value.BusinessEventLineTemplate.Add(this);
                        // Example: moving the line to a template with RecordID 5 leaves
                        // BusinessEventTemplateId at 5.
                        this._BusinessEventTemplateId = value.RecordID;
                    }
                    else {
                        this._BusinessEventTemplateId = default(Nullable<int>);
                    }
                    this.SendPropertyChanged("BusinessEventTemplate");
                }
            }
        }
    }
}
