/*
 * Maps rows of the Category table to an entity that raises property-change events and requests
 * change detection whenever a stored value actually changes. Its child collections load on demand.
 * The parameterless constructor gives each child collection a NotifyingHashSet wired to an
 * attach/detach pair that sets or clears the child's Category reference. The loader, load invoker
 * and change-detection hook come either from the injecting constructor or from SetServices, and
 * ClearServices drops them again. Until they are set, collection reads return the sets as they are
 * and setters skip change detection.
 */
using VALNEVIK.Huxley.API;
using VALNEVIK.Huxley.Utilities.Context;
using Microsoft.EntityFrameworkCore.Infrastructure;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.SqlTypes;

namespace VALNEVIK.Huxley.Presentation.Flat.Entities.EF
{
	/// <summary>
	/// Services and event handlers are marked NonSerialized, so a deserialized copy has none of
	/// them. Lazy loading and change detection stay inactive on that copy until SetServices is
	/// called again.
	/// </summary>
	[Serializable]
	[Table("Category")]
	public class PFCategory : IEFFlatPresentationEntity
	{
		/// <summary>
		/// Every collection starts as an empty set, so navigation properties on a new entity are
		/// never null. No services exist yet, so reading a collection loads nothing.
		/// </summary>
		public PFCategory()
		{
			// Each set receives this entity and the matching attach/detach pair defined below.
			// Those callbacks keep the child's Category reference pointing at, or away from, this
			// category.
			_BankFeedRule = new NotifyingHashSet<PFBankFeedRule>(this, attach_BankFeedRule, detach_BankFeedRule);
			_BusinessEvent = new NotifyingHashSet<PFBusinessEvent>(this, attach_BusinessEvent, detach_BusinessEvent);
			_BusinessEventTemplate = new NotifyingHashSet<PFBusinessEventTemplate>(this, attach_BusinessEventTemplate, detach_BusinessEventTemplate);
			_EmployeePaymentTemplate = new NotifyingHashSet<PFEmployeePaymentTemplate>(this, attach_EmployeePaymentTemplate, detach_EmployeePaymentTemplate);
			_EmployeePayrollDetails = new NotifyingHashSet<PFEmployeePayrollDetails>(this, attach_EmployeePayrollDetails, detach_EmployeePayrollDetails);
			_NonFinancialInventoryEvent = new NotifyingHashSet<PFNonFinancialInventoryEvent>(this, attach_NonFinancialInventoryEvent, detach_NonFinancialInventoryEvent);
			_PurchaseOrder = new NotifyingHashSet<PFPurchaseOrder>(this, attach_PurchaseOrder, detach_PurchaseOrder);
			_PurchaseOrderTemplate = new NotifyingHashSet<PFPurchaseOrderTemplate>(this, attach_PurchaseOrderTemplate, detach_PurchaseOrderTemplate);
			_PurchaseQuote = new NotifyingHashSet<PFPurchaseQuote>(this, attach_PurchaseQuote, detach_PurchaseQuote);
			_PurchaseQuoteTemplate = new NotifyingHashSet<PFPurchaseQuoteTemplate>(this, attach_PurchaseQuoteTemplate, detach_PurchaseQuoteTemplate);
			_SaleOrder = new NotifyingHashSet<PFSaleOrder>(this, attach_SaleOrder, detach_SaleOrder);
			_SaleOrderTemplate = new NotifyingHashSet<PFSaleOrderTemplate>(this, attach_SaleOrderTemplate, detach_SaleOrderTemplate);
			_SaleQuote = new NotifyingHashSet<PFSaleQuote>(this, attach_SaleQuote, detach_SaleQuote);
			_SaleQuoteTemplate = new NotifyingHashSet<PFSaleQuoteTemplate>(this, attach_SaleQuoteTemplate, detach_SaleQuoteTemplate);
			_CategoryRegister = new NotifyingHashSet<PFCategoryRegister>(this, attach_CategoryRegister, detach_CategoryRegister);
			_CategoryCache = new NotifyingHashSet<PFCategoryCache>(this, attach_CategoryCache, detach_CategoryCache);
			_CategoryBalance = new NotifyingHashSet<PFCategoryBalance>(this, attach_CategoryBalance, detach_CategoryBalance);
		}

		/// <summary>
		/// Calls this() first so that the collections exist before the services are stored. Because
		/// SetServices only fills fields that are still null, the loader and invoker injected here
		/// win over any later factory values.
		/// </summary>
		public PFCategory(ILazyLoader lazyLoader, ILoadInvoker loadInvoker)
			: this()
		{
			_LazyLoader = lazyLoader;
			_LoadInvoker = loadInvoker;
		}

		/// <summary>
		/// ResetEntityId and RealId read and write this field directly, bypassing the RecordID
		/// setter.
		/// </summary>
		private int _RecordID;

		[Mapped]
		[Key]
		[Column(@"RecordID")]
		public int RecordID
		{
			get { return _RecordID; }
			set
			{
				// The equality guard means assigning the current value raises no events and
				// requests no change detection. Every scalar setter below repeats this pattern.
				if (_RecordID != value)
				{
					// Changing is raised before the assignment and Changed after it, so listeners
					// of the first event still see the old value.
					SendPropertyChanging();
					_RecordID = value;
					SendPropertyChanged("RecordID");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		/// <summary>
		/// The Timestamp attribute makes this column a concurrency token whose value the database
		/// supplies.
		/// </summary>
		private byte[] _ChangeCtr;

		[Mapped]
		[Timestamp]
		[Column(@"ChangeCtr")]
		public byte[] ChangeCtr
		{
			get { return _ChangeCtr; }
			set
			{
				// Byte arrays compare by reference here. A new array with identical contents still
				// counts as a change and fires both events.
				if (_ChangeCtr != value)
				{
					SendPropertyChanging();
					_ChangeCtr = value;
					SendPropertyChanged("ChangeCtr");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		private string _CategoryName;

		/// <summary>
		/// The length limit is declared for mapping and validation only; the setter itself accepts
		/// strings of any length.
		/// </summary>
		[Mapped]
		[StringLength(255)]
		[Column(@"CategoryName")]
		public string CategoryName
		{
			get { return _CategoryName; }
			set
			{
				if (_CategoryName != value)
				{
					SendPropertyChanging();
					_CategoryName = value;
					SendPropertyChanged("CategoryName");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		private string _CategoryDescription;

		[Mapped]
		[StringLength(255)]
		[Column(@"CategoryDescription")]
		public string CategoryDescription
		{
			get { return _CategoryDescription; }
			set
			{
				if (_CategoryDescription != value)
				{
					SendPropertyChanging();
					_CategoryDescription = value;
					SendPropertyChanged("CategoryDescription");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		private string _CategoryNumber;

		[Mapped]
		[StringLength(255)]
		[Column(@"CategoryNumber")]
		public string CategoryNumber
		{
			get { return _CategoryNumber; }
			set
			{
				if (_CategoryNumber != value)
				{
					SendPropertyChanging();
					_CategoryNumber = value;
					SendPropertyChanged("CategoryNumber");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		private bool _IsInactive;

		[Mapped]
		[Column(@"IsInactive")]
		public bool IsInactive
		{
			get { return _IsInactive; }
			set
			{
				if (_IsInactive != value)
				{
					SendPropertyChanging();
					_IsInactive = value;
					SendPropertyChanged("IsInactive");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		/// <summary>
		/// Nullable comparison is lifted: null against null counts as equal, and null against any
		/// Guid counts as a change.
		/// </summary>
		private Guid? _UID;

		[Mapped]
		[Column(@"UID")]
		public Guid? UID
		{
			get { return _UID; }
			set
			{
				if (_UID != value)
				{
					SendPropertyChanging();
					_UID = value;
					SendPropertyChanged("UID");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		private DateTime _LastModified;

		/// <summary>
		/// The column is typed as the SQL datetime type, which has a narrower range than DateTime.
		/// The setter below enforces that range.
		/// </summary>
		[Mapped]
		[Column(@"LastModified", TypeName="datetime")]
		public DateTime LastModified
		{
			get { return _LastModified; }
			set
			{
				if (_LastModified != value)
				{
					// The range check runs before any event, so a rejected value leaves the field
					// and the listeners untouched. Example: on a fresh entity, assigning
					// default(DateTime) does not throw, because the guard finds it equal to the
					// field. Assigning it after any in-range value throws, because that value lies
					// below the SqlDateTime minimum.
					if (value < (DateTime)SqlDateTime.MinValue || value > (DateTime)SqlDateTime.MaxValue)
						throw new HuxleyDataException(ExceptionCodes.DATAVALUETOOLARGE, "Invalid Date", new object[] { value });
					SendPropertyChanging();
					_LastModified = value;
					SendPropertyChanged("LastModified");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		/// <summary>
		/// Every collection property below follows the same get/set pattern, differing only in
		/// element type and navigation name.
		/// </summary>
		private ICollection<PFBankFeedRule> _BankFeedRule;
		[Mapped]
		public ICollection<PFBankFeedRule> BankFeedRule
		{
			get
			{
				// Each read asks the lazy loader to fill the navigation named by the string, then
				// passes the set to the load invoker, and only then returns it. With no services
				// set, both calls are skipped and the set is returned as it stands.
				_LazyLoader?.Load(this, "BankFeedRule");
				_LoadInvoker?.Invoke<PFBankFeedRule>(_BankFeedRule);
				return _BankFeedRule;
			}
			// Replacing the collection raises no property-change events, unlike the scalar
			// setters, and has no equality guard. Assigning the same instance again still injects
			// services and requests detection.
			set
			{
				_BankFeedRule = value;
                // Only a NotifyingHashSet receives this entity's services. Any other ICollection
                // is stored as is, and no attach/detach callbacks are wired to it.
                if (value is NotifyingHashSet<PFBankFeedRule> h) h.InjectEntityServices(this);
                ((IEntityServices)this).ForceDetectChanges();
			}
		}

		private ICollection<PFBusinessEvent> _BusinessEvent;
		[Mapped]
		public ICollection<PFBusinessEvent> BusinessEvent
		{
			get
			{
				// The string passed to Load must match the property name exactly; renaming the
				// property without updating it would stop this navigation from loading.
				_LazyLoader?.Load(this, "BusinessEvent");
				_LoadInvoker?.Invoke<PFBusinessEvent>(_BusinessEvent);
				return _BusinessEvent;
			}
			set
			{
				_BusinessEvent = value;
                if (value is NotifyingHashSet<PFBusinessEvent> h) h.InjectEntityServices(this);
                ((IEntityServices)this).ForceDetectChanges();
			}
		}

		private ICollection<PFBusinessEventTemplate> _BusinessEventTemplate;
		[Mapped]
		public ICollection<PFBusinessEventTemplate> BusinessEventTemplate
		{
			get
			{
				_LazyLoader?.Load(this, "BusinessEventTemplate");
				_LoadInvoker?.Invoke<PFBusinessEventTemplate>(_BusinessEventTemplate);
				return _BusinessEventTemplate;
			}
			set
			{
				_BusinessEventTemplate = value;
                if (value is NotifyingHashSet<PFBusinessEventTemplate> h) h.InjectEntityServices(this);
                ((IEntityServices)this).ForceDetectChanges();
			}
		}

		private ICollection<PFEmployeePaymentTemplate> _EmployeePaymentTemplate;
		[Mapped]
		public ICollection<PFEmployeePaymentTemplate> EmployeePaymentTemplate
		{
			get
			{
				_LazyLoader?.Load(this, "EmployeePaymentTemplate");
				_LoadInvoker?.Invoke<PFEmployeePaymentTemplate>(_EmployeePaymentTemplate);
				return _EmployeePaymentTemplate;
			}
			set
			{
				_EmployeePaymentTemplate = value;
                if (value is NotifyingHashSet<PFEmployeePaymentTemplate> h) h.InjectEntityServices(this);
                ((IEntityServices)this).ForceDetectChanges();
			}
		}

		private ICollection<PFEmployeePayrollDetails> _EmployeePayrollDetails;
		[Mapped]
		public ICollection<PFEmployeePayrollDetails> EmployeePayrollDetails
		{
			get
			{
				_LazyLoader?.Load(this, "EmployeePayrollDetails");
				_LoadInvoker?.Invoke<PFEmployeePayrollDetails>(_EmployeePayrollDetails);
				return _EmployeePayrollDetails;
			}
			set
			{
				_EmployeePayrollDetails = value;
                if (value is NotifyingHashSet<PFEmployeePayrollDetails> h) h.InjectEntityServices(this);
                ((IEntityServices)this).ForceDetectChanges();
			}
		}

		private ICollection<PFNonFinancialInventoryEvent> _NonFinancialInventoryEvent;
		[Mapped]
		public ICollection<PFNonFinancialInventoryEvent> NonFinancialInventoryEvent
		{
			get
			{
				// As with the other navigations, the loader and invoker are called on every read,
				// not only the first.
				_LazyLoader?.Load(this, "NonFinancialInventoryEvent");
				_LoadInvoker?.Invoke<PFNonFinancialInventoryEvent>(_NonFinancialInventoryEvent);
				return _NonFinancialInventoryEvent;
			}
			set
			{
				_NonFinancialInventoryEvent = value;
                if (value is NotifyingHashSet<PFNonFinancialInventoryEvent> h) h.InjectEntityServices(this);
                ((IEntityServices)this).ForceDetectChanges();
			}
		}

		private ICollection<PFPurchaseOrder> _PurchaseOrder;
		[Mapped]
		public ICollection<PFPurchaseOrder> PurchaseOrder
		{
			get
			{
				_LazyLoader?.Load(this, "PurchaseOrder");
				_LoadInvoker?.Invoke<PFPurchaseOrder>(_PurchaseOrder);
				return _PurchaseOrder;
			}
			set
			{
				_PurchaseOrder = value;
                if (value is NotifyingHashSet<PFPurchaseOrder> h) h.InjectEntityServices(this);
                ((IEntityServices)this).ForceDetectChanges();
			}
		}

		private ICollection<PFPurchaseOrderTemplate> _PurchaseOrderTemplate;
		[Mapped]
		public ICollection<PFPurchaseOrderTemplate> PurchaseOrderTemplate
		{
			get
			{
				_LazyLoader?.Load(this, "PurchaseOrderTemplate");
				_LoadInvoker?.Invoke<PFPurchaseOrderTemplate>(_PurchaseOrderTemplate);
				return _PurchaseOrderTemplate;
			}
			set
			{
				_PurchaseOrderTemplate = value;
                if (value is NotifyingHashSet<PFPurchaseOrderTemplate> h) h.InjectEntityServices(this);
                ((IEntityServices)this).ForceDetectChanges();
			}
		}

		private ICollection<PFPurchaseQuote> _PurchaseQuote;
		[Mapped]
		public ICollection<PFPurchaseQuote> PurchaseQuote
		{
			get
			{
				_LazyLoader?.Load(this, "PurchaseQuote");
				_LoadInvoker?.Invoke<PFPurchaseQuote>(_PurchaseQuote);
				return _PurchaseQuote;
			}
			set
			{
				_PurchaseQuote = value;
                if (value is NotifyingHashSet<PFPurchaseQuote> h) h.InjectEntityServices(this);
                ((IEntityServices)this).ForceDetectChanges();
			}
		}

		private ICollection<PFPurchaseQuoteTemplate> _PurchaseQuoteTemplate;
		[Mapped]
		public ICollection<PFPurchaseQuoteTemplate> PurchaseQuoteTemplate
		{
			get
			{
				_LazyLoader?.Load(this, "PurchaseQuoteTemplate");
				_LoadInvoker?.Invoke<PFPurchaseQuoteTemplate>(_PurchaseQuoteTemplate);
				return _PurchaseQuoteTemplate;
			}
			set
			{
				_PurchaseQuoteTemplate = value;
                if (value is NotifyingHashSet<PFPurchaseQuoteTemplate> h) h.InjectEntityServices(this);
                ((IEntityServices)this).ForceDetectChanges();
			}
		}

		private ICollection<PFSaleOrder> _SaleOrder;
		[Mapped]
		public ICollection<PFSaleOrder> SaleOrder
		{
			get
			{
				_LazyLoader?.Load(this, "SaleOrder");
				_LoadInvoker?.Invoke<PFSaleOrder>(_SaleOrder);
				return _SaleOrder;
			}
			set
			{
				_SaleOrder = value;
                // Replacing a collection does not run attach or detach for its elements, so the
                // Category references of those children are left as they were.
                if (value is NotifyingHashSet<PFSaleOrder> h) h.InjectEntityServices(this);
                ((IEntityServices)this).ForceDetectChanges();
			}
		}

		private ICollection<PFSaleOrderTemplate> _SaleOrderTemplate;
		[Mapped]
		public ICollection<PFSaleOrderTemplate> SaleOrderTemplate
		{
			get
			{
				_LazyLoader?.Load(this, "SaleOrderTemplate");
				_LoadInvoker?.Invoke<PFSaleOrderTemplate>(_SaleOrderTemplate);
				return _SaleOrderTemplate;
			}
			set
			{
				_SaleOrderTemplate = value;
                if (value is NotifyingHashSet<PFSaleOrderTemplate> h) h.InjectEntityServices(this);
                ((IEntityServices)this).ForceDetectChanges();
			}
		}

		private ICollection<PFSaleQuote> _SaleQuote;
		[Mapped]
		public ICollection<PFSaleQuote> SaleQuote
		{
			get
			{
				_LazyLoader?.Load(this, "SaleQuote");
				_LoadInvoker?.Invoke<PFSaleQuote>(_SaleQuote);
				return _SaleQuote;
			}
			set
			{
				_SaleQuote = value;
                if (value is NotifyingHashSet<PFSaleQuote> h) h.InjectEntityServices(this);
                ((IEntityServices)this).ForceDetectChanges();
			}
		}

		private ICollection<PFSaleQuoteTemplate> _SaleQuoteTemplate;
		[Mapped]
		public ICollection<PFSaleQuoteTemplate> SaleQuoteTemplate
		{
			get
			{
				_LazyLoader?.Load(this, "SaleQuoteTemplate");
				_LoadInvoker?.Invoke<PFSaleQuoteTemplate>(_SaleQuoteTemplate);
				return _SaleQuoteTemplate;
			}
			set
			{
				_SaleQuoteTemplate = value;
                if (value is NotifyingHashSet<PFSaleQuoteTemplate> h) h.InjectEntityServices(this);
                ((IEntityServices)this).ForceDetectChanges();
			}
		}

		private ICollection<PFCategoryRegister> _CategoryRegister;
		[Mapped]
		public ICollection<PFCategoryRegister> CategoryRegister
		{
			get
			{
				// The navigation name here and the attach/detach pair in the constructor must be
				// kept in step with this property if it is renamed.
				_LazyLoader?.Load(this, "CategoryRegister");
				_LoadInvoker?.Invoke<PFCategoryRegister>(_CategoryRegister);
				return _CategoryRegister;
			}
			set
			{
				_CategoryRegister = value;
                if (value is NotifyingHashSet<PFCategoryRegister> h) h.InjectEntityServices(this);
                ((IEntityServices)this).ForceDetectChanges();
			}
		}

		private ICollection<PFCategoryCache> _CategoryCache;
		[Mapped]
		public ICollection<PFCategoryCache> CategoryCache
		{
			get
			{
				_LazyLoader?.Load(this, "CategoryCache");
				_LoadInvoker?.Invoke<PFCategoryCache>(_CategoryCache);
				return _CategoryCache;
			}
			set
			{
				_CategoryCache = value;
                if (value is NotifyingHashSet<PFCategoryCache> h) h.InjectEntityServices(this);
                ((IEntityServices)this).ForceDetectChanges();
			}
		}

		private ICollection<PFCategoryBalance> _CategoryBalance;
		[Mapped]
		public ICollection<PFCategoryBalance> CategoryBalance
		{
			get
			{
				// A null set assigned through the setter is passed to the invoker and returned as
				// null.
				_LazyLoader?.Load(this, "CategoryBalance");
				_LoadInvoker?.Invoke<PFCategoryBalance>(_CategoryBalance);
				return _CategoryBalance;
			}
			set
			{
				_CategoryBalance = value;
                if (value is NotifyingHashSet<PFCategoryBalance> h) h.InjectEntityServices(this);
                ((IEntityServices)this).ForceDetectChanges();
			}
		}


        /// <summary>
        /// Protected, so derived types can use the loader directly; never serialized.
        /// </summary>
        [NonSerialized]
        protected ILazyLoader _LazyLoader;

        [NonSerialized]
        protected ILoadInvoker _LoadInvoker;

        /// <summary>
        /// Has no constructor parameter; this hook is only set through SetServices.
        /// </summary>
        [NonSerialized]
        protected IForceDetectChanges _ForceDetectChanges;

		#region Services

		#region LazyLoading

		/// <summary>
		/// Each factory is called only for a field that is still null, so a second call keeps the
		/// existing services. Example: an entity built through the injecting constructor keeps its
		/// loader and invoker, and only the forceDetectChanges factory is invoked.
		/// </summary>
		void IEntityServices.SetServices(Func<ILazyLoader> lazyLoader, Func<ILoadInvoker> loadInvoker, Func<IForceDetectChanges> forceDetectChanges)
		{
			_LazyLoader = _LazyLoader ?? lazyLoader();
			_LoadInvoker = _LoadInvoker ?? loadInvoker();
			_ForceDetectChanges = _ForceDetectChanges ?? forceDetectChanges();
		}

		/// <summary>
		/// After this, collection reads no longer load anything and setters no longer request
		/// change detection, but property-change events still fire.
		/// </summary>
		void IEntityServices.ClearServices()
		{
			_LazyLoader = null;
			_LoadInvoker = null;
			_ForceDetectChanges = null;
		}

		#endregion

		#region ChangeDetection

		/// <summary>
		/// A no-op while no hook is set, which is the state of any entity built by the
		/// parameterless constructor.
		/// </summary>
		void IEntityServices.ForceDetectChanges()
		{
            _ForceDetectChanges?.ForceDetectChanges();
        }

		#endregion

        #region IdMagic

		/// <summary>
		/// Writes the field directly, so no property-change events fire and no change detection is
		/// requested for the new zero key.
		/// </summary>
		void IEntityServices.ResetEntityId()
		{
			_RecordID = 0;
		}

		/// <summary>
		/// Returns the same value as the RecordID getter, read from the field without going through
		/// the property.
		/// </summary>
		int IEntityServices.RealId
		{
			get { return _RecordID; }
		}

        #endregion

		#endregion

        /// <summary>
        /// The field: target applies NonSerialized to the compiler-generated backing field of the
        /// event. Subscribers are therefore not serialized and are lost after a round trip.
        /// </summary>
        [field: NonSerialized]
        public event PropertyChangingEventHandler PropertyChanging;

        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

		/// <summary>
		/// Always sends the shared empty-name args, so listeners cannot tell from the event which
		/// property is about to change.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			if (this.PropertyChanging != null)
				this.PropertyChanging(this, emptyChangingEventArgs);
		}

        /// <summary>
        /// Unlike the changing event, each call builds new args carrying the name of the property
        /// that changed.
        /// </summary>
        protected virtual void SendPropertyChanged(String propertyName)
		{
            if (this.PropertyChanged != null)
                this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
		}

		/// <summary>
		/// One static instance is shared by every entity, since these args carry no per-call data.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

		/// <summary>
		/// Raises only the changing event on this category, then points the child at this category.
		/// No changed event follows from this entity.
		/// </summary>
		private void attach_BankFeedRule(PFBankFeedRule entity)
		{
			this.SendPropertyChanging();
			entity.Category = this;
		}

		/// <summary>
		/// Clears the child's Category reference, leaving the child without a category on its side
		/// of the link.
		/// </summary>
		private void detach_BankFeedRule(PFBankFeedRule entity)
		{
			this.SendPropertyChanging();
			entity.Category = null;
		}

		private void attach_BusinessEvent(PFBusinessEvent entity)
		{
			this.SendPropertyChanging();
			entity.Category = this;
		}

		private void detach_BusinessEvent(PFBusinessEvent entity)
		{
			this.SendPropertyChanging();
			entity.Category = null;
		}

		private void attach_BusinessEventTemplate(PFBusinessEventTemplate entity)
		{
			this.SendPropertyChanging();
			entity.Category = this;
		}

		private void detach_BusinessEventTemplate(PFBusinessEventTemplate entity)
		{
			this.SendPropertyChanging();
			entity.Category = null;
		}

		private void attach_EmployeePaymentTemplate(PFEmployeePaymentTemplate entity)
		{
			this.SendPropertyChanging();
			entity.Category = this;
		}

		private void detach_EmployeePaymentTemplate(PFEmployeePaymentTemplate entity)
		{
			this.SendPropertyChanging();
			entity.Category = null;
		}

		private void attach_EmployeePayrollDetails(PFEmployeePayrollDetails entity)
		{
			this.SendPropertyChanging();
			entity.Category = this;
		}

		private void detach_EmployeePayrollDetails(PFEmployeePayrollDetails entity)
		{
			this.SendPropertyChanging();
			entity.Category = null;
		}

		private void attach_NonFinancialInventoryEvent(PFNonFinancialInventoryEvent entity)
		{
			this.SendPropertyChanging();
			entity.Category = this;
		}

		private void detach_NonFinancialInventoryEvent(PFNonFinancialInventoryEvent entity)
		{
			this.SendPropertyChanging();
			entity.Category = null;
		}

		/// <summary>
		/// Same pair as the other collections; only the element type differs.
		/// </summary>
		private void attach_PurchaseOrder(PFPurchaseOrder entity)
		{
			this.SendPropertyChanging();
			entity.Category = this;
		}

		private void detach_PurchaseOrder(PFPurchaseOrder entity)
		{
			this.SendPropertyChanging();
			entity.Category = null;
		}

		private void attach_PurchaseOrderTemplate(PFPurchaseOrderTemplate entity)
		{
			this.SendPropertyChanging();
			entity.Category = this;
		}

		private void detach_PurchaseOrderTemplate(PFPurchaseOrderTemplate entity)
		{
			this.SendPropertyChanging();
			entity.Category = null;
		}

		private void attach_PurchaseQuote(PFPurchaseQuote entity)
		{
			this.SendPropertyChanging();
			entity.Category = this;
		}

		private void detach_PurchaseQuote(PFPurchaseQuote entity)
		{
			this.SendPropertyChanging();
			entity.Category = null;
		}

		private void attach_PurchaseQuoteTemplate(PFPurchaseQuoteTemplate entity)
		{
			this.SendPropertyChanging();
			entity.Category = this;
		}

		private void detach_PurchaseQuoteTemplate(PFPurchaseQuoteTemplate entity)
		{
			this.SendPropertyChanging();
			entity.Category = null;
		}

		private void attach_SaleOrder(PFSaleOrder entity)
		{
			this.SendPropertyChanging();
			entity.Category = this;
		}

		private void detach_SaleOrder(PFSaleOrder entity)
		{
			this.SendPropertyChanging();
			entity.Category = null;
		}

		private void attach_SaleOrderTemplate(PFSaleOrderTemplate entity)
		{
			this.SendPropertyChanging();
			entity.Category = this;
		}

		private void detach_SaleOrderTemplate(PFSaleOrderTemplate entity)
		{
			this.SendPropertyChanging();
			entity.Category = null;
		}

		private void attach_SaleQuote(PFSaleQuote entity)
		{
			this.SendPropertyChanging();
			entity.Category = this;
		}

		private void detach_SaleQuote(PFSaleQuote entity)
		{
			this.SendPropertyChanging();
			entity.Category = null;
		}

		private void attach_SaleQuoteTemplate(PFSaleQuoteTemplate entity)
		{
			this.SendPropertyChanging();
			entity.Category = this;
		}

		private void detach_SaleQuoteTemplate(PFSaleQuoteTemplate entity)
		{
			this.SendPropertyChanging();
			entity.Category = null;
		}

		/// <summary>
		/// Register children use the same back-reference pattern as the document collections above.
		/// </summary>
		private void attach_CategoryRegister(PFCategoryRegister entity)
		{
			this.SendPropertyChanging();
			entity.Category = this;
		}

		private void detach_CategoryRegister(PFCategoryRegister entity)
		{
			this.SendPropertyChanging();
			entity.Category = null;
		}

		private void attach_CategoryCache(PFCategoryCache entity)
		{
			this.SendPropertyChanging();
			entity.Category = this;
		}

		private void detach_CategoryCache(PFCategoryCache entity)
		{
			this.SendPropertyChanging();
			entity.Category = null;
		}

		/// <summary>
		/// Last attach/detach pair; it must stay matched with the CategoryBalance set created in
		/// the constructor.
		/// </summary>
		private void attach_CategoryBalance(PFCategoryBalance entity)
		{
			this.SendPropertyChanging();
			entity.Category = this;
		}

		private void detach_CategoryBalance(PFCategoryBalance entity)
		{
			this.SendPropertyChanging();
			entity.Category = null;
		}
	}
}
