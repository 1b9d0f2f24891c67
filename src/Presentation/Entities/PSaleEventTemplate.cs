/*
 * Maps a sale template row for LINQ to SQL. It holds plain columns, nullable foreign-key ids, each
 * paired with an EntityRef to its parent, and two EntitySets of child rows. Every setter raises
 * SendPropertyChanging before it writes and SendPropertyChanged after, and only when the value
 * really changes. The association setters keep both sides of a link in step: they take this
 * template out of the old parent's collection, add it to the new one, and copy the parent's
 * RecordID into the matching id field. Once a parent has been loaded or assigned, its raw id can
 * no longer be set directly; change it through the association property instead.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Xml.Serialization;
using System.Windows;
using VALNEVIK.Huxley.Domain.Shared;
using Core.Extensions;
using Core.Enumerations.Notification;
using Core.Enumerations.ISO;
using Core.Enumerations.Kits;
using Core.Enumerations.Purchase;
using Core.Enumerations.XMLSchemagetTaxCalculation;
using Core.Enumerations.Sale;
using Core.Enumerations.EmailService;
using Core.Enumerations.PurchaseOrder;
using Core.Enumerations.OpenFromAccountSync;
using Core.Enumerations.WebLog;
using Core.Enumerations.ProcessJournal;
using Core.Enumerations.ValnevikAccount;
using Core.Enumerations.ReportServer;
using Core.Enumerations.ImportExport;
using Core.Enumerations.GlobalPreferences;

namespace VALNEVIK.Huxley.Presentation.Entities
{
    /// <summary>
    /// Serializable, with its keys and collections mapped by the column and association attributes
    /// below; RecordID, used as the key for both child sets, is not declared in this class.
    /// </summary>
    [global::System.Serializable()]
    public class PSaleEventTemplate : PBaseTransferEventTemplate, ICardedObject
    {
        private string _Comment;

        private System.Nullable<int> _SalesPersonId;

        private System.Nullable<int> _ShippingMethodId;

        private System.Nullable<int> _ReferralSourceId;

        private System.Nullable<int> _TermsId;

        private string _Address;

        /// <summary>
        /// Plain nullable column with no association, so its setter has no foreign-key guard.
        /// </summary>
        private System.Nullable<int> _DeliveryIntention;

        private EntityRef<PReferralSource> _ReferralSource;

        private EntityRef<PCard> _SalesPerson;

        /// <summary>
        /// Child line templates; kept in step by the attach and detach callbacks given in the
        /// constructor.
        /// </summary>
        private EntitySet<PSaleEventLineTemplateBase> _BusinessEventLineTemplate;

        private EntitySet<PCreateSaleEventFromTemplateAction> _CreateSaleEventFromTemplateAction;

        private EntityRef<PShippingMethod> _ShippingMethod;

        private EntityRef<PTerm> _Term;

        public PSaleEventTemplate()
        {
            // A default EntityRef has no loaded or assigned value, so the id setters below are
            // allowed until a parent is loaded or assigned.
            this._ReferralSource = default(EntityRef<PReferralSource>);
            this._SalesPerson = default(EntityRef<PCard>);
            this._ShippingMethod = default(EntityRef<PShippingMethod>);
            this._Term = default(EntityRef<PTerm>);
            // The EntitySet calls attach_ when an item is added and detach_ when one is removed,
            // which sets or clears that child's back-reference to this template.
            this._BusinessEventLineTemplate = new EntitySet<PSaleEventLineTemplateBase>(new Action<PSaleEventLineTemplateBase>(this.attach_BusinessEventLineTemplate), new Action<PSaleEventLineTemplateBase>(this.detach_BusinessEventLineTemplate));
			this._CreateSaleEventFromTemplateAction = new EntitySet<PCreateSaleEventFromTemplateAction>(new Action<PCreateSaleEventFromTemplateAction>(this.attach_CreateSaleEventFromTemplateAction), new Action<PCreateSaleEventFromTemplateAction>(this.detach_CreateSaleEventFromTemplateAction));
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_Comment", DbType = "NVarChar(255)")]
        public string Comment
        {
            get
            {
                return this._Comment;
            }
            set
            {
                // String != compares contents, so assigning an equal string raises no
                // notifications.
                if ((this._Comment != value))
                {
                    this.SendPropertyChanging();
                    this._Comment = value;
                    this.SendPropertyChanged("Comment");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_SalesPersonId", DbType = "Int")]
        public System.Nullable<int> SalesPersonId
        {
            get
            {
                return this._SalesPersonId;
            }
            set
            {
                // Lifted nullable comparison: null to 5 counts as a change, null to null does not.
                if ((this._SalesPersonId != value))
                {
                    // Once the SalesPerson entity is loaded or assigned, changing only the id
                    // would leave the id and the entity disagreeing, so this throws; set
                    // SalesPerson instead.
                    if (this._SalesPerson.HasLoadedOrAssignedValue)
                    {
                        throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
                    }
					                    
                    // Changing must be raised before the write and Changed after it, so listeners
                    // see the old value first.
                    this.SendPropertyChanging();
                    this._SalesPersonId = value;
                    this.SendPropertyChanged("SalesPersonId");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_ShippingMethodId", DbType = "Int")]
        public System.Nullable<int> ShippingMethodId
        {
            get
            {
                return this._ShippingMethodId;
            }
            set
            {
                // Same guard as SalesPersonId: throws once ShippingMethod is loaded or assigned.
                if ((this._ShippingMethodId != value))
                {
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

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_ReferralSourceId", DbType = "Int")]
        public System.Nullable<int> ReferralSourceId
        {
            get
            {
                return this._ReferralSourceId;
            }
            set
            {
                if ((this._ReferralSourceId != value))
                {
                    // Throws once ReferralSource is loaded or assigned; after that, use the
                    // ReferralSource setter.
                    if (this._ReferralSource.HasLoadedOrAssignedValue)
                    {
                        throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
                    }
					                    
                    this.SendPropertyChanging();
                    this._ReferralSourceId = value;
                    this.SendPropertyChanged("ReferralSourceId");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_TermsId", DbType = "Int")]
        public System.Nullable<int> TermsId
        {
            get
            {
                return this._TermsId;
            }
            set
            {
                // Guarded by the Term association, whose key column is TermsId.
                if ((this._TermsId != value))
                {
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

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_Address", DbType = "NVarChar(255)")]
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

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_DeliveryIntention", DbType = "Int")]
        public System.Nullable<int> DeliveryIntention
        {
            get
            {
                return this._DeliveryIntention;
            }
            set
            {
                // No EntityRef pairs with this column, so the value can be changed at any time.
                if ((this._DeliveryIntention != value))
                {
                    this.SendPropertyChanging();
                    this._DeliveryIntention = value;
                    this.SendPropertyChanged("DeliveryIntention");
                }
            }
        }

        /// <summary>
        /// Links ReferralSourceId here to RecordID on the referral source; the parent's
        /// SaleEventTemplate collection is the other side.
        /// </summary>
        [global::System.Data.Linq.Mapping.AssociationAttribute(Name = "FK_BusinessEventTemplate_ReferralSource", Storage = "_ReferralSource", ThisKey = "ReferralSourceId", OtherKey = "RecordID", IsForeignKey = true)]
        public PReferralSource ReferralSource
        {
            get
            {
                return this._ReferralSource.Entity;
            }
            set
            {
                PReferralSource previousValue = this._ReferralSource.Entity;
                // The second test lets the body run on a fresh instance even when value equals the
                // current null, which marks the reference as assigned and clears the id.
                if (((previousValue != value) || (this._ReferralSource.HasLoadedOrAssignedValue == false)))
                {
                    this.SendPropertyChanging();
                    if ((previousValue != null))
                    {
                        // The reference is cleared before Remove, so a callback from the old
                        // parent that sets this property to null finds both sides null and the
                        // reference assigned, and returns without recursing.
                        this._ReferralSource.Entity = null;
                        previousValue.SaleEventTemplate.Remove(this);
                    }
                    
                    this._ReferralSource.Entity = value;
                    if ((value != null))
                    {
                        // Adding to the new parent's collection keeps its side of the link current
                        // without a reload.
                        value.SaleEventTemplate.Add(this);
                        // The field is written directly because the ReferralSourceId setter would
                        // now throw; a parent with RecordID 7 leaves _ReferralSourceId at 7.
                        this._ReferralSourceId = value.RecordID;
                    }
                    else
                    {
                        // Assigning null detaches the parent and sets the id to null as well.
                        this._ReferralSourceId = default(Nullable<int>);
                    }
                    
                    // Only "ReferralSource" is reported, although _ReferralSourceId also changed.
                    this.SendPropertyChanged("ReferralSource");
                }
            }
        }

        /// <summary>
        /// The salesperson is a PCard; its BusinessEventTemplateSalesperson_Card collection is the
        /// other side of this link.
        /// </summary>
        [global::System.Data.Linq.Mapping.AssociationAttribute(Name = "FK_BusinessEventTemplateSalesperson_Card", Storage = "_SalesPerson", ThisKey = "SalesPersonId", OtherKey = "RecordID", IsForeignKey = true)]
        public PCard SalesPerson
        {
            get
            {
                return this._SalesPerson.Entity;
            }
            set
            {
                PCard previousValue = this._SalesPerson.Entity;
                if (((previousValue != value) || (this._SalesPerson.HasLoadedOrAssignedValue == false)))
                {
                    this.SendPropertyChanging();
                    if ((previousValue != null))
                    {
                        this._SalesPerson.Entity = null;
                        // Leaves the old card's collection after the reference has been cleared,
                        // the same order as in ReferralSource.
                        previousValue.BusinessEventTemplateSalesperson_Card.Remove(this);
                    }
                    
                    this._SalesPerson.Entity = value;
                    if ((value != null))
                    {
                        value.BusinessEventTemplateSalesperson_Card.Add(this);
                        // The id is copied from the card so that the column and the entity agree.
                        this._SalesPersonId = value.RecordID;
                    }
                    else
                    {
                        this._SalesPersonId = default(Nullable<int>);
                    }
                    
                    this.SendPropertyChanged("SalesPerson");
                }
            }
        }

        /// <summary>
        /// Child rows whose BusinessEventTemplateId equals this template's RecordID; NO ACTION
        /// means deleting the template does not cascade to them.
        /// </summary>
        [global::System.Data.Linq.Mapping.AssociationAttribute(Name = "FK_BusinessEventLineTemplate_BusinessEventTemplate", Storage = "_BusinessEventLineTemplate", ThisKey = "RecordID", OtherKey = "BusinessEventTemplateId", DeleteRule = "NO ACTION")]
        public EntitySet<PSaleEventLineTemplateBase> BusinessEventLineTemplate
        {
            get
            {
                return this._BusinessEventLineTemplate;
            }
            set
            {
                // Assign replaces the set's contents, so the detach callback runs for removed rows
                // and the attach callback for added ones.
                this._BusinessEventLineTemplate.Assign(value);
            }
        }

		/// <summary>
		/// Action rows whose EventTemplateId equals this template's RecordID; deletes do not
		/// cascade.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name = "FK_Action_BusinessEventTemplate", Storage = "_CreateSaleEventFromTemplateAction", ThisKey = "RecordID", OtherKey = "EventTemplateId", DeleteRule = "NO ACTION")]
		public EntitySet<PCreateSaleEventFromTemplateAction> CreateSaleEventFromTemplateAction
		{
			get
			{
				return this._CreateSaleEventFromTemplateAction;
			}
			set
			{
				// Replaces the contents and fires the attach and detach callbacks for each
				// affected action.
				this._CreateSaleEventFromTemplateAction.Assign(value);
			}
		}
		
		/// <summary>
		/// Same sync pattern as ReferralSource, with ShippingMethodId as the local key.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name = "FK_BusinessEventTemplate_ShippingMethod", Storage = "_ShippingMethod", ThisKey = "ShippingMethodId", OtherKey = "RecordID", IsForeignKey = true)]
		public PShippingMethod ShippingMethod
		{
			get
			{
				return this._ShippingMethod.Entity;
			}
			set
			{
				PShippingMethod previousValue = this._ShippingMethod.Entity;
				if (((previousValue != value) || (this._ShippingMethod.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._ShippingMethod.Entity = null;
						// The old shipping method's collection loses this template only after the
						// reference is cleared.
						previousValue.SaleEventTemplate.Remove(this);
					}
					
					this._ShippingMethod.Entity = value;
					if ((value != null))
					{
						value.SaleEventTemplate.Add(this);
						// The id follows the newly assigned shipping method.
						this._ShippingMethodId = value.RecordID;
					}
					else
					{
						this._ShippingMethodId = default(Nullable<int>);
					}
					
					this.SendPropertyChanged("ShippingMethod");
				}
			}
		}
		
		/// <summary>
		/// Note the name mismatch: the Term association uses TermsId as its local key.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name = "FK_BusinessEventTemplate_Term", Storage = "_Term", ThisKey = "TermsId", OtherKey = "RecordID", IsForeignKey = true)]
		public PTerm Term
		{
			get
			{
				return this._Term.Entity;
			}
			set
			{
				PTerm previousValue = this._Term.Entity;
				if (((previousValue != value) || (this._Term.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._Term.Entity = null;
						previousValue.SaleEventTemplate.Remove(this);
					}
					
					this._Term.Entity = value;
					if ((value != null))
					{
						value.SaleEventTemplate.Add(this);
						// Written directly because the TermsId setter would now throw.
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
        /// Raises Changing on this template, then points the child at it; the child's own setter
        /// handles the child side.
        /// </summary>
        private void attach_BusinessEventLineTemplate(PSaleEventLineTemplateBase entity)
        {
            this.SendPropertyChanging();
            entity.BusinessEventTemplate = this;
        }

        /// <summary>
        /// Called when a line leaves the set; clears its back-reference so it no longer points at
        /// this template.
        /// </summary>
        private void detach_BusinessEventLineTemplate(PSaleEventLineTemplateBase entity)
        {
            this.SendPropertyChanging();
            entity.BusinessEventTemplate = null;
        }

		/// <summary>
		/// Raises Changing on this template, then points the added action back at it.
		/// </summary>
		private void attach_CreateSaleEventFromTemplateAction(PCreateSaleEventFromTemplateAction entity)
		{
			this.SendPropertyChanging();
			entity.SaleEventTemplate = this;
		}
		
		/// <summary>
		/// Clears the back-reference of an action removed from the set.
		/// </summary>
		private void detach_CreateSaleEventFromTemplateAction(PCreateSaleEventFromTemplateAction entity)
		{
			this.SendPropertyChanging();
			entity.SaleEventTemplate = null;
		}
    }
}
