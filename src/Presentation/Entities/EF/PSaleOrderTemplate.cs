/*
 * Maps one row of the SaleOrderTemplate table for Entity Framework Core and keeps its scalar
 * columns, parent references and child collections in step while raising change notifications.
 * Each setter that sees a new value raises PropertyChanging, stores the value, raises
 * PropertyChanged and then asks the injected change detector to run. Parent reference setters move
 * this entity from the old parent's collection to the new one and copy the parent's RealId into
 * the matching foreign key field. Child collections are NotifyingHashSets wired to attach/detach
 * methods that set or clear each child's SaleOrderTemplate reference. The lazy loader, load
 * invoker and change detector arrive through the constructor or SetServices, and while any of them
 * is null the matching getter or setter step is skipped.
 */
using VALNEVIK.Huxley.API;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.SqlTypes;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.ChangeTracking;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Metadata;
using VALNEVIK.Huxley.Utilities.Context;

namespace VALNEVIK.Huxley.Presentation.Entities.EF
{
	/// <summary>
	/// Services and event subscribers are marked NonSerialized, so a deserialized copy carries none
	/// of them until SetServices is called again.
	/// </summary>
	[Serializable]
	[Table("SaleOrderTemplate")]
	public class PSaleOrderTemplate : IEFPresentationEntity, IEntity, INotifyPropertyChanging, INotifyPropertyChanged, IEntityServices, ICardedObject
	{
		/// <summary>
		/// Primary key, also exposed as IEntityServices.RealId for related entities to copy into
		/// their foreign keys.
		/// </summary>
		private int _RecordID;
		
		/// <summary>
		/// Concurrency token; the setter compares arrays by reference, so assigning a new array
		/// with the same bytes still counts as a change.
		/// </summary>
		private byte[] _ChangeCtr;
		
		private System.DateTime _DateCreated;
		
		private string _Description;
		
		private string _Memo;
		
		/// <summary>
		/// The foreign key fields are also written directly by the navigation setters, which raise
		/// notifications only for the navigation name.
		/// </summary>
		private Nullable<int> _CategoryId;
		
		private decimal _Amount;
		
		private decimal _AmountForeign;
		
		private Nullable<int> _CardId;
		
		private string _Address;
		
		private Nullable<int> _DeliveryIntention;
		
		private Nullable<int> _ForeignCurrencyId;
		
		private string _ForeignCurrencyCode;
		
		private Nullable<int> _SalesPersonId;
		
		private string _Comment;
		
		private Nullable<int> _ShippingMethodId;
		
		private Nullable<int> _ReferralSourceId;
		
		private Nullable<int> _TermsId;
		
		private bool _TaxInclusiveAmounts;
		
		private Nullable<bool> _SaveChanges;
		
		/// <summary>
		/// Card and SalesPerson are both PCard but are separate relationships, each tied to its own
		/// back-collection on PCard.
		/// </summary>
		private PCard _Card;
		
		private PCategory _Category;
		
		/// <summary>
		/// Currency has no back-collection on the parent side; its setter only keeps
		/// _ForeignCurrencyId in step.
		/// </summary>
		private PCurrency _Currency;
		
		private PReferralSource _ReferralSource;
		
		private PCard _SalesPerson;
		
		private PShippingMethod _ShippingMethod;
		
		private PTerm _Term;
		
		/// <summary>
		/// Created in the default constructor, so they are non-null unless a collection setter
		/// assigns null.
		/// </summary>
		private ICollection<PCreateSaleOrderFromTemplateAction> _Action;
		
		private ICollection<PSaleOrder> _SaleOrder;
		
		private ICollection<PSaleOrderLineTemplateBase> _SaleOrderLineTemplate;
		
		/// <summary>
		/// Null until injected; while null the navigation getters return the field as it stands
		/// without loading.
		/// </summary>
		[NonSerialized]
  		protected ILazyLoader _LazyLoader;

		[NonSerialized]
		protected ILoadInvoker _LoadInvoker;

		[NonSerialized]
  		protected IForceDetectChanges _ForceDetectChanges;

		/// <summary>
		/// One shared instance with an empty name, so PropertyChanging listeners cannot tell which
		/// property is about to change.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

		/// <summary>
		/// Parent references start null and each child collection starts empty.
		/// </summary>
		public PSaleOrderTemplate()
		{
			_Card = null;
			_Category = null;
			_Currency = null;
			_ReferralSource = null;
			_SalesPerson = null;
			_ShippingMethod = null;
			_Term = null;
			// Each set gets this entity plus the attach_/detach_ methods below, which set or clear
			// the child's SaleOrderTemplate reference.
			_Action = new NotifyingHashSet<PCreateSaleOrderFromTemplateAction>(this, attach_Action, detach_Action);
			_SaleOrder = new NotifyingHashSet<PSaleOrder>(this, attach_SaleOrder, detach_SaleOrder);
			_SaleOrderLineTemplate = new NotifyingHashSet<PSaleOrderLineTemplateBase>(this, attach_SaleOrderLineTemplate, detach_SaleOrderLineTemplate);
		}
		
		/// <summary>
		/// Fills only the loader and invoker; _ForceDetectChanges stays null, so setters skip
		/// change detection until SetServices supplies it.
		/// </summary>
		public PSaleOrderTemplate(ILazyLoader lazyLoader, ILoadInvoker loadInvoker) : this()
		{
			_LazyLoader = lazyLoader;
			_LoadInvoker = loadInvoker;
		}

		#region table SaleOrderTemplate

		[Mapped]
		[Key]
		[Column("RecordID")]
		public int RecordID
		{
			get { return _RecordID; }
			set
			{
				// An unchanged value returns at once, so no events fire and no change detection
				// runs.
				if (_RecordID != value)
				{
					// PropertyChanging is raised before the field changes and PropertyChanged
					// after, followed by the change detection call.
					SendPropertyChanging();
					_RecordID = value;
					SendPropertyChanged("RecordID");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		} 
		
		[Mapped]
		[Timestamp]
		[Column("ChangeCtr")]
		public byte[] ChangeCtr
		{
			get { return _ChangeCtr; }
			set
			{
				// != on byte arrays compares references, not contents.
				if (_ChangeCtr != value)
				{
					SendPropertyChanging();
					_ChangeCtr = value;
					SendPropertyChanged("ChangeCtr");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		} 
		
		[Mapped]
		[Column("DateCreated", TypeName="datetime")]
		public System.DateTime DateCreated
		{
			get { return _DateCreated; }
			set
			{
				if (_DateCreated != value)
				{
    				// Rejects values outside what a SQL Server datetime column can hold;
    				// default(DateTime) is below SqlDateTime.MinValue and is rejected, but
    				// assigning it while the field still holds that same default returns early and
    				// is accepted.
    				if(value < (DateTime)SqlDateTime.MinValue || value > (DateTime)SqlDateTime.MaxValue )
    				{
    					// The throw comes before SendPropertyChanging, so a rejected date leaves
    					// the field and listeners untouched.
    					throw new HuxleyDataException(ExceptionCodes.DataValidationFailed, "Invalid Date", value);
    				}
					SendPropertyChanging();
					_DateCreated = value;
					SendPropertyChanged("DateCreated");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		} 
		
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
		
		[Mapped]
		[Column("CategoryId")]
		public Nullable<int> CategoryId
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
        				// Used only as a check: the converted result is discarded and the original
        				// value is stored. With precision 19 and scale 6 there is room for 13
        				// integer digits, so 10,000,000,000,000 (14 digits) fails.
        				SqlDecimal.ConvertToPrecScale(value, 19, 6);
					}
					catch(Exception ex)
					{
						// Any conversion failure is wrapped as a data validation error before any
						// event is raised.
						throw new HuxleyDataException(ExceptionCodes.DataValidationFailed, ex);
					}
					SendPropertyChanging();
					_Amount = value;
					SendPropertyChanged("Amount");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		} 
		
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
        				// Same decimal(19,6) range check as Amount.
        				SqlDecimal.ConvertToPrecScale(value, 19, 6);
					}
					catch(Exception ex)
					{
						throw new HuxleyDataException(ExceptionCodes.DataValidationFailed, ex);
					}
					SendPropertyChanging();
					_AmountForeign = value;
					SendPropertyChanged("AmountForeign");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		} 
		
		[Mapped]
		[Column("CardId")]
		public Nullable<int> CardId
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
		
		[Mapped]
		[Column("DeliveryIntention")]
		public Nullable<int> DeliveryIntention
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
		
		[Mapped]
		[Column("ForeignCurrencyId")]
		public Nullable<int> ForeignCurrencyId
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
		
		/// <summary>
		/// The StringLength limits are attributes only; no setter here checks string lengths.
		/// </summary>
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
		
		[Mapped]
		[Column("SalesPersonId")]
		public Nullable<int> SalesPersonId
		{
			get { return _SalesPersonId; }
			set
			{
				if (_SalesPersonId != value)
				{
					SendPropertyChanging();
					_SalesPersonId = value;
					SendPropertyChanged("SalesPersonId");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		} 
		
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
		
		[Mapped]
		[Column("ShippingMethodId")]
		public Nullable<int> ShippingMethodId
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
		
		[Mapped]
		[Column("ReferralSourceId")]
		public Nullable<int> ReferralSourceId
		{
			get { return _ReferralSourceId; }
			set
			{
				if (_ReferralSourceId != value)
				{
					SendPropertyChanging();
					_ReferralSourceId = value;
					SendPropertyChanged("ReferralSourceId");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		} 
		
		[Mapped]
		[Column("TermsId")]
		public Nullable<int> TermsId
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
		
		[Mapped]
		[Column("SaveChanges")]
		public Nullable<bool> SaveChanges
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
		#endregion
		#region Parent PCard

		[Mapped]
		public PCard Card
		{
			get
			{
				// Loads the Card navigation on demand, then hands the field, null or not, to the
				// load invoker before returning it.
				if (_LazyLoader != null)
				{
					_LazyLoader.Load(this, "Card");
				}
				_LoadInvoker?.Invoke(_Card);
				return _Card;
			}
			set
			{
				// Holding the old parent before the comparison lets the setter detach from it
				// after the field changes.
				PCard oldValue = _Card;
				if (oldValue != value)
				{
					SendPropertyChanging();
					
					if (oldValue != null)
					{
						// The field is cleared before leaving the old parent's collection, so any
						// Card = null that comes back from that collection sees no change and
						// returns.
						_Card = null;
						oldValue.SaleOrderTemplate.Remove(this);
					}
					
					_Card = value;
					if (value != null)
					{
						// The field is set before joining the new parent's collection, so any Card
						// = value that comes back from that collection sees an equal value and
						// stops.
						value.SaleOrderTemplate.Add(this);
						// The foreign key takes the parent's RealId; no CardId notification is
						// raised for it.
						_CardId = ((IEntityServices)value).RealId;
					}
					else
					{
						// Clearing the reference also clears the foreign key to null.
						_CardId = default(Nullable<int>);
					}
					
					SendPropertyChanged("Card");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}
		
		#endregion
		
		#region Parent PCategory

		[Mapped]
		public PCategory Category
		{
			get
			{
				if (_LazyLoader != null)
				{
					_LazyLoader.Load(this, "Category");
				}
				_LoadInvoker?.Invoke(_Category);
				return _Category;
			}
			set
			{
				PCategory oldValue = _Category;
				if (oldValue != value)
				{
					SendPropertyChanging();
					
					if (oldValue != null)
					{
						_Category = null;
						oldValue.SaleOrderTemplate.Remove(this);
					}
					
					_Category = value;
					if (value != null)
					{
						value.SaleOrderTemplate.Add(this);
						_CategoryId = ((IEntityServices)value).RealId;
					}
					else
					{
						_CategoryId = default(Nullable<int>);
					}
					
					SendPropertyChanged("Category");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}
		
		#endregion
		
		#region PCurrency

		[Mapped]
		public PCurrency Currency
		{
			get
			{
				if (_LazyLoader != null)
				{
					_LazyLoader.Load(this, "Currency");
				}
				_LoadInvoker?.Invoke(_Currency);
				return _Currency;
			}
			set
			{
				// Currency is not added to or removed from any parent collection.
				if (_Currency != value)
				{
					SendPropertyChanging();
					_Currency = value;
					// PropertyChanged fires before _ForeignCurrencyId is updated, so a handler
					// reading ForeignCurrencyId still sees the old id; ForeignCurrencyCode is
					// never touched here.
					SendPropertyChanged("Currency");
					
					if (value != null)
					{
						_ForeignCurrencyId = ((IEntityServices)value).RealId;
					}
					else
					{
						_ForeignCurrencyId = default(Nullable<int>);
					}
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}		
		#endregion
		#region Parent PReferralSource

		[Mapped]
		public PReferralSource ReferralSource
		{
			get
			{
				if (_LazyLoader != null)
				{
					_LazyLoader.Load(this, "ReferralSource");
				}
				_LoadInvoker?.Invoke(_ReferralSource);
				return _ReferralSource;
			}
			set
			{
				PReferralSource oldValue = _ReferralSource;
				if (oldValue != value)
				{
					SendPropertyChanging();
					
					if (oldValue != null)
					{
						_ReferralSource = null;
						oldValue.SaleOrderTemplate.Remove(this);
					}
					
					_ReferralSource = value;
					if (value != null)
					{
						value.SaleOrderTemplate.Add(this);
						_ReferralSourceId = ((IEntityServices)value).RealId;
					}
					else
					{
						_ReferralSourceId = default(Nullable<int>);
					}
					
					SendPropertyChanged("ReferralSource");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}
		
		#endregion
		
		#region Parent PCard1

		[Mapped]
		public PCard SalesPerson
		{
			get
			{
				if (_LazyLoader != null)
				{
					_LazyLoader.Load(this, "SalesPerson");
				}
				_LoadInvoker?.Invoke(_SalesPerson);
				return _SalesPerson;
			}
			set
			{
				PCard oldValue = _SalesPerson;
				if (oldValue != value)
				{
					SendPropertyChanging();
					
					if (oldValue != null)
					{
						_SalesPerson = null;
						// Uses SaleOrderTemplate_SalesPerson rather than SaleOrderTemplate, which
						// keeps this relationship apart from Card.
						oldValue.SaleOrderTemplate_SalesPerson.Remove(this);
					}
					
					_SalesPerson = value;
					if (value != null)
					{
						value.SaleOrderTemplate_SalesPerson.Add(this);
						_SalesPersonId = ((IEntityServices)value).RealId;
					}
					else
					{
						_SalesPersonId = default(Nullable<int>);
					}
					
					SendPropertyChanged("SalesPerson");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}
		
		#endregion
		
		#region Parent PShippingMethod

		[Mapped]
		public PShippingMethod ShippingMethod
		{
			get
			{
				if (_LazyLoader != null)
				{
					_LazyLoader.Load(this, "ShippingMethod");
				}
				_LoadInvoker?.Invoke(_ShippingMethod);
				return _ShippingMethod;
			}
			set
			{
				PShippingMethod oldValue = _ShippingMethod;
				if (oldValue != value)
				{
					SendPropertyChanging();
					
					if (oldValue != null)
					{
						_ShippingMethod = null;
						oldValue.SaleOrderTemplate.Remove(this);
					}
					
					_ShippingMethod = value;
					if (value != null)
					{
						value.SaleOrderTemplate.Add(this);
						_ShippingMethodId = ((IEntityServices)value).RealId;
					}
					else
					{
						_ShippingMethodId = default(Nullable<int>);
					}
					
					SendPropertyChanged("ShippingMethod");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}
		
		#endregion
		
		#region Parent PTerm

		[Mapped]
		public PTerm Term
		{
			get
			{
				if (_LazyLoader != null)
				{
					_LazyLoader.Load(this, "Term");
				}
				_LoadInvoker?.Invoke(_Term);
				return _Term;
			}
			set
			{
				PTerm oldValue = _Term;
				if (oldValue != value)
				{
					SendPropertyChanging();
					
					if (oldValue != null)
					{
						_Term = null;
						oldValue.SaleOrderTemplate.Remove(this);
					}
					
					_Term = value;
					if (value != null)
					{
						value.SaleOrderTemplate.Add(this);
						_TermsId = ((IEntityServices)value).RealId;
					}
					else
					{
						_TermsId = default(Nullable<int>);
					}
					
					SendPropertyChanged("Term");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}
		
		#endregion
		
		#region Children PSaleOrderTemplate_Actions
		
		[Mapped]
		public ICollection<PCreateSaleOrderFromTemplateAction> Action
		{
			get
			{
				// Loads the children on demand, then hands the collection to the load invoker
				// before returning it.
				if (_LazyLoader != null)
					_LazyLoader.Load(this, "Action");
				_LoadInvoker?.Invoke(_Action);
				return _Action;
			}
			set
			{
				// Replaces the collection with no comparison and no property events; only a
				// NotifyingHashSet receives this entity's services, and any other ICollection is
				// stored unwired.
				_Action = value;
				(value as NotifyingHashSet<PCreateSaleOrderFromTemplateAction>)?.InjectEntityServices(this);
				((IEntityServices)this).ForceDetectChanges();
			}
		}

		/// <summary>
		/// Runs when a child joins the collection, announcing the change and then pointing the
		/// child back at this template.
		/// </summary>
		private void attach_Action(PCreateSaleOrderFromTemplateAction entity)
		{
			SendPropertyChanging();
			entity.SaleOrderTemplate = this;
		}

		/// <summary>
		/// Runs when a child leaves the collection, announcing the change and then clearing the
		/// child's reference to this template.
		/// </summary>
		private void detach_Action(PCreateSaleOrderFromTemplateAction entity)
		{
			SendPropertyChanging();
			entity.SaleOrderTemplate = null;
		}

		#endregion
		
		#region Children PSaleOrderTemplate_SaleOrders
		
		[Mapped]
		public ICollection<PSaleOrder> SaleOrder
		{
			get
			{
				if (_LazyLoader != null)
					_LazyLoader.Load(this, "SaleOrder");
				_LoadInvoker?.Invoke(_SaleOrder);
				return _SaleOrder;
			}
			set
			{
				_SaleOrder = value;
				(value as NotifyingHashSet<PSaleOrder>)?.InjectEntityServices(this);
				((IEntityServices)this).ForceDetectChanges();
			}
		}

		private void attach_SaleOrder(PSaleOrder entity)
		{
			SendPropertyChanging();
			entity.SaleOrderTemplate = this;
		}

		private void detach_SaleOrder(PSaleOrder entity)
		{
			SendPropertyChanging();
			entity.SaleOrderTemplate = null;
		}

		#endregion
		
		#region Children PSaleOrderTemplate_SaleOrderLineTemplates
		
		[Mapped]
		public ICollection<PSaleOrderLineTemplateBase> SaleOrderLineTemplate
		{
			get
			{
				if (_LazyLoader != null)
					_LazyLoader.Load(this, "SaleOrderLineTemplate");
				_LoadInvoker?.Invoke(_SaleOrderLineTemplate);
				return _SaleOrderLineTemplate;
			}
			set
			{
				_SaleOrderLineTemplate = value;
				(value as NotifyingHashSet<PSaleOrderLineTemplateBase>)?.InjectEntityServices(this);
				((IEntityServices)this).ForceDetectChanges();
			}
		}

		private void attach_SaleOrderLineTemplate(PSaleOrderLineTemplateBase entity)
		{
			SendPropertyChanging();
			entity.SaleOrderTemplate = this;
		}

		private void detach_SaleOrderLineTemplate(PSaleOrderLineTemplateBase entity)
		{
			SendPropertyChanging();
			entity.SaleOrderTemplate = null;
		}

		#endregion
		
		#region IEntity
		
		/// <summary>
		/// Returns the current key, which is 0 until one is assigned or after ResetEntityId.
		/// </summary>
		int IEntityServices.RealId
		{
			get { return _RecordID; } 
		}
		
		[field: NonSerialized]
		public event PropertyChangingEventHandler PropertyChanging;

		[field: NonSerialized]
		public event PropertyChangedEventHandler PropertyChanged;

		/// <summary>
		/// Virtual so derived entities can change how the changing notification is raised.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			if ((PropertyChanging!= null))
				PropertyChanging(this, emptyChangingEventArgs);
		}
		
		/// <summary>
		/// Unlike SendPropertyChanging, creates fresh arguments carrying the property name on each
		/// call.
		/// </summary>
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if (PropertyChanged != null)
				PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
		}
		
		#endregion
		#region IEntityServices
		
		/// <summary>
		/// Fills only the slots that are still null and calls each factory only for those. An
		/// entity built with a loader and invoker calls just the forceDetectChanges factory.
		/// </summary>
		void IEntityServices.SetServices(Func<ILazyLoader> lazyLoader, Func<ILoadInvoker> loadInvoker, Func<IForceDetectChanges> forceDetectChanges)
		{
			if (_LazyLoader == null)
				_LazyLoader = lazyLoader();
			if (_LoadInvoker == null)
				_LoadInvoker = loadInvoker();
			if (_ForceDetectChanges == null)
				_ForceDetectChanges = forceDetectChanges();
		}

		/// <summary>
		/// After this call getters stop loading and setters stop triggering change detection until
		/// SetServices runs again.
		/// </summary>
		void IEntityServices.ClearServices()
		{
			_LazyLoader = null;
			_LoadInvoker = null;
			_ForceDetectChanges = null;
		}

		/// <summary>
		/// Does nothing while no change detector is set, which every setter relies on.
		/// </summary>
		void IEntityServices.ForceDetectChanges()
		{
			if (_ForceDetectChanges != null)
				_ForceDetectChanges.ForceDetectChanges();
		}

		/// <summary>
		/// Sets the key straight to 0, with no notifications or change detection, and leaves
		/// foreign keys already copied into related entities as they are.
		/// </summary>
		void IEntityServices.ResetEntityId()
		{
			_RecordID = 0;
		}
		
		#endregion
	}
}
