/*
 * Maps a cash receipt event template for LINQ to SQL, with two optional foreign keys (account and
 * payment details) backed by entity references, and two child collections (line templates and
 * create-from-template actions). Assigning a reference property keeps both sides consistent: the
 * template is removed from the old parent's collection, added to the new one, and the parent's
 * RecordID is copied into the key field. Once a reference is loaded or assigned, setting the raw
 * key directly is refused. Each collection is built with attach and detach callbacks that set or
 * clear the child's back-reference to this template.
 */
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System;

namespace VALNEVIK.Huxley.Presentation.Entities
{
	[global::System.Serializable]
	public class PCashReceiptEventTemplate : PBaseTransferEventTemplate
	{
		/// <summary>
		/// Kept equal to Account.RecordID whenever Account is assigned, and null when Account is
		/// set to null.
		/// </summary>
		private System.Nullable<int> _AccountId;
		
		private System.Nullable<int> _PaymentDetailsId;
		
		private EntityRef<PPaymentDetails> _PaymentDetails;

		private EntityRef<PAccount> _Account;

		private EntitySet<PCashReceiptEventLineTemplateBase> _BusinessEventLineTemplate;
		
		private EntitySet<PCreateCashReceiptEventFromTemplateAction> _CreateCashReceiptEventFromTemplateAction;

		public PCashReceiptEventTemplate()
		{
			// A default EntityRef has no loaded or assigned value, so the raw key setters stay
			// usable until a reference is touched.
			this._PaymentDetails = default(EntityRef<PPaymentDetails>);
			this._Account = default(EntityRef<PAccount>);
			// The callbacks run as items are added to or removed from the set, so each child's
			// back-reference follows membership in the collection.
			this._BusinessEventLineTemplate = new EntitySet<PCashReceiptEventLineTemplateBase>(new Action<PCashReceiptEventLineTemplateBase>(this.attach_BusinessEventLineTemplate), new Action<PCashReceiptEventLineTemplateBase>(this.detach_BusinessEventLineTemplate));
			this._CreateCashReceiptEventFromTemplateAction = new EntitySet<PCreateCashReceiptEventFromTemplateAction>(new Action<PCreateCashReceiptEventFromTemplateAction>(this.attach_CreateCashReceiptEventFromTemplateAction), new Action<PCreateCashReceiptEventFromTemplateAction>(this.detach_CreateCashReceiptEventFromTemplateAction));
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AccountId", DbType="Int")]
		public System.Nullable<int> AccountId
		{
			get
			{
				return this._AccountId;
			}
			set
			{
				if ((this._AccountId != value))
				{
					// Changing the key while an entity is attached would leave key and entity
					// disagreeing. For example, after Account is set to an account with RecordID
					// 5, setting AccountId to 7 throws, while setting it to 5 is a no-op because
					// the equality check skips it.
					if (this._Account.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._AccountId = value;
					this.SendPropertyChanged("AccountId");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PaymentDetailsId", DbType="Int")]
		public System.Nullable<int> PaymentDetailsId
		{
			get
			{
				return this._PaymentDetailsId;
			}
			set
			{
				if ((this._PaymentDetailsId != value))
				{
					if (this._PaymentDetails.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._PaymentDetailsId = value;
					this.SendPropertyChanged("PaymentDetailsId");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_BusinessEventTemplate_PaymentDetails", Storage="_PaymentDetails", ThisKey="PaymentDetailsId", OtherKey="RecordID", IsForeignKey=true)]
		public PPaymentDetails PaymentDetails
		{
			get
			{
				return this._PaymentDetails.Entity;
			}
			set
			{
				PPaymentDetails previousValue = this._PaymentDetails.Entity;
				// The second condition lets the first assignment, even of null, go through while
				// the reference has never been loaded, so the key and the loaded state are both
				// recorded.
				if (((previousValue != value) 
							|| (this._PaymentDetails.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						// The entity is cleared before Remove, so a re-entrant call to this setter
						// with null finds no previous entity and returns early instead of
						// recursing.
						this._PaymentDetails.Entity = null;
						previousValue.BusinessEventTemplate.Remove(this);
					}
					this._PaymentDetails.Entity = value;
					if ((value != null))
					{
						value.BusinessEventTemplate.Add(this);
						// The key comes from the newly assigned parent, so AccountId-style reads
						// match the entity without a database round trip.
						this._PaymentDetailsId = value.RecordID;
					}
					else
					{
						this._PaymentDetailsId = default(Nullable<int>);
					}
					this.SendPropertyChanged("PaymentDetails");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_BusinessEventTemplate_Account", Storage="_Account", ThisKey="AccountId", OtherKey="RecordID", IsForeignKey=true)]
		public PAccount Account
		{
			get
			{
				return this._Account.Entity;
			}
			set
			{
				PAccount previousValue = this._Account.Entity;
				if (((previousValue != value) 
							|| (this._Account.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._Account.Entity = null;
						previousValue.CashReceiptEventTemplate.Remove(this);
					}
					this._Account.Entity = value;
					if ((value != null))
					{
						value.CashReceiptEventTemplate.Add(this);
						this._AccountId = value.RecordID;
					}
					else
					{
						this._AccountId = default(Nullable<int>);
					}
					this.SendPropertyChanged("Account");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_BusinessEventLineTemplate_BusinessEventTemplate", Storage="_BusinessEventLineTemplate", ThisKey="RecordID", OtherKey="BusinessEventTemplateId", DeleteRule="NO ACTION")]
		public EntitySet<PCashReceiptEventLineTemplateBase> BusinessEventLineTemplate
		{
			get
			{
				return this._BusinessEventLineTemplate;
			}
			set
			{
				// Assign replaces the whole contents, and each removed or added item passes
				// through the detach or attach callback.
				this._BusinessEventLineTemplate.Assign(value);
			}
		}

		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_Action_BusinessEventTemplate", Storage="_CreateCashReceiptEventFromTemplateAction", ThisKey="RecordID", OtherKey="EventTemplateId", DeleteRule="NO ACTION")]
		public EntitySet<PCreateCashReceiptEventFromTemplateAction> CreateCashReceiptEventFromTemplateAction
		{
			get
			{
				return this._CreateCashReceiptEventFromTemplateAction;
			}
			set
			{
				this._CreateCashReceiptEventFromTemplateAction.Assign(value);
			}
		}
		
		private void attach_BusinessEventLineTemplate(PCashReceiptEventLineTemplateBase entity)
		{
			this.SendPropertyChanging();
			// Setting the child's reference lets the child's own setter record the foreign key to
			// this template.
			entity.BusinessEventTemplate = this;
		}
		
		private void detach_BusinessEventLineTemplate(PCashReceiptEventLineTemplateBase entity)
		{
			this.SendPropertyChanging();
			// Clearing the child's reference also clears its key to this template.
			entity.BusinessEventTemplate = null;
		}
		
		private void attach_CreateCashReceiptEventFromTemplateAction(PCreateCashReceiptEventFromTemplateAction entity)
		{
			this.SendPropertyChanging();
			entity.CashReceiptEventTemplate = this;
		}
		
		private void detach_CreateCashReceiptEventFromTemplateAction(PCreateCashReceiptEventFromTemplateAction entity)
		{
			this.SendPropertyChanging();
			entity.CashReceiptEventTemplate = null;
		}
	}
}
#pragma warning restore 1591
