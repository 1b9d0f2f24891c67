/*
 * Maps a shipping method row in the ShippingMethod table, with a key, a timestamp column, a
 * description and twelve one-to-many collections of dependent entities that point back to it
 * through their ShippingMethod property. Each collection starts as a NotifyingHashSet that is
 * given this entity and a private attach/detach pair, and each pair raises PropertyChanging here
 * and then sets or clears the child's back-reference. Collection getters first ask the lazy loader
 * to load the named navigation and then pass the collection to the load invoker. Scalar setters
 * raise PropertyChanging, store the value, raise PropertyChanged and then ask the injected
 * change-detection service to run. The three services arrive through SetServices, where the first
 * value set wins, and leave through ClearServices.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using Microsoft.EntityFrameworkCore.Infrastructure;
using VALNEVIK.Huxley.Utilities.Context;

namespace VALNEVIK.Huxley.Presentation.Flat.Entities.EF
{
	/// <summary>
	/// Entity class which represents the entity 'PFShippingMethod'.
	/// </summary>
	[Serializable]
	[Table("ShippingMethod")]
	public class PFShippingMethod : IEFFlatPresentationEntity, IEntity, INotifyPropertyChanging, INotifyPropertyChanged, IEntityServices
	{
		#region Private members

		/// <summary>
		/// Backing field for the primary key; RealId and ResetEntityId read and write it directly,
		/// bypassing the property setter.
		/// </summary>
		private int _RecordID;
		/// <summary>
		/// Byte array, so the setter's inequality test compares references, not contents: assigning
		/// a new array with identical bytes still counts as a change.
		/// </summary>
		private byte[] _ChangeCtr;
		private string _Description;
		/// <summary>
		/// These collection fields are filled by the default constructor and can be replaced
		/// wholesale by the matching property setters.
		/// </summary>
		private ICollection<PFBusinessEvent> _BusinessEvent;
		private ICollection<PFCustomerSellingDetails> _CustomerSellingDetails;
		private ICollection<PFBusinessEventTemplate> _BusinessEventTemplate;
		private ICollection<PFPurchaseOrder> _PurchaseOrder;
		private ICollection<PFPurchaseOrderTemplate> _PurchaseOrderTemplate;
		private ICollection<PFPurchaseQuote> _PurchaseQuote;
		private ICollection<PFPurchaseQuoteTemplate> _PurchaseQuoteTemplate;
		private ICollection<PFSaleOrder> _SaleOrder;
		private ICollection<PFSaleOrderTemplate> _SaleOrderTemplate;
		private ICollection<PFSaleQuote> _SaleQuote;
		private ICollection<PFSaleQuoteTemplate> _SaleQuoteTemplate;
		private ICollection<PFSupplierBuyingDetails> _SupplierBuyingDetails;

		#region Framework methods
		
		/// <summary>
		/// The event's compiler-generated backing field is excluded from serialization, so
		/// subscribers are not carried along when the entity is serialized.
		/// </summary>
		[field: NonSerialized]
		public event PropertyChangingEventHandler PropertyChanging;
		
		[field: NonSerialized]
		public event PropertyChangedEventHandler PropertyChanged;
		
		/// <summary>
		/// Every call passes the one shared static args object, whose property name is empty, so
		/// listeners learn that something is about to change but not which property.
		/// </summary>
		protected virtual void SendPropertyChanging()
        {
            // With no subscribers the call does nothing.
            if (this.PropertyChanging != null)
            {
                PropertyChanging(this, emptyChangingEventArgs);
            }
        }

        /// <summary>
        /// Unlike the changing notification, this creates fresh args carrying the real property
        /// name, which the setters pass as a literal that must match the property.
        /// </summary>
        protected virtual void SendPropertyChanged(String propertyName)
        {
            if (this.PropertyChanged != null)
            {
                this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        #endregion

		#region Attach/Detach entity (HashSet) methods

		/// <summary>
		/// Attach callback handed to the BusinessEvent set: it notifies listeners on this entity
		/// first, then makes the child point at this entity, keeping both ends of the relation
		/// consistent.
		/// </summary>
		private void attach_BusinessEvent(PFBusinessEvent entity)
		{
		    this.SendPropertyChanging();
			entity.ShippingMethod = this;
		}
                
		/// <summary>
		/// Detach callback: it clears the child's back-reference to null rather than pointing it
		/// elsewhere.
		/// </summary>
		private void detach_BusinessEvent(PFBusinessEvent entity)
		{
		    this.SendPropertyChanging();
			entity.ShippingMethod = null;
		}
		
		/// <summary>
		/// Same attach/detach pattern as above, repeated for each of the other eleven collections;
		/// each pair only touches the child's ShippingMethod property.
		/// </summary>
		private void attach_CustomerSellingDetails(PFCustomerSellingDetails entity)
		{
		    this.SendPropertyChanging();
			entity.ShippingMethod = this;
		}
                
		private void detach_CustomerSellingDetails(PFCustomerSellingDetails entity)
		{
		    this.SendPropertyChanging();
			entity.ShippingMethod = null;
		}
		
		private void attach_BusinessEventTemplate(PFBusinessEventTemplate entity)
		{
		    this.SendPropertyChanging();
			entity.ShippingMethod = this;
		}
                
		private void detach_BusinessEventTemplate(PFBusinessEventTemplate entity)
		{
		    this.SendPropertyChanging();
			entity.ShippingMethod = null;
		}
		
		/// <summary>
		/// Purchase order children are linked the same way; raising PropertyChanging before the
		/// assignment keeps the notification ahead of the state change.
		/// </summary>
		private void attach_PurchaseOrder(PFPurchaseOrder entity)
		{
		    this.SendPropertyChanging();
			entity.ShippingMethod = this;
		}
                
		private void detach_PurchaseOrder(PFPurchaseOrder entity)
		{
		    this.SendPropertyChanging();
			entity.ShippingMethod = null;
		}
		
		private void attach_PurchaseOrderTemplate(PFPurchaseOrderTemplate entity)
		{
		    this.SendPropertyChanging();
			entity.ShippingMethod = this;
		}
                
		private void detach_PurchaseOrderTemplate(PFPurchaseOrderTemplate entity)
		{
		    this.SendPropertyChanging();
			entity.ShippingMethod = null;
		}
		
		private void attach_PurchaseQuote(PFPurchaseQuote entity)
		{
		    this.SendPropertyChanging();
			entity.ShippingMethod = this;
		}
                
		private void detach_PurchaseQuote(PFPurchaseQuote entity)
		{
		    this.SendPropertyChanging();
			entity.ShippingMethod = null;
		}
		
		private void attach_PurchaseQuoteTemplate(PFPurchaseQuoteTemplate entity)
		{
		    this.SendPropertyChanging();
			entity.ShippingMethod = this;
		}
                
		private void detach_PurchaseQuoteTemplate(PFPurchaseQuoteTemplate entity)
		{
		    this.SendPropertyChanging();
			entity.ShippingMethod = null;
		}
		
		/// <summary>
		/// Sale order pair follows the identical order: notify, then set the back-reference.
		/// </summary>
		private void attach_SaleOrder(PFSaleOrder entity)
		{
		    this.SendPropertyChanging();
			entity.ShippingMethod = this;
		}
                
		private void detach_SaleOrder(PFSaleOrder entity)
		{
		    this.SendPropertyChanging();
			entity.ShippingMethod = null;
		}
		
		private void attach_SaleOrderTemplate(PFSaleOrderTemplate entity)
		{
		    this.SendPropertyChanging();
			entity.ShippingMethod = this;
		}
                
		private void detach_SaleOrderTemplate(PFSaleOrderTemplate entity)
		{
		    this.SendPropertyChanging();
			entity.ShippingMethod = null;
		}
		
		private void attach_SaleQuote(PFSaleQuote entity)
		{
		    this.SendPropertyChanging();
			entity.ShippingMethod = this;
		}
                
		private void detach_SaleQuote(PFSaleQuote entity)
		{
		    this.SendPropertyChanging();
			entity.ShippingMethod = null;
		}
		
		private void attach_SaleQuoteTemplate(PFSaleQuoteTemplate entity)
		{
		    this.SendPropertyChanging();
			entity.ShippingMethod = this;
		}
                
		private void detach_SaleQuoteTemplate(PFSaleQuoteTemplate entity)
		{
		    this.SendPropertyChanging();
			entity.ShippingMethod = null;
		}
		
		/// <summary>
		/// Last pair, for supplier buying details; if a collection is added to the class it needs
		/// its own pair here and a matching line in the constructor.
		/// </summary>
		private void attach_SupplierBuyingDetails(PFSupplierBuyingDetails entity)
		{
		    this.SendPropertyChanging();
			entity.ShippingMethod = this;
		}
                
		private void detach_SupplierBuyingDetails(PFSupplierBuyingDetails entity)
		{
		    this.SendPropertyChanging();
			entity.ShippingMethod = null;
		}
		
		#endregion

		#endregion

		#region Default ctor

		/// <summary>
		/// Every collection begins as an empty NotifyingHashSet bound to this entity and its
		/// callback pair, so on a new entity the getters return an empty set, not null, unless a
		/// setter later assigns null.
		/// </summary>
		public PFShippingMethod()
		{
			this._BusinessEvent = new NotifyingHashSet<PFBusinessEvent>(this, attach_BusinessEvent, detach_BusinessEvent);
			this._CustomerSellingDetails = new NotifyingHashSet<PFCustomerSellingDetails>(this, attach_CustomerSellingDetails, detach_CustomerSellingDetails);
			this._BusinessEventTemplate = new NotifyingHashSet<PFBusinessEventTemplate>(this, attach_BusinessEventTemplate, detach_BusinessEventTemplate);
			this._PurchaseOrder = new NotifyingHashSet<PFPurchaseOrder>(this, attach_PurchaseOrder, detach_PurchaseOrder);
			this._PurchaseOrderTemplate = new NotifyingHashSet<PFPurchaseOrderTemplate>(this, attach_PurchaseOrderTemplate, detach_PurchaseOrderTemplate);
			this._PurchaseQuote = new NotifyingHashSet<PFPurchaseQuote>(this, attach_PurchaseQuote, detach_PurchaseQuote);
			this._PurchaseQuoteTemplate = new NotifyingHashSet<PFPurchaseQuoteTemplate>(this, attach_PurchaseQuoteTemplate, detach_PurchaseQuoteTemplate);
			this._SaleOrder = new NotifyingHashSet<PFSaleOrder>(this, attach_SaleOrder, detach_SaleOrder);
			this._SaleOrderTemplate = new NotifyingHashSet<PFSaleOrderTemplate>(this, attach_SaleOrderTemplate, detach_SaleOrderTemplate);
			this._SaleQuote = new NotifyingHashSet<PFSaleQuote>(this, attach_SaleQuote, detach_SaleQuote);
			this._SaleQuoteTemplate = new NotifyingHashSet<PFSaleQuoteTemplate>(this, attach_SaleQuoteTemplate, detach_SaleQuoteTemplate);
			this._SupplierBuyingDetails = new NotifyingHashSet<PFSupplierBuyingDetails>(this, attach_SupplierBuyingDetails, detach_SupplierBuyingDetails);
		}
		
		/// <summary>
		/// Chains to the default constructor first, so the collections exist before the services
		/// are stored. The change-detection service is not set here, so ForceDetectChanges does
		/// nothing until SetServices supplies it.
		/// </summary>
		public PFShippingMethod(ILazyLoader lazyLoader, ILoadInvoker loadInvoker)
			: this()
		{
			_LazyLoader = lazyLoader;
			_LoadInvoker = loadInvoker;
		}
		#endregion

		#region Public Properties

		/// <summary>
		/// Primary key column; ResetEntityId sets it back to 0.
		/// </summary>
		[Mapped]
		[Key]
		[Column("RecordID")]
		public System.Int32 RecordID
		{
			get
			{
				return this._RecordID;
			}
			set
			{
				// Only a real change runs the sequence; setting the same number raises no events
				// and triggers no change detection.
				if (this._RecordID != value)
				{
					// Order matters: changing is raised before the field is written and changed
					// after it, then change detection runs on the new value.
					this.SendPropertyChanging();
					this._RecordID = value;
					this.SendPropertyChanged("RecordID");
					((IEntityServices) this).ForceDetectChanges();
				}
			}
		}
		
		/// <summary>
		/// Mapped to database column ChangeCtr.
		/// </summary>
		[Mapped]
		[Column("ChangeCtr")]
		[Timestamp]
		public System.Byte[] ChangeCtr
		{
			get
			{
				return this._ChangeCtr;
			}
			set
			{
				// Reference comparison: assigning the very same array instance is ignored, but any
				// other instance, even with equal bytes, raises both events.
				if (this._ChangeCtr != value)
				{
					this.SendPropertyChanging();
					this._ChangeCtr = value;
					this.SendPropertyChanged("ChangeCtr");
					((IEntityServices) this).ForceDetectChanges();
				}
			}
		}

		/// <summary>Maps to column: Description. Max length: 255. </summary>
		[Mapped]
		[Column("Description")]
		[StringLength(255)]
		public System.String Description
		{
			get
			{
				return this._Description;
			}
			set
			{
				// String inequality compares by value, so assigning equal text, or null over null,
				// is ignored.
				if (this._Description != value)
				{
					this.SendPropertyChanging();
					this._Description = value;
					this.SendPropertyChanged("Description");
					((IEntityServices) this).ForceDetectChanges();
				}
			}
		}

		// Relationships

        /// <summary>
		/// Represents the navigator in the 1:n relation 'BusinessEvent_ShippingMethod'.
		/// </summary>
		[Mapped]
		public ICollection<PFBusinessEvent> BusinessEvent
		{
			get
			{				
				// The navigation name passed to Load must match the property name. When the entity
				// has no services, both calls are skipped and the current set is returned as is.
				_LazyLoader?.Load(this, "BusinessEvent");
				// The load invoker receives the collection after the lazy loader has had its
				// chance to load it.
				_LoadInvoker?.Invoke(_BusinessEvent);
				return this._BusinessEvent;
			}
			set
			{
                // The setter stores the value without raising PropertyChanging or PropertyChanged.
                // Only a NotifyingHashSet gets this entity's services injected; any other
                // collection type is stored as given and has no attach/detach callbacks wired.
                _BusinessEvent = value;
                (value as NotifyingHashSet<PFBusinessEvent>)?.InjectEntityServices(this);
                ((IEntityServices) this).ForceDetectChanges();
            }
		}

		/// <summary>
		/// Represents the navigator in the 1:n relation 'CustomerSellingDetails_ShippingMethod'.
		/// </summary>
		[Mapped]
		public ICollection<PFCustomerSellingDetails> CustomerSellingDetails
		{
			get
			{				
				_LazyLoader?.Load(this, "CustomerSellingDetails");
				_LoadInvoker?.Invoke(_CustomerSellingDetails);
				return this._CustomerSellingDetails;
			}
			set
			{
                // Same replace-then-inject-then-detect sequence as the BusinessEvent setter.
                _CustomerSellingDetails = value;
                (value as NotifyingHashSet<PFCustomerSellingDetails>)?.InjectEntityServices(this);
                ((IEntityServices) this).ForceDetectChanges();
            }
		}

		/// <summary>
		/// Represents the navigator in the 1:n relation 'BusinessEventTemplate_ShippingMethod'.
		/// </summary>
		[Mapped]
		public ICollection<PFBusinessEventTemplate> BusinessEventTemplate
		{
			get
			{				
				_LazyLoader?.Load(this, "BusinessEventTemplate");
				_LoadInvoker?.Invoke(_BusinessEventTemplate);
				return this._BusinessEventTemplate;
			}
			set
			{
                _BusinessEventTemplate = value;
                (value as NotifyingHashSet<PFBusinessEventTemplate>)?.InjectEntityServices(this);
                ((IEntityServices) this).ForceDetectChanges();
            }
		}

		/// <summary>
		/// Represents the navigator in the 1:n relation 'PurchaseOrder_ShippingMethod'.
		/// </summary>
		[Mapped]
		public ICollection<PFPurchaseOrder> PurchaseOrder
		{
			get
			{				
				_LazyLoader?.Load(this, "PurchaseOrder");
				_LoadInvoker?.Invoke(_PurchaseOrder);
				return this._PurchaseOrder;
			}
			set
			{
                _PurchaseOrder = value;
                (value as NotifyingHashSet<PFPurchaseOrder>)?.InjectEntityServices(this);
                ((IEntityServices) this).ForceDetectChanges();
            }
		}

		/// <summary>
		/// Represents the navigator in the 1:n relation 'PurchaseOrderTemplate_ShippingMethod'.
		/// </summary>
		[Mapped]
		public ICollection<PFPurchaseOrderTemplate> PurchaseOrderTemplate
		{
			get
			{				
				_LazyLoader?.Load(this, "PurchaseOrderTemplate");
				_LoadInvoker?.Invoke(_PurchaseOrderTemplate);
				return this._PurchaseOrderTemplate;
			}
			set
			{
                // Assigning null here leaves the getter returning null after loading, since the
                // field is returned unchanged.
                _PurchaseOrderTemplate = value;
                (value as NotifyingHashSet<PFPurchaseOrderTemplate>)?.InjectEntityServices(this);
                ((IEntityServices) this).ForceDetectChanges();
            }
		}

		/// <summary>
		/// Represents the navigator in the 1:n relation 'PurchaseQuote_ShippingMethod'.
		/// </summary>
		[Mapped]
		public ICollection<PFPurchaseQuote> PurchaseQuote
		{
			get
			{				
				_LazyLoader?.Load(this, "PurchaseQuote");
				_LoadInvoker?.Invoke(_PurchaseQuote);
				return this._PurchaseQuote;
			}
			set
			{
                _PurchaseQuote = value;
                (value as NotifyingHashSet<PFPurchaseQuote>)?.InjectEntityServices(this);
                ((IEntityServices) this).ForceDetectChanges();
            }
		}

		/// <summary>
		/// Represents the navigator in the 1:n relation 'PurchaseQuoteTemplate_ShippingMethod'.
		/// </summary>
		[Mapped]
		public ICollection<PFPurchaseQuoteTemplate> PurchaseQuoteTemplate
		{
			get
			{				
				_LazyLoader?.Load(this, "PurchaseQuoteTemplate");
				_LoadInvoker?.Invoke(_PurchaseQuoteTemplate);
				return this._PurchaseQuoteTemplate;
			}
			set
			{
                _PurchaseQuoteTemplate = value;
                (value as NotifyingHashSet<PFPurchaseQuoteTemplate>)?.InjectEntityServices(this);
                ((IEntityServices) this).ForceDetectChanges();
            }
		}

		/// <summary>
		/// Represents the navigator in the 1:n relation 'SaleOrder_ShippingMethod'.
		/// </summary>
		[Mapped]
		public ICollection<PFSaleOrder> SaleOrder
		{
			get
			{				
				_LazyLoader?.Load(this, "SaleOrder");
				_LoadInvoker?.Invoke(_SaleOrder);
				return this._SaleOrder;
			}
			set
			{
                // As with the other collection setters, change detection runs after the new set is
                // stored.
                _SaleOrder = value;
                (value as NotifyingHashSet<PFSaleOrder>)?.InjectEntityServices(this);
                ((IEntityServices) this).ForceDetectChanges();
            }
		}

		/// <summary>
		/// Represents the navigator in the 1:n relation 'SaleOrderTemplate_ShippingMethod'.
		/// </summary>
		[Mapped]
		public ICollection<PFSaleOrderTemplate> SaleOrderTemplate
		{
			get
			{				
				_LazyLoader?.Load(this, "SaleOrderTemplate");
				_LoadInvoker?.Invoke(_SaleOrderTemplate);
				return this._SaleOrderTemplate;
			}
			set
			{
                _SaleOrderTemplate = value;
                (value as NotifyingHashSet<PFSaleOrderTemplate>)?.InjectEntityServices(this);
                ((IEntityServices) this).ForceDetectChanges();
            }
		}

		/// <summary>
		/// Represents the navigator in the 1:n relation 'SaleQuote_ShippingMethod'.
		/// </summary>
		[Mapped]
		public ICollection<PFSaleQuote> SaleQuote
		{
			get
			{				
				_LazyLoader?.Load(this, "SaleQuote");
				_LoadInvoker?.Invoke(_SaleQuote);
				return this._SaleQuote;
			}
			set
			{
                _SaleQuote = value;
                (value as NotifyingHashSet<PFSaleQuote>)?.InjectEntityServices(this);
                ((IEntityServices) this).ForceDetectChanges();
            }
		}

		/// <summary>
		/// Represents the navigator in the 1:n relation 'SaleQuoteTemplate_ShippingMethod'.
		/// </summary>
		[Mapped]
		public ICollection<PFSaleQuoteTemplate> SaleQuoteTemplate
		{
			get
			{				
				_LazyLoader?.Load(this, "SaleQuoteTemplate");
				_LoadInvoker?.Invoke(_SaleQuoteTemplate);
				return this._SaleQuoteTemplate;
			}
			set
			{
                _SaleQuoteTemplate = value;
                (value as NotifyingHashSet<PFSaleQuoteTemplate>)?.InjectEntityServices(this);
                ((IEntityServices) this).ForceDetectChanges();
            }
		}

		/// <summary>
		/// Represents the navigator in the 1:n relation 'SupplierBuyingDetails_ShippingMethod'.
		/// </summary>
		[Mapped]
		public ICollection<PFSupplierBuyingDetails> SupplierBuyingDetails
		{
			get
			{				
				_LazyLoader?.Load(this, "SupplierBuyingDetails");
				_LoadInvoker?.Invoke(_SupplierBuyingDetails);
				return this._SupplierBuyingDetails;
			}
			set
			{
                // Final collection setter; it follows the same sequence as the others.
                _SupplierBuyingDetails = value;
                (value as NotifyingHashSet<PFSupplierBuyingDetails>)?.InjectEntityServices(this);
                ((IEntityServices) this).ForceDetectChanges();
            }
		}
	
		#endregion
		
		#region IEntityServices Members

        /// <summary>
        /// Exposes the stored key directly, so a reset key reads as 0 here.
        /// </summary>
        int IEntityServices.RealId => _RecordID;

        #endregion

        #region Services

        /// <summary>
        /// The services are excluded from serialization, so a deserialized entity has none until
        /// SetServices is called again. Until then, getters do no loading and setters do no change
        /// detection.
        /// </summary>
        [NonSerialized]
        protected ILazyLoader _LazyLoader;

        [NonSerialized]
        protected ILoadInvoker _LoadInvoker;
		/// <summary>
		/// Shared by every instance and every SendPropertyChanging call; the empty property name is
		/// fixed.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

		/// <summary>
		/// Each factory is invoked only for a field that is still null. So when a second context
		/// calls this, its factories are never run, and switching contexts needs ClearServices
		/// first.
		/// </summary>
		void IEntityServices.SetServices(
			Func<ILazyLoader> lazyLoader,
			Func<ILoadInvoker> loadInvoker,
			Func<IForceDetectChanges> forceDetectChanges)
		{
			//Service core properties must be set only once.
			//It is possible that there's more than one context in a single
			//object graph. In such situation, we will just acceopt the first one.
			if (_LazyLoader == null)
			{
				//Invoke delegate only if _LazyLoader is not already initialized;
				//hence smart pointers(Func objects) are used.
				_LazyLoader = lazyLoader();
			}
			// The load invoker is kept independently of the lazy loader, so a partial earlier
			// setup keeps whichever services it already had.
			if (_LoadInvoker == null)
			{
				_LoadInvoker = loadInvoker();
			}
			// Change detection follows the same first-wins rule.
			if (_ForceDetectChanges == null)
			{
				_ForceDetectChanges = forceDetectChanges();
			}
		}

		/// <summary>
		/// Drops all three services at once. Afterwards, collection getters return their current
		/// contents without loading and setters stop triggering change detection, until SetServices
		/// runs again.
		/// </summary>
		void IEntityServices.ClearServices()
		{
			_LazyLoader = null;
			_LoadInvoker = null;
			_ForceDetectChanges = null;
		}

		#endregion


		#region IEntityServices Members


		/// <summary>
		/// Set only through SetServices, never by the constructors, so change detection stays off
		/// until services are injected.
		/// </summary>
		[NonSerialized]
		protected IForceDetectChanges _ForceDetectChanges;

		/// <summary>
		/// Called by every scalar and collection setter; without an injected service it silently
		/// does nothing.
		/// </summary>
		void IEntityServices.ForceDetectChanges()
		{
			if (_ForceDetectChanges != null)
			{
                _ForceDetectChanges.ForceDetectChanges();
			}
		}

        #endregion

        #region IEntityServices Members

		/// <summary>
		/// Writes the field directly, so no PropertyChanging or PropertyChanged events fire and no
		/// change detection is triggered.
		/// </summary>
		void IEntityServices.ResetEntityId()
		{
            _RecordID = 0;
        }

        #endregion
    }
}
