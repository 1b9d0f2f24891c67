/*
 * Maps one row of the ShippingMethod table for LINQ to SQL and exposes fourteen child collections,
 * each holding rows that point back at it through their ShippingMethodId column. Scalar setters
 * raise PropertyChanging before storing a new value and PropertyChanged after it, which lets a
 * DataContext record original values and later build the UPDATE. Each child collection is an
 * EntitySet created in the constructor with an attach and a detach callback, so adding or removing
 * a child also sets or clears that child's ShippingMethod reference. Partial hook methods let
 * other parts of the partial class react to creation and to each column change.
 */
namespace VALNEVIK.Huxley.Presentation.Entities
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Linq.Expressions;
	using System.ComponentModel;
	using System;

	[global::System.Data.Linq.Mapping.TableAttribute(Name="ShippingMethod")]
	[global::System.Serializable()]
	public partial class PShippingMethod : IPresentationTable, INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// One shared instance with an empty property name is passed on every PropertyChanging
		/// raise. An empty name signals that the entity as a whole is about to change, which is all
		/// a change tracker needs, and it avoids allocating an args object on every set.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		/// <summary>
		/// Holds the database identity value. It stays 0 on a new, unsaved instance until the
		/// insert reads the generated key back.
		/// </summary>
		private int _RecordID;
		
		/// <summary>
		/// Row version bytes from the server. It is null on a new instance until the first insert
		/// fills it.
		/// </summary>
		private Binary _ChangeCtr;
		
		/// <summary>
		/// The 255-character limit lives only in the column type, not in the setter. Null is
		/// allowed because the column is not declared NOT NULL.
		/// </summary>
		private string _Description;
		
		/// <summary>
		/// Holds the children whose ShippingMethodId equals RecordID. Each set below follows the
		/// same pattern, with its attach and detach callbacks wired in the constructor.
		/// </summary>
		private EntitySet<PSaleEvent> _SaleEvent;
		
		private EntitySet<PCustomerSellingDetails> _CustomerSellingDetails;
		
		private EntitySet<PPurchaseEvent> _PurchaseEvent;
		
		private EntitySet<PSaleEventTemplate> _SaleEventTemplate;
		
		private EntitySet<PPurchaseEventTemplate> _PurchaseEventTemplate;
		
		private EntitySet<PPurchaseOrder> _PurchaseOrder;
		
		private EntitySet<PPurchaseOrderTemplate> _PurchaseOrderTemplate;
		
		private EntitySet<PPurchaseQuote> _PurchaseQuote;
		
		private EntitySet<PPurchaseQuoteTemplate> _PurchaseQuoteTemplate;
		
		private EntitySet<PSaleOrder> _SaleOrder;
		
		private EntitySet<PSaleOrderTemplate> _SaleOrderTemplate;
		
		private EntitySet<PSaleQuote> _SaleQuote;
		
		private EntitySet<PSaleQuoteTemplate> _SaleQuoteTemplate;
		
		private EntitySet<PSupplierBuyingDetails> _SupplierBuyingDetails;
		
		#region Extensibility Method Definitions
		/// <summary>
		/// Under C# partial-method rules, a call to a hook that has no implementing declaration is
		/// removed, along with the evaluation of its arguments, so these hooks cost nothing until
		/// implemented.
		/// </summary>
		partial void OnCreated();
		/// <summary>
		/// The Changing hooks receive the incoming value while the field still holds the old one,
		/// and they run before either event is raised.
		/// </summary>
		partial void OnRecordIDChanging(int value);
		partial void OnRecordIDChanged();
		partial void OnChangeCtrChanging(Binary value);
		partial void OnChangeCtrChanged();
		partial void OnDescriptionChanging(string value);
		partial void OnDescriptionChanged();
		#endregion

		/// <summary>
		/// Marking the backing field NonSerialized keeps subscribers, such as a DataContext change
		/// tracker, out of the serialized graph. After deserialization, both events start with no
		/// handlers.
		/// </summary>
		[field: NonSerializedAttribute]
		public event PropertyChangingEventHandler PropertyChanging;

		[field: NonSerializedAttribute]
		public event PropertyChangedEventHandler PropertyChanged;

		/// <summary>
		/// Every EntitySet is created here before OnCreated runs, so a creation hook may use the
		/// collections. The fields are never replaced later, because the collection setters call
		/// Assign on the existing instance.
		/// </summary>
		public PShippingMethod()
		{
			this._SaleEvent = new EntitySet<PSaleEvent>(new Action<PSaleEvent>(this.attach_SaleEvent), new Action<PSaleEvent>(this.detach_SaleEvent));
			this._CustomerSellingDetails = new EntitySet<PCustomerSellingDetails>(new Action<PCustomerSellingDetails>(this.attach_CustomerSellingDetails), new Action<PCustomerSellingDetails>(this.detach_CustomerSellingDetails));
			this._PurchaseEvent = new EntitySet<PPurchaseEvent>(new Action<PPurchaseEvent>(this.attach_PurchaseEvent), new Action<PPurchaseEvent>(this.detach_PurchaseEvent));
			this._SaleEventTemplate = new EntitySet<PSaleEventTemplate>(new Action<PSaleEventTemplate>(this.attach_SaleEventTemplate), new Action<PSaleEventTemplate>(this.detach_SaleEventTemplate));
			this._PurchaseEventTemplate = new EntitySet<PPurchaseEventTemplate>(new Action<PPurchaseEventTemplate>(this.attach_PurchaseEventTemplate), new Action<PPurchaseEventTemplate>(this.detach_PurchaseEventTemplate));
			this._PurchaseOrder = new EntitySet<PPurchaseOrder>(new Action<PPurchaseOrder>(this.attach_PurchaseOrder), new Action<PPurchaseOrder>(this.detach_PurchaseOrder));
			this._PurchaseOrderTemplate = new EntitySet<PPurchaseOrderTemplate>(new Action<PPurchaseOrderTemplate>(this.attach_PurchaseOrderTemplate), new Action<PPurchaseOrderTemplate>(this.detach_PurchaseOrderTemplate));
			this._PurchaseQuote = new EntitySet<PPurchaseQuote>(new Action<PPurchaseQuote>(this.attach_PurchaseQuote), new Action<PPurchaseQuote>(this.detach_PurchaseQuote));
			this._PurchaseQuoteTemplate = new EntitySet<PPurchaseQuoteTemplate>(new Action<PPurchaseQuoteTemplate>(this.attach_PurchaseQuoteTemplate), new Action<PPurchaseQuoteTemplate>(this.detach_PurchaseQuoteTemplate));
			this._SaleOrder = new EntitySet<PSaleOrder>(new Action<PSaleOrder>(this.attach_SaleOrder), new Action<PSaleOrder>(this.detach_SaleOrder));
			this._SaleOrderTemplate = new EntitySet<PSaleOrderTemplate>(new Action<PSaleOrderTemplate>(this.attach_SaleOrderTemplate), new Action<PSaleOrderTemplate>(this.detach_SaleOrderTemplate));
			this._SaleQuote = new EntitySet<PSaleQuote>(new Action<PSaleQuote>(this.attach_SaleQuote), new Action<PSaleQuote>(this.detach_SaleQuote));
			this._SaleQuoteTemplate = new EntitySet<PSaleQuoteTemplate>(new Action<PSaleQuoteTemplate>(this.attach_SaleQuoteTemplate), new Action<PSaleQuoteTemplate>(this.detach_SaleQuoteTemplate));
			this._SupplierBuyingDetails = new EntitySet<PSupplierBuyingDetails>(new Action<PSupplierBuyingDetails>(this.attach_SupplierBuyingDetails), new Action<PSupplierBuyingDetails>(this.detach_SupplierBuyingDetails));
			// Runs last, after all the sets exist. Rows that LINQ to SQL materialises from queries
			// also go through this parameterless constructor, so the hook runs for loaded entities
			// too.
			OnCreated();
		}
		
		/// <summary>
		/// Identity primary key generated by the server. IsDbGenerated makes inserts omit it, and
		/// AutoSync.OnInsert copies the new value back into the property once SubmitChanges has
		/// inserted the row.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_RecordID", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true, UpdateCheck=UpdateCheck.Never)]
		public int RecordID
		{
			get
			{
				return this._RecordID;
			}
			set
			{
				// Because of the equality guard, assigning the current value raises no events and
				// calls no hooks, so the tracker sees no change. PropertyChanging must fire before
				// the field is overwritten, or a tracker would record the new value as the
				// original.
				if ((this._RecordID != value))
				{
					this.OnRecordIDChanging(value);
					this.SendPropertyChanging();
					this._RecordID = value;
					this.SendPropertyChanged("RecordID");
					this.OnRecordIDChanged();
				}
			}
		}
		
		/// <summary>
		/// Row version used for optimistic concurrency. IsVersion makes updates and deletes match
		/// on this value, and AutoSync.Always reloads it after each insert and update, so the next
		/// submit compares against the fresh version.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ChangeCtr", AutoSync=AutoSync.Always, DbType="rowversion NOT NULL", CanBeNull=false, IsDbGenerated=true, IsVersion=true, UpdateCheck=UpdateCheck.Never)]
		public Binary ChangeCtr
		{
			get
			{
				return this._ChangeCtr;
			}
			set
			{
				// Binary compares by content with == and !=, so assigning a different Binary
				// object that holds the same bytes raises nothing.
				if ((this._ChangeCtr != value))
				{
					this.OnChangeCtrChanging(value);
					this.SendPropertyChanging();
					this._ChangeCtr = value;
					this.SendPropertyChanged("ChangeCtr");
					this.OnChangeCtrChanged();
				}
			}
		}
		
		/// <summary>
		/// UpdateCheck.Never leaves Description out of the WHERE clause of updates, so conflict
		/// detection rests on ChangeCtr.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Description", DbType="NVarChar(255)", UpdateCheck=UpdateCheck.Never)]
		public string Description
		{
			get
			{
				return this._Description;
			}
			set
			{
				// String != compares by value, so null and an empty string count as different, and
				// switching between them raises both events.
				if ((this._Description != value))
				{
					this.OnDescriptionChanging(value);
					this.SendPropertyChanging();
					this._Description = value;
					this.SendPropertyChanged("Description");
					this.OnDescriptionChanged();
				}
			}
		}
		
		/// <summary>
		/// Children are matched where their ShippingMethodId equals this entity's RecordID.
		/// SaleEvent and PurchaseEvent carry the same association name, as do SaleEventTemplate and
		/// PurchaseEventTemplate.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_BusinessEvent_ShippingMethod", Storage="_SaleEvent", ThisKey="RecordID", OtherKey="ShippingMethodId", DeleteRule="NO ACTION")]
		public EntitySet<PSaleEvent> SaleEvent
		{
			get
			{
				return this._SaleEvent;
			}
			set
			{
				// Assign replaces the set's contents with the given items instead of swapping the
				// field. As a result, removed children pass through the detach callback and added
				// ones through attach. The same holds for every collection setter below.
				this._SaleEvent.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_CustomerSellingDetails_ShippingMethod", Storage="_CustomerSellingDetails", ThisKey="RecordID", OtherKey="ShippingMethodId", DeleteRule="NO ACTION")]
		public EntitySet<PCustomerSellingDetails> CustomerSellingDetails
		{
			get
			{
				return this._CustomerSellingDetails;
			}
			set
			{
				this._CustomerSellingDetails.Assign(value);
			}
		}
		
		/// <summary>
		/// Shares the association name used by SaleEvent, with the same key columns on both sides.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_BusinessEvent_ShippingMethod", Storage="_PurchaseEvent", ThisKey="RecordID", OtherKey="ShippingMethodId", DeleteRule="NO ACTION")]
		public EntitySet<PPurchaseEvent> PurchaseEvent
		{
			get
			{
				return this._PurchaseEvent;
			}
			set
			{
				this._PurchaseEvent.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_BusinessEventTemplate_ShippingMethod", Storage="_SaleEventTemplate", ThisKey="RecordID", OtherKey="ShippingMethodId", DeleteRule="NO ACTION")]
		public EntitySet<PSaleEventTemplate> SaleEventTemplate
		{
			get
			{
				return this._SaleEventTemplate;
			}
			set
			{
				this._SaleEventTemplate.Assign(value);
			}
		}
		
		/// <summary>
		/// Shares the association name used by SaleEventTemplate, with the same key columns on both
		/// sides.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_BusinessEventTemplate_ShippingMethod", Storage="_PurchaseEventTemplate", ThisKey="RecordID", OtherKey="ShippingMethodId", DeleteRule="NO ACTION")]
		public EntitySet<PPurchaseEventTemplate> PurchaseEventTemplate
		{
			get
			{
				return this._PurchaseEventTemplate;
			}
			set
			{
				this._PurchaseEventTemplate.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_PurchaseOrder_ShippingMethod", Storage="_PurchaseOrder", ThisKey="RecordID", OtherKey="ShippingMethodId", DeleteRule="NO ACTION")]
		public EntitySet<PPurchaseOrder> PurchaseOrder
		{
			get
			{
				return this._PurchaseOrder;
			}
			set
			{
				this._PurchaseOrder.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_PurchaseOrderTemplate_ShippingMethod", Storage="_PurchaseOrderTemplate", ThisKey="RecordID", OtherKey="ShippingMethodId", DeleteRule="NO ACTION")]
		public EntitySet<PPurchaseOrderTemplate> PurchaseOrderTemplate
		{
			get
			{
				return this._PurchaseOrderTemplate;
			}
			set
			{
				this._PurchaseOrderTemplate.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_PurchaseQuote_ShippingMethod", Storage="_PurchaseQuote", ThisKey="RecordID", OtherKey="ShippingMethodId", DeleteRule="NO ACTION")]
		public EntitySet<PPurchaseQuote> PurchaseQuote
		{
			get
			{
				return this._PurchaseQuote;
			}
			set
			{
				this._PurchaseQuote.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_PurchaseQuoteTemplate_ShippingMethod", Storage="_PurchaseQuoteTemplate", ThisKey="RecordID", OtherKey="ShippingMethodId", DeleteRule="NO ACTION")]
		public EntitySet<PPurchaseQuoteTemplate> PurchaseQuoteTemplate
		{
			get
			{
				return this._PurchaseQuoteTemplate;
			}
			set
			{
				this._PurchaseQuoteTemplate.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_SaleOrder_ShippingMethod", Storage="_SaleOrder", ThisKey="RecordID", OtherKey="ShippingMethodId", DeleteRule="NO ACTION")]
		public EntitySet<PSaleOrder> SaleOrder
		{
			get
			{
				return this._SaleOrder;
			}
			set
			{
				this._SaleOrder.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_SaleOrderTemplate_ShippingMethod", Storage="_SaleOrderTemplate", ThisKey="RecordID", OtherKey="ShippingMethodId", DeleteRule="NO ACTION")]
		public EntitySet<PSaleOrderTemplate> SaleOrderTemplate
		{
			get
			{
				return this._SaleOrderTemplate;
			}
			set
			{
				this._SaleOrderTemplate.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_SaleQuote_ShippingMethod", Storage="_SaleQuote", ThisKey="RecordID", OtherKey="ShippingMethodId", DeleteRule="NO ACTION")]
		public EntitySet<PSaleQuote> SaleQuote
		{
			get
			{
				return this._SaleQuote;
			}
			set
			{
				this._SaleQuote.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_SaleQuoteTemplate_ShippingMethod", Storage="_SaleQuoteTemplate", ThisKey="RecordID", OtherKey="ShippingMethodId", DeleteRule="NO ACTION")]
		public EntitySet<PSaleQuoteTemplate> SaleQuoteTemplate
		{
			get
			{
				return this._SaleQuoteTemplate;
			}
			set
			{
				this._SaleQuoteTemplate.Assign(value);
			}
		}
		
		/// <summary>
		/// DeleteRule is recorded as NO ACTION here, as on every association in this class, so the
		/// mapping declares no cascading delete of children.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_SupplierBuyingDetails_ShippingMethod", Storage="_SupplierBuyingDetails", ThisKey="RecordID", OtherKey="ShippingMethodId", DeleteRule="NO ACTION")]
		public EntitySet<PSupplierBuyingDetails> SupplierBuyingDetails
		{
			get
			{
				return this._SupplierBuyingDetails;
			}
			set
			{
				this._SupplierBuyingDetails.Assign(value);
			}
		}
		
		/// <summary>
		/// Raised with the shared empty-name args before any change to this entity, including
		/// changes to its child collections through the attach and detach callbacks. It is virtual,
		/// so a subclass can extend or replace the notification.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				// The null check covers the case where nothing subscribes, for example an instance
				// never attached to a DataContext; without it, raising the event would throw.
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		/// <summary>
		/// Unlike the changing event, this one carries the specific property name, so bindings can
		/// refresh only that property. A new args object is created on each raise.
		/// </summary>
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
		
		/// <summary>
		/// Called by the EntitySet when a child is added to SaleEvent. It first announces a change
		/// on this entity, then points the child's ShippingMethod at this instance, so the child's
		/// reference matches the collection it joined. Every attach callback below repeats these
		/// two steps.
		/// </summary>
		private void attach_SaleEvent(PSaleEvent entity)
		{
			this.SendPropertyChanging();
			entity.ShippingMethod = this;
		}
		
		/// <summary>
		/// Called when a child leaves the set, whether through Remove or through Assign replacing
		/// the contents. Nulling the child's ShippingMethod breaks the relation on the child's side
		/// as well.
		/// </summary>
		private void detach_SaleEvent(PSaleEvent entity)
		{
			this.SendPropertyChanging();
			entity.ShippingMethod = null;
		}
		
		/// <summary>
		/// Same attach pattern for CustomerSellingDetails: announce the change first, then set the
		/// back-reference.
		/// </summary>
		private void attach_CustomerSellingDetails(PCustomerSellingDetails entity)
		{
			this.SendPropertyChanging();
			entity.ShippingMethod = this;
		}
		
		private void detach_CustomerSellingDetails(PCustomerSellingDetails entity)
		{
			this.SendPropertyChanging();
			entity.ShippingMethod = null;
		}
		
		private void attach_PurchaseEvent(PPurchaseEvent entity)
		{
			this.SendPropertyChanging();
			entity.ShippingMethod = this;
		}
		
		private void detach_PurchaseEvent(PPurchaseEvent entity)
		{
			this.SendPropertyChanging();
			entity.ShippingMethod = null;
		}
		
		private void attach_SaleEventTemplate(PSaleEventTemplate entity)
		{
			this.SendPropertyChanging();
			entity.ShippingMethod = this;
		}
		
		private void detach_SaleEventTemplate(PSaleEventTemplate entity)
		{
			this.SendPropertyChanging();
			entity.ShippingMethod = null;
		}
		
		private void attach_PurchaseEventTemplate(PPurchaseEventTemplate entity)
		{
			this.SendPropertyChanging();
			entity.ShippingMethod = this;
		}
		
		private void detach_PurchaseEventTemplate(PPurchaseEventTemplate entity)
		{
			this.SendPropertyChanging();
			entity.ShippingMethod = null;
		}
		
		private void attach_PurchaseOrder(PPurchaseOrder entity)
		{
			this.SendPropertyChanging();
			entity.ShippingMethod = this;
		}
		
		private void detach_PurchaseOrder(PPurchaseOrder entity)
		{
			this.SendPropertyChanging();
			entity.ShippingMethod = null;
		}
		
		private void attach_PurchaseOrderTemplate(PPurchaseOrderTemplate entity)
		{
			this.SendPropertyChanging();
			entity.ShippingMethod = this;
		}
		
		private void detach_PurchaseOrderTemplate(PPurchaseOrderTemplate entity)
		{
			this.SendPropertyChanging();
			entity.ShippingMethod = null;
		}
		
		private void attach_PurchaseQuote(PPurchaseQuote entity)
		{
			this.SendPropertyChanging();
			entity.ShippingMethod = this;
		}
		
		private void detach_PurchaseQuote(PPurchaseQuote entity)
		{
			this.SendPropertyChanging();
			entity.ShippingMethod = null;
		}
		
		private void attach_PurchaseQuoteTemplate(PPurchaseQuoteTemplate entity)
		{
			this.SendPropertyChanging();
			entity.ShippingMethod = this;
		}
		
		private void detach_PurchaseQuoteTemplate(PPurchaseQuoteTemplate entity)
		{
			this.SendPropertyChanging();
			entity.ShippingMethod = null;
		}
		
		private void attach_SaleOrder(PSaleOrder entity)
		{
			this.SendPropertyChanging();
			entity.ShippingMethod = this;
		}
		
		private void detach_SaleOrder(PSaleOrder entity)
		{
			this.SendPropertyChanging();
			entity.ShippingMethod = null;
		}
		
		private void attach_SaleOrderTemplate(PSaleOrderTemplate entity)
		{
			this.SendPropertyChanging();
			entity.ShippingMethod = this;
		}
		
		private void detach_SaleOrderTemplate(PSaleOrderTemplate entity)
		{
			this.SendPropertyChanging();
			entity.ShippingMethod = null;
		}
		
		private void attach_SaleQuote(PSaleQuote entity)
		{
			this.SendPropertyChanging();
			entity.ShippingMethod = this;
		}
		
		private void detach_SaleQuote(PSaleQuote entity)
		{
			this.SendPropertyChanging();
			entity.ShippingMethod = null;
		}
		
		private void attach_SaleQuoteTemplate(PSaleQuoteTemplate entity)
		{
			this.SendPropertyChanging();
			entity.ShippingMethod = this;
		}
		
		private void detach_SaleQuoteTemplate(PSaleQuoteTemplate entity)
		{
			this.SendPropertyChanging();
			entity.ShippingMethod = null;
		}
		
		/// <summary>
		/// Attach callback for the last collection, following the same announce-then-link order as
		/// the others.
		/// </summary>
		private void attach_SupplierBuyingDetails(PSupplierBuyingDetails entity)
		{
			this.SendPropertyChanging();
			entity.ShippingMethod = this;
		}
		
		/// <summary>
		/// Detach callback for the last collection. Like every detach here, it announces the change
		/// before clearing the child's reference to null.
		/// </summary>
		private void detach_SupplierBuyingDetails(PSupplierBuyingDetails entity)
		{
			this.SendPropertyChanging();
			entity.ShippingMethod = null;
		}
	}
}
#pragma warning restore 1591
