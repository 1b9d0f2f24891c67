/*
 * Maps one row of the Term table to an object for LINQ to SQL, holding payment-term values and the
 * fourteen child collections that point back at it through their TermsId columns. Each scalar
 * setter fires PropertyChanging and then PropertyChanged, and only when the new value differs from
 * the stored one. The change tracker can then snapshot the object before it is altered. The
 * constructor builds every child EntitySet with a pair of callbacks. When a child is added to or
 * removed from a set, its Term reference is pointed at this object or cleared, which keeps both
 * sides of each association in step.
 */
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Data;
using System.Linq.Expressions;
using System.ComponentModel;
using System;

namespace VALNEVIK.Huxley.Presentation.Entities
{
	[global::System.Serializable]
	[Table(Name="Term")]
	public class PTerm : INotifyPropertyChanging, INotifyPropertyChanged
	{
		/// <summary>
		/// A single shared instance with an empty property name serves every PropertyChanging call,
		/// so no new args object is allocated per change; listeners learn only that something on
		/// this object is about to change, not which property.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		/// <summary>
		/// Holds the identity key; stays 0 on a new object until an insert is submitted and the
		/// database value is synced back.
		/// </summary>
		private int _RecordID;
		
		/// <summary>
		/// Row-version bytes written by the database; LINQ to SQL uses this value, not the other
		/// columns, to detect concurrent edits.
		/// </summary>
		private System.Data.Linq.Binary _ChangeCtr;
		
		private short _PaymentType;
		
		private int _NumberOfDaysForDiscount;
		
		private int _NumberOfDaysForBalanceDue;
		
		private double _DiscountForEarlyPayment;
		
		private double _ChargeForLatePayment;
		
		/// <summary>
		/// Each EntitySet below is created once in the constructor and never reassigned, so its
		/// getter never returns null; the property setters copy into it instead of replacing it.
		/// </summary>
		private EntitySet<PSaleEvent> _SaleEvent;
		
		private EntitySet<PSaleEventTemplate> _SaleEventTemplate;
		
		private EntitySet<PPurchaseEvent> _PurchaseEvent;
		
		private EntitySet<PPurchaseEventTemplate> _PurchaseEventTemplate;
		
		private EntitySet<PCustomerSellingDetails> _CustomerSellingDetails;
		
		private EntitySet<PPurchaseOrder> _PurchaseOrder;
		
		private EntitySet<PPurchaseOrderTemplate> _PurchaseOrderTemplate;
		
		private EntitySet<PPurchaseQuote> _PurchaseQuote;
		
		private EntitySet<PPurchaseQuoteTemplate> _PurchaseQuoteTemplate;
		
		private EntitySet<PSaleOrder> _SaleOrder;
		
		private EntitySet<PSaleOrderTemplate> _SaleOrderTemplate;
		
		private EntitySet<PSaleQuote> _SaleQuote;
		
		private EntitySet<PSaleQuoteTemplate> _SaleQuoteTemplate;
		
		private EntitySet<PSupplierBuyingDetails> _SupplierBuyingDetails;
		
		/// <summary>
		/// Raises PropertyChanging with no property name. The null check is needed because the
		/// event field is not serialized, so it is null after deserialization as well as when
		/// nobody has subscribed.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		/// <summary>
		/// Raises PropertyChanged naming the property that just changed; each setter calls this
		/// only after the new value is stored, so handlers read the updated value.
		/// </summary>
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
		
        /// <summary>
        /// Wires each child collection to its attach/detach pair, so adding an item to, say,
        /// SaleOrder runs attach_SaleOrder on that item and removing it runs detach_SaleOrder.
        /// </summary>
        public PTerm()
		{
			this._SaleEvent = new EntitySet<PSaleEvent>(new Action<PSaleEvent>(this.attach_SaleEvent), new Action<PSaleEvent>(this.detach_SaleEvent));
			this._SaleEventTemplate = new EntitySet<PSaleEventTemplate>(new Action<PSaleEventTemplate>(this.attach_SaleEventTemplate), new Action<PSaleEventTemplate>(this.detach_SaleEventTemplate));
			this._PurchaseEvent = new EntitySet<PPurchaseEvent>(new Action<PPurchaseEvent>(this.attach_PurchaseEvent), new Action<PPurchaseEvent>(this.detach_PurchaseEvent));
			this._PurchaseEventTemplate = new EntitySet<PPurchaseEventTemplate>(new Action<PPurchaseEventTemplate>(this.attach_PurchaseEventTemplate), new Action<PPurchaseEventTemplate>(this.detach_PurchaseEventTemplate));
			this._CustomerSellingDetails = new EntitySet<PCustomerSellingDetails>(new Action<PCustomerSellingDetails>(this.attach_CustomerSellingDetails), new Action<PCustomerSellingDetails>(this.detach_CustomerSellingDetails));
			this._PurchaseOrder = new EntitySet<PPurchaseOrder>(new Action<PPurchaseOrder>(this.attach_PurchaseOrder), new Action<PPurchaseOrder>(this.detach_PurchaseOrder));
			this._PurchaseOrderTemplate = new EntitySet<PPurchaseOrderTemplate>(new Action<PPurchaseOrderTemplate>(this.attach_PurchaseOrderTemplate), new Action<PPurchaseOrderTemplate>(this.detach_PurchaseOrderTemplate));
			this._PurchaseQuote = new EntitySet<PPurchaseQuote>(new Action<PPurchaseQuote>(this.attach_PurchaseQuote), new Action<PPurchaseQuote>(this.detach_PurchaseQuote));
			this._PurchaseQuoteTemplate = new EntitySet<PPurchaseQuoteTemplate>(new Action<PPurchaseQuoteTemplate>(this.attach_PurchaseQuoteTemplate), new Action<PPurchaseQuoteTemplate>(this.detach_PurchaseQuoteTemplate));
			this._SaleOrder = new EntitySet<PSaleOrder>(new Action<PSaleOrder>(this.attach_SaleOrder), new Action<PSaleOrder>(this.detach_SaleOrder));
			this._SaleOrderTemplate = new EntitySet<PSaleOrderTemplate>(new Action<PSaleOrderTemplate>(this.attach_SaleOrderTemplate), new Action<PSaleOrderTemplate>(this.detach_SaleOrderTemplate));
			this._SaleQuote = new EntitySet<PSaleQuote>(new Action<PSaleQuote>(this.attach_SaleQuote), new Action<PSaleQuote>(this.detach_SaleQuote));
			this._SaleQuoteTemplate = new EntitySet<PSaleQuoteTemplate>(new Action<PSaleQuoteTemplate>(this.attach_SaleQuoteTemplate), new Action<PSaleQuoteTemplate>(this.detach_SaleQuoteTemplate));
			this._SupplierBuyingDetails = new EntitySet<PSupplierBuyingDetails>(new Action<PSupplierBuyingDetails>(this.attach_SupplierBuyingDetails), new Action<PSupplierBuyingDetails>(this.detach_SupplierBuyingDetails));
		}
		
		/// <summary>
		/// Primary key filled by the database identity; AutoSync.OnInsert reads the generated
		/// number back after an insert. UpdateCheck.Never keeps it out of the concurrency WHERE
		/// clause.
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
				// Assigning the value already held does nothing, so no events fire and the object
				// is not marked as changed.
				if ((this._RecordID != value))
				{
					this.SendPropertyChanging();
					this._RecordID = value;
					this.SendPropertyChanged("RecordID");
				}
			}
		}
		
		/// <summary>
		/// IsVersion marks this as the concurrency token: updates compare only this value, and
		/// AutoSync.Always refreshes it after both inserts and updates.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ChangeCtr", AutoSync=AutoSync.Always, DbType="rowversion NOT NULL", CanBeNull=false, IsDbGenerated=true, IsVersion=true, UpdateCheck=UpdateCheck.Never)]
		public System.Data.Linq.Binary ChangeCtr
		{
			get
			{
				return this._ChangeCtr;
			}
			set
			{
				// Compared with the Binary inequality operator rather than by reference, so
				// setting a new Binary holding the same bytes raises no events.
				if ((this._ChangeCtr != value))
				{
					this.SendPropertyChanging();
					this._ChangeCtr = value;
					this.SendPropertyChanged("ChangeCtr");
				}
			}
		}
		
		/// <summary>
		/// Stored as SmallInt, so values must fit in a short; the mapping attaches no meaning to
		/// particular numbers.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PaymentType", DbType="SmallInt NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public short PaymentType
		{
			get
			{
				return this._PaymentType;
			}
			set
			{
				// Same pattern as every scalar setter: PropertyChanging goes out before the field
				// is written and PropertyChanged after, so a tracker can capture the old state
				// first.
				if ((this._PaymentType != value))
				{
					this.SendPropertyChanging();
					this._PaymentType = value;
					this.SendPropertyChanged("PaymentType");
				}
			}
		}
		
		/// <summary>
		/// A plain int column with no range check here; zero and negative values are stored as
		/// given.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_NumberOfDaysForDiscount", DbType="Int NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public int NumberOfDaysForDiscount
		{
			get
			{
				return this._NumberOfDaysForDiscount;
			}
			set
			{
				if ((this._NumberOfDaysForDiscount != value))
				{
					this.SendPropertyChanging();
					this._NumberOfDaysForDiscount = value;
					this.SendPropertyChanged("NumberOfDaysForDiscount");
				}
			}
		}
		
		/// <summary>
		/// Like the discount-day count, this is stored exactly as set, and nothing here relates it
		/// to NumberOfDaysForDiscount.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_NumberOfDaysForBalanceDue", DbType="Int NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public int NumberOfDaysForBalanceDue
		{
			get
			{
				return this._NumberOfDaysForBalanceDue;
			}
			set
			{
				if ((this._NumberOfDaysForBalanceDue != value))
				{
					this.SendPropertyChanging();
					this._NumberOfDaysForBalanceDue = value;
					this.SendPropertyChanged("NumberOfDaysForBalanceDue");
				}
			}
		}
		
		/// <summary>
		/// Maps to a SQL Float NOT NULL, so the double is stored as it is, with no rounding or
		/// scaling in this class.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DiscountForEarlyPayment", DbType="Float NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public double DiscountForEarlyPayment
		{
			get
			{
				return this._DiscountForEarlyPayment;
			}
			set
			{
				// With double inequality a NaN never equals itself, so assigning NaN raises both
				// events every time, even when NaN is already stored.
				if ((this._DiscountForEarlyPayment != value))
				{
					this.SendPropertyChanging();
					this._DiscountForEarlyPayment = value;
					this.SendPropertyChanged("DiscountForEarlyPayment");
				}
			}
		}
		
		/// <summary>
		/// Same mapping as DiscountForEarlyPayment: a non-null float, and the concurrency check
		/// never uses it.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ChargeForLatePayment", DbType="Float NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public double ChargeForLatePayment
		{
			get
			{
				return this._ChargeForLatePayment;
			}
			set
			{
				if ((this._ChargeForLatePayment != value))
				{
					this.SendPropertyChanging();
					this._ChargeForLatePayment = value;
					this.SendPropertyChanged("ChargeForLatePayment");
				}
			}
		}
		
		/// <summary>
		/// One-to-many link: child rows whose TermsId equals this RecordID. DeleteRule NO ACTION
		/// leaves child rows in place when a term is deleted.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_BusinessEvent_Term", Storage="_SaleEvent", ThisKey="RecordID", OtherKey="TermsId", DeleteRule="NO ACTION")]
		public EntitySet<PSaleEvent> SaleEvent
		{
			get
			{
				return this._SaleEvent;
			}
			set
			{
				// Assign copies the given items into the existing set rather than swapping the
				// field, so the attach/detach callbacks from the constructor still run for each
				// item added or removed.
				this._SaleEvent.Assign(value);
			}
		}
		
		/// <summary>
		/// The sale-event templates join on TermsId against RecordID, like the other collections.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_BusinessEventTemplate_Term", Storage="_SaleEventTemplate", ThisKey="RecordID", OtherKey="TermsId", DeleteRule="NO ACTION")]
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
		/// Shares the association name FK_BusinessEvent_Term with SaleEvent, while loading
		/// PPurchaseEvent rows through the same TermsId-to-RecordID keys.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_BusinessEvent_Term", Storage="_PurchaseEvent", ThisKey="RecordID", OtherKey="TermsId", DeleteRule="NO ACTION")]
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
		
		/// <summary>
		/// Shares the association name FK_BusinessEventTemplate_Term with SaleEventTemplate, using
		/// the same key pair.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_BusinessEventTemplate_Term", Storage="_PurchaseEventTemplate", ThisKey="RecordID", OtherKey="TermsId", DeleteRule="NO ACTION")]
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
		
		/// <summary>
		/// Customer selling-detail rows that reference this term through TermsId.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_CustomerSellingDetails_Term", Storage="_CustomerSellingDetails", ThisKey="RecordID", OtherKey="TermsId", DeleteRule="NO ACTION")]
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
		/// Purchase orders whose TermsId equals this RecordID.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_PurchaseOrder_Term", Storage="_PurchaseOrder", ThisKey="RecordID", OtherKey="TermsId", DeleteRule="NO ACTION")]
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
		
		/// <summary>
		/// Purchase-order templates linked by TermsId.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_PurchaseOrderTemplate_Term", Storage="_PurchaseOrderTemplate", ThisKey="RecordID", OtherKey="TermsId", DeleteRule="NO ACTION")]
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
		
		/// <summary>
		/// Purchase quotes linked by TermsId.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_PurchaseQuote_Term", Storage="_PurchaseQuote", ThisKey="RecordID", OtherKey="TermsId", DeleteRule="NO ACTION")]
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
		
		/// <summary>
		/// Purchase-quote templates linked by TermsId.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_PurchaseQuoteTemplate_Term", Storage="_PurchaseQuoteTemplate", ThisKey="RecordID", OtherKey="TermsId", DeleteRule="NO ACTION")]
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
		
		/// <summary>
		/// Sale orders linked by TermsId.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_SaleOrder_Term", Storage="_SaleOrder", ThisKey="RecordID", OtherKey="TermsId", DeleteRule="NO ACTION")]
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
		
		/// <summary>
		/// Sale-order templates linked by TermsId.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_SaleOrderTemplate_Term", Storage="_SaleOrderTemplate", ThisKey="RecordID", OtherKey="TermsId", DeleteRule="NO ACTION")]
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
		
		/// <summary>
		/// Sale quotes linked by TermsId.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_SaleQuote_Term", Storage="_SaleQuote", ThisKey="RecordID", OtherKey="TermsId", DeleteRule="NO ACTION")]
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
		
		/// <summary>
		/// Sale-quote templates linked by TermsId.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_SaleQuoteTemplate_Term", Storage="_SaleQuoteTemplate", ThisKey="RecordID", OtherKey="TermsId", DeleteRule="NO ACTION")]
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
		/// Supplier buying-detail rows linked by TermsId; this is the last of the fourteen
		/// collections set up in the constructor.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_SupplierBuyingDetails_Term", Storage="_SupplierBuyingDetails", ThisKey="RecordID", OtherKey="TermsId", DeleteRule="NO ACTION")]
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
		/// Marked NonSerialized so subscribers are not carried along when the object is serialized;
		/// after deserialization the event starts with no handlers.
		/// </summary>
		[field: NonSerialized]
		public event PropertyChangingEventHandler PropertyChanging;
		
		[field: NonSerialized]
		public event PropertyChangedEventHandler PropertyChanged;
		
		/// <summary>
		/// Runs when a sale event is added to SaleEvent. It raises PropertyChanging first so this
		/// term is recorded as modified, then sets the child's Term to this object so the reference
		/// matches the collection.
		/// </summary>
		private void attach_SaleEvent(PSaleEvent entity)
		{
			this.SendPropertyChanging();
			entity.Term = this;
		}
		
		/// <summary>
		/// Runs when a sale event leaves the collection. It raises PropertyChanging, then clears
		/// the child's Term so the child no longer points back here.
		/// </summary>
		private void detach_SaleEvent(PSaleEvent entity)
		{
			this.SendPropertyChanging();
			entity.Term = null;
		}
		
		/// <summary>
		/// The same attach step for sale-event templates: notify first, then point the child at
		/// this term.
		/// </summary>
		private void attach_SaleEventTemplate(PSaleEventTemplate entity)
		{
			this.SendPropertyChanging();
			entity.Term = this;
		}
		
		/// <summary>
		/// The matching detach step for sale-event templates.
		/// </summary>
		private void detach_SaleEventTemplate(PSaleEventTemplate entity)
		{
			this.SendPropertyChanging();
			entity.Term = null;
		}
		
		/// <summary>
		/// Attach step for purchase events, in the same notify-then-link order.
		/// </summary>
		private void attach_PurchaseEvent(PPurchaseEvent entity)
		{
			this.SendPropertyChanging();
			entity.Term = this;
		}
		
		/// <summary>
		/// Detach step for purchase events.
		/// </summary>
		private void detach_PurchaseEvent(PPurchaseEvent entity)
		{
			this.SendPropertyChanging();
			entity.Term = null;
		}
		
		/// <summary>
		/// Attach step for purchase-event templates.
		/// </summary>
		private void attach_PurchaseEventTemplate(PPurchaseEventTemplate entity)
		{
			this.SendPropertyChanging();
			entity.Term = this;
		}
		
		/// <summary>
		/// Detach step for purchase-event templates.
		/// </summary>
		private void detach_PurchaseEventTemplate(PPurchaseEventTemplate entity)
		{
			this.SendPropertyChanging();
			entity.Term = null;
		}
		
		/// <summary>
		/// Attach step for customer selling details.
		/// </summary>
		private void attach_CustomerSellingDetails(PCustomerSellingDetails entity)
		{
			this.SendPropertyChanging();
			entity.Term = this;
		}
		
		/// <summary>
		/// Detach step for customer selling details.
		/// </summary>
		private void detach_CustomerSellingDetails(PCustomerSellingDetails entity)
		{
			this.SendPropertyChanging();
			entity.Term = null;
		}
		
		/// <summary>
		/// Attach step for purchase orders.
		/// </summary>
		private void attach_PurchaseOrder(PPurchaseOrder entity)
		{
			this.SendPropertyChanging();
			entity.Term = this;
		}
		
		/// <summary>
		/// Detach step for purchase orders.
		/// </summary>
		private void detach_PurchaseOrder(PPurchaseOrder entity)
		{
			this.SendPropertyChanging();
			entity.Term = null;
		}
		
		/// <summary>
		/// Attach step for purchase-order templates.
		/// </summary>
		private void attach_PurchaseOrderTemplate(PPurchaseOrderTemplate entity)
		{
			this.SendPropertyChanging();
			entity.Term = this;
		}
		
		/// <summary>
		/// Detach step for purchase-order templates.
		/// </summary>
		private void detach_PurchaseOrderTemplate(PPurchaseOrderTemplate entity)
		{
			this.SendPropertyChanging();
			entity.Term = null;
		}
		
		/// <summary>
		/// Attach step for purchase quotes.
		/// </summary>
		private void attach_PurchaseQuote(PPurchaseQuote entity)
		{
			this.SendPropertyChanging();
			entity.Term = this;
		}
		
		/// <summary>
		/// Detach step for purchase quotes.
		/// </summary>
		private void detach_PurchaseQuote(PPurchaseQuote entity)
		{
			this.SendPropertyChanging();
			entity.Term = null;
		}
		
		/// <summary>
		/// Attach step for purchase-quote templates.
		/// </summary>
		private void attach_PurchaseQuoteTemplate(PPurchaseQuoteTemplate entity)
		{
			this.SendPropertyChanging();
			entity.Term = this;
		}
		
		/// <summary>
		/// Detach step for purchase-quote templates.
		/// </summary>
		private void detach_PurchaseQuoteTemplate(PPurchaseQuoteTemplate entity)
		{
			this.SendPropertyChanging();
			entity.Term = null;
		}
		
		/// <summary>
		/// Attach step for sale orders.
		/// </summary>
		private void attach_SaleOrder(PSaleOrder entity)
		{
			this.SendPropertyChanging();
			entity.Term = this;
		}
		
		/// <summary>
		/// Detach step for sale orders.
		/// </summary>
		private void detach_SaleOrder(PSaleOrder entity)
		{
			this.SendPropertyChanging();
			entity.Term = null;
		}
		
		/// <summary>
		/// Attach step for sale-order templates.
		/// </summary>
		private void attach_SaleOrderTemplate(PSaleOrderTemplate entity)
		{
			this.SendPropertyChanging();
			entity.Term = this;
		}
		
		/// <summary>
		/// Detach step for sale-order templates.
		/// </summary>
		private void detach_SaleOrderTemplate(PSaleOrderTemplate entity)
		{
			this.SendPropertyChanging();
			entity.Term = null;
		}
		
		/// <summary>
		/// Attach step for sale quotes.
		/// </summary>
		private void attach_SaleQuote(PSaleQuote entity)
		{
			this.SendPropertyChanging();
			entity.Term = this;
		}
		
		/// <summary>
		/// Detach step for sale quotes.
		/// </summary>
		private void detach_SaleQuote(PSaleQuote entity)
		{
			this.SendPropertyChanging();
			entity.Term = null;
		}
		
		/// <summary>
		/// Attach step for sale-quote templates.
		/// </summary>
		private void attach_SaleQuoteTemplate(PSaleQuoteTemplate entity)
		{
			this.SendPropertyChanging();
			entity.Term = this;
		}
		
		/// <summary>
		/// Detach step for sale-quote templates.
		/// </summary>
		private void detach_SaleQuoteTemplate(PSaleQuoteTemplate entity)
		{
			this.SendPropertyChanging();
			entity.Term = null;
		}
		
		/// <summary>
		/// Attach step for supplier buying details; like every attach method it announces a change
		/// on this term before the child's Term is set.
		/// </summary>
		private void attach_SupplierBuyingDetails(PSupplierBuyingDetails entity)
		{
			this.SendPropertyChanging();
			entity.Term = this;
		}
		
		/// <summary>
		/// Detach step for supplier buying details; the child's Term is set to null after the
		/// change notice.
		/// </summary>
		private void detach_SupplierBuyingDetails(PSupplierBuyingDetails entity)
		{
			this.SendPropertyChanging();
			entity.Term = null;
		}
	}
}
