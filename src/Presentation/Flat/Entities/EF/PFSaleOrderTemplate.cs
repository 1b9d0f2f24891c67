/*
 * An Entity Framework Core entity mapped to the SaleOrderTemplate table, with change notification
 * and two-way relation upkeep built into its properties. Each scalar setter skips equal values,
 * validates some inputs, raises PropertyChanging, stores the value, raises PropertyChanged and
 * then asks an injected service to detect changes. Reference setters move this entity from the old
 * parent's collection to the new one and copy the parent's RealId into the matching foreign-key
 * field. The child collections are notifying sets whose attach and detach callbacks set or clear
 * each child's back-reference. The loader, load invoker and change-detection services arrive
 * through the proxy constructor or SetServices and are dropped by ClearServices; while they are
 * null, getters only return fields and change detection does nothing.
 */
namespace VALNEVIK.Huxley.Presentation.Flat.Entities.EF
{
	using System;
    using System.Collections.Generic;
    using System.Data.SqlTypes;
    using VALNEVIK.Huxley.API;
    using VALNEVIK.Huxley.Utilities.Context;
    using System.ComponentModel.DataAnnotations.Schema;
    using System.ComponentModel.DataAnnotations;
	using Microsoft.EntityFrameworkCore.Infrastructure;
	
	/// <summary>
	/// EF Model for Flat entity [PFSaleOrderTemplate]
	/// </summary>
	[Serializable]
	[System.ComponentModel.DataAnnotations.Schema.Table("SaleOrderTemplate")]
	public class PFSaleOrderTemplate
		: IEFFlatPresentationEntity
	{
	 
		
		/// <summary>
		/// One shared args instance with an empty property name is reused for every
		/// PropertyChanging raise, so handlers are not told which property is about to change.
		/// </summary>
		private static System.ComponentModel.PropertyChangingEventArgs emptyChangingEventArgs = new System.ComponentModel.PropertyChangingEventArgs(String.Empty);
		/// <summary>
		/// The class is [Serializable], so subscriber delegates are kept out of the serialized form
		/// by marking the event's backing field NonSerialized.
		/// </summary>
		[field:NonSerialized]
		public event System.ComponentModel.PropertyChangingEventHandler PropertyChanging;
		[field:NonSerialized]
		public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

		// Backing fields
		private int _RecordID;
		/// <summary>
		/// Marked as Timestamp on its property below, so EF treats this value as the row-version
		/// concurrency token.
		/// </summary>
		private byte[] _ChangeCtr;
		private System.DateTime _DateCreated;
		private string _Description;
		private string _Memo;
		private decimal _Amount;
		private decimal _AmountForeign;
		private string _Address;
		private int? _DeliveryIntention;
		private string _ForeignCurrencyCode;
		private string _Comment;
		private bool _TaxInclusiveAmounts;
		private bool? _SaveChanges;
		private int? _CategoryId;
		private int? _CardId;
		private int? _ForeignCurrencyId;
		private int? _SalesPersonId;
		private int? _ShippingMethodId;
		private int? _ReferralSourceId;
		private int? _TermsId;
	
		///
		/// Entity's Relation Backing fields 
		/// 
		private PFCategory _Category;
		/// <summary>
		/// Each reference field pairs with one of the nullable Id fields above, and the reference
		/// setters keep the two in step.
		/// </summary>
		private PFCard _Card;
		private PFCurrency _Currency;
		private PFCard _SalesPerson;
		private PFShippingMethod _ShippingMethod;
		private PFReferralSource _ReferralSource;
		private PFTerm _Term;
		/// <summary>
		/// Child collections are never null after construction because the constructor creates all
		/// three; only the setters can replace them.
		/// </summary>
		private ICollection<PFAction> _Action;
		private ICollection<PFSaleOrder> _SaleOrder;
		private ICollection<PFSaleOrderLineTemplate> _SaleOrderLineTemplate;
		/// <summary>
		/// Services are not serialized, so a deserialized entity has no loader, invoker or change
		/// detector until SetServices is called again.
		/// </summary>
		[NonSerialized]
		protected ILazyLoader _LazyLoader;
		[NonSerialized]
		protected ILoadInvoker _LoadInvoker;
		[NonSerialized]
		protected IForceDetectChanges _ForceDetectChanges;

		//-----------------------------------------------------------------
		/// <summary>
		/// Entity Constructor, which inits its Entity's References
		/// </summary>
		public PFSaleOrderTemplate()
		{
			// All references start null; the matching Id fields also start null, so a new entity
			// has no relations.
			this._Category = null;
			this._Card = null;
			this._Currency = null;
			this._SalesPerson = null;
			this._ShippingMethod = null;
			this._ReferralSource = null;
			this._Term = null;
			// Each set gets this entity plus attach and detach callbacks, so adding a child to the
			// set points the child's back-reference here and removing it clears that reference.
			_Action = new NotifyingHashSet<PFAction>(this, attach_Action, detach_Action);
			_SaleOrder = new NotifyingHashSet<PFSaleOrder>(this, attach_SaleOrder, detach_SaleOrder);
			_SaleOrderLineTemplate = new NotifyingHashSet<PFSaleOrderLineTemplate>(this, attach_SaleOrderLineTemplate, detach_SaleOrderLineTemplate);
		}

		
		/// <summary>
		/// Entity Constructor for proxy EF, which inits its Entity's References
		/// </summary>
		public PFSaleOrderTemplate(ILazyLoader lazyLoader, ILoadInvoker loadInvoker)
			: this()
		{
			// The proxy constructor sets only the loader and invoker; _ForceDetectChanges stays
			// null until SetServices supplies it.
			_LazyLoader = lazyLoader;
            _LoadInvoker = loadInvoker;
		}

		#region Entity Properties 

		/// <summary>
		/// Gets/Sets RecordID. 
		/// </summary>
		[Mapped]
		[System.ComponentModel.DataAnnotations.Key]
		[System.ComponentModel.DataAnnotations.Schema.Column("RecordID")]
		public int RecordID
		{
			get
			{
				return _RecordID;
			}

			set
			{
				// Assigning the current value is a no-op, with no events and no change detection.
				if (_RecordID != value)
				{
					
					// Order matters: Changing fires before the store, Changed after it, and change
					// detection runs last so it sees the new value.
					SendPropertyChanging();
					this._RecordID = value;
					SendPropertyChanged("RecordID");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}


		/// <summary>
		/// Gets/Sets ChangeCtr. 
		/// </summary>
		[Mapped]
		[System.ComponentModel.DataAnnotations.Timestamp]
		[System.ComponentModel.DataAnnotations.Schema.Column("ChangeCtr")]
		public byte[] ChangeCtr
		{
			get
			{
				return _ChangeCtr;
			}

			set
			{
				// Arrays compare by reference here, so a new array with the same bytes still
				// counts as a change and raises events.
				if (_ChangeCtr != value)
				{
					
					SendPropertyChanging();
					this._ChangeCtr = value;
					SendPropertyChanged("ChangeCtr");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}


		/// <summary>
		/// Gets/Sets DateCreated. 
		/// </summary>
		[Mapped]
		[System.ComponentModel.DataAnnotations.Schema.Column("DateCreated", TypeName = "datetime")]
		public System.DateTime DateCreated
		{
			get
			{
				return _DateCreated;
			}

			set
			{
				if (_DateCreated != value)
				{
					// Values outside the SQL Server datetime range (years 1753 to 9999) are
					// rejected; for example DateTime.MinValue throws before any event fires,
					// leaving the field unchanged.
					if (value < (DateTime)System.Data.SqlTypes.SqlDateTime.MinValue || value > (DateTime)System.Data.SqlTypes.SqlDateTime.MaxValue)
                    {
                        // Throwing here happens before SendPropertyChanging, so listeners never
                        // see a change that did not happen.
                        throw new HuxleyDataException(ExceptionCodes.InvalidDate, "Invalid Date", value);
                    }
					
					SendPropertyChanging();
					this._DateCreated = value;
					SendPropertyChanged("DateCreated");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}


		/// <summary>
		/// Gets/Sets Description. 
		/// </summary>
		[Mapped]
		[System.ComponentModel.DataAnnotations.StringLength(255)]
		[System.ComponentModel.DataAnnotations.Schema.Column("Description")]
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
					this._Description = value;
					SendPropertyChanged("Description");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}


		/// <summary>
		/// Gets/Sets Memo. 
		/// </summary>
		[Mapped]
		[System.ComponentModel.DataAnnotations.StringLength(255)]
		[System.ComponentModel.DataAnnotations.Schema.Column("Memo")]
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
					this._Memo = value;
					SendPropertyChanged("Memo");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}


		/// <summary>
		/// Gets/Sets Amount. 
		/// </summary>
		[Mapped]
		[System.ComponentModel.DataAnnotations.Schema.Column("Amount")]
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
					// Check for correct PREC, SCALE Data
					try
			        {
						// The converted result is discarded; only the check matters. Precision 19
						// with scale 6 leaves 13 integer digits, so 10,000,000,000,000 (14 digits)
						// throws, while the value that passes is stored as given.
						SqlDecimal.ConvertToPrecScale(new SqlDecimal(value), 19, 6);
					}
					catch (Exception ex)
					{
				        // Any conversion failure is rethrown as HuxleyDataException with the inner
				        // exception attached, and the old amount is kept.
				        throw new HuxleyDataException(ExceptionCodes.InvalidDate, ex);
					}

					SendPropertyChanging();
					this._Amount = value;
					SendPropertyChanged("Amount");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}


		/// <summary>
		/// Gets/Sets AmountForeign. 
		/// </summary>
		[Mapped]
		[System.ComponentModel.DataAnnotations.Schema.Column("AmountForeign")]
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
					// Check for correct PREC, SCALE Data
					try
			        {
						// Same 19,6 check as Amount: at most 13 digits before the decimal point,
						// and the stored value is the one passed in.
						SqlDecimal.ConvertToPrecScale(new SqlDecimal(value), 19, 6);
					}
					catch (Exception ex)
					{
				        throw new HuxleyDataException(ExceptionCodes.InvalidDate, ex);
					}

					SendPropertyChanging();
					this._AmountForeign = value;
					SendPropertyChanged("AmountForeign");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}


		/// <summary>
		/// Gets/Sets Address. 
		/// </summary>
		[Mapped]
		[System.ComponentModel.DataAnnotations.StringLength(4000)]
		[System.ComponentModel.DataAnnotations.Schema.Column("Address")]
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
					this._Address = value;
					SendPropertyChanged("Address");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}


		/// <summary>
		/// Gets/Sets DeliveryIntention. 
		/// </summary>
		[Mapped]
		[System.ComponentModel.DataAnnotations.Schema.Column("DeliveryIntention")]
		public int? DeliveryIntention
		{
			get
			{
				return _DeliveryIntention;
			}

			set
			{
				// Nullable comparison: null against 5 counts as a change, null against null does
				// not.
				if(_DeliveryIntention != value)
				{
					
					SendPropertyChanging();
					this._DeliveryIntention = value;
					SendPropertyChanged("DeliveryIntention");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}


		/// <summary>
		/// Gets/Sets ForeignCurrencyCode. 
		/// </summary>
		[Mapped]
		[System.ComponentModel.DataAnnotations.StringLength(3)]
		[System.ComponentModel.DataAnnotations.Schema.Column("ForeignCurrencyCode")]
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
					this._ForeignCurrencyCode = value;
					SendPropertyChanged("ForeignCurrencyCode");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}


		/// <summary>
		/// Gets/Sets Comment. 
		/// </summary>
		[Mapped]
		[System.ComponentModel.DataAnnotations.StringLength(2000)]
		[System.ComponentModel.DataAnnotations.Schema.Column("Comment")]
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
					this._Comment = value;
					SendPropertyChanged("Comment");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}


		/// <summary>
		/// Gets/Sets TaxInclusiveAmounts. 
		/// </summary>
		[Mapped]
		[System.ComponentModel.DataAnnotations.Schema.Column("TaxInclusiveAmounts")]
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
					this._TaxInclusiveAmounts = value;
					SendPropertyChanged("TaxInclusiveAmounts");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}


		/// <summary>
		/// Gets/Sets SaveChanges. 
		/// </summary>
		[Mapped]
		[System.ComponentModel.DataAnnotations.Schema.Column("SaveChanges")]
		public bool? SaveChanges
		{
			get
			{
				return _SaveChanges;
			}

			set
			{
				if(_SaveChanges != value)
				{
					
					SendPropertyChanging();
					this._SaveChanges = value;
					SendPropertyChanged("SaveChanges");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}


		/// <summary>
		/// Gets/Sets CategoryId. 
		/// </summary>
		[Mapped]
		[System.ComponentModel.DataAnnotations.Schema.Column("CategoryId")]
		public int? CategoryId
		{
			get
			{
				return _CategoryId;
			}

			set
			{
				if(_CategoryId != value)
				{
					
					SendPropertyChanging();
					this._CategoryId = value;
					SendPropertyChanged("CategoryId");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}


		/// <summary>
		/// Gets/Sets CardId. 
		/// </summary>
		[Mapped]
		[System.ComponentModel.DataAnnotations.Schema.Column("CardId")]
		public int? CardId
		{
			get
			{
				return _CardId;
			}

			set
			{
				if(_CardId != value)
				{
					
					SendPropertyChanging();
					this._CardId = value;
					SendPropertyChanged("CardId");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}


		/// <summary>
		/// Gets/Sets ForeignCurrencyId. 
		/// </summary>
		[Mapped]
		[System.ComponentModel.DataAnnotations.Schema.Column("ForeignCurrencyId")]
		public int? ForeignCurrencyId
		{
			get
			{
				return _ForeignCurrencyId;
			}

			set
			{
				if(_ForeignCurrencyId != value)
				{
					
					SendPropertyChanging();
					this._ForeignCurrencyId = value;
					SendPropertyChanged("ForeignCurrencyId");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}


		/// <summary>
		/// Gets/Sets SalesPersonId. 
		/// </summary>
		[Mapped]
		[System.ComponentModel.DataAnnotations.Schema.Column("SalesPersonId")]
		public int? SalesPersonId
		{
			get
			{
				return _SalesPersonId;
			}

			set
			{
				if(_SalesPersonId != value)
				{
					
					SendPropertyChanging();
					this._SalesPersonId = value;
					SendPropertyChanged("SalesPersonId");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}


		/// <summary>
		/// Gets/Sets ShippingMethodId. 
		/// </summary>
		[Mapped]
		[System.ComponentModel.DataAnnotations.Schema.Column("ShippingMethodId")]
		public int? ShippingMethodId
		{
			get
			{
				return _ShippingMethodId;
			}

			set
			{
				if(_ShippingMethodId != value)
				{
					
					SendPropertyChanging();
					this._ShippingMethodId = value;
					SendPropertyChanged("ShippingMethodId");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}


		/// <summary>
		/// Gets/Sets ReferralSourceId. 
		/// </summary>
		[Mapped]
		[System.ComponentModel.DataAnnotations.Schema.Column("ReferralSourceId")]
		public int? ReferralSourceId
		{
			get
			{
				return _ReferralSourceId;
			}

			set
			{
				if(_ReferralSourceId != value)
				{
					
					SendPropertyChanging();
					this._ReferralSourceId = value;
					SendPropertyChanged("ReferralSourceId");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}


		/// <summary>
		/// Gets/Sets TermsId. 
		/// </summary>
		[Mapped]
		[System.ComponentModel.DataAnnotations.Schema.Column("TermsId")]
		public int? TermsId
		{
			get
			{
				return _TermsId;
			}

			set
			{
				if(_TermsId != value)
				{
					
					SendPropertyChanging();
					this._TermsId = value;
					SendPropertyChanged("TermsId");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}
		#endregion 

		#region Entity References 

        
		/// <summary>
		/// Gets/Sets Category.
		/// </summary>
        [Mapped]
        public PFCategory Category {
            get 
            {
                // Each read asks the loader to load the navigation before returning the field, so
                // with a loader present a read can trigger a database query.
                if (_LazyLoader != null)
                {
                    _LazyLoader.Load(this, "Category");
                }
                
                if (_LoadInvoker != null)
				{
					// The invoker gets the field after the loader ran, so it sees the loaded
					// reference, or null if there is none.
					_LoadInvoker.Invoke(_Category);
				}
				
                return _Category; 
            }
            set 
            {
				// The old parent is captured before the field changes, because it is still needed
				// to remove this entity from its collection.
				var local = _Category;
                if ((local != value))
				{
					
					SendPropertyChanging();
					
					if (local != null)
                    {
						// The field is cleared before Remove, so if removal assigns null back to
						// this property, the setter sees no change and returns.
						_Category = null;
						local.SaleOrderTemplate.Remove(this);
                    }
					
					this._Category = value;
					
                    if (value != null)
					{
						// Adding to the new parent's collection may assign this property again;
						// since the field already holds value, that nested call stops at the
						// inequality check.
						value.SaleOrderTemplate.Add(this);

                        // The foreign key comes from the parent's RealId and is written to the
                        // field directly, so no separate CategoryId change event is raised.
                        this._CategoryId = ((IEntityServices)value).RealId;
					}
					else
					{
						// Clearing the reference also clears the foreign key, so Category null and
						// CategoryId null always go together through this setter.
						this._CategoryId = default(int?);
					}
					
                    SendPropertyChanged("Category");
					
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}


        
		/// <summary>
		/// Gets/Sets Card.
		/// </summary>
        [Mapped]
        public PFCard Card {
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
				var local = _Card;
                if ((local != value))
				{
					
					SendPropertyChanging();
					
					if (local != null)
                    {
						_Card = null;
						// Same pattern as Category: the old card loses this entity from its
						// SaleOrderTemplate collection before the new card gains it.
						local.SaleOrderTemplate.Remove(this);
                    }
					
					this._Card = value;
					
                    if (value != null)
					{
						value.SaleOrderTemplate.Add(this);

                        // CardId follows the new card's RealId; setting Card to null sets CardId
                        // to null.
                        this._CardId = ((IEntityServices)value).RealId;
					}
					else
					{
						this._CardId = default(int?);
					}
					
                    SendPropertyChanged("Card");
					
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}


        
		/// <summary>
		/// Gets/Sets Currency.
		/// </summary>
        [Mapped]
        public PFCurrency Currency {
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
				// Unlike the other references, Currency has no collection on the parent side, so
				// only the field and ForeignCurrencyId change.
				if ((_Currency != value))
				{
					
					SendPropertyChanging();
					

					this._Currency = value;
					
                    // PropertyChanged fires here before ForeignCurrencyId is updated, so a handler
                    // reading ForeignCurrencyId at this point sees the old id.
                    SendPropertyChanged("Currency");
					
                    if (value != null)
					{
                        // ForeignCurrencyId is copied from the currency's RealId, and
                        // ForeignCurrencyCode is not touched by this setter.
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


        
		/// <summary>
		/// Gets/Sets SalesPerson.
		/// </summary>
        [Mapped]
        public PFCard SalesPerson {
            get 
            {
                if (_LazyLoader != null)
                {
                    _LazyLoader.Load(this, "SalesPerson");
                }
                
                if (_LoadInvoker != null)
				{
					_LoadInvoker.Invoke(_SalesPerson);
				}
				
                return _SalesPerson; 
            }
            set 
            {
				var local = _SalesPerson;
                if ((local != value))
				{
					
					SendPropertyChanging();
					
					if (local != null)
                    {
						_SalesPerson = null;
						// SalesPerson uses the card's SaleOrderTemplate_SalesPerson collection,
						// separate from the one Card uses, so one card can fill both roles without
						// the two memberships mixing.
						local.SaleOrderTemplate_SalesPerson.Remove(this);
                    }
					
					this._SalesPerson = value;
					
                    if (value != null)
					{
						value.SaleOrderTemplate_SalesPerson.Add(this);

                        // SalesPersonId tracks the assigned card's RealId, independently of
                        // CardId.
                        this._SalesPersonId = ((IEntityServices)value).RealId;
					}
					else
					{
						this._SalesPersonId = default(int?);
					}
					
                    SendPropertyChanged("SalesPerson");
					
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}


        
		/// <summary>
		/// Gets/Sets ShippingMethod.
		/// </summary>
        [Mapped]
        public PFShippingMethod ShippingMethod {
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
				var local = _ShippingMethod;
                if ((local != value))
				{
					
					SendPropertyChanging();
					
					if (local != null)
                    {
						_ShippingMethod = null;
						// Same detach-then-attach order as Category, on the shipping method's
						// SaleOrderTemplate collection.
						local.SaleOrderTemplate.Remove(this);
                    }
					
					this._ShippingMethod = value;
					
                    if (value != null)
					{
						value.SaleOrderTemplate.Add(this);

                        this._ShippingMethodId = ((IEntityServices)value).RealId;
					}
					else
					{
						this._ShippingMethodId = default(int?);
					}
					
                    SendPropertyChanged("ShippingMethod");
					
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}


        
		/// <summary>
		/// Gets/Sets ReferralSource.
		/// </summary>
        [Mapped]
        public PFReferralSource ReferralSource {
            get 
            {
                if (_LazyLoader != null)
                {
                    _LazyLoader.Load(this, "ReferralSource");
                }
                
                if (_LoadInvoker != null)
				{
					_LoadInvoker.Invoke(_ReferralSource);
				}
				
                return _ReferralSource; 
            }
            set 
            {
				var local = _ReferralSource;
                if ((local != value))
				{
					
					SendPropertyChanging();
					
					if (local != null)
                    {
						_ReferralSource = null;
						// Same detach-then-attach order as Category, on the referral source's
						// SaleOrderTemplate collection.
						local.SaleOrderTemplate.Remove(this);
                    }
					
					this._ReferralSource = value;
					
                    if (value != null)
					{
						value.SaleOrderTemplate.Add(this);

                        this._ReferralSourceId = ((IEntityServices)value).RealId;
					}
					else
					{
						this._ReferralSourceId = default(int?);
					}
					
                    SendPropertyChanged("ReferralSource");
					
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}


        
		/// <summary>
		/// Gets/Sets Term.
		/// </summary>
        [Mapped]
        public PFTerm Term {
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
				var local = _Term;
                if ((local != value))
				{
					
					SendPropertyChanging();
					
					if (local != null)
                    {
						_Term = null;
						// Same pattern, but the foreign-key field updated below is _TermsId.
						local.SaleOrderTemplate.Remove(this);
                    }
					
					this._Term = value;
					
                    if (value != null)
					{
						value.SaleOrderTemplate.Add(this);

                        this._TermsId = ((IEntityServices)value).RealId;
					}
					else
					{
						this._TermsId = default(int?);
					}
					
                    SendPropertyChanged("Term");
					
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}
		
        
		/// <summary>
		/// Gets/Sets Action.
		/// </summary>
        [Mapped]
        public ICollection<PFAction> Action {
            get 
            {
                if (_LazyLoader != null)
                {
                    // As with the references, each read may lazy-load the collection before it is
                    // handed to the invoker and returned.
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
                // Replacing the collection raises no property events. Only a NotifyingHashSet is
                // tied to this entity by injecting its services; any other ICollection is stored
                // as is, with no attach or detach callbacks.
                _Action = value;
                var notifyingCollection = value as NotifyingHashSet<PFAction>;
                if (notifyingCollection != null)
                {
                    notifyingCollection.InjectEntityServices(this);
                }
				
				((IEntityServices)this).ForceDetectChanges();
			}
		}


        
		/// <summary>
		/// Gets/Sets SaleOrder.
		/// </summary>
        [Mapped]
        public ICollection<PFSaleOrder> SaleOrder {
            get 
            {
                if (_LazyLoader != null)
                {
                    _LazyLoader.Load(this, "SaleOrder");
                }

                if (_LoadInvoker != null)
				{
					_LoadInvoker.Invoke(_SaleOrder);
				}
				
                return _SaleOrder; 
            }
            set 
            {
                // Same rules as the Action setter: a NotifyingHashSet is tied to this entity, any
                // other collection type is stored as is.
                _SaleOrder = value;
                var notifyingCollection = value as NotifyingHashSet<PFSaleOrder>;
                if (notifyingCollection != null)
                {
                    notifyingCollection.InjectEntityServices(this);
                }
				
				((IEntityServices)this).ForceDetectChanges();
			}
		}


        
		/// <summary>
		/// Gets/Sets SaleOrderLineTemplate.
		/// </summary>
        [Mapped]
        public ICollection<PFSaleOrderLineTemplate> SaleOrderLineTemplate {
            get 
            {
                if (_LazyLoader != null)
                {
                    _LazyLoader.Load(this, "SaleOrderLineTemplate");
                }

                if (_LoadInvoker != null)
				{
					_LoadInvoker.Invoke(_SaleOrderLineTemplate);
				}
				
                return _SaleOrderLineTemplate; 
            }
            set 
            {
                // Same rules as the Action setter: a NotifyingHashSet is tied to this entity, any
                // other collection type is stored as is.
                _SaleOrderLineTemplate = value;
                var notifyingCollection = value as NotifyingHashSet<PFSaleOrderLineTemplate>;
                if (notifyingCollection != null)
                {
                    notifyingCollection.InjectEntityServices(this);
                }
				
				((IEntityServices)this).ForceDetectChanges();
			}
		}
		#endregion 

		#region Entity Private Methods 
        
			/// <summary>
			/// Send Property Changing
			/// </summary>
		protected virtual void SendPropertyChanging()
		{
			// The delegate is copied to a local first, so a handler unsubscribing between the null
			// check and the call cannot cause a null reference.
			System.ComponentModel.PropertyChangingEventHandler propertyChanging = this.PropertyChanging;
			if ((propertyChanging != null))
			{
				propertyChanging(this, emptyChangingEventArgs);
			}
		}
 		
			/// <summary>
			/// Send Property Changed
			/// </summary>
			/// <param name="propertyName">Name of the property.</param>
		protected virtual void SendPropertyChanged(String propertyName)
		{
			System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
			if ((propertyChanged != null))
			{
				// Unlike PropertyChanging, each raise builds new args carrying the specific
				// property name.
				propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
			}
		}
		/// <summary>
		/// Runs when a child is added to the Action set: this entity announces a change, then the
		/// child's back-reference is pointed here.
		/// </summary>
		private void attach_Action(PFAction entity)
		{
			SendPropertyChanging();
			entity.SaleOrderTemplate = this;
		}

        
		private void detach_Action(PFAction entity)
		{
			SendPropertyChanging();
			// Runs when a child is removed from the Action set; its back-reference is cleared so
			// it no longer points at this template.
			entity.SaleOrderTemplate = null;
		}
		private void attach_SaleOrder(PFSaleOrder entity)
		{
			SendPropertyChanging();
			// Runs when an order is added to the SaleOrder set and points that order's
			// back-reference at this template.
			entity.SaleOrderTemplate = this;
		}

        
		private void detach_SaleOrder(PFSaleOrder entity)
		{
			SendPropertyChanging();
			// Runs when an order leaves the SaleOrder set and clears that order's back-reference.
			entity.SaleOrderTemplate = null;
		}
		private void attach_SaleOrderLineTemplate(PFSaleOrderLineTemplate entity)
		{
			SendPropertyChanging();
			// Runs when a line template is added to the SaleOrderLineTemplate set and points its
			// back-reference at this template.
			entity.SaleOrderTemplate = this;
		}

        
		private void detach_SaleOrderLineTemplate(PFSaleOrderLineTemplate entity)
		{
			SendPropertyChanging();
			// Runs when a line template leaves the SaleOrderLineTemplate set and clears its
			// back-reference.
			entity.SaleOrderTemplate = null;
		}
		#endregion

        #region IEntityServices EXPLICIT Methods
		/// <summary>
		/// Exposes RecordID through the interface; other entities' reference setters read it to
		/// fill their foreign keys.
		/// </summary>
		int IEntityServices.RealId
        {
            get
            {
                return this._RecordID;
            }
        }
        /// <summary>
        /// Only services that are still null are filled, and each factory is called only in that
        /// case, so services passed to the proxy constructor are kept.
        /// </summary>
        void IEntityServices.SetServices(Func<ILazyLoader> lazyLoader, Func<ILoadInvoker> loadInvoker, Func<IForceDetectChanges> forceDetectChanges)
        {
            if (this._LazyLoader == null)
            {
                this._LazyLoader = lazyLoader();
            }

            if (this._LoadInvoker == null)
            {
                this._LoadInvoker = loadInvoker();
            }

            if (this._ForceDetectChanges == null)
            {
                this._ForceDetectChanges = forceDetectChanges();
            }
        }
        /// <summary>
        /// After this, getters return fields without loading, and ForceDetectChanges does nothing
        /// until SetServices is called again.
        /// </summary>
        void IEntityServices.ClearServices()
        {
            this._LazyLoader = null;
            this._LoadInvoker = null;
            this._ForceDetectChanges = null;
        }
        /// <summary>
        /// Setters call this after each change; with no detector set, the call does nothing.
        /// </summary>
        void IEntityServices.ForceDetectChanges()
        {
            if (this._ForceDetectChanges != null)
            {
                this._ForceDetectChanges.ForceDetectChanges();
            }
        }
        /// <summary>
        /// The id is written to the field directly, so no change events fire and no change
        /// detection runs.
        /// </summary>
        void IEntityServices.ResetEntityId()
         {
            this._RecordID = 0;
        }
        #endregion

    }
}
