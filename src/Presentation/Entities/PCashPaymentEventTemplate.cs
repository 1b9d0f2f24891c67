/*
 * Maps a cash-payment event template. It has scalar columns for the account key, a cheque-printed
 * flag, a nullable delivery-intention number and an address of up to 255 characters. It points to
 * one PAccount and owns two child sets, line templates and create-from-template actions. The sets'
 * attach and detach callbacks point each child's back-reference at this template or clear it. The
 * column and Account setters skip work when the value is unchanged, and wrap real changes in
 * SendPropertyChanging and SendPropertyChanged.
 */
namespace VALNEVIK.Huxley.Presentation.Entities {
    using System;
    using System.Data.Linq;
    using System.Data.Linq.Mapping;
    
    
    [Serializable()]
    public class PCashPaymentEventTemplate : PBaseTransferEventTemplate {
        
        /// <summary>
        /// Key of the linked account; kept equal to Account.RecordID whenever Account is assigned.
        /// </summary>
        private System.Nullable<int> _AccountId;
        
        /// <summary>
        /// A plain non-nullable bool, so an unset value reads as false.
        /// </summary>
        private bool _ChequeAlreadyPrinted;
        
        /// <summary>
        /// Nullable; null and any int are stored as given, with no range check here.
        /// </summary>
        private System.Nullable<int> _DeliveryIntention;
        
        /// <summary>
        /// Strings are compared with !=, which compares content, so assigning an equal string
        /// raises no notifications.
        /// </summary>
        private string _Address;
        
        private EntityRef<PAccount> _Account;
        
        private EntitySet<PCashPaymentEventLineTemplateBase> _BusinessEventLineTemplate;
        
        private EntitySet<PCreateCashPaymentEventFromTemplateAction> _CreateCashPaymentEventFromTemplateAction;
        
        public PCashPaymentEventTemplate() {
            this._Account = default(EntityRef<PAccount>);
            // Each child set is built with this template's attach and detach methods. Adding or
            // removing a child through the set therefore also updates that child's own reference
            // to the template.
            this._BusinessEventLineTemplate = new EntitySet<PCashPaymentEventLineTemplateBase>(new System.Action<PCashPaymentEventLineTemplateBase>(this.attach_BusinessEventLineTemplate), new System.Action<PCashPaymentEventLineTemplateBase>(this.detach_BusinessEventLineTemplate));
            this._CreateCashPaymentEventFromTemplateAction = new EntitySet<PCreateCashPaymentEventFromTemplateAction>(new System.Action<PCreateCashPaymentEventFromTemplateAction>(this.attach_CreateCashPaymentEventFromTemplateAction), new System.Action<PCreateCashPaymentEventFromTemplateAction>(this.detach_CreateCashPaymentEventFromTemplateAction));
        }
        
        [Column(Storage="_AccountId", DbType="Int")]
        public System.Nullable<int> AccountId {
            get {
                return this._AccountId;
            }
            set {
                if ((this._AccountId != value)) {
                    // After Account is loaded or assigned, changing AccountId to a different value
                    // throws ForeignKeyReferenceAlreadyHasValueException. From then on the id only
                    // moves through the Account setter.
                    if (this._Account.HasLoadedOrAssignedValue) {
                        throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
                    }
                    this.SendPropertyChanging();
                    this._AccountId = value;
                    this.SendPropertyChanged("AccountId");
                }
            }
        }
        
        [Column(Storage="_ChequeAlreadyPrinted", DbType="Bit")]
        public bool ChequeAlreadyPrinted {
            get {
                return this._ChequeAlreadyPrinted;
            }
            set {
                if ((this._ChequeAlreadyPrinted != value)) {
                    this.SendPropertyChanging();
                    this._ChequeAlreadyPrinted = value;
                    this.SendPropertyChanged("ChequeAlreadyPrinted");
                }
            }
        }
        
        [Column(Storage="_DeliveryIntention", DbType="Int")]
        public System.Nullable<int> DeliveryIntention {
            get {
                return this._DeliveryIntention;
            }
            set {
                if ((this._DeliveryIntention != value)) {
                    this.SendPropertyChanging();
                    this._DeliveryIntention = value;
                    this.SendPropertyChanged("DeliveryIntention");
                }
            }
        }
        
        [Column(Storage="_Address", DbType="NVarChar(255)")]
        public string Address {
            get {
                return this._Address;
            }
            set {
                if ((this._Address != value)) {
                    this.SendPropertyChanging();
                    this._Address = value;
                    this.SendPropertyChanged("Address");
                }
            }
        }
        
        [Association(Name="FK_BusinessEventTemplate_Account", Storage="_Account", ThisKey="AccountId", OtherKey="RecordID", IsForeignKey=true)]
        public PAccount Account {
            get {
                return this._Account.Entity;
            }
            set {
                PAccount previousValue = this._Account.Entity;
                // The template leaves the old account's CashPaymentEventTemplate set and joins the
                // new one's. AccountId follows the new RecordID, or becomes null when value is
                // null.
                if (((previousValue != value) 
                            || (this._Account.HasLoadedOrAssignedValue == false))) {
                    this.SendPropertyChanging();
                    if ((previousValue != null)) {
                        this._Account.Entity = null;
                        previousValue.CashPaymentEventTemplate.Remove(this);
                    }
                    this._Account.Entity = value;
                    if ((value != null)) {
                        value.CashPaymentEventTemplate.Add(this);
                        this._AccountId = value.RecordID;
                    }
                    else {
                        this._AccountId = default(Nullable<int>);
                    }
                    this.SendPropertyChanged("Account");
                }
            }
        }
        
        [Association(Name="FK_BusinessEventLineTemplate_BusinessEventTemplate", Storage="_BusinessEventLineTemplate", ThisKey="RecordID", OtherKey="BusinessEventTemplateId", DeleteRule="NO ACTION")]
        public EntitySet<PCashPaymentEventLineTemplateBase> BusinessEventLineTemplate {
            get {
                return this._BusinessEventLineTemplate;
            }
            set {
                // Assigning the property loads the given items into the existing set with Assign
                // rather than replacing the set object, so the callbacks given in the constructor
                // stay in place.
                this._BusinessEventLineTemplate.Assign(value);
            }
        }
        
        [Association(Name="FK_Action_BusinessEventTemplate", Storage="_CreateCashPaymentEventFromTemplateAction", ThisKey="RecordID", OtherKey="EventTemplateId", DeleteRule="NO ACTION")]
        public EntitySet<PCreateCashPaymentEventFromTemplateAction> CreateCashPaymentEventFromTemplateAction {
            get {
                return this._CreateCashPaymentEventFromTemplateAction;
            }
            set {
                this._CreateCashPaymentEventFromTemplateAction.Assign(value);
            }
        }
        
        /// <summary>
        /// Runs when a line template is added to the set. SendPropertyChanging is raised on this
        /// template first, then the child is repointed through its BusinessEventTemplate setter,
        /// which also writes its BusinessEventTemplateId.
        /// </summary>
        private void attach_BusinessEventLineTemplate(PCashPaymentEventLineTemplateBase entity) {
            this.SendPropertyChanging();
            entity.BusinessEventTemplate = this;
        }
        
        private void detach_BusinessEventLineTemplate(PCashPaymentEventLineTemplateBase entity) {
            this.SendPropertyChanging();
            // Setting null makes the child's setter clear BusinessEventTemplateId as well.
            entity.BusinessEventTemplate = null;
        }
        
        /// <summary>
        /// Same pattern for actions: the child's CashPaymentEventTemplate property is pointed at
        /// this template when it joins the set, and set to null when it leaves.
        /// </summary>
        private void attach_CreateCashPaymentEventFromTemplateAction(PCreateCashPaymentEventFromTemplateAction entity) {
            this.SendPropertyChanging();
            entity.CashPaymentEventTemplate = this;
        }
        
        private void detach_CreateCashPaymentEventFromTemplateAction(PCreateCashPaymentEventFromTemplateAction entity) {
            this.SendPropertyChanging();
            entity.CashPaymentEventTemplate = null;
        }
    }
}
