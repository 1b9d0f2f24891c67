/*
 * An Entity Framework entity mapped to the PurchaseQuoteTemplate table that raises change
 * notifications and keeps related entities pointing back at it. Every scalar setter does nothing
 * when the value is unchanged. Otherwise it raises PropertyChanging, stores the value, raises
 * PropertyChanged, then asks the injected change-detection service to run. Reference setters also
 * copy the related entity's RealId into the matching foreign-key field, and all of them except
 * Currency move this object between the old and new parent's PurchaseQuoteTemplate collections.
 * Navigation getters call the lazy loader and then the load invoker before returning the field.
 * Services arrive through the two-argument constructor or SetServices, and ClearServices drops
 * them.
 */
using System;
using System.Collections.Generic;
using VALNEVIK.Huxley.Utilities.Context;
using System.Data.SqlTypes;
using System.ComponentModel;
using VALNEVIK.Huxley.API;
using Microsoft.EntityFrameworkCore.Infrastructure;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace VALNEVIK.Huxley.Presentation.Flat.Entities.EF
{
	/// <summary>
	/// The service fields and both events are NonSerialized, so a deserialized instance has no
	/// loader, invoker, change detector or subscribers until SetServices is called and handlers are
	/// attached again.
	/// </summary>
	[Serializable]
	[Table("PurchaseQuoteTemplate")]
	public class PFPurchaseQuoteTemplate : IEFFlatPresentationEntity, INotifyPropertyChanging, INotifyPropertyChanged, IEntityServices
	{
		#region Members
    
		private int _RecordID;
		/// <summary>
		/// Compared by reference in its setter, so assigning a new array with identical bytes still
		/// counts as a change and raises both events.
		/// </summary>
		private byte[] _ChangeCtr;
		private DateTime _DateCreated;
		private string _Description;
		private string _Memo;
		private decimal _Amount;
		private decimal _AmountForeign;
		private string _Address;
		private Nullable<int> _SessionId;
		private string _ForeignCurrencyCode;
		private string _Comment;
		private Nullable<int> _DeliveryIntention;
		private bool _TaxInclusiveAmounts;
		private Nullable<bool> _SaveChanges;
		private Nullable<int> _CategoryId;
		private Nullable<int> _CardId;
		private Nullable<int> _ForeignCurrencyId;
		private Nullable<int> _ShippingMethodId;
		private Nullable<int> _TermsId;
		private PFCategory _Category;
		private PFCard _Card;
		private PFCurrency _Currency;
		private PFShippingMethod _ShippingMethod;
		private PFTerm _Term;
		private ICollection<PFAction> _Action;
		private ICollection<PFPurchaseQuote> _PurchaseQuote;
		private ICollection<PFPurchaseQuoteLineTemplate> _PurchaseQuoteLineTemplate;
		#endregion

		#region Services

		/// <summary>
		/// All three services stay null for a detached entity, and every use checks for null, so
		/// getters and setters then work on the fields alone.
		/// </summary>
		[NonSerialized]
		protected ILazyLoader _LazyLoader;
		[NonSerialized]
		protected ILoadInvoker _LoadInvoker;
		[NonSerialized]
		protected IForceDetectChanges _ForceDetectChanges;
		#endregion

		#region Construction

		/// <summary>
		/// The three collections are NotifyingHashSets wired to the attach/detach methods below, so
		/// adding or removing an item through them also sets or clears that item's
		/// PurchaseQuoteTemplate.
		/// </summary>
		public PFPurchaseQuoteTemplate()
		{
			_Category = null;
			_Card = null;
			_Currency = null;
			_ShippingMethod = null;
			_Term = null;
			_Action = new NotifyingHashSet<PFAction>(this, attach_Action, detach_Action);
			_PurchaseQuote = new NotifyingHashSet<PFPurchaseQuote>(this, attach_PurchaseQuote, detach_PurchaseQuote);
			_PurchaseQuoteLineTemplate = new NotifyingHashSet<PFPurchaseQuoteLineTemplate>(this, attach_PurchaseQuoteLineTemplate, detach_PurchaseQuoteLineTemplate);
		}

		/// <summary>
		/// EF Core can inject ILazyLoader through a constructor parameter. _ForceDetectChanges is
		/// not set here and stays null until SetServices supplies it.
		/// </summary>
		public PFPurchaseQuoteTemplate(ILazyLoader lazyLoader, ILoadInvoker loadInvoker)
			: this()
		{
			_LazyLoader = lazyLoader;
			_LoadInvoker = loadInvoker;
		}

		#endregion

		#region Public Members
    
		[Mapped, Key, Column("RecordID")]
		public int RecordID
		{
			get
			{
				return _RecordID;
			}
			set
			{
				// The equality check keeps an assignment of the same value from raising events or
				// triggering change detection.
				if (_RecordID != value)
				{
					SendPropertyChanging();
					_RecordID = value;
					SendPropertyChanged("RecordID");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}
		
		[Mapped, Timestamp, Column("ChangeCtr")]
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
					SendPropertyChanging();
					_ChangeCtr = value;
					SendPropertyChanged("ChangeCtr");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}
		
		[Mapped, Column("DateCreated", TypeName="datetime")]
		public DateTime DateCreated
		{
			get
			{
				return _DateCreated;
			}
			set
			{
				if (_DateCreated != value)
				{
					// Rejects values outside the SQL Server datetime range before any event fires.
					// DateTime.MinValue is below that range and throws. The check runs only when
					// the value differs, so the unset field can still hold default(DateTime).
					if (value < SqlDateTime.MinValue.Value || value > SqlDateTime.MaxValue.Value)
					{
						throw new HuxleyDataException(ExceptionCodes.InvalidDate, "Invalid Date", value);
					}
					SendPropertyChanging();
					_DateCreated = value;
					SendPropertyChanged("DateCreated");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}
		
		[Mapped, StringLength(255), Column("Description")]
		public string Description
		{
			get
			{
				return _Description;
			}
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
		
		[Mapped, StringLength(255), Column("Memo")]
		public string Memo
		{
			get
			{
				return _Memo;
			}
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
		
		[Mapped, Column("Amount")]
		public decimal Amount
		{
			get
			{
				return _Amount;
			}
			set
			{
				if (_Amount != value)
				{
					try
					{
						// Used only as a range check, and the converted result is discarded.
						// Precision 19 with scale 6 leaves 13 integer digits, so a value such as
						// 12345678901234m (14 digits) fails and is rethrown wrapped in
						// HuxleyDataException.
						SqlDecimal.ConvertToPrecScale((SqlDecimal)value, 19, 6);
					}
					catch (Exception Ex)
					{
						throw new HuxleyDataException(ExceptionCodes.InvalidDate, Ex);
					}
					SendPropertyChanging();
					_Amount = value;
					SendPropertyChanged("Amount");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}
		
		[Mapped, Column("AmountForeign")]
		public decimal AmountForeign
		{
			get
			{
				return _AmountForeign;
			}
			set
			{
				if (_AmountForeign != value)
				{
					try
					{
						// Same precision 19, scale 6 check as Amount.
						SqlDecimal.ConvertToPrecScale((SqlDecimal)value, 19, 6);
					}
					catch (Exception Ex)
					{
						throw new HuxleyDataException(ExceptionCodes.InvalidDate, Ex);
					}
					SendPropertyChanging();
					_AmountForeign = value;
					SendPropertyChanged("AmountForeign");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}
		
		[Mapped, StringLength(4000), Column("Address")]
		public string Address
		{
			get
			{
				return _Address;
			}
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
		
		[Mapped, Column("SessionId")]
		public Nullable<int> SessionId
		{
			get
			{
				return _SessionId;
			}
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
		
		[Mapped, StringLength(3), Column("ForeignCurrencyCode")]
		public string ForeignCurrencyCode
		{
			get
			{
				return _ForeignCurrencyCode;
			}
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
		
		[Mapped, StringLength(2000), Column("Comment")]
		public string Comment
		{
			get
			{
				return _Comment;
			}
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
		
		[Mapped, Column("DeliveryIntention")]
		public Nullable<int> DeliveryIntention
		{
			get
			{
				return _DeliveryIntention;
			}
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
		
		[Mapped, Column("TaxInclusiveAmounts")]
		public bool TaxInclusiveAmounts
		{
			get
			{
				return _TaxInclusiveAmounts;
			}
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
		
		[Mapped, Column("SaveChanges")]
		public Nullable<bool> SaveChanges
		{
			get
			{
				return _SaveChanges;
			}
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
		
		[Mapped, Column("CategoryId")]
		public Nullable<int> CategoryId
		{
			get
			{
				return _CategoryId;
			}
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
		
		[Mapped, Column("CardId")]
		public Nullable<int> CardId
		{
			get
			{
				return _CardId;
			}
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
		
		[Mapped, Column("ForeignCurrencyId")]
		public Nullable<int> ForeignCurrencyId
		{
			get
			{
				return _ForeignCurrencyId;
			}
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
		
		[Mapped, Column("ShippingMethodId")]
		public Nullable<int> ShippingMethodId
		{
			get
			{
				return _ShippingMethodId;
			}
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
		
		[Mapped, Column("TermsId")]
		public Nullable<int> TermsId
		{
			get
			{
				return _TermsId;
			}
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
		
		[Mapped]
		public PFCategory Category
		{
			get
			{
				if (_LazyLoader != null)
				{
					_LazyLoader.Load(this, "Category");
				}
				if (_LoadInvoker != null)
				{
					_LoadInvoker.Invoke(_Category);
				}
				return _Category;
			}
			set
			{
				// The field is cleared before removal from the old parent's collection. Any
				// callback from that collection that sets Category back to null then finds nothing
				// to change and ends.
				PFCategory oldValue = _Category;

				if (oldValue != value)
				{
					SendPropertyChanging();

					if (oldValue != null)
					{
						_Category = null;
						oldValue.PurchaseQuoteTemplate.Remove(this);
					}

					// Assigned before adding to the new parent's collection, so a callback that
					// sets Category to this same parent sees no change and does not re-enter.
					_Category = value;

					if (value != null)
					{
						value.PurchaseQuoteTemplate.Add(this);
						// The foreign-key field is written directly, so no CategoryId
						// notifications are raised; only the Category events fire.
						_CategoryId = ((IEntityServices)value).RealId;
					}
					else
					{
						_CategoryId = null;
					}

					SendPropertyChanged("Category");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}
		
		[Mapped]
		public PFCard Card
		{
			get
			{
				if (_LazyLoader != null)
				{
					_LazyLoader.Load(this, "Card");
				}
				if (_LoadInvoker != null)
				{
					_LoadInvoker.Invoke(_Card);
				}
				return _Card;
			}
			set
			{
				PFCard oldValue = _Card;

				if (oldValue != value)
				{
					SendPropertyChanging();

					if (oldValue != null)
					{
						// Cleared before removal for the same re-entrancy reason as in Category.
						_Card = null;
						oldValue.PurchaseQuoteTemplate.Remove(this);
					}

					_Card = value;

					if (value != null)
					{
						value.PurchaseQuoteTemplate.Add(this);
						_CardId = ((IEntityServices)value).RealId;
					}
					else
					{
						_CardId = null;
					}

					SendPropertyChanged("Card");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}
		
		[Mapped]
		public PFCurrency Currency
		{
			get
			{
				if (_LazyLoader != null)
				{
					_LazyLoader.Load(this, "Currency");
				}
				if (_LoadInvoker != null)
				{
					_LoadInvoker.Invoke(_Currency);
				}
				return _Currency;
			}
			set
			{
				// Unlike the other references, Currency updates only the foreign key. It touches
				// no collection on the currency, and PropertyChanged is raised before
				// _ForeignCurrencyId is updated.
				PFCurrency oldValue = _Currency;

				if (oldValue != value)
				{
					SendPropertyChanging();

					_Currency = value;

					SendPropertyChanged("Currency");

					if (value != null)
					{
						_ForeignCurrencyId = ((IEntityServices)value).RealId;
					}
					else
					{
						_ForeignCurrencyId = null;
					}

					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}
		
		[Mapped]
		public PFShippingMethod ShippingMethod
		{
			get
			{
				if (_LazyLoader != null)
				{
					_LazyLoader.Load(this, "ShippingMethod");
				}
				if (_LoadInvoker != null)
				{
					_LoadInvoker.Invoke(_ShippingMethod);
				}
				return _ShippingMethod;
			}
			set
			{
				PFShippingMethod oldValue = _ShippingMethod;

				if (oldValue != value)
				{
					SendPropertyChanging();

					if (oldValue != null)
					{
						// Same clear-before-remove ordering as Category.
						_ShippingMethod = null;
						oldValue.PurchaseQuoteTemplate.Remove(this);
					}

					_ShippingMethod = value;

					if (value != null)
					{
						value.PurchaseQuoteTemplate.Add(this);
						_ShippingMethodId = ((IEntityServices)value).RealId;
					}
					else
					{
						_ShippingMethodId = null;
					}

					SendPropertyChanged("ShippingMethod");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}
		
		[Mapped]
		public PFTerm Term
		{
			get
			{
				if (_LazyLoader != null)
				{
					_LazyLoader.Load(this, "Term");
				}
				if (_LoadInvoker != null)
				{
					_LoadInvoker.Invoke(_Term);
				}
				return _Term;
			}
			set
			{
				PFTerm oldValue = _Term;

				if (oldValue != value)
				{
					SendPropertyChanging();

					if (oldValue != null)
					{
						// Same clear-before-remove ordering as Category. The key here is written
						// to _TermsId.
						_Term = null;
						oldValue.PurchaseQuoteTemplate.Remove(this);
					}

					_Term = value;

					if (value != null)
					{
						value.PurchaseQuoteTemplate.Add(this);
						_TermsId = ((IEntityServices)value).RealId;
					}
					else
					{
						_TermsId = null;
					}

					SendPropertyChanged("Term");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}
		
		[Mapped]
		public ICollection<PFAction> Action
		{
			get
			{
				// Loads the collection through the lazy loader when one is present. The load
				// invoker then receives the collection instance itself.
				if (_LazyLoader != null)
				{
					_LazyLoader.Load(this, "Action");
				}
				if (_LoadInvoker != null)
				{
					_LoadInvoker.Invoke(_Action);
				}
				return _Action;
			}
			set
			{
				// Collection setters have no equality check: each assignment replaces the set and
				// triggers change detection. Items in the old set are not detached, and only a
				// NotifyingHashSet gets this entity's services injected; other collection types
				// have no attach/detach callbacks.
				_Action = value;
				(value as NotifyingHashSet<PFAction>)?.InjectEntityServices(this);
				((IEntityServices)this).ForceDetectChanges();
			}
		}
		
		[Mapped]
		public ICollection<PFPurchaseQuote> PurchaseQuote
		{
			get
			{
				if (_LazyLoader != null)
				{
					_LazyLoader.Load(this, "PurchaseQuote");
				}
				if (_LoadInvoker != null)
				{
					_LoadInvoker.Invoke(_PurchaseQuote);
				}
				return _PurchaseQuote;
			}
			set
			{
				// Same replacement behaviour as the Action setter.
				_PurchaseQuote = value;
				(value as NotifyingHashSet<PFPurchaseQuote>)?.InjectEntityServices(this);
				((IEntityServices)this).ForceDetectChanges();
			}
		}
		
		[Mapped]
		public ICollection<PFPurchaseQuoteLineTemplate> PurchaseQuoteLineTemplate
		{
			get
			{
				if (_LazyLoader != null)
				{
					_LazyLoader.Load(this, "PurchaseQuoteLineTemplate");
				}
				if (_LoadInvoker != null)
				{
					_LoadInvoker.Invoke(_PurchaseQuoteLineTemplate);
				}
				return _PurchaseQuoteLineTemplate;
			}
			set
			{
				// Same replacement behaviour as the Action setter.
				_PurchaseQuoteLineTemplate = value;
				(value as NotifyingHashSet<PFPurchaseQuoteLineTemplate>)?.InjectEntityServices(this);
				((IEntityServices)this).ForceDetectChanges();
			}
		}
		
		/// <summary>
		/// Exposes RecordID to related entities, whose reference setters copy it into their
		/// foreign-key fields.
		/// </summary>
		int IEntityServices.RealId
		{
			get
			{
				return _RecordID;
			}
		}
		#endregion
    
		#region INotifyPropertyChanging Members

		/// <summary>
		/// One shared instance is reused for every PropertyChanging event, so subscribers always
		/// receive an empty property name and cannot tell which property is changing.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

    	[field: NonSerialized]
		public event PropertyChangingEventHandler PropertyChanging;

	    [field: NonSerialized]
		public event PropertyChangedEventHandler PropertyChanged;
    
		/// <summary>
		/// Raised before a field changes, on every setter path and in each attach/detach callback.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			if ((PropertyChanging != null))
			{
				PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		/// <summary>
		/// A new PropertyChangedEventArgs is created per call and carries the property's name,
		/// unlike the changing event.
		/// </summary>
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((PropertyChanged != null))
			{
				PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}

		#endregion

		#region Attach / Detach
	
		/// <summary>
		/// Called by the Action collection when an item is added. It raises PropertyChanging on
		/// this template, then points the item's PurchaseQuoteTemplate at this object.
		/// </summary>
		private void attach_Action(PFAction entity)
		{
			SendPropertyChanging();
			entity.PurchaseQuoteTemplate = this;
		}
		
		/// <summary>
		/// Called on removal from the Action collection, and clears the item's back-reference.
		/// </summary>
		private void detach_Action(PFAction entity)
		{
			SendPropertyChanging();
			entity.PurchaseQuoteTemplate = null;
		}
		
		/// <summary>
		/// Same as attach_Action, for the PurchaseQuote collection.
		/// </summary>
		private void attach_PurchaseQuote(PFPurchaseQuote entity)
		{
			SendPropertyChanging();
			entity.PurchaseQuoteTemplate = this;
		}
		
		private void detach_PurchaseQuote(PFPurchaseQuote entity)
		{
			SendPropertyChanging();
			entity.PurchaseQuoteTemplate = null;
		}
		
		/// <summary>
		/// Same as attach_Action, for the PurchaseQuoteLineTemplate collection.
		/// </summary>
		private void attach_PurchaseQuoteLineTemplate(PFPurchaseQuoteLineTemplate entity)
		{
			SendPropertyChanging();
			entity.PurchaseQuoteTemplate = this;
		}
		
		private void detach_PurchaseQuoteLineTemplate(PFPurchaseQuoteLineTemplate entity)
		{
			SendPropertyChanging();
			entity.PurchaseQuoteTemplate = null;
		}
		#endregion
		#region IEntityServices Members

		/// <summary>
		/// Fills only services that are still null, so services passed to the constructor are kept
		/// and each factory is invoked only when its field is empty. A null factory for an empty
		/// field throws NullReferenceException.
		/// </summary>
		void IEntityServices.SetServices(Func<ILazyLoader> lazyLoader, Func<ILoadInvoker> loadInvoker, Func<IForceDetectChanges> forceDetectChanges)
		{
			if (_LazyLoader == null)
			{
				_LazyLoader = lazyLoader.Invoke();
			}
			if (_LoadInvoker == null)
			{
				_LoadInvoker = loadInvoker.Invoke();
			}
			if (_ForceDetectChanges == null)
			{
				_ForceDetectChanges = forceDetectChanges.Invoke();
			}
		}

		/// <summary>
		/// After this, navigation getters return their fields without loading, and setters skip
		/// change detection, though events still fire.
		/// </summary>
		void IEntityServices.ClearServices()
		{
			_LazyLoader = null;
			_LoadInvoker = null;
			_ForceDetectChanges = null;
		}

		/// <summary>
		/// Every setter calls this last, after PropertyChanged, so the detector sees the field's
		/// new value.
		/// </summary>
		void IEntityServices.ForceDetectChanges()
		{
			if ((_ForceDetectChanges != null))
			{
				_ForceDetectChanges.ForceDetectChanges();
			}
		}
		
		/// <summary>
		/// Sets RecordID to 0 directly, bypassing the RecordID setter, so no events fire and no
		/// change detection runs.
		/// </summary>
		void IEntityServices.ResetEntityId()
		{
			_RecordID = default(int);
		}

		#endregion
	}
}
