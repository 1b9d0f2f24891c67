/*
 * Entity Framework entity for a sale event template. It has scalar columns for comment, address
 * and delivery intention, four lookups each held as an id column plus an object reference
 * (referral source, salesperson card, shipping method, terms), and two child sets of line
 * templates and create-from-template actions. Each reference setter keeps its id and the target's
 * reverse collection in step. Each child set is a NotifyingHashSet whose attach and detach
 * handlers write the child's back-reference, so a link can be changed from either side.
 */
namespace VALNEVIK.Huxley.Presentation.Entities.EF
{
	using System;
	using System.Collections.Generic;
	using System.ComponentModel.DataAnnotations;
	using System.ComponentModel.DataAnnotations.Schema;
	using VALNEVIK.Huxley.Utilities.Context;
	using Microsoft.EntityFrameworkCore;
	using Microsoft.EntityFrameworkCore.Infrastructure;

	[Serializable]
	public class PSaleEventTemplate : PBaseTransferEventTemplate, ICardedObject, IEFPresentationEntity, IEntity
	{
		public PSaleEventTemplate()
		{
			_ReferralSource = default;
			_SalesPerson = default;
			_ShippingMethod = default;
			_Term = default;

			// Both sets receive this owner and its attach and detach handlers, and they exist
			// before the loading constructor stores its services.
			_BusinessEventLineTemplate = new NotifyingHashSet<PSaleEventLineTemplateBase>(this, attach_BusinessEventLineTemplate, detach_BusinessEventLineTemplate);
			_CreateSaleEventFromTemplateAction = new NotifyingHashSet<PCreateSaleEventFromTemplateAction>(this, attach_CreateSaleEventFromTemplateAction, detach_CreateSaleEventFromTemplateAction);
 
			// Type code 6, matching PSaleEventTemplate_TypeId.
			_Type = 6;
		}

		/// <summary>
		/// Used with a lazy loader and load invoker; chaining to this() makes sure the collections
		/// and type code exist first.
		/// </summary>
		public PSaleEventTemplate(ILazyLoader lazyLoader, ILoadInvoker loadInvoker)
				: this()
		{
			_LazyLoader = lazyLoader;
			_LoadInvoker = loadInvoker;
		}

		// --------------------------
		#region Column Properties
		// --------------------------

		[Mapped]
		[StringLength(2000)]
		[Column("Comment")]
		public string Comment
		{
			get => _Comment;

			set
			{
				// Plain string comparison; an equal value raises no notice and no change
				// detection.
				if (_Comment != value)
				{
					SendPropertyChanging();

					_Comment = value;

					SendPropertyChanged(nameof(Comment));
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}
		private string _Comment;

		/// <summary>
		/// Setting the id alone does not touch the SalesPerson reference, which keeps whatever
		/// object it held until it is set or loaded again.
		/// </summary>
		[Mapped]
		[Column("SalesPersonId")]
		public int? SalesPersonId
		{
			get => _SalesPersonId;

			set
			{
				if (_SalesPersonId != value)
				{
					SendPropertyChanging();

					_SalesPersonId = value;

					SendPropertyChanged(nameof(SalesPersonId));
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}
		private int? _SalesPersonId;

		[Mapped]
		[Column("ShippingMethodId")]
		public int? ShippingMethodId
		{
			get => _ShippingMethodId;

			set
			{
				if (_ShippingMethodId != value)
				{
					SendPropertyChanging();

					_ShippingMethodId = value;

					SendPropertyChanged(nameof(ShippingMethodId));
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}
		private int? _ShippingMethodId;

		[Mapped]
		[Column("ReferralSourceId")]
		public int? ReferralSourceId
		{
			get => _ReferralSourceId;

			set
			{
				if (_ReferralSourceId != value)
				{
					SendPropertyChanging();

					_ReferralSourceId = value;

					SendPropertyChanged(nameof(ReferralSourceId));
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}
		private int? _ReferralSourceId;

		/// <summary>
		/// Backs the Term reference; the Term setter writes this field directly with the term's
		/// RealId.
		/// </summary>
		[Mapped]
		[Column("TermsId")]
		public int? TermsId
		{
			get => _TermsId;

			set
			{
				if (_TermsId != value)
				{
					SendPropertyChanging();

					_TermsId = value;

					SendPropertyChanged(nameof(TermsId));
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}
		private int? _TermsId;

		[Mapped]
		[StringLength(255)]
		[Column("Address")]
		public string Address
		{
			get => _Address;

			set
			{
				if (_Address != value)
				{
					SendPropertyChanging();

					_Address = value;

					SendPropertyChanged(nameof(Address));
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}
		private string _Address;

		/// <summary>
		/// Stored as a nullable int, with no range check in the setter.
		/// </summary>
		[Mapped]
		[Column("DeliveryIntention")]
		public int? DeliveryIntention
		{
			get => _DeliveryIntention;

			set
			{
				if (_DeliveryIntention != value)
				{
					SendPropertyChanging();

					_DeliveryIntention = value;

					SendPropertyChanged(nameof(DeliveryIntention));
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}
		private int? _DeliveryIntention;

		#endregion

		// ------------------------
		#region Reference Properties
		// ------------------------

		[Mapped]
		public PReferralSource ReferralSource
		{
			get
			{
				// Lets the lazy loader fill the reference first, then passes the loaded value to
				// the load invoker; either service may be absent.
				_LazyLoader?.Load(this, nameof(ReferralSource));
				_LoadInvoker?.Invoke(_ReferralSource);

				return _ReferralSource;
			}

			set
			{
				var current = _ReferralSource;
				if (!ReferenceEquals(current, value))
				{
					SendPropertyChanging();

					if (current != default)
					{
						// The field is cleared before Remove so that a callback from the old
						// source's collection that nulls this property finds it already null.
						_ReferralSource = default;
						current.SaleEventTemplate.Remove(this);
					}

					// The field is assigned before Add so that any callback setting the same
					// source back onto this template ends at the ReferenceEquals check.
					_ReferralSource = value;

					if (value != default)
					{
						value.SaleEventTemplate.Add(this);
						// The id is taken from RealId, and setting null clears ReferralSourceId as
						// well.
						_ReferralSourceId = ((IEntityServices)value).RealId;
					}
					else
						_ReferralSourceId = default;

					SendPropertyChanged(nameof(ReferralSource));
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}
		private PReferralSource _ReferralSource;

		/// <summary>
		/// The salesperson is a card; its reverse collection is
		/// BusinessEventTemplateSalesperson_Card, and its id goes to SalesPersonId.
		/// </summary>
		[Mapped]
		public PCard SalesPerson
		{
			get
			{
				_LazyLoader?.Load(this, nameof(SalesPerson));
				_LoadInvoker?.Invoke(_SalesPerson);

				return _SalesPerson;
			}

			set
			{
				var current = _SalesPerson;
				if (!ReferenceEquals(current, value))
				{
					SendPropertyChanging();

					if (current != default)
					{
						_SalesPerson = default;
						current.BusinessEventTemplateSalesperson_Card.Remove(this);
					}

					_SalesPerson = value;

					if (value != default)
					{
						value.BusinessEventTemplateSalesperson_Card.Add(this);
						_SalesPersonId = ((IEntityServices)value).RealId;
					}
					else
						_SalesPersonId = default;

					SendPropertyChanged(nameof(SalesPerson));
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}
		private PCard _SalesPerson;

		[Mapped]
		public PShippingMethod ShippingMethod
		{
			get
			{
				_LazyLoader?.Load(this, nameof(ShippingMethod));
				_LoadInvoker?.Invoke(_ShippingMethod);

				return _ShippingMethod;
			}

			set
			{
				var current = _ShippingMethod;
				if (!ReferenceEquals(current, value))
				{
					SendPropertyChanging();

					if (current != default)
					{
						_ShippingMethod = default;
						current.SaleEventTemplate.Remove(this);
					}

					_ShippingMethod = value;

					if (value != default)
					{
						value.SaleEventTemplate.Add(this);
						// The shipping method's RealId becomes ShippingMethodId without a separate
						// notice for that column.
						_ShippingMethodId = ((IEntityServices)value).RealId;
					}
					else
						_ShippingMethodId = default;

					SendPropertyChanged(nameof(ShippingMethod));
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}
		private PShippingMethod _ShippingMethod;

		[Mapped]
		public PTerm Term
		{
			get
			{
				_LazyLoader?.Load(this, nameof(Term));
				_LoadInvoker?.Invoke(_Term);

				return _Term;
			}

			set
			{
				var current = _Term;
				if (!ReferenceEquals(current, value))
				{
					SendPropertyChanging();

					if (current != default)
					{
						// Same order as the other references: reset the field, then remove this
						// template from the old term's SaleEventTemplate collection.
						_Term = default;
						current.SaleEventTemplate.Remove(this);
					}

					_Term = value;

					if (value != default)
					{
						value.SaleEventTemplate.Add(this);
						// The Term reference writes TermsId, the field behind the TermsId
						// property.
						_TermsId = ((IEntityServices)value).RealId;
					}
					else
						_TermsId = default;

					SendPropertyChanged(nameof(Term));
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}
		private PTerm _Term;

		#endregion

		// ------------------------
		#region Collection Properties
		// ------------------------

		[Mapped]
		public ICollection<PSaleEventLineTemplateBase> BusinessEventLineTemplate
		{
			get
			{
				// Loads the line templates on first access if a lazy loader is present, then
				// passes the set to the load invoker.
				_LazyLoader?.Load(this, nameof(BusinessEventLineTemplate));
				_LoadInvoker?.Invoke<PSaleEventLineTemplateBase>(_BusinessEventLineTemplate);

				return _BusinessEventLineTemplate;
			}

			set
			{
				// Replaces the whole set. Only a NotifyingHashSet gets this entity's services
				// injected, and a collection of another type carries none of this class's attach
				// or detach handlers.
				_BusinessEventLineTemplate = value;

				if (value is NotifyingHashSet<PSaleEventLineTemplateBase> notifyingHashSet)
					notifyingHashSet.InjectEntityServices(this);

				((IEntityServices)this).ForceDetectChanges();
			}
		}
		/// <summary>
		/// Runs when a line template joins the set. Assigning the line's BusinessEventTemplate
		/// takes it out of any other template's set it pointed at and copies this template's RealId
		/// into its BusinessEventTemplateId.
		/// </summary>
		private void attach_BusinessEventLineTemplate(PSaleEventLineTemplateBase entity)
		{
			SendPropertyChanging();
			entity.BusinessEventTemplate = this;
		}
		/// <summary>
		/// Runs when a line template leaves the set; setting its reference to null also resets its
		/// BusinessEventTemplateId to null.
		/// </summary>
		private void detach_BusinessEventLineTemplate(PSaleEventLineTemplateBase entity)
		{
			SendPropertyChanging();
			entity.BusinessEventTemplate = null;
		}
		private ICollection<PSaleEventLineTemplateBase> _BusinessEventLineTemplate;

		[Mapped]
		public ICollection<PCreateSaleEventFromTemplateAction> CreateSaleEventFromTemplateAction
		{
			get
			{
				_LazyLoader?.Load(this, nameof(CreateSaleEventFromTemplateAction));
				_LoadInvoker?.Invoke<PCreateSaleEventFromTemplateAction>(_CreateSaleEventFromTemplateAction);

				return _CreateSaleEventFromTemplateAction;
			}

			set
			{
				_CreateSaleEventFromTemplateAction = value;

				if (value is NotifyingHashSet<PCreateSaleEventFromTemplateAction> notifyingHashSet)
					notifyingHashSet.InjectEntityServices(this);

				((IEntityServices)this).ForceDetectChanges();
			}
		}
		/// <summary>
		/// Same pattern for create-from-template actions, pointing the action's SaleEventTemplate
		/// at this template.
		/// </summary>
		private void attach_CreateSaleEventFromTemplateAction(PCreateSaleEventFromTemplateAction entity)
		{
			SendPropertyChanging();
			entity.SaleEventTemplate = this;
		}
		/// <summary>
		/// Clears the action's SaleEventTemplate when it leaves the set.
		/// </summary>
		private void detach_CreateSaleEventFromTemplateAction(PCreateSaleEventFromTemplateAction entity)
		{
			SendPropertyChanging();
			entity.SaleEventTemplate = null;
		}
		private ICollection<PCreateSaleEventFromTemplateAction> _CreateSaleEventFromTemplateAction;

		#endregion

		/// <summary>
		/// Kept equal to the code the constructor assigns to _Type.
		/// </summary>
		[NonSerialized]
		public static int PSaleEventTemplate_TypeId = 6;
	}
}
