/*
 * An Entity Framework Core entity for the SaleQuoteTemplate table that raises change events from
 * its scalar and reference setters and then asks injected services to force change detection.
 * Scalar setters compare the old and new values and check dates and amounts against SQL Server
 * ranges before they raise PropertyChanging, store the value, raise PropertyChanged and call
 * ForceDetectChanges. Reference setters keep both sides linked: they take this entity out of the
 * old parent's collection, add it to the new one, and copy the parent's RealId into the matching
 * foreign key field. Navigation getters first call the lazy loader and then the load invoker, and
 * both are skipped when no services are attached.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.SqlTypes;
using VALNEVIK.Huxley.API;
using VALNEVIK.Huxley.Utilities.Context;
using Microsoft.EntityFrameworkCore.Infrastructure;

namespace VALNEVIK.Huxley.Presentation.Flat.Entities.EF
{
	/// <summary>
	/// Serializable, but the service fields and both events are marked NonSerialized. A copy
	/// rebuilt by a serializer that honours those attributes has no loader, no invoker and no
	/// listeners until SetServices is called and handlers are added again.
	/// </summary>
	[Serializable]
	[Table("SaleQuoteTemplate")]
	public class PFSaleQuoteTemplate : IEFFlatPresentationEntity, INotifyPropertyChanging, INotifyPropertyChanged, IEntityServices
	{
		#region . Fields .

		/// <summary>
		/// Backing fields. Apart from the key reset in ResetEntityId, only the property setters and
		/// the navigation setters below write these fields.
		/// </summary>
		private int				_RecordID;
		private byte[]			_ChangeCtr;
		private DateTime		_DateCreated;
		private string			_Description;
		private string			_Memo;
		private decimal			_Amount;
		private decimal			_AmountForeign;
		private string			_Address;
		private int?			_DeliveryIntention;
		private string			_ForeignCurrencyCode;
		private string			_Comment;
		private bool			_TaxInclusiveAmounts;
		private bool?			_SaveChanges;
		/// <summary>
		/// These foreign key fields are also written directly by the navigation setters. In that
		/// case only the navigation property's own name is sent in PropertyChanged, and no event
		/// names the Id property.
		/// </summary>
		private int?			_CategoryId;
		private int?			_CardId;
		private int?			_ForeignCurrencyId;
		private int?			_SalesPersonId;
		private int?			_ShippingMethodId;
		private int?			_ReferralSourceId;
		private int?			_TermsId;
		/// <summary>
		/// Navigation backing fields. The getters read them only after the lazy loader has had a
		/// chance to fill them.
		/// </summary>
		private PFCategory		_Category;
		private PFCard			_Card;
		private PFCurrency		_Currency;
		private PFCard			_SalesPerson;
		private PFShippingMethod	_ShippingMethod;
		private PFReferralSource	_ReferralSource;
		private PFTerm			_Term;
		/// <summary>
		/// Child collections. The constructor creates them as NotifyingHashSets that call back into
		/// this entity when items are added or removed.
		/// </summary>
		private ICollection<PFAction>	_Action;
		private ICollection<PFSaleQuote>	_SaleQuote;
		private ICollection<PFSaleQuoteLineTemplate>	_SaleQuoteLineTemplate;

		#endregion

		#region . Constructors .

		/// <summary>
		/// Navigation references start as null. Each collection is bound to this entity with an
		/// attach and a detach callback, so adding a child to a collection sets the child's
		/// SaleQuoteTemplate to this entity, and removing it clears that reference.
		/// </summary>
		public PFSaleQuoteTemplate()
		{
			this._Category = null;
			this._Card = null;
			this._Currency = null;
			this._SalesPerson = null;
			this._ShippingMethod = null;
			this._ReferralSource = null;
			this._Term = null;
			this._Action = new NotifyingHashSet<PFAction>(this, attach_Action, detach_Action);
			this._SaleQuote = new NotifyingHashSet<PFSaleQuote>(this, attach_SaleQuote, detach_SaleQuote);
			this._SaleQuoteLineTemplate = new NotifyingHashSet<PFSaleQuoteLineTemplate>(this, attach_SaleQuoteLineTemplate, detach_SaleQuoteLineTemplate);
		}

		/// <summary>
		/// Chains to the parameterless constructor first so that the collections exist before the
		/// services are stored. _ForceDetectChanges is not supplied here and stays null until
		/// SetServices provides it.
		/// </summary>
		public PFSaleQuoteTemplate(Microsoft.EntityFrameworkCore.Infrastructure.ILazyLoader lazyLoader, ILoadInvoker loadInvoker)
			: this()
		{
			this._LazyLoader = lazyLoader;
			this._LoadInvoker = loadInvoker;
		}

		#endregion

		#region . Properties .

		[NonSerialized]
		protected ILazyLoader _LazyLoader;

		[NonSerialized]
		protected ILoadInvoker _LoadInvoker;

		[NonSerialized]
		protected IForceDetectChanges _ForceDetectChanges;

		/// <summary>
		/// A single shared instance with an empty property name is sent for every PropertyChanging
		/// event. Listeners therefore cannot tell from the event arguments which property is about
		/// to change.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

		/// <summary>
		/// The primary key. IEntityServices.RealId returns it, and ResetEntityId writes it directly
		/// without raising any event.
		/// </summary>
		[Mapped]
		[Key]
		[Column("RecordID")]
		public int RecordID
		{
			get
			{
				return this._RecordID;
			}

			set
			{
				if (this._RecordID != value) 
				{
					this.SendPropertyChanging();
					this._RecordID = value;
					this.SendPropertyChanged("RecordID");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		/// <summary>
		/// A concurrency token that the database updates. The setter compares array references, not
		/// contents, so assigning a new array with the same bytes still counts as a change and
		/// raises both events.
		/// </summary>
		[Mapped]
		[Timestamp]
		[Column("ChangeCtr")]
		public byte[] ChangeCtr
		{
			get
			{
				return this._ChangeCtr;
			}

			set
			{
				if (this._ChangeCtr != value) 
				{
					this.SendPropertyChanging();
					this._ChangeCtr = value;
					this.SendPropertyChanged("ChangeCtr");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		[Mapped]
		[Column("DateCreated", TypeName = "datetime")]
		public DateTime DateCreated
		{
			get
			{
				return this._DateCreated;
			}

			set
			{
				if (this._DateCreated != value) 
				{
					// SQL Server datetime covers a narrower range than DateTime.
					// DateTime.MinValue, the default value of a DateTime, lies below
					// SqlDateTime.MinValue, so this setter rejects it.
					if ((value < (DateTime)SqlDateTime.MinValue) || (value > (DateTime)SqlDateTime.MaxValue))
					{
						// The throw happens before any event is raised, so the stored date and the
						// listeners are left unchanged.
						throw new HuxleyDataException(ExceptionCodes.DTE_E_BADFRACSECS, "Invalid Date", value);
					}

					this.SendPropertyChanging();
					this._DateCreated = value;
					this.SendPropertyChanged("DateCreated");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		[Mapped]
		[StringLength(255)]
		[Column("Description")]
		public string Description
		{
			get
			{
				return this._Description;
			}

			set
			{
				if (this._Description != value) 
				{
					this.SendPropertyChanging();
					this._Description = value;
					this.SendPropertyChanged("Description");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		[Mapped]
		[StringLength(255)]
		[Column("Memo")]
		public string Memo
		{
			get
			{
				return this._Memo;
			}

			set
			{
				if (this._Memo != value) 
				{
					this.SendPropertyChanging();
					this._Memo = value;
					this.SendPropertyChanged("Memo");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		[Mapped]
		[Column("Amount")]
		public decimal Amount
		{
			get
			{
				return this._Amount;
			}

			set
			{
				if (this._Amount != value)
				{
					try
					{
						// The converted result is discarded; the call only checks that the value
						// fits decimal(19,6), which leaves at most 13 digits before the point. For
						// example, 12345678901234m has 14 integer digits, so the call throws.
						SqlDecimal.ConvertToPrecScale(new SqlDecimal(value), 19, 6);
					}
					catch (Exception innerException)
					{
						// Any conversion failure is wrapped, with the original exception kept as
						// the inner exception. The field keeps its old value and no event is
						// raised.
						throw new HuxleyDataException(ExceptionCodes.DTE_E_BADFRACSECS, innerException);
					}

					this.SendPropertyChanging();
					this._Amount = value;
					this.SendPropertyChanged("Amount");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		[Mapped]
		[Column("AmountForeign")]
		public decimal AmountForeign
		{
			get
			{
				return this._AmountForeign;
			}

			set
			{
				if (this._AmountForeign != value)
				{
					try
					{
						SqlDecimal.ConvertToPrecScale(new SqlDecimal(value), 19, 6);
					}
					catch (Exception innerException)
					{
						throw new HuxleyDataException(ExceptionCodes.DTE_E_BADFRACSECS, innerException);
					}

					this.SendPropertyChanging();
					this._AmountForeign = value;
					this.SendPropertyChanged("AmountForeign");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		[Mapped]
		[StringLength(4000)]
		[Column("Address")]
		public string Address
		{
			get
			{
				return this._Address;
			}

			set
			{
				if (this._Address != value) 
				{
					this.SendPropertyChanging();
					this._Address = value;
					this.SendPropertyChanged("Address");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		[Mapped]
		[Column("DeliveryIntention")]
		public int? DeliveryIntention
		{
			get
			{
				return this._DeliveryIntention;
			}

			set
			{
				// Both the value and HasValue are compared so that a move between null and 0
				// counts as a change. For example, with null stored and 0 assigned,
				// GetValueOrDefault gives 0 on both sides, but HasValue differs, so the events
				// fire.
				if (this._DeliveryIntention.GetValueOrDefault() != value.GetValueOrDefault() || this._DeliveryIntention.HasValue != value.HasValue) 
				{
					this.SendPropertyChanging();
					this._DeliveryIntention = value;
					this.SendPropertyChanged("DeliveryIntention");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		[Mapped]
		[StringLength(3)]
		[Column("ForeignCurrencyCode")]
		public string ForeignCurrencyCode
		{
			get
			{
				return this._ForeignCurrencyCode;
			}

			set
			{
				if (this._ForeignCurrencyCode != value) 
				{
					this.SendPropertyChanging();
					this._ForeignCurrencyCode = value;
					this.SendPropertyChanged("ForeignCurrencyCode");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		[Mapped]
		[StringLength(2000)]
		[Column("Comment")]
		public string Comment
		{
			get
			{
				return this._Comment;
			}

			set
			{
				if (this._Comment != value) 
				{
					this.SendPropertyChanging();
					this._Comment = value;
					this.SendPropertyChanged("Comment");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		[Mapped]
		[Column("TaxInclusiveAmounts")]
		public bool TaxInclusiveAmounts
		{
			get
			{
				return this._TaxInclusiveAmounts;
			}

			set
			{
				if (this._TaxInclusiveAmounts != value) 
				{
					this.SendPropertyChanging();
					this._TaxInclusiveAmounts = value;
					this.SendPropertyChanged("TaxInclusiveAmounts");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		[Mapped]
		[Column("SaveChanges")]
		public bool? SaveChanges
		{
			get
			{
				return this._SaveChanges;
			}

			set
			{
				if (this._SaveChanges.GetValueOrDefault() != value.GetValueOrDefault() || this._SaveChanges.HasValue != value.HasValue) 
				{
					this.SendPropertyChanging();
					this._SaveChanges = value;
					this.SendPropertyChanged("SaveChanges");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		[Mapped]
		[Column("CategoryId")]
		public int? CategoryId
		{
			get
			{
				return this._CategoryId;
			}

			set
			{
				if (this._CategoryId.GetValueOrDefault() != value.GetValueOrDefault() || this._CategoryId.HasValue != value.HasValue) 
				{
					this.SendPropertyChanging();
					this._CategoryId = value;
					this.SendPropertyChanged("CategoryId");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		[Mapped]
		[Column("CardId")]
		public int? CardId
		{
			get
			{
				return this._CardId;
			}

			set
			{
				if (this._CardId.GetValueOrDefault() != value.GetValueOrDefault() || this._CardId.HasValue != value.HasValue) 
				{
					this.SendPropertyChanging();
					this._CardId = value;
					this.SendPropertyChanged("CardId");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		[Mapped]
		[Column("ForeignCurrencyId")]
		public int? ForeignCurrencyId
		{
			get
			{
				return this._ForeignCurrencyId;
			}

			set
			{
				if (this._ForeignCurrencyId.GetValueOrDefault() != value.GetValueOrDefault() || this._ForeignCurrencyId.HasValue != value.HasValue) 
				{
					this.SendPropertyChanging();
					this._ForeignCurrencyId = value;
					this.SendPropertyChanged("ForeignCurrencyId");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		[Mapped]
		[Column("SalesPersonId")]
		public int? SalesPersonId
		{
			get
			{
				return this._SalesPersonId;
			}

			set
			{
				if (this._SalesPersonId.GetValueOrDefault() != value.GetValueOrDefault() || this._SalesPersonId.HasValue != value.HasValue) 
				{
					this.SendPropertyChanging();
					this._SalesPersonId = value;
					this.SendPropertyChanged("SalesPersonId");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		[Mapped]
		[Column("ShippingMethodId")]
		public int? ShippingMethodId
		{
			get
			{
				return this._ShippingMethodId;
			}

			set
			{
				if (this._ShippingMethodId.GetValueOrDefault() != value.GetValueOrDefault() || this._ShippingMethodId.HasValue != value.HasValue) 
				{
					this.SendPropertyChanging();
					this._ShippingMethodId = value;
					this.SendPropertyChanged("ShippingMethodId");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		[Mapped]
		[Column("ReferralSourceId")]
		public int? ReferralSourceId
		{
			get
			{
				return this._ReferralSourceId;
			}

			set
			{
				if (this._ReferralSourceId.GetValueOrDefault() != value.GetValueOrDefault() || this._ReferralSourceId.HasValue != value.HasValue) 
				{
					this.SendPropertyChanging();
					this._ReferralSourceId = value;
					this.SendPropertyChanged("ReferralSourceId");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		[Mapped]
		[Column("TermsId")]
		public int? TermsId
		{
			get
			{
				return this._TermsId;
			}

			set
			{
				if (this._TermsId.GetValueOrDefault() != value.GetValueOrDefault() || this._TermsId.HasValue != value.HasValue) 
				{
					this.SendPropertyChanging();
					this._TermsId = value;
					this.SendPropertyChanged("TermsId");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		[Mapped]
		public PFCategory Category
		{
			get
			{
				// The lazy loader fills _Category on first access when the entity is tracked. The
				// loaded value is then handed to the load invoker. With no services attached, the
				// getter simply returns the field.
				this._LazyLoader?.Load(this, "Category");

				this._LoadInvoker?.Invoke(this._Category);
				return this._Category;
			}

			set
			{
				// The old reference is held in a local because _Category is cleared before the old
				// parent is updated.
				PFCategory previousValue = this._Category;
				if ((object)previousValue != (object)value) 
				{
					this.SendPropertyChanging();

					if (previousValue != null)
					{
						// Clearing the field before the Remove call means that if the parent's
						// collection callback sets this property to null again, the re-entered
						// setter sees no change and returns at once.
						this._Category = null;
						previousValue.SaleQuoteTemplate.Remove(this);
					}

					// The field is assigned before the Add call for the same reason: a callback
					// that sets Category to this same value re-enters the setter, finds it already
					// equal and does nothing.
					this._Category = value;

					if (value != null)
					{
						value.SaleQuoteTemplate.Add(this);
						// The foreign key is copied from whatever RealId the parent reports at
						// this moment. This class does not refresh it if the parent's key changes
						// later.
						this._CategoryId = ((IEntityServices)value).RealId;
					}
					else
					{
						// Setting the reference to null also clears the foreign key, so the key
						// and the reference stay consistent.
						this._CategoryId = default(int?);
					}

					this.SendPropertyChanged("Category");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		[Mapped]
		public PFCard Card
		{
			get
			{
				this._LazyLoader?.Load(this, "Card");

				this._LoadInvoker?.Invoke(this._Card);
				return this._Card;
			}

			set
			{
				PFCard previousValue = this._Card;
				if ((object)previousValue != (object)value) 
				{
					this.SendPropertyChanging();

					if (previousValue != null)
					{
						this._Card = null;
						previousValue.SaleQuoteTemplate.Remove(this);
					}

					this._Card = value;

					if (value != null)
					{
						value.SaleQuoteTemplate.Add(this);
						this._CardId = ((IEntityServices)value).RealId;
					}
					else
					{
						this._CardId = default(int?);
					}

					this.SendPropertyChanged("Card");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		[Mapped]
		public PFCurrency Currency
		{
			get
			{
				this._LazyLoader?.Load(this, "Currency");

				this._LoadInvoker?.Invoke(this._Currency);
				return this._Currency;
			}

			set
			{
				// Unlike the other references, this setter does not update any collection on the
				// currency. It also writes ForeignCurrencyId after PropertyChanged has been
				// raised, so a PropertyChanged handler still reads the previous Id.
				if ((object)this._Currency != (object)value)
				{
					this.SendPropertyChanging();
					this._Currency = value;
					this.SendPropertyChanged("Currency");

					if (value != null)
					{
						this._ForeignCurrencyId = ((IEntityServices)value).RealId;
					}
					else
					{
						this._ForeignCurrencyId = default(int?);
					}
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		[Mapped]
		public PFCard SalesPerson
		{
			get
			{
				this._LazyLoader?.Load(this, "SalesPerson");

				this._LoadInvoker?.Invoke(this._SalesPerson);
				return this._SalesPerson;
			}

			set
			{
				PFCard previousValue = this._SalesPerson;
				if ((object)previousValue != (object)value) 
				{
					this.SendPropertyChanging();

					if (previousValue != null)
					{
						this._SalesPerson = null;
						// The salesperson is a PFCard linked through that card's
						// SaleQuoteTemplate_SalesPerson collection, not through the
						// SaleQuoteTemplate collection that the Card property uses. One card can
						// therefore serve as both Card and SalesPerson, and each link is tracked
						// separately.
						previousValue.SaleQuoteTemplate_SalesPerson.Remove(this);
					}

					this._SalesPerson = value;

					if (value != null)
					{
						value.SaleQuoteTemplate_SalesPerson.Add(this);
						this._SalesPersonId = ((IEntityServices)value).RealId;
					}
					else
					{
						this._SalesPersonId = default(int?);
					}

					this.SendPropertyChanged("SalesPerson");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		[Mapped]
		public PFShippingMethod ShippingMethod
		{
			get
			{
				this._LazyLoader?.Load(this, "ShippingMethod");

				this._LoadInvoker?.Invoke(this._ShippingMethod);
				return this._ShippingMethod;
			}

			set
			{
				PFShippingMethod previousValue = this._ShippingMethod;
				if ((object)previousValue != (object)value) 
				{
					this.SendPropertyChanging();

					if (previousValue != null)
					{
						this._ShippingMethod = null;
						previousValue.SaleQuoteTemplate.Remove(this);
					}

					this._ShippingMethod = value;

					if (value != null)
					{
						value.SaleQuoteTemplate.Add(this);
						this._ShippingMethodId = ((IEntityServices)value).RealId;
					}
					else
					{
						this._ShippingMethodId = default(int?);
					}

					this.SendPropertyChanged("ShippingMethod");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		[Mapped]
		public PFReferralSource ReferralSource
		{
			get
			{
				this._LazyLoader?.Load(this, "ReferralSource");

				this._LoadInvoker?.Invoke(this._ReferralSource);
				return this._ReferralSource;
			}

			set
			{
				PFReferralSource previousValue = this._ReferralSource;
				if ((object)previousValue != (object)value) 
				{
					this.SendPropertyChanging();

					if (previousValue != null)
					{
						this._ReferralSource = null;
						previousValue.SaleQuoteTemplate.Remove(this);
					}

					this._ReferralSource = value;

					if (value != null)
					{
						value.SaleQuoteTemplate.Add(this);
						this._ReferralSourceId = ((IEntityServices)value).RealId;
					}
					else
					{
						this._ReferralSourceId = default(int?);
					}

					this.SendPropertyChanged("ReferralSource");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		[Mapped]
		public PFTerm Term
		{
			get
			{
				this._LazyLoader?.Load(this, "Term");

				this._LoadInvoker?.Invoke(this._Term);
				return this._Term;
			}

			set
			{
				PFTerm previousValue = this._Term;
				if ((object)previousValue != (object)value) 
				{
					this.SendPropertyChanging();

					if (previousValue != null)
					{
						this._Term = null;
						previousValue.SaleQuoteTemplate.Remove(this);
					}

					this._Term = value;

					if (value != null)
					{
						value.SaleQuoteTemplate.Add(this);
						this._TermsId = ((IEntityServices)value).RealId;
					}
					else
					{
						this._TermsId = default(int?);
					}

					this.SendPropertyChanged("Term");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		[Mapped]
		public ICollection<PFAction> Action
		{
			get
			{
				this._LazyLoader?.Load(this, "Action");

				this._LoadInvoker?.Invoke(this._Action);
				return this._Action;
			}

			// Replacing the collection raises no change events, and items in the old set are not
			// detached. Only a NotifyingHashSet is passed to InjectEntityServices; any other
			// ICollection is stored as it is, with no attach or detach callbacks.
			set
			{
				this._Action = value;
				(value as NotifyingHashSet<PFAction>)?.InjectEntityServices(this);
				((IEntityServices)this).ForceDetectChanges();
			}
		}

		[Mapped]
		public ICollection<PFSaleQuote> SaleQuote
		{
			get
			{
				this._LazyLoader?.Load(this, "SaleQuote");

				this._LoadInvoker?.Invoke(this._SaleQuote);
				return this._SaleQuote;
			}

			set
			{
				this._SaleQuote = value;
				(value as NotifyingHashSet<PFSaleQuote>)?.InjectEntityServices(this);
				((IEntityServices)this).ForceDetectChanges();
			}
		}

		[Mapped]
		public ICollection<PFSaleQuoteLineTemplate> SaleQuoteLineTemplate
		{
			get
			{
				this._LazyLoader?.Load(this, "SaleQuoteLineTemplate");

				this._LoadInvoker?.Invoke(this._SaleQuoteLineTemplate);
				return this._SaleQuoteLineTemplate;
			}

			set
			{
				this._SaleQuoteLineTemplate = value;
				(value as NotifyingHashSet<PFSaleQuoteLineTemplate>)?.InjectEntityServices(this);
				((IEntityServices)this).ForceDetectChanges();
			}
		}

		#endregion

		#region . INotifyChanging Method  .

		[field: NonSerialized]
		public event PropertyChangingEventHandler PropertyChanging;

		/// <summary>
		/// Always sends the shared arguments with an empty name. Every setter calls it before
		/// writing the field.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			if (this.PropertyChanging != null)
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}

		#endregion

		#region . INotifyPropertyChanged Method .

		[field: NonSerialized]
		public event PropertyChangedEventHandler PropertyChanged;

		/// <summary>
		/// Unlike SendPropertyChanging, this creates new arguments on each call, carrying the
		/// property name that the caller passes.
		/// </summary>
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if (this.PropertyChanged != null)
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}

		#endregion

		#region . System.Data.Objects.DataClasses.RelationshipManager.Include Method .
		/// <summary>
		/// Called by the NotifyingHashSet when an action is added. It raises PropertyChanging on
		/// this template, with no PropertyChanged to follow, and then points the child's
		/// back-reference here.
		/// </summary>
		private void attach_Action(PFAction entity)
		{
			this.SendPropertyChanging();
			entity.SaleQuoteTemplate = this;
		}

		/// <summary>
		/// Called when an action is removed from the set; it clears the child's back-reference.
		/// </summary>
		private void detach_Action(PFAction entity)
		{
			this.SendPropertyChanging();
			entity.SaleQuoteTemplate = null;
		}

		/// <summary>
		/// Same pattern as the action callbacks, for sale quotes.
		/// </summary>
		private void attach_SaleQuote(PFSaleQuote entity)
		{
			this.SendPropertyChanging();
			entity.SaleQuoteTemplate = this;
		}

		private void detach_SaleQuote(PFSaleQuote entity)
		{
			this.SendPropertyChanging();
			entity.SaleQuoteTemplate = null;
		}

		/// <summary>
		/// Same pattern again, for line templates.
		/// </summary>
		private void attach_SaleQuoteLineTemplate(PFSaleQuoteLineTemplate entity)
		{
			this.SendPropertyChanging();
			entity.SaleQuoteTemplate = this;
		}

		private void detach_SaleQuoteLineTemplate(PFSaleQuoteLineTemplate entity)
		{
			this.SendPropertyChanging();
			entity.SaleQuoteTemplate = null;
		}

		#endregion

		#region . IEntityServices Members .

		/// <summary>
		/// Returns the raw key, so that code holding only IEntityServices, like the navigation
		/// setters above, can copy it into a foreign key.
		/// </summary>
		int IEntityServices.RealId
		{
			get
			{
				return this._RecordID;
			}
		}

		/// <summary>
		/// Each factory is called only for a service that is still null. Services supplied through
		/// the constructor are kept, and a repeated call creates nothing new.
		/// </summary>
		void IEntityServices.SetServices(Func<ILazyLoader> lazyLoader, Func<ILoadInvoker> loadInvoker, Func<IForceDetectChanges> forceDetectChanges)
		{
			if (this._LazyLoader == null) this._LazyLoader = lazyLoader();

			if (this._LoadInvoker == null) this._LoadInvoker = loadInvoker();

			if (this._ForceDetectChanges == null) this._ForceDetectChanges = forceDetectChanges();
		}

		/// <summary>
		/// After this call the getters return the fields without loading anything, and the setters
		/// skip forced change detection.
		/// </summary>
		void IEntityServices.ClearServices()
		{
			this._LazyLoader = null;
			this._LoadInvoker = null;
			this._ForceDetectChanges = null;
		}

		/// <summary>
		/// With no service attached this does nothing, so changes then reach tracking only through
		/// the property events.
		/// </summary>
		void IEntityServices.ForceDetectChanges()
		{
			this._ForceDetectChanges?.ForceDetectChanges();
		}

		/// <summary>
		/// Writes 0 directly, without raising events or forcing change detection. 0 is the CLR
		/// default that EF Core treats as an unset key.
		/// </summary>
		void IEntityServices.ResetEntityId()
		{
			this._RecordID = 0;
		}

		#endregion
	}
}
