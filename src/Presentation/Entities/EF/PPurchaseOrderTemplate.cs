/*
 * Represents one row of the PurchaseOrderTemplate table as an Entity Framework Core entity. It
 * holds scalar columns, reference navigations to card, category, currency, shipping method and
 * term, and three child collections. Each scalar and reference setter that really changes a value
 * raises PropertyChanging, stores the value, raises PropertyChanged, then calls ForceDetectChanges
 * through injected services. Those services do nothing until the framework constructor or
 * SetServices supplies them. Reference setters keep both sides of a relationship in step and copy
 * the parent's RealId into the matching foreign-key field. Navigation getters ask the lazy loader
 * to load first, then hand the value to the load invoker.
 */
using System;
using System.ComponentModel;
using System.Data.SqlTypes;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Xml.Serialization;
using VALNEVIK.Huxley.API;
using VALNEVIK.Huxley.Utilities.Collections;
using VALNEVIK.Huxley.Utilities.Context;

using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.ChangeTracking;
using Microsoft.EntityFrameworkCore.Infrastructure;

namespace VALNEVIK.Huxley.Presentation.Entities.EF
{
	/// <summary>PPurchaseOrderTemplate.</summary>
	[Serializable]
	[Table("PurchaseOrderTemplate")]
	public class PPurchaseOrderTemplate : IEFPresentationEntity, IEntity, INotifyPropertyChanging, INotifyPropertyChanged, IEntityServices, ICardedObject
	{
		#region Private fields

		/// <summary>
		/// Primary key. It is exposed again as IEntityServices.RealId, which other entities copy
		/// into their foreign keys, and ResetEntityId sets it back to 0.
		/// </summary>
		private int _RecordID;
		/// <summary>
		/// Concurrency token. The setter compares array references with !=, so assigning a new
		/// array with identical bytes still raises both events and forces detection.
		/// </summary>
		private byte[] _ChangeCtr;
		private DateTime _DateCreated;
		private string _Description;
		private string _Memo;
		/// <summary>
		/// Foreign keys like this one are written both by their own setters and directly by the
		/// reference navigation setters. The direct path raises no event under the key's own name.
		/// </summary>
		private int? _CategoryId;
		private decimal _Amount;
		private decimal _AmountForeign;
		private int? _CardId;
		private string _Address;
		private int? _SessionId;
		private int? _ForeignCurrencyId;
		private string _ForeignCurrencyCode;
		private string _Comment;
		private int? _ShippingMethodId;
		private int? _TermsId;
		private int _DeliveryIntention;
		private bool _TaxInclusiveAmounts;
		private bool? _SaveChanges;
		private bool? _TaxablePaymentsReporting;

		/// <summary>
		/// Reference targets start as null and are filled by the setters below or by the lazy
		/// loader.
		/// </summary>
		private PCard _Card;
		private PCategory _Category;
		private PCurrency _Currency;
		private PShippingMethod _ShippingMethod;
		private PTerm _Term;

		/// <summary>
		/// The constructor creates these collections, and the collection setters may later replace
		/// them wholesale.
		/// </summary>
		private ICollection<PPurchaseOrderLineTemplateBase> _PurchaseOrderLineTemplate;
		private ICollection<PPurchaseOrder> _PurchaseOrder;
		private ICollection<PCreatePurchaseOrderFromTemplateAction> _Action;

		#endregion

		#region Private shadow properties, if any

		/// <summary>
		/// Services are not serialized. After deserialization all three are null, so lazy loading
		/// and forced detection stay off until SetServices runs.
		/// </summary>
		[NonSerialized]
		protected ILazyLoader _LazyLoader;

		[NonSerialized]
		protected ILoadInvoker _LoadInvoker;

		[NonSerialized]
		protected IForceDetectChanges _ForceDetectChanges;

		#endregion

		#region Constructors

		/// <summary>Initializes a new instance of the <see cref="PPurchaseOrderTemplate" /> class.</summary>
		public PPurchaseOrderTemplate()
		{
			_Card = null;
			_Category = null;
			_Currency = null;
			_ShippingMethod = null;
			_Term = null;

			// The attach and detach callbacks passed here set or clear each child's
			// PurchaseOrderTemplate, so membership in the set and the child's back-reference
			// agree.
			_PurchaseOrderLineTemplate = new NotifyingHashSet<PPurchaseOrderLineTemplateBase>(this, attach_PurchaseOrderLineTemplate, 
				detach_PurchaseOrderLineTemplate);
			_PurchaseOrder = new NotifyingHashSet<PPurchaseOrder>(this, attach_PurchaseOrder, 
				detach_PurchaseOrder);
			_Action = new NotifyingHashSet<PCreatePurchaseOrderFromTemplateAction>(this, attach_Action, 
				detach_Action);

		}

		/// <summary>Initializes a new instance of the <see cref="PPurchaseOrderTemplate" /> class for use by the frameworks.</summary>
		public PPurchaseOrderTemplate(ILazyLoader lazyLoader, ILoadInvoker loadInvoker) : this()
		{
			// _ForceDetectChanges is left null here, so setters do not force detection until
			// SetServices provides it.
			_LazyLoader = lazyLoader;
			_LoadInvoker = loadInvoker;
		}
		#endregion

		#region Persistent Properties

		/// <summary>RecordID.</summary>
		[Mapped]
		[Key]
		[Column("RecordID")]
		public int RecordID
		{
			get { return _RecordID; }
			set
			{
				// Assigning the current value is a no-op: no events are raised and no detection is
				// triggered.
				if (_RecordID != value)
				{
					SendPropertyChanging();
					_RecordID = value;
					SendPropertyChanged("RecordID");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		/// <summary>Change Counter.</summary>
		[Mapped]
		[Timestamp]
		[Column("ChangeCtr")]
		public byte[] ChangeCtr
		{
			get { return _ChangeCtr; }
			set 
			{ 
				if (_ChangeCtr != value) 
				{ 
					SendPropertyChanging(); 
					_ChangeCtr = value; 
					SendPropertyChanged("ChangeCtr");
					((IEntityServices)this).ForceDetectChanges();
				} 
			} 
		}

		/// <summary>Date Created.</summary>
		[Mapped]
		[Column("DateCreated", TypeName="datetime")]
		public DateTime DateCreated
		{
			get { return _DateCreated; }
			set
			{
				if (_DateCreated != value)
				{
					// The value is checked against the SQL Server datetime range before any event
					// is raised. DateTime.MinValue, the struct default, lies below that range and
					// throws, leaving the field and listeners untouched.
					if (value < SqlDateTime.MinValue.Value || value > SqlDateTime.MaxValue.Value)
					{
						throw new HuxleyDataException(ExceptionCodes.DATA_INVALID_DATE, "Invalid Date", new object[]{ value });
					}
					SendPropertyChanging();
					_DateCreated = value;
					SendPropertyChanged("DateCreated");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		/// <summary>Description.</summary>
		[Mapped]
		[StringLength(255)]
		[Column("Description")]
		public string Description
		{
			get { return _Description; }
			set
			{
				if (_Description != value)
				{
					SendPropertyChanging();
					_Description = value;
					SendPropertyChanged("Description");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		/// <summary>Memo.</summary>
		[Mapped]
		[StringLength(255)]
		[Column("Memo")]
		public string Memo
		{
			get { return _Memo; }
			set
			{
				if (_Memo != value)
				{
					SendPropertyChanging();
					_Memo = value;
					SendPropertyChanged("Memo");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		/// <summary>Category ID.</summary>
		[Mapped]
		[Column("CategoryId")]
		public int? CategoryId
		{
			get { return _CategoryId; }
			set
			{
				if (_CategoryId != value)
				{
					SendPropertyChanging();
					_CategoryId = value;
					SendPropertyChanged("CategoryId");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		/// <summary>Amount.</summary>
		[Mapped]
		[Column("Amount")]
		public decimal Amount
		{
			get { return _Amount; }
			set
			{
				if (_Amount != value)
				{
					try
					{
						// A precision of 19 and scale of 6 leaves 13 integer digits. For example,
						// 1234567890123.5 passes, but 12345678901234 overflows and throws. The
						// converted result is discarded, so the exact value passed in is what gets
						// stored.
						SqlDecimal.ConvertToPrecScale(new SqlDecimal(value), 19, 6);
					}
					catch (Exception e)
					{
						// Any conversion failure is rethrown as a HuxleyDataException carrying the
						// original as its inner exception. The field keeps its old value and no
						// event is raised.
						throw new HuxleyDataException(ExceptionCodes.DATA_INVALID_DATE, e);
					}
					SendPropertyChanging();
					_Amount = value;
					SendPropertyChanged("Amount");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		/// <summary>Amount in foreign currency.</summary>
		[Mapped]
		[Column("AmountForeign")]
		public decimal AmountForeign
		{
			get { return _AmountForeign; }
			set
			{
				if (_AmountForeign != value)
				{
					try
					{
						// Same range check as Amount, with the same failure behaviour.
						SqlDecimal.ConvertToPrecScale(new SqlDecimal(value), 19, 6);
					}
					catch (Exception e)
					{
						throw new HuxleyDataException(ExceptionCodes.DATA_INVALID_DATE, e);
					}
					SendPropertyChanging();
					_AmountForeign = value;
					SendPropertyChanged("AmountForeign");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		/// <summary>Card ID.</summary>
		[Mapped]
		[Column("CardId")]
		public int? CardId
		{
			get { return _CardId; }
			set
			{
				if (_CardId != value)
				{
					SendPropertyChanging();
					_CardId = value;
					SendPropertyChanged("CardId");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		/// <summary>Address.</summary>
		[Mapped]
		[StringLength(4000)]
		[Column("Address")]
		public string Address
		{
			get { return _Address; }
			set
			{
				if (_Address != value)
				{
					SendPropertyChanging();
					_Address = value;
					SendPropertyChanged("Address");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		/// <summary>Session ID.</summary>
		[Mapped]
		[Column("SessionId")]
		public int? SessionId
		{
			get { return _SessionId; }
			set
			{
				if (_SessionId != value)
				{
					SendPropertyChanging();
					_SessionId = value;
					SendPropertyChanged("SessionId");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		/// <summary>Foreign Currency ID.</summary>
		[Mapped]
		[Column("ForeignCurrencyId")]
		public int? ForeignCurrencyId
		{
			get { return _ForeignCurrencyId; }
			set
			{
				if (_ForeignCurrencyId != value)
				{
					SendPropertyChanging();
					_ForeignCurrencyId = value;
					SendPropertyChanged("ForeignCurrencyId");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		/// <summary>Foreign Currency Code.</summary>
		[Mapped]
		[StringLength(3)]
		[Column("ForeignCurrencyCode")]
		public string ForeignCurrencyCode
		{
			get { return _ForeignCurrencyCode; }
			set
			{
				if (_ForeignCurrencyCode != value)
				{
					SendPropertyChanging();
					_ForeignCurrencyCode = value;
					SendPropertyChanged("ForeignCurrencyCode");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		/// <summary>Comment.</summary>
		[Mapped]
		[StringLength(2000)]
		[Column("Comment")]
		public string Comment
		{
			get { return _Comment; }
			set
			{
				if (_Comment != value)
				{
					SendPropertyChanging();
					_Comment = value;
					SendPropertyChanged("Comment");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		/// <summary>Shipping Method ID.</summary>
		[Mapped]
		[Column("ShippingMethodId")]
		public int? ShippingMethodId
		{
			get { return _ShippingMethodId; }
			set
			{
				if (_ShippingMethodId != value)
				{
					SendPropertyChanging();
					_ShippingMethodId = value;
					SendPropertyChanged("ShippingMethodId");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		/// <summary>Terms / Payment Terms.</summary>
		[Mapped]
		[Column("TermsId")]
		public int? TermsId
		{
			get { return _TermsId; }
			set
			{
				if (_TermsId != value)
				{
					SendPropertyChanging();
					_TermsId = value;
					SendPropertyChanged("TermsId");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		/// <summary>Delivery Intention.</summary>
		[Mapped]
		[Column("DeliveryIntention")]
		public int DeliveryIntention
		{
			get { return _DeliveryIntention; }
			set
			{
				if (_DeliveryIntention != value)
				{
					SendPropertyChanging();
					_DeliveryIntention = value;
					SendPropertyChanged("DeliveryIntention");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		/// <summary>Tax Inclusive Amounts.</summary>
		[Mapped]
		[Column("TaxInclusiveAmounts")]
		public bool TaxInclusiveAmounts
		{
			get { return _TaxInclusiveAmounts; }
			set
			{
				if (_TaxInclusiveAmounts != value)
				{
					SendPropertyChanging();
					_TaxInclusiveAmounts = value;
					SendPropertyChanged("TaxInclusiveAmounts");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		/// <summary>Save Changes.</summary>
		[Mapped]
		[Column("SaveChanges")]
		public bool? SaveChanges
		{
			get { return _SaveChanges; }
			set
			{
				if (_SaveChanges != value)
				{
					SendPropertyChanging();
					_SaveChanges = value;
					SendPropertyChanged("SaveChanges");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		/// <summary>Taxable Payments Reporting.</summary>
		[Mapped]
		[Column("TaxablePaymentsReporting")]
		public bool? TaxablePaymentsReporting
		{
			get { return _TaxablePaymentsReporting; }
			set
			{
				if (_TaxablePaymentsReporting != value)
				{
					SendPropertyChanging();
					_TaxablePaymentsReporting = value;
					SendPropertyChanged("TaxablePaymentsReporting");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}
		#endregion

		#region Domain Navigator Properties

		/// <summary>Gets or sets the Card.</summary>
		[Mapped]
		public PCard Card
		{
			get
			{
				// On every get, the lazy loader is asked to load "Card" and the load invoker then
				// receives the current value, which may still be null.
				if (_LazyLoader != null) _LazyLoader.Load(this, "Card");
				if (_LoadInvoker != null) _LoadInvoker.Invoke(_Card);
				return _Card;
			}
			set
			{
				// The old target is captured so it can be detached after the field changes.
				var previousValue = _Card;
				if (previousValue != value) 
				{
					SendPropertyChanging();
					if (previousValue != null)
					{
						// The field is cleared before removal. If the removal calls back into this
						// setter with null, that nested call finds the values equal and returns
						// without recursing.
						_Card = null;
						previousValue.PurchaseOrderTemplate.Remove(this);
					}

					_Card = value;
					if (value != null) 
					{
						// If adding to the new target's collection calls back with this same card,
						// the field already equals it, so the nested call is a no-op.
						value.PurchaseOrderTemplate.Add(this);
						// The foreign key is written straight to the field, so no "CardId" event
						// fires; only the "Card" event below is raised.
						_CardId = ((IEntityServices)value).RealId;
					}
					else
					{
						// Clearing the reference also clears the foreign key to null.
						_CardId = default(int?);
					}
					SendPropertyChanged("Card");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		/// <summary>Gets or sets the Category.</summary>
		[Mapped]
		public PCategory Category
		{
			get
			{
				// Same load-then-invoke sequence as Card, using the navigation name "Category".
				if (_LazyLoader != null) _LazyLoader.Load(this, "Category");
				if (_LoadInvoker != null) _LoadInvoker.Invoke(_Category);
				return _Category;
			}
			set
			{
				var previousValue = _Category;
				if (previousValue != value) 
				{
					SendPropertyChanging();
					if (previousValue != null)
					{
						_Category = null;
						// Same clear-before-remove ordering as Card, which keeps a callback from
						// recursing.
						previousValue.PurchaseOrderTemplate.Remove(this);
					}

					_Category = value;
					if (value != null) 
					{
						value.PurchaseOrderTemplate.Add(this);
						_CategoryId = ((IEntityServices)value).RealId;
					}
					else
					{
						_CategoryId = default(int?);
					}
					SendPropertyChanged("Category");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		/// <summary>Gets or sets the Currency.</summary>
		[Mapped]
		public PCurrency Currency
		{
			get
			{
				if (_LazyLoader != null) _LazyLoader.Load(this, "Currency");
				if (_LoadInvoker != null) _LoadInvoker.Invoke(_Currency);
				return _Currency;
			}
			set
			{
				// Unlike the other references, Currency keeps no inverse collection; only
				// ForeignCurrencyId follows it, and ForeignCurrencyCode is left as it was.
				if (_Currency != value) 
				{
					SendPropertyChanging();
					_Currency = value;
					// PropertyChanged fires before ForeignCurrencyId is updated, so a handler that
					// reads ForeignCurrencyId still sees the previous id.
					SendPropertyChanged("Currency");

					if (value != null)
					{
						_ForeignCurrencyId = ((IEntityServices)value).RealId;
					}
					else
					{
						_ForeignCurrencyId = default(int?);
					}
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		/// <summary>Gets or sets the ShippingMethod.</summary>
		[Mapped]
		public PShippingMethod ShippingMethod
		{
			get
			{
				if (_LazyLoader != null) _LazyLoader.Load(this, "ShippingMethod");
				if (_LoadInvoker != null) _LoadInvoker.Invoke(_ShippingMethod);
				return _ShippingMethod;
			}
			set
			{
				var previousValue = _ShippingMethod;
				if (previousValue != value) 
				{
					SendPropertyChanging();
					if (previousValue != null)
					{
						_ShippingMethod = null;
						// Same detach-then-attach pattern as Card; ShippingMethodId follows the
						// new target's RealId.
						previousValue.PurchaseOrderTemplate.Remove(this);
					}

					_ShippingMethod = value;
					if (value != null) 
					{
						value.PurchaseOrderTemplate.Add(this);
						_ShippingMethodId = ((IEntityServices)value).RealId;
					}
					else
					{
						_ShippingMethodId = default(int?);
					}
					SendPropertyChanged("ShippingMethod");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		/// <summary>Gets or sets the Term.</summary>
		[Mapped]
		public PTerm Term
		{
			get
			{
				if (_LazyLoader != null) _LazyLoader.Load(this, "Term");
				if (_LoadInvoker != null) _LoadInvoker.Invoke(_Term);
				return _Term;
			}
			set
			{
				var previousValue = _Term;
				if (previousValue != value) 
				{
					SendPropertyChanging();
					if (previousValue != null)
					{
						_Term = null;
						// Same pattern again; the foreign key for Term is TermsId.
						previousValue.PurchaseOrderTemplate.Remove(this);
					}

					_Term = value;
					if (value != null) 
					{
						value.PurchaseOrderTemplate.Add(this);
						_TermsId = ((IEntityServices)value).RealId;
					}
					else
					{
						_TermsId = default(int?);
					}
					SendPropertyChanged("Term");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}
		#endregion

		#region Domain Collection Properties

		/// <summary>Gets or sets the Template lines.</summary>
		[Mapped]
		public ICollection<PPurchaseOrderLineTemplateBase> PurchaseOrderLineTemplate
		{
			get
			{
				if (_LazyLoader != null) _LazyLoader.Load(this, "PurchaseOrderLineTemplate");
				// Collections follow the same load-then-invoke sequence as the references, using
				// the collection's property name.
				if (_LoadInvoker != null) _LoadInvoker.Invoke(_PurchaseOrderLineTemplate);
				return _PurchaseOrderLineTemplate;
			}
			set
			{
				// There is no change check and no event here. Only a NotifyingHashSet gets this
				// entity injected; any other ICollection is stored without attach or detach
				// wiring.
				_PurchaseOrderLineTemplate = value;
				(value as NotifyingHashSet<PPurchaseOrderLineTemplateBase>)?.InjectEntityServices(this);
				((IEntityServices)this).ForceDetectChanges();
			}
		}

		/// <summary>Gets or sets the Orders.</summary>
		[Mapped]
		public ICollection<PPurchaseOrder> PurchaseOrder
		{
			get
			{
				if (_LazyLoader != null) _LazyLoader.Load(this, "PurchaseOrder");
				if (_LoadInvoker != null) _LoadInvoker.Invoke(_PurchaseOrder);
				return _PurchaseOrder;
			}
			set
			{
				// Same replacement rules as PurchaseOrderLineTemplate.
				_PurchaseOrder = value;
				(value as NotifyingHashSet<PPurchaseOrder>)?.InjectEntityServices(this);
				((IEntityServices)this).ForceDetectChanges();
			}
		}

		/// <summary>Gets or sets the Actions.</summary>
		[Mapped]
		public ICollection<PCreatePurchaseOrderFromTemplateAction> Action
		{
			get
			{
				if (_LazyLoader != null) _LazyLoader.Load(this, "Action");
				if (_LoadInvoker != null) _LoadInvoker.Invoke(_Action);
				return _Action;
			}
			set
			{
				// Same replacement rules as PurchaseOrderLineTemplate.
				_Action = value;
				(value as NotifyingHashSet<PCreatePurchaseOrderFromTemplateAction>)?.InjectEntityServices(this);
				((IEntityServices)this).ForceDetectChanges();
			}
		}
		#endregion

		#region INotifyPropertyChanging members
		/// <summary>
		/// Other entities read this when they set their foreign key to this template.
		/// </summary>
		Int32 IEntityServices.RealId { get { return _RecordID; } }

        /// <summary>Occurs when the property is changing in this instance.</summary>
        [field: NonSerialized]
		public event PropertyChangingEventHandler PropertyChanging;
        
        /// <summary>Occurs on a property being changed.</summary>
        [field: NonSerialized]
		public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>Send the INotifiyPropertyChanging event.</summary>
        protected virtual void SendPropertyChanging()
        {
            if (PropertyChanging != null)
            {
                // The shared args carry an empty property name, so PropertyChanging never says
                // which property is about to change.
                PropertyChanging(this, emptyChangingEventArgs);
            }
        }

        /// <summary>Send the INotifyPropertyChanged event.</summary>
        /// <param name="propertyName">Name of the property.</param>
        protected virtual void SendPropertyChanged(String propertyName)
        {
            if (PropertyChanged != null)
            {
                // A new args object is built per call so that each notification names its
                // property.
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        /// <summary>
        /// Runs when a line joins the set. It raises PropertyChanging on this template, then points
        /// the line back at it.
        /// </summary>
        void attach_PurchaseOrderLineTemplate(PPurchaseOrderLineTemplateBase entity)
        {
        	SendPropertyChanging();
        	entity.PurchaseOrderTemplate = this;
        }

        /// <summary>
        /// Runs when a line leaves the set and clears the line's back-reference.
        /// </summary>
        void detach_PurchaseOrderLineTemplate(PPurchaseOrderLineTemplateBase entity)
        {
        	SendPropertyChanging();
        	entity.PurchaseOrderTemplate = null;
        }

        /// <summary>
        /// Same attach pattern for purchase orders.
        /// </summary>
        void attach_PurchaseOrder(PPurchaseOrder entity)
        {
        	SendPropertyChanging();
        	entity.PurchaseOrderTemplate = this;
        }

        /// <summary>
        /// Same detach pattern for purchase orders.
        /// </summary>
        void detach_PurchaseOrder(PPurchaseOrder entity)
        {
        	SendPropertyChanging();
        	entity.PurchaseOrderTemplate = null;
        }

        /// <summary>
        /// Same attach pattern for actions.
        /// </summary>
        void attach_Action(PCreatePurchaseOrderFromTemplateAction entity)
        {
        	SendPropertyChanging();
        	entity.PurchaseOrderTemplate = this;
        }

        /// <summary>
        /// Same detach pattern for actions.
        /// </summary>
        void detach_Action(PCreatePurchaseOrderFromTemplateAction entity)
        {
        	SendPropertyChanging();
        	entity.PurchaseOrderTemplate = null;
        }

        /// <summary>Set the services used by the instance.</summary>      
		void IEntityServices.SetServices(Func<ILazyLoader> lazyLoader, Func<ILoadInvoker> loadInvoker, 
					Func<IForceDetectChanges> forceDetectChanges)
		{
			// Only missing services are filled, so ones set by the framework constructor are kept.
			// Each factory is called only when its field is null.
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
		
		/// <summary>Clear the services used by the instance.</summary>            
		void IEntityServices.ClearServices()
		{
			// After this call, getters stop lazy loading and setters stop forcing detection until
			// SetServices runs again.
			_LazyLoader = null;
			_LoadInvoker = null;
			_ForceDetectChanges = null;
		}

        /// <summary>Forces changes made in memory through data plumbing to be detected by Entity Framework Core.</summary>       
		void IEntityServices.ForceDetectChanges()
		{
			// Without injected services this does nothing; for example, an instance built with the
			// parameterless constructor never forces detection.
			if (_ForceDetectChanges != null)
			{
				_ForceDetectChanges.ForceDetectChanges();
			}
		}

        /// <summary>Resets the instance back to default id.</summary>       
		void IEntityServices.ResetEntityId()
		{
			// The field is written directly, so no events fire and no change detection is forced.
			_RecordID = 0;
		}
		/// <summary>
		/// A single static instance is shared by all entities, because its empty property name
		/// never varies.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
        #endregion
	}
}
