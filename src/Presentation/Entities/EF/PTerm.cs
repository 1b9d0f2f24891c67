/*
 * Maps the table "Term" as an Entity Framework Core entity with payment-term values (payment type,
 * discount and balance-due day counts, early-payment discount, late-payment charge) and fourteen
 * collections of entities that point back to it through their Term property. Each scalar setter
 * that sees a new value raises PropertyChanging, stores it, raises PropertyChanged with the
 * property name, then asks the injected change detector to run. The constructor builds every
 * collection as a NotifyingHashSet, handing it this entity and an attach/detach pair that sets or
 * clears the child's Term reference. Collection getters first run the lazy loader and then the
 * load invoker when present. Services come through the two-argument constructor or
 * IEntityServices.SetServices, and ClearServices removes them.
 */
using System;

namespace VALNEVIK.Huxley.Presentation.Entities.EF
{
	#region PTerm

	/// <summary>
    /// Entity class which represents the entity 'Term'.<br/><br/>
	/// 
	/// </summary>
	[global::System.Serializable]
	[global::System.ComponentModel.DataAnnotations.Schema.Table("Term")]
	public class PTerm : VALNEVIK.Huxley.Utilities.Context.IEFPresentationEntity, VALNEVIK.Huxley.Utilities.Context.IEntity, global::System.ComponentModel.INotifyPropertyChanging, global::System.ComponentModel.INotifyPropertyChanged, VALNEVIK.Huxley.Utilities.Context.IEntityServices
	{
		#region Statics

		/// <summary>
		/// One shared instance is passed on every PropertyChanging raise, so no new args object is
		/// built per change.
		/// </summary>
		private static global::System.ComponentModel.PropertyChangingEventArgs emptyChangingEventArgs = new global::System.ComponentModel.PropertyChangingEventArgs(String.Empty);
		
		#endregion	
	
		#region Class Member Declarations
		
		private int _RecordID;
		/// <summary>
		/// Backing field for the Timestamp-mapped ChangeCtr column; Entity Framework Core treats
		/// that property as the row's concurrency token.
		/// </summary>
		private byte[] _ChangeCtr;
		private short _PaymentType;
		private int _NumberOfDaysForDiscount;
		private int _NumberOfDaysForBalanceDue;
		private double _DiscountForEarlyPayment;
		private double _ChargeForLatePayment;
		/// <summary>
		/// The collection fields are set to NotifyingHashSet instances by the parameterless
		/// constructor; the collection setters may later replace them with any ICollection, or with
		/// null.
		/// </summary>
		private global::System.Collections.Generic.ICollection<global::VALNEVIK.Huxley.Presentation.Entities.EF.PSaleEvent> _SaleEvent;
		private global::System.Collections.Generic.ICollection<global::VALNEVIK.Huxley.Presentation.Entities.EF.PSaleEventTemplate> _SaleEventTemplate;
		private global::System.Collections.Generic.ICollection<global::VALNEVIK.Huxley.Presentation.Entities.EF.PPurchaseEvent> _PurchaseEvent;
		private global::System.Collections.Generic.ICollection<global::VALNEVIK.Huxley.Presentation.Entities.EF.PPurchaseEventTemplate> _PurchaseEventTemplate;
		private global::System.Collections.Generic.ICollection<global::VALNEVIK.Huxley.Presentation.Entities.EF.PCustomerSellingDetails> _CustomerSellingDetails;
		private global::System.Collections.Generic.ICollection<global::VALNEVIK.Huxley.Presentation.Entities.EF.PPurchaseOrder> _PurchaseOrder;
		private global::System.Collections.Generic.ICollection<global::VALNEVIK.Huxley.Presentation.Entities.EF.PPurchaseOrderTemplate> _PurchaseOrderTemplate;
		private global::System.Collections.Generic.ICollection<global::VALNEVIK.Huxley.Presentation.Entities.EF.PPurchaseQuote> _PurchaseQuote;
		private global::System.Collections.Generic.ICollection<global::VALNEVIK.Huxley.Presentation.Entities.EF.PPurchaseQuoteTemplate> _PurchaseQuoteTemplate;
		private global::System.Collections.Generic.ICollection<global::VALNEVIK.Huxley.Presentation.Entities.EF.PSaleOrder> _SaleOrder;
		private global::System.Collections.Generic.ICollection<global::VALNEVIK.Huxley.Presentation.Entities.EF.PSaleOrderTemplate> _SaleOrderTemplate;
		private global::System.Collections.Generic.ICollection<global::VALNEVIK.Huxley.Presentation.Entities.EF.PSaleQuote> _SaleQuote;
		private global::System.Collections.Generic.ICollection<global::VALNEVIK.Huxley.Presentation.Entities.EF.PSaleQuoteTemplate> _SaleQuoteTemplate;
		private global::System.Collections.Generic.ICollection<global::VALNEVIK.Huxley.Presentation.Entities.EF.PSupplierBuyingDetails> _SupplierBuyingDetails;
		/// <summary>
		/// Excluded from serialization because the type is [Serializable]; a null loader makes
		/// every collection getter skip its Load call.
		/// </summary>
		[global::System.NonSerialized]
		protected global::Microsoft.EntityFrameworkCore.Infrastructure.ILazyLoader _LazyLoader;
		/// <summary>
		/// Also excluded from serialization; when null, collection getters skip the Invoke step.
		/// </summary>
		[global::System.NonSerialized]
		protected global::VALNEVIK.Huxley.Utilities.Context.ILoadInvoker _LoadInvoker;
		/// <summary>
		/// Not set by either constructor, only by SetServices; until then, and after ClearServices,
		/// every ForceDetectChanges call here does nothing.
		/// </summary>
		[global::System.NonSerialized]
		protected global::VALNEVIK.Huxley.Utilities.Context.IForceDetectChanges _ForceDetectChanges;
		
		#endregion
		#region Events

		/// <summary>
		/// The field: target puts NonSerialized on the compiler-made delegate field, so subscribers
		/// are not serialized with the entity.
		/// </summary>
		[field:NonSerialized()]
		public event global::System.ComponentModel.PropertyChangingEventHandler PropertyChanging;
		[field:NonSerialized()]
		public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

		/// <summary>
		/// Copies the delegate to a local first, so a handler removed on another thread between the
		/// null check and the call cannot cause a null invocation; the shared args carry no
		/// property name.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			global::System.ComponentModel.PropertyChangingEventHandler handler = this.PropertyChanging;
			if (handler != null)
			{
	            handler(this, emptyChangingEventArgs);
			}
		}
		
		/// <summary>
		/// Unlike SendPropertyChanging this builds fresh args each time, so listeners learn which
		/// property changed.
		/// </summary>
		protected virtual void SendPropertyChanged(String propertyName)
		{
			global::System.ComponentModel.PropertyChangedEventHandler handler = this.PropertyChanged;
			if (handler != null)
			{
				handler(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
			}
		}
		
		#endregion

		#region Construction

		/// <summary>
		/// Every collection starts as an empty NotifyingHashSet that receives this entity plus its
		/// attach/detach pair, so a new Term never returns null collections before a setter
		/// replaces them.
		/// </summary>
		public PTerm()
		{
			_SaleEvent = new VALNEVIK.Huxley.Utilities.Context.NotifyingHashSet<global::VALNEVIK.Huxley.Presentation.Entities.EF.PSaleEvent>(this, attach_SaleEvent, detach_SaleEvent);
			_SaleEventTemplate = new VALNEVIK.Huxley.Utilities.Context.NotifyingHashSet<global::VALNEVIK.Huxley.Presentation.Entities.EF.PSaleEventTemplate>(this, attach_SaleEventTemplate, detach_SaleEventTemplate);
			_PurchaseEvent = new VALNEVIK.Huxley.Utilities.Context.NotifyingHashSet<global::VALNEVIK.Huxley.Presentation.Entities.EF.PPurchaseEvent>(this, attach_PurchaseEvent, detach_PurchaseEvent);
			_PurchaseEventTemplate = new VALNEVIK.Huxley.Utilities.Context.NotifyingHashSet<global::VALNEVIK.Huxley.Presentation.Entities.EF.PPurchaseEventTemplate>(this, attach_PurchaseEventTemplate, detach_PurchaseEventTemplate);
			_CustomerSellingDetails = new VALNEVIK.Huxley.Utilities.Context.NotifyingHashSet<global::VALNEVIK.Huxley.Presentation.Entities.EF.PCustomerSellingDetails>(this, attach_CustomerSellingDetails, detach_CustomerSellingDetails);
			_PurchaseOrder = new VALNEVIK.Huxley.Utilities.Context.NotifyingHashSet<global::VALNEVIK.Huxley.Presentation.Entities.EF.PPurchaseOrder>(this, attach_PurchaseOrder, detach_PurchaseOrder);
			_PurchaseOrderTemplate = new VALNEVIK.Huxley.Utilities.Context.NotifyingHashSet<global::VALNEVIK.Huxley.Presentation.Entities.EF.PPurchaseOrderTemplate>(this, attach_PurchaseOrderTemplate, detach_PurchaseOrderTemplate);
			_PurchaseQuote = new VALNEVIK.Huxley.Utilities.Context.NotifyingHashSet<global::VALNEVIK.Huxley.Presentation.Entities.EF.PPurchaseQuote>(this, attach_PurchaseQuote, detach_PurchaseQuote);
			_PurchaseQuoteTemplate = new VALNEVIK.Huxley.Utilities.Context.NotifyingHashSet<global::VALNEVIK.Huxley.Presentation.Entities.EF.PPurchaseQuoteTemplate>(this, attach_PurchaseQuoteTemplate, detach_PurchaseQuoteTemplate);
			_SaleOrder = new VALNEVIK.Huxley.Utilities.Context.NotifyingHashSet<global::VALNEVIK.Huxley.Presentation.Entities.EF.PSaleOrder>(this, attach_SaleOrder, detach_SaleOrder);
			_SaleOrderTemplate = new VALNEVIK.Huxley.Utilities.Context.NotifyingHashSet<global::VALNEVIK.Huxley.Presentation.Entities.EF.PSaleOrderTemplate>(this, attach_SaleOrderTemplate, detach_SaleOrderTemplate);
			_SaleQuote = new VALNEVIK.Huxley.Utilities.Context.NotifyingHashSet<global::VALNEVIK.Huxley.Presentation.Entities.EF.PSaleQuote>(this, attach_SaleQuote, detach_SaleQuote);
			_SaleQuoteTemplate = new VALNEVIK.Huxley.Utilities.Context.NotifyingHashSet<global::VALNEVIK.Huxley.Presentation.Entities.EF.PSaleQuoteTemplate>(this, attach_SaleQuoteTemplate, detach_SaleQuoteTemplate);
			_SupplierBuyingDetails = new VALNEVIK.Huxley.Utilities.Context.NotifyingHashSet<global::VALNEVIK.Huxley.Presentation.Entities.EF.PSupplierBuyingDetails>(this, attach_SupplierBuyingDetails, detach_SupplierBuyingDetails);
		}

		/// <summary>
		/// Chains to the parameterless constructor so the collections exist before the services are
		/// stored; Entity Framework Core can supply an ILazyLoader through such a constructor
		/// parameter. _ForceDetectChanges is left null here.
		/// </summary>
		public PTerm(global::Microsoft.EntityFrameworkCore.Infrastructure.ILazyLoader lazyLoader, global::VALNEVIK.Huxley.Utilities.Context.ILoadInvoker loadInvoker) : this()
		{
			_LazyLoader = lazyLoader;
			_LoadInvoker = loadInvoker;
		}
		
		#endregion
		#region Collection attach & detach method declations
 
		/// <summary>
		/// Raises PropertyChanging on this term before pointing the child's Term at it; the same
		/// two steps make up every attach method below.
		/// </summary>
		private void attach_SaleEvent(VALNEVIK.Huxley.Presentation.Entities.EF.PSaleEvent entity)
		{
			this.SendPropertyChanging();
			entity.Term = this;
		}
	
		/// <summary>
		/// Clears the child's Term reference after raising PropertyChanging; every detach method
		/// below follows this shape for its own child type.
		/// </summary>
		private void detach_SaleEvent(VALNEVIK.Huxley.Presentation.Entities.EF.PSaleEvent entity)
		{
			this.SendPropertyChanging();
			entity.Term = null;
		}

		/// <summary>
		/// Same attach pattern for sale event templates.
		/// </summary>
		private void attach_SaleEventTemplate(VALNEVIK.Huxley.Presentation.Entities.EF.PSaleEventTemplate entity)
		{
			this.SendPropertyChanging();
			entity.Term = this;
		}
	
		private void detach_SaleEventTemplate(VALNEVIK.Huxley.Presentation.Entities.EF.PSaleEventTemplate entity)
		{
			this.SendPropertyChanging();
			entity.Term = null;
		}

		/// <summary>
		/// Same attach pattern for purchase events.
		/// </summary>
		private void attach_PurchaseEvent(VALNEVIK.Huxley.Presentation.Entities.EF.PPurchaseEvent entity)
		{
			this.SendPropertyChanging();
			entity.Term = this;
		}
	
		private void detach_PurchaseEvent(VALNEVIK.Huxley.Presentation.Entities.EF.PPurchaseEvent entity)
		{
			this.SendPropertyChanging();
			entity.Term = null;
		}

		private void attach_PurchaseEventTemplate(VALNEVIK.Huxley.Presentation.Entities.EF.PPurchaseEventTemplate entity)
		{
			this.SendPropertyChanging();
			entity.Term = this;
		}
	
		private void detach_PurchaseEventTemplate(VALNEVIK.Huxley.Presentation.Entities.EF.PPurchaseEventTemplate entity)
		{
			this.SendPropertyChanging();
			entity.Term = null;
		}

		/// <summary>
		/// Same attach pattern for customer selling details.
		/// </summary>
		private void attach_CustomerSellingDetails(VALNEVIK.Huxley.Presentation.Entities.EF.PCustomerSellingDetails entity)
		{
			this.SendPropertyChanging();
			entity.Term = this;
		}
	
		private void detach_CustomerSellingDetails(VALNEVIK.Huxley.Presentation.Entities.EF.PCustomerSellingDetails entity)
		{
			this.SendPropertyChanging();
			entity.Term = null;
		}

		/// <summary>
		/// Same attach pattern for purchase orders.
		/// </summary>
		private void attach_PurchaseOrder(VALNEVIK.Huxley.Presentation.Entities.EF.PPurchaseOrder entity)
		{
			this.SendPropertyChanging();
			entity.Term = this;
		}
	
		private void detach_PurchaseOrder(VALNEVIK.Huxley.Presentation.Entities.EF.PPurchaseOrder entity)
		{
			this.SendPropertyChanging();
			entity.Term = null;
		}

		private void attach_PurchaseOrderTemplate(VALNEVIK.Huxley.Presentation.Entities.EF.PPurchaseOrderTemplate entity)
		{
			this.SendPropertyChanging();
			entity.Term = this;
		}
	
		private void detach_PurchaseOrderTemplate(VALNEVIK.Huxley.Presentation.Entities.EF.PPurchaseOrderTemplate entity)
		{
			this.SendPropertyChanging();
			entity.Term = null;
		}

		/// <summary>
		/// Same attach pattern for purchase quotes.
		/// </summary>
		private void attach_PurchaseQuote(VALNEVIK.Huxley.Presentation.Entities.EF.PPurchaseQuote entity)
		{
			this.SendPropertyChanging();
			entity.Term = this;
		}
	
		private void detach_PurchaseQuote(VALNEVIK.Huxley.Presentation.Entities.EF.PPurchaseQuote entity)
		{
			this.SendPropertyChanging();
			entity.Term = null;
		}

		private void attach_PurchaseQuoteTemplate(VALNEVIK.Huxley.Presentation.Entities.EF.PPurchaseQuoteTemplate entity)
		{
			this.SendPropertyChanging();
			entity.Term = this;
		}
	
		private void detach_PurchaseQuoteTemplate(VALNEVIK.Huxley.Presentation.Entities.EF.PPurchaseQuoteTemplate entity)
		{
			this.SendPropertyChanging();
			entity.Term = null;
		}

		/// <summary>
		/// Same attach pattern for sale orders.
		/// </summary>
		private void attach_SaleOrder(VALNEVIK.Huxley.Presentation.Entities.EF.PSaleOrder entity)
		{
			this.SendPropertyChanging();
			entity.Term = this;
		}
	
		private void detach_SaleOrder(VALNEVIK.Huxley.Presentation.Entities.EF.PSaleOrder entity)
		{
			this.SendPropertyChanging();
			entity.Term = null;
		}

		private void attach_SaleOrderTemplate(VALNEVIK.Huxley.Presentation.Entities.EF.PSaleOrderTemplate entity)
		{
			this.SendPropertyChanging();
			entity.Term = this;
		}
	
		private void detach_SaleOrderTemplate(VALNEVIK.Huxley.Presentation.Entities.EF.PSaleOrderTemplate entity)
		{
			this.SendPropertyChanging();
			entity.Term = null;
		}

		/// <summary>
		/// Same attach pattern for sale quotes.
		/// </summary>
		private void attach_SaleQuote(VALNEVIK.Huxley.Presentation.Entities.EF.PSaleQuote entity)
		{
			this.SendPropertyChanging();
			entity.Term = this;
		}
	
		private void detach_SaleQuote(VALNEVIK.Huxley.Presentation.Entities.EF.PSaleQuote entity)
		{
			this.SendPropertyChanging();
			entity.Term = null;
		}

		private void attach_SaleQuoteTemplate(VALNEVIK.Huxley.Presentation.Entities.EF.PSaleQuoteTemplate entity)
		{
			this.SendPropertyChanging();
			entity.Term = this;
		}
	
		private void detach_SaleQuoteTemplate(VALNEVIK.Huxley.Presentation.Entities.EF.PSaleQuoteTemplate entity)
		{
			this.SendPropertyChanging();
			entity.Term = null;
		}

		/// <summary>
		/// Same attach pattern for supplier buying details; its detach below is the last pair.
		/// </summary>
		private void attach_SupplierBuyingDetails(VALNEVIK.Huxley.Presentation.Entities.EF.PSupplierBuyingDetails entity)
		{
			this.SendPropertyChanging();
			entity.Term = this;
		}
	
		private void detach_SupplierBuyingDetails(VALNEVIK.Huxley.Presentation.Entities.EF.PSupplierBuyingDetails entity)
		{
			this.SendPropertyChanging();
			entity.Term = null;
		}
		#endregion
		
		#region Public Properties
		
		/// <summary>
		/// Primary key. The setter acts only when the value differs: for 5 then 5 again, the second
		/// set raises no events and runs no change detection. ResetEntityId writes the field
		/// directly and skips all of this.
		/// </summary>
		[Mapped()]
		[global::System.ComponentModel.DataAnnotations.Key()]
		[global::System.ComponentModel.DataAnnotations.Schema.Column("RecordID")]
		public int RecordID
		{
			get
			{
				return _RecordID;
			}
			set
			{
				if (_RecordID != value)
				{
					this.SendPropertyChanging();
					_RecordID = value;
					this.SendPropertyChanged("RecordID");
					((global::VALNEVIK.Huxley.Utilities.Context.IEntityServices)this).ForceDetectChanges();
				}
			}
		}
		
		/// <summary>
		/// The setter compares array references, so assigning a new array with the same bytes still
		/// counts as a change and raises both events.
		/// </summary>
		[Mapped()]
		[global::System.ComponentModel.DataAnnotations.Timestamp()]
		[global::System.ComponentModel.DataAnnotations.Schema.Column("ChangeCtr")]
		public byte[] ChangeCtr
		{
			get
			{
				return _ChangeCtr;
			}
			set
			{
				if (_ChangeCtr != value)
				{
					this.SendPropertyChanging();
					_ChangeCtr = value;
					this.SendPropertyChanged("ChangeCtr");
					((global::VALNEVIK.Huxley.Utilities.Context.IEntityServices)this).ForceDetectChanges();
				}
			}
		}
		
		/// <summary>
		/// Stored as a short column; any short value is accepted, with no range check in this
		/// setter.
		/// </summary>
		[Mapped()]
		[global::System.ComponentModel.DataAnnotations.Schema.Column("PaymentType")]
		public short PaymentType
		{
			get
			{
				return _PaymentType;
			}
			set
			{
				if (_PaymentType != value)
				{
					this.SendPropertyChanging();
					_PaymentType = value;
					this.SendPropertyChanged("PaymentType");
					((global::VALNEVIK.Huxley.Utilities.Context.IEntityServices)this).ForceDetectChanges();
				}
			}
		}
		
		/// <summary>
		/// Plain int with no range check; negative values are stored like any other.
		/// </summary>
		[Mapped()]
		[global::System.ComponentModel.DataAnnotations.Schema.Column("NumberOfDaysForDiscount")]
		public int NumberOfDaysForDiscount
		{
			get
			{
				return _NumberOfDaysForDiscount;
			}
			set
			{
				if (_NumberOfDaysForDiscount != value)
				{
					this.SendPropertyChanging();
					_NumberOfDaysForDiscount = value;
					this.SendPropertyChanged("NumberOfDaysForDiscount");
					((global::VALNEVIK.Huxley.Utilities.Context.IEntityServices)this).ForceDetectChanges();
				}
			}
		}
		
		/// <summary>
		/// Same compare-notify-detect sequence as the other scalars, for the balance-due day count.
		/// </summary>
		[Mapped()]
		[global::System.ComponentModel.DataAnnotations.Schema.Column("NumberOfDaysForBalanceDue")]
		public int NumberOfDaysForBalanceDue
		{
			get
			{
				return _NumberOfDaysForBalanceDue;
			}
			set
			{
				if (_NumberOfDaysForBalanceDue != value)
				{
					this.SendPropertyChanging();
					_NumberOfDaysForBalanceDue = value;
					this.SendPropertyChanged("NumberOfDaysForBalanceDue");
					((global::VALNEVIK.Huxley.Utilities.Context.IEntityServices)this).ForceDetectChanges();
				}
			}
		}
		
		/// <summary>
		/// The double compare uses !=, so assigning NaN when the field already holds NaN still
		/// counts as a change, since NaN never equals itself.
		/// </summary>
		[Mapped()]
		[global::System.ComponentModel.DataAnnotations.Schema.Column("DiscountForEarlyPayment")]
		public double DiscountForEarlyPayment
		{
			get
			{
				return _DiscountForEarlyPayment;
			}
			set
			{
				if (_DiscountForEarlyPayment != value)
				{
					this.SendPropertyChanging();
					_DiscountForEarlyPayment = value;
					this.SendPropertyChanged("DiscountForEarlyPayment");
					((global::VALNEVIK.Huxley.Utilities.Context.IEntityServices)this).ForceDetectChanges();
				}
			}
		}
		
		/// <summary>
		/// Same double handling as DiscountForEarlyPayment, including the NaN case.
		/// </summary>
		[Mapped()]
		[global::System.ComponentModel.DataAnnotations.Schema.Column("ChargeForLatePayment")]
		public double ChargeForLatePayment
		{
			get
			{
				return _ChargeForLatePayment;
			}
			set
			{
				if (_ChargeForLatePayment != value)
				{
					this.SendPropertyChanging();
					_ChargeForLatePayment = value;
					this.SendPropertyChanged("ChargeForLatePayment");
					((global::VALNEVIK.Huxley.Utilities.Context.IEntityServices)this).ForceDetectChanges();
				}
			}
		}
		
		/// <summary>
		/// Each collection property follows this shape: the getter loads the navigation by name
		/// through the lazy loader, then hands the current set to the load invoker, and returns the
		/// field afterwards so loaded items are included.
		/// </summary>
		[Mapped()]
        public global::System.Collections.Generic.ICollection<global::VALNEVIK.Huxley.Presentation.Entities.EF.PSaleEvent> SaleEvent
		{
			get 
			{
				_LazyLoader?.Load(this, "SaleEvent");
				_LoadInvoker?.Invoke<global::VALNEVIK.Huxley.Presentation.Entities.EF.PSaleEvent>(_SaleEvent);
				return _SaleEvent; 
			}
			// The setter does no equality check and raises no property events. A NotifyingHashSet
			// value receives this entity's services; any other ICollection, or null, is stored
			// without that step, and change detection runs either way.
			set
			{
				_SaleEvent = value;
				(value as VALNEVIK.Huxley.Utilities.Context.NotifyingHashSet<global::VALNEVIK.Huxley.Presentation.Entities.EF.PSaleEvent>)?.InjectEntityServices(this);
				((global::VALNEVIK.Huxley.Utilities.Context.IEntityServices)this).ForceDetectChanges();
			}
		}
		
		/// <summary>
		/// Same load-then-invoke getter and inject-then-detect setter as SaleEvent.
		/// </summary>
		[Mapped()]
        public global::System.Collections.Generic.ICollection<global::VALNEVIK.Huxley.Presentation.Entities.EF.PSaleEventTemplate> SaleEventTemplate
		{
			get 
			{
				_LazyLoader?.Load(this, "SaleEventTemplate");
				_LoadInvoker?.Invoke<global::VALNEVIK.Huxley.Presentation.Entities.EF.PSaleEventTemplate>(_SaleEventTemplate);
				return _SaleEventTemplate; 
			}
			set
			{
				_SaleEventTemplate = value;
				(value as VALNEVIK.Huxley.Utilities.Context.NotifyingHashSet<global::VALNEVIK.Huxley.Presentation.Entities.EF.PSaleEventTemplate>)?.InjectEntityServices(this);
				((global::VALNEVIK.Huxley.Utilities.Context.IEntityServices)this).ForceDetectChanges();
			}
		}
		
		/// <summary>
		/// Same pattern as SaleEvent, for purchase events.
		/// </summary>
		[Mapped()]
        public global::System.Collections.Generic.ICollection<global::VALNEVIK.Huxley.Presentation.Entities.EF.PPurchaseEvent> PurchaseEvent
		{
			get 
			{
				_LazyLoader?.Load(this, "PurchaseEvent");
				_LoadInvoker?.Invoke<global::VALNEVIK.Huxley.Presentation.Entities.EF.PPurchaseEvent>(_PurchaseEvent);
				return _PurchaseEvent; 
			}
			set
			{
				_PurchaseEvent = value;
				(value as VALNEVIK.Huxley.Utilities.Context.NotifyingHashSet<global::VALNEVIK.Huxley.Presentation.Entities.EF.PPurchaseEvent>)?.InjectEntityServices(this);
				((global::VALNEVIK.Huxley.Utilities.Context.IEntityServices)this).ForceDetectChanges();
			}
		}
		
		[Mapped()]
        public global::System.Collections.Generic.ICollection<global::VALNEVIK.Huxley.Presentation.Entities.EF.PPurchaseEventTemplate> PurchaseEventTemplate
		{
			get 
			{
				_LazyLoader?.Load(this, "PurchaseEventTemplate");
				_LoadInvoker?.Invoke<global::VALNEVIK.Huxley.Presentation.Entities.EF.PPurchaseEventTemplate>(_PurchaseEventTemplate);
				return _PurchaseEventTemplate; 
			}
			set
			{
				_PurchaseEventTemplate = value;
				(value as VALNEVIK.Huxley.Utilities.Context.NotifyingHashSet<global::VALNEVIK.Huxley.Presentation.Entities.EF.PPurchaseEventTemplate>)?.InjectEntityServices(this);
				((global::VALNEVIK.Huxley.Utilities.Context.IEntityServices)this).ForceDetectChanges();
			}
		}
		
		/// <summary>
		/// Same pattern as SaleEvent, for customer selling details.
		/// </summary>
		[Mapped()]
        public global::System.Collections.Generic.ICollection<global::VALNEVIK.Huxley.Presentation.Entities.EF.PCustomerSellingDetails> CustomerSellingDetails
		{
			get 
			{
				_LazyLoader?.Load(this, "CustomerSellingDetails");
				_LoadInvoker?.Invoke<global::VALNEVIK.Huxley.Presentation.Entities.EF.PCustomerSellingDetails>(_CustomerSellingDetails);
				return _CustomerSellingDetails; 
			}
			set
			{
				_CustomerSellingDetails = value;
				(value as VALNEVIK.Huxley.Utilities.Context.NotifyingHashSet<global::VALNEVIK.Huxley.Presentation.Entities.EF.PCustomerSellingDetails>)?.InjectEntityServices(this);
				((global::VALNEVIK.Huxley.Utilities.Context.IEntityServices)this).ForceDetectChanges();
			}
		}
		
		/// <summary>
		/// Same pattern as SaleEvent, for purchase orders.
		/// </summary>
		[Mapped()]
        public global::System.Collections.Generic.ICollection<global::VALNEVIK.Huxley.Presentation.Entities.EF.PPurchaseOrder> PurchaseOrder
		{
			get 
			{
				_LazyLoader?.Load(this, "PurchaseOrder");
				_LoadInvoker?.Invoke<global::VALNEVIK.Huxley.Presentation.Entities.EF.PPurchaseOrder>(_PurchaseOrder);
				return _PurchaseOrder; 
			}
			set
			{
				_PurchaseOrder = value;
				(value as VALNEVIK.Huxley.Utilities.Context.NotifyingHashSet<global::VALNEVIK.Huxley.Presentation.Entities.EF.PPurchaseOrder>)?.InjectEntityServices(this);
				((global::VALNEVIK.Huxley.Utilities.Context.IEntityServices)this).ForceDetectChanges();
			}
		}
		
		[Mapped()]
        public global::System.Collections.Generic.ICollection<global::VALNEVIK.Huxley.Presentation.Entities.EF.PPurchaseOrderTemplate> PurchaseOrderTemplate
		{
			get 
			{
				_LazyLoader?.Load(this, "PurchaseOrderTemplate");
				_LoadInvoker?.Invoke<global::VALNEVIK.Huxley.Presentation.Entities.EF.PPurchaseOrderTemplate>(_PurchaseOrderTemplate);
				return _PurchaseOrderTemplate; 
			}
			set
			{
				_PurchaseOrderTemplate = value;
				(value as VALNEVIK.Huxley.Utilities.Context.NotifyingHashSet<global::VALNEVIK.Huxley.Presentation.Entities.EF.PPurchaseOrderTemplate>)?.InjectEntityServices(this);
				((global::VALNEVIK.Huxley.Utilities.Context.IEntityServices)this).ForceDetectChanges();
			}
		}
		
		/// <summary>
		/// Same pattern as SaleEvent, for purchase quotes.
		/// </summary>
		[Mapped()]
        public global::System.Collections.Generic.ICollection<global::VALNEVIK.Huxley.Presentation.Entities.EF.PPurchaseQuote> PurchaseQuote
		{
			get 
			{
				_LazyLoader?.Load(this, "PurchaseQuote");
				_LoadInvoker?.Invoke<global::VALNEVIK.Huxley.Presentation.Entities.EF.PPurchaseQuote>(_PurchaseQuote);
				return _PurchaseQuote; 
			}
			set
			{
				_PurchaseQuote = value;
				(value as VALNEVIK.Huxley.Utilities.Context.NotifyingHashSet<global::VALNEVIK.Huxley.Presentation.Entities.EF.PPurchaseQuote>)?.InjectEntityServices(this);
				((global::VALNEVIK.Huxley.Utilities.Context.IEntityServices)this).ForceDetectChanges();
			}
		}
		
		[Mapped()]
        public global::System.Collections.Generic.ICollection<global::VALNEVIK.Huxley.Presentation.Entities.EF.PPurchaseQuoteTemplate> PurchaseQuoteTemplate
		{
			get 
			{
				_LazyLoader?.Load(this, "PurchaseQuoteTemplate");
				_LoadInvoker?.Invoke<global::VALNEVIK.Huxley.Presentation.Entities.EF.PPurchaseQuoteTemplate>(_PurchaseQuoteTemplate);
				return _PurchaseQuoteTemplate; 
			}
			set
			{
				_PurchaseQuoteTemplate = value;
				(value as VALNEVIK.Huxley.Utilities.Context.NotifyingHashSet<global::VALNEVIK.Huxley.Presentation.Entities.EF.PPurchaseQuoteTemplate>)?.InjectEntityServices(this);
				((global::VALNEVIK.Huxley.Utilities.Context.IEntityServices)this).ForceDetectChanges();
			}
		}
		
		/// <summary>
		/// Same pattern as SaleEvent, for sale orders.
		/// </summary>
		[Mapped()]
        public global::System.Collections.Generic.ICollection<global::VALNEVIK.Huxley.Presentation.Entities.EF.PSaleOrder> SaleOrder
		{
			get 
			{
				_LazyLoader?.Load(this, "SaleOrder");
				_LoadInvoker?.Invoke<global::VALNEVIK.Huxley.Presentation.Entities.EF.PSaleOrder>(_SaleOrder);
				return _SaleOrder; 
			}
			set
			{
				_SaleOrder = value;
				(value as VALNEVIK.Huxley.Utilities.Context.NotifyingHashSet<global::VALNEVIK.Huxley.Presentation.Entities.EF.PSaleOrder>)?.InjectEntityServices(this);
				((global::VALNEVIK.Huxley.Utilities.Context.IEntityServices)this).ForceDetectChanges();
			}
		}
		
		[Mapped()]
        public global::System.Collections.Generic.ICollection<global::VALNEVIK.Huxley.Presentation.Entities.EF.PSaleOrderTemplate> SaleOrderTemplate
		{
			get 
			{
				_LazyLoader?.Load(this, "SaleOrderTemplate");
				_LoadInvoker?.Invoke<global::VALNEVIK.Huxley.Presentation.Entities.EF.PSaleOrderTemplate>(_SaleOrderTemplate);
				return _SaleOrderTemplate; 
			}
			set
			{
				_SaleOrderTemplate = value;
				(value as VALNEVIK.Huxley.Utilities.Context.NotifyingHashSet<global::VALNEVIK.Huxley.Presentation.Entities.EF.PSaleOrderTemplate>)?.InjectEntityServices(this);
				((global::VALNEVIK.Huxley.Utilities.Context.IEntityServices)this).ForceDetectChanges();
			}
		}
		
		/// <summary>
		/// Same pattern as SaleEvent, for sale quotes.
		/// </summary>
		[Mapped()]
        public global::System.Collections.Generic.ICollection<global::VALNEVIK.Huxley.Presentation.Entities.EF.PSaleQuote> SaleQuote
		{
			get 
			{
				_LazyLoader?.Load(this, "SaleQuote");
				_LoadInvoker?.Invoke<global::VALNEVIK.Huxley.Presentation.Entities.EF.PSaleQuote>(_SaleQuote);
				return _SaleQuote; 
			}
			set
			{
				_SaleQuote = value;
				(value as VALNEVIK.Huxley.Utilities.Context.NotifyingHashSet<global::VALNEVIK.Huxley.Presentation.Entities.EF.PSaleQuote>)?.InjectEntityServices(this);
				((global::VALNEVIK.Huxley.Utilities.Context.IEntityServices)this).ForceDetectChanges();
			}
		}
		
		[Mapped()]
        public global::System.Collections.Generic.ICollection<global::VALNEVIK.Huxley.Presentation.Entities.EF.PSaleQuoteTemplate> SaleQuoteTemplate
		{
			get 
			{
				_LazyLoader?.Load(this, "SaleQuoteTemplate");
				_LoadInvoker?.Invoke<global::VALNEVIK.Huxley.Presentation.Entities.EF.PSaleQuoteTemplate>(_SaleQuoteTemplate);
				return _SaleQuoteTemplate; 
			}
			set
			{
				_SaleQuoteTemplate = value;
				(value as VALNEVIK.Huxley.Utilities.Context.NotifyingHashSet<global::VALNEVIK.Huxley.Presentation.Entities.EF.PSaleQuoteTemplate>)?.InjectEntityServices(this);
				((global::VALNEVIK.Huxley.Utilities.Context.IEntityServices)this).ForceDetectChanges();
			}
		}
		
		/// <summary>
		/// Same pattern as SaleEvent, for supplier buying details, the last collection.
		/// </summary>
		[Mapped()]
        public global::System.Collections.Generic.ICollection<global::VALNEVIK.Huxley.Presentation.Entities.EF.PSupplierBuyingDetails> SupplierBuyingDetails
		{
			get 
			{
				_LazyLoader?.Load(this, "SupplierBuyingDetails");
				_LoadInvoker?.Invoke<global::VALNEVIK.Huxley.Presentation.Entities.EF.PSupplierBuyingDetails>(_SupplierBuyingDetails);
				return _SupplierBuyingDetails; 
			}
			set
			{
				_SupplierBuyingDetails = value;
				(value as VALNEVIK.Huxley.Utilities.Context.NotifyingHashSet<global::VALNEVIK.Huxley.Presentation.Entities.EF.PSupplierBuyingDetails>)?.InjectEntityServices(this);
				((global::VALNEVIK.Huxley.Utilities.Context.IEntityServices)this).ForceDetectChanges();
			}
		}
		
		#endregion

		#region Public Methods

		#region SetEntityServices
		/// <summary>
		/// Fills only empty slots, so services already given by the two-argument constructor or an
		/// earlier call are kept. A factory is invoked only when its slot is null; if it returns
		/// null the slot stays empty and a later call tries again.
		/// </summary>
		void global::VALNEVIK.Huxley.Utilities.Context.IEntityServices.SetServices
		(
			global::System.Func<global::Microsoft.EntityFrameworkCore.Infrastructure.ILazyLoader> lazyLoader, 
			global::System.Func<global::VALNEVIK.Huxley.Utilities.Context.ILoadInvoker> loadInvoker, 
			global::System.Func<global::VALNEVIK.Huxley.Utilities.Context.IForceDetectChanges> forceDetectChanges
		)
		{
			if (_LazyLoader == null)
			{
				_LazyLoader = lazyLoader();
			}
			if (_LoadInvoker == null)
			{
				_LoadInvoker = loadInvoker();
			}
			if (_ForceDetectChanges == null)
			{
				_ForceDetectChanges = forceDetectChanges();
			}
		}
		#endregion

		#region ClearEntityServices
		/// <summary>
		/// After this, getters skip both loading steps and setters skip change detection, while
		/// PropertyChanging and PropertyChanged still fire. A later SetServices call can fill all
		/// three slots again.
		/// </summary>
		void global::VALNEVIK.Huxley.Utilities.Context.IEntityServices.ClearServices()
		{
			_LazyLoader = null;
			_LoadInvoker = null;
			_ForceDetectChanges = null;
		}
		#endregion

		#region ForceDetectChanges
		/// <summary>
		/// Every scalar and collection setter ends here; with no detector set the call is a silent
		/// no-op.
		/// </summary>
		void global::VALNEVIK.Huxley.Utilities.Context.IEntityServices.ForceDetectChanges()
		{
			if (_ForceDetectChanges != null)
			{
				_ForceDetectChanges.ForceDetectChanges();
			}
		}
		#endregion

		#region ResetEntityId
		/// <summary>
		/// Zeroes the key field directly, so no PropertyChanging or PropertyChanged is raised and
		/// change detection is not requested.
		/// </summary>
		void global::VALNEVIK.Huxley.Utilities.Context.IEntityServices.ResetEntityId()
		{
			_RecordID = 0;
		}
		#endregion

		#region GetEntityId
		/// <summary>
		/// Reads the key field directly, skipping the public RecordID getter; it returns 0 after
		/// ResetEntityId.
		/// </summary>
		int global::VALNEVIK.Huxley.Utilities.Context.IEntityServices.RealId
		{
			get
			{
				return _RecordID;
			}
		}
		#endregion
		#endregion
	}

	#endregion
}
