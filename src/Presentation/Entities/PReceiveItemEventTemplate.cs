/*
 * Maps a receive-item event template with free-text reference and comment columns, an optional
 * shipping method and a set of purchase line templates keyed by their BusinessEventTemplateId. The
 * string setters notify only when the text actually changes. A shipping method can be linked
 * either by raw id, before the reference is touched, or by reference.
 */
using System;
using System.Data.Linq;
using System.Data.Linq.Mapping;

namespace VALNEVIK.Huxley.Presentation.Entities {
	[Serializable]
	public class PReceiveItemEventTemplate : PBaseTransferEventTemplate {

		private string _ReferenceForCard;

		private string _Comment;
		
		private Nullable<int> _ShippingMethodId;
		
		private EntityRef<PShippingMethod> _ShippingMethod;
		
		/// <summary>
		/// Created without attach or detach handlers, so adding a line template to this set changes
		/// nothing on the template itself.
		/// </summary>
		private EntitySet<PPurchaseEventLineTemplateBase> _BusinessEventLineTemplate;

		public PReceiveItemEventTemplate() {
			this._ShippingMethod = default(EntityRef<PShippingMethod>);
			this._BusinessEventLineTemplate = new EntitySet<PPurchaseEventLineTemplateBase>();
		}
		
		[Column(Storage = "_ReferenceForCard", DbType = "NVarChar(255)")]
		public string ReferenceForCard {
			get {
				return this._ReferenceForCard;
			}
			set {
				if ((this._ReferenceForCard != value)) {
					this.SendPropertyChanging();
					this._ReferenceForCard = value;
					this.SendPropertyChanged("ReferenceForCard");
				}
			}
		}

		[Column(Storage = "_Comment", DbType = "NVarChar(255)")]
		public string Comment {
			get {
				return this._Comment;
			}
			set {
				if ((this._Comment != value)) {
					this.SendPropertyChanging();
					this._Comment = value;
					this.SendPropertyChanged("Comment");
				}
			}
		}
		
		[Column(Storage = "_ShippingMethodId", DbType = "Int")]
		public Nullable<int> ShippingMethodId {
			get {
				return this._ShippingMethodId;
			}
			set {
				if ((this._ShippingMethodId != value)) {
					// After ShippingMethod has been loaded or assigned, the id can no longer be
					// set directly.
					if (this._ShippingMethod.HasLoadedOrAssignedValue) {
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._ShippingMethodId = value;
					this.SendPropertyChanged("ShippingMethodId");
				}
			}
		}
		
		[Association(Name="FK_BusinessEventTemplate_ShippingMethod", Storage="_ShippingMethod", ThisKey="ShippingMethodId", OtherKey="RecordID", IsForeignKey=true)]
		public PShippingMethod ShippingMethod {
			get {
				return this._ShippingMethod.Entity;
			}
			set {
				// This setter only swaps the reference and sends notifications. It writes nothing
				// to ShippingMethodId and updates no collection on the shipping method. After it
				// runs, ShippingMethodId keeps its earlier value and its setter throws.
				if ((this._ShippingMethod.Entity != value)) {
					this.SendPropertyChanging();
					this._ShippingMethod.Entity = value;
					this.SendPropertyChanged("ShippingMethod");
				}
			}
		}
		
		[Association(Name="FK_BusinessEventLineTemplate_BusinessEventTemplate", Storage="_BusinessEventLineTemplate", ThisKey="RecordID", OtherKey="BusinessEventTemplateId", DeleteRule="NO ACTION")]
		public EntitySet<PPurchaseEventLineTemplateBase> BusinessEventLineTemplate {
			get {
				return this._BusinessEventLineTemplate;
			}
			set {
				// Assign replaces the contents of the existing set with the given lines instead of
				// swapping in the set object passed.
				this._BusinessEventLineTemplate.Assign(value);
			}
		}
	}
}
