/*
 * LINQ to SQL entity for a purchase event template: it maps text and integer columns, two nullable
 * foreign-key ids with their single references (shipping method and term), and two child
 * collections (line templates and create-from-template actions). Scalar setters act only when the
 * value differs, raising SendPropertyChanging before the write and SendPropertyChanged with the
 * property name after it. Each foreign-key id and its EntityRef are kept in step: reference
 * setters write the id, and once a reference is loaded or assigned the id can no longer be set
 * directly. Adding to or removing from either EntitySet runs an attach or detach callback that
 * sets or clears the child's pointer back to this template.
 */
using System;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Data;
using System.Collections.Generic;

namespace VALNEVIK.Huxley.Presentation.Entities
{
    /// <summary>
    /// Serializable entity extending PBaseTransferEventTemplate and implementing ICardedObject;
    /// RecordID, used as the key in the associations below, is not declared in this class.
    /// </summary>
    [global::System.Serializable]
    public class PPurchaseEventTemplate : PBaseTransferEventTemplate, ICardedObject
    {
        private string _Comment;

        private System.Nullable<int> _ShippingMethodId;

        private System.Nullable<int> _TermsId;

        private string _Address;

        /// <summary>
        /// Nullable integer column with no relation mapped in this class; any integer or null is
        /// stored as given.
        /// </summary>
        private global::System.Nullable<int> _DeliveryIntention;

        private EntitySet<PPurchaseEventLineTemplateBase> _BusinessEventLineTemplate;

        private EntitySet<PCreatePurchaseEventFromTemplateAction> _CreatePurchaseEventFromTemplateAction;

        private EntityRef<PShippingMethod> _ShippingMethod;

        private EntityRef<PTerm> _Term;

        public PPurchaseEventTemplate()
        {
            // A default EntityRef has nothing loaded or assigned, so HasLoadedOrAssignedValue
            // stays false until the reference is read from the database or set, and only then do
            // the id setters start rejecting direct changes.
            this._ShippingMethod = default(EntityRef<PShippingMethod>);
            this._Term = default(EntityRef<PTerm>);
            // The two delegates are invoked by the EntitySet whenever an entity is added to or
            // removed from the collection, which keeps the child's back-reference consistent with
            // membership.
            this._BusinessEventLineTemplate = new EntitySet<PPurchaseEventLineTemplateBase>(new Action<PPurchaseEventLineTemplateBase>(this.attach_BusinessEventLineTemplate), new Action<PPurchaseEventLineTemplateBase>(this.detach_BusinessEventLineTemplate));
            this._CreatePurchaseEventFromTemplateAction = new EntitySet<PCreatePurchaseEventFromTemplateAction>(new Action<PCreatePurchaseEventFromTemplateAction>(this.attach_CreatePurchaseEventFromTemplateAction), new Action<PCreatePurchaseEventFromTemplateAction>(this.detach_CreatePurchaseEventFromTemplateAction));
        }
            
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Comment", DbType="NVarChar(255)")]
        public string Comment
        {
            get
            {
                return this._Comment;
            }
            set
            {
                // Strings compare by value here, so writing an equal text raises no notifications
                // and does not mark the entity as changed.
                if ((this._Comment != value))
                {
                    this.SendPropertyChanging();
                    this._Comment = value;
                    this.SendPropertyChanged("Comment");
                }
            }
        }

        [Column(Storage="_ShippingMethodId", DbType="Int")]
        public System.Nullable<int> ShippingMethodId
        {
            get
            {
                return this._ShippingMethodId;
            }
            set
            {
                if ((this._ShippingMethodId != value))
                {
                    // After the ShippingMethod reference is loaded or assigned, changing the raw
                    // id would contradict the referenced object, so the id must then be changed
                    // through ShippingMethod instead; this throws even if the new id matches that
                    // object's RecordID.
                    if (this._ShippingMethod.HasLoadedOrAssignedValue)
                    {
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
                    }
                    this.SendPropertyChanging();
                    this._ShippingMethodId = value;
                    this.SendPropertyChanged("ShippingMethodId");
                }
            }
        }	

        [Column(Storage="_TermsId", DbType="Int")]
        public System.Nullable<int> TermsId
        {
            get
            {
                return this._TermsId;
            }
            set
            {
                if ((this._TermsId != value))
                {
                    // Same rule as ShippingMethodId, guarding the Term reference.
                    if (this._Term.HasLoadedOrAssignedValue)
                    {
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
                    }
                    this.SendPropertyChanging();
                    this._TermsId = value;
                    this.SendPropertyChanged("TermsId");
                }
            }
        }

        [ColumnAttribute(Storage="_Address", DbType="NVarChar(255)")]
        public string Address
        {
            get
            {
                return this._Address;
            }
            set
            {
                if ((this._Address != value))
                {
                    this.SendPropertyChanging();
                    this._Address = value;
                    this.SendPropertyChanged("Address");
                }
            }
        }

        [ColumnAttribute(Storage="_DeliveryIntention", DbType="Int")]
        public global::System.Nullable<int> DeliveryIntention
        {
            get
            {
                return this._DeliveryIntention;
            }
            set
            {
                if ((this._DeliveryIntention != value))
                {
                    this.SendPropertyChanging();
                    this._DeliveryIntention = value;
                    this.SendPropertyChanged("DeliveryIntention");
                }
            }
        }

        [global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_BusinessEventLineTemplate_BusinessEventTemplate", Storage="_BusinessEventLineTemplate", ThisKey="RecordID", OtherKey="BusinessEventTemplateId", DeleteRule="NO ACTION")]
        public EntitySet<PPurchaseEventLineTemplateBase> BusinessEventLineTemplate
        {
            get
            {
                return this._BusinessEventLineTemplate;
            }
            set
            {
                // Assign replaces the collection's contents with the items of value, so attach and
                // detach callbacks run for the items added and removed.
                this._BusinessEventLineTemplate.Assign(value);
            }
        }
        
        [global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_Action_BusinessEventTemplate", Storage="_CreatePurchaseEventFromTemplateAction", ThisKey="RecordID", OtherKey="EventTemplateId", DeleteRule="NO ACTION")]
        public EntitySet<PCreatePurchaseEventFromTemplateAction> CreatePurchaseEventFromTemplateAction
        {
            get
            {
                return this._CreatePurchaseEventFromTemplateAction;
            }
            set
            {
                this._CreatePurchaseEventFromTemplateAction.Assign(value);
            }
        }

        [global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_BusinessEventTemplate_ShippingMethod", Storage="_ShippingMethod", ThisKey="ShippingMethodId", OtherKey="RecordID", IsForeignKey=true)]
        public PShippingMethod ShippingMethod
        {
            get
            {
                return this._ShippingMethod.Entity;
            }
            set
            {
                PShippingMethod previousValue = this._ShippingMethod.Entity;
                // The second condition lets a first assignment go through even when it equals the
                // current entity (for example null on a fresh object), so the reference becomes
                // marked as assigned and the id is written.
                if (((previousValue != value) 
                            || (this._ShippingMethod.HasLoadedOrAssignedValue == false)))
                {
                    this.SendPropertyChanging();
                    if ((previousValue != null))
                    {
                        // The reference is cleared before leaving the old shipping method's
                        // collection; if that removal calls back into this setter with null,
                        // previousValue is already null and the reference counts as assigned, so
                        // the condition is false and the call ends without recursion.
                        this._ShippingMethod.Entity = null;
                        previousValue.PurchaseEventTemplate.Remove(this);
                    }
                    this._ShippingMethod.Entity = value;
                    if ((value != null))
                    {
                        // Registers this template in the new shipping method's collection so both
                        // sides of the relation agree in memory.
                        value.PurchaseEventTemplate.Add(this);
                        // The id is written to the field directly, bypassing the guarded
                        // ShippingMethodId setter that would throw now that the reference is
                        // assigned; a method with RecordID 7 leaves ShippingMethodId at 7.
                        this._ShippingMethodId = value.RecordID;
                    }
                    else
                    {
                        // Assigning null clears the id too, so the foreign key column is saved as
                        // null.
                        this._ShippingMethodId = default(Nullable<int>);
                    }
                    this.SendPropertyChanged("ShippingMethod");
                }
            }
        }

        [global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_BusinessEventTemplate_Term", Storage="_Term", ThisKey="TermsId", OtherKey="RecordID", IsForeignKey=true)]
        public PTerm Term
        {
            get
            {
                return this._Term.Entity;
            }
            set
            {
                PTerm previousValue = this._Term.Entity;
                // Same flow as ShippingMethod: detach from the old term, attach to the new one,
                // then copy its RecordID into TermsId or null it.
                if (((previousValue != value) 
                            || (this._Term.HasLoadedOrAssignedValue == false)))
                {
                    this.SendPropertyChanging();
                    if ((previousValue != null))
                    {
                        // Cleared first so a callback from the old term's collection removal meets
                        // a null previous value and stops.
                        this._Term.Entity = null;
                        previousValue.PurchaseEventTemplate.Remove(this);
                    }
                    this._Term.Entity = value;
                    if ((value != null))
                    {
                        value.PurchaseEventTemplate.Add(this);
                        this._TermsId = value.RecordID;
                    }
                    else
                    {
                        this._TermsId = default(Nullable<int>);
                    }
                    this.SendPropertyChanged("Term");
                }
            }
        }

        /// <summary>
        /// Called by the EntitySet when a line template is added; pointing the child at this
        /// template is what sets its BusinessEventTemplateId when saved, and the changing notice
        /// records this template as modified.
        /// </summary>
        private void attach_BusinessEventLineTemplate(PPurchaseEventLineTemplateBase entity)
        {
            this.SendPropertyChanging();
            entity.BusinessEventTemplate = this;
        }
        
        /// <summary>
        /// Called on removal from the collection; the child's template reference is set to null
        /// rather than the child being deleted.
        /// </summary>
        private void detach_BusinessEventLineTemplate(PPurchaseEventLineTemplateBase entity)
        {
            this.SendPropertyChanging();
            entity.BusinessEventTemplate = null;
        }

        /// <summary>
        /// Invoked when an action joins CreatePurchaseEventFromTemplateAction, linking the action
        /// back to this template through its PurchaseEventTemplate property.
        /// </summary>
        private void attach_CreatePurchaseEventFromTemplateAction(PCreatePurchaseEventFromTemplateAction entity)
        {
            this.SendPropertyChanging();
            entity.PurchaseEventTemplate = this;
        }
        
        /// <summary>
        /// Invoked on removal; only the action's link to this template is cleared.
        /// </summary>
        private void detach_CreatePurchaseEventFromTemplateAction(PCreatePurchaseEventFromTemplateAction entity)
        {
            this.SendPropertyChanging();
            entity.PurchaseEventTemplate = null;
        }

	}
}
