using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using VALNEVIK.Huxley.Utilities.Context;
using Microsoft.EntityFrameworkCore.Infrastructure;

namespace VALNEVIK.Huxley.Presentation.Entities.EF
{
    /// <summary>
    /// Business Event Template
    /// </summary>
    [Serializable]
    public class PPurchaseEventTemplate : PBaseTransferEventTemplate, ICardedObject, IEFPresentationEntity
    {
		/// <summary>
		/// All class members
		/// </summary>	
		#region public class members		
		#region TypeId

		/// <summary>
		/// The type id of this entity type.
		/// </summary>
		[NonSerialized]
		public static int PPurchaseEventTemplate_TypeId = (int)BusinessEventTemplateType.PurchaseOrder;

		#endregion

        #endregion

        #region private class members
		/// <summary>
		/// Initializes a new instance of the <see cref="PPurchaseEventTemplate" /> class.
		/// </summary>
		public PPurchaseEventTemplate() : 
				base()
		{

			_ShippingMethod = null;
			_Term = null;
			// Adding to or removing from this set calls attach or detach, which sets or clears the
			// child's back-reference. That keeps both sides of the link in step.
			_BusinessEventLineTemplate = new NotifyingHashSet<PPurchaseEventLineTemplateBase>(this, attach_BusinessEventLineTemplate, detach_BusinessEventLineTemplate);
			_CreatePurchaseEventFromTemplateAction = new NotifyingHashSet<PCreatePurchaseEventFromTemplateAction>(this, attach_CreatePurchaseEventFromTemplateAction, detach_CreatePurchaseEventFromTemplateAction);

			// The type is set after the collections so it replaces any type given by the base
			// constructor.
			_Type = (int)BusinessEventTemplateType.PurchaseOrder;
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="PPurchaseEventTemplate" /> class.
		/// </summary>
		/// <param name="lazyLoader"></param>
		/// <param name="loadInvoker"></param>
		public PPurchaseEventTemplate(ILazyLoader lazyLoader,
		ILoadInvoker loadInvoker)
									: this()
        {
	        // The loader and invoker are set only after the collections exist, so nothing tries to
	        // load before they are in place.
	        _LazyLoader = lazyLoader;
		    _LoadInvoker = loadInvoker;
        }				
        #endregion

        #region Properties
		/// <summary>
		/// The comment.
		/// </summary>
		[Mapped]
		[StringLength(2000)]
		[Column("Comment")]
		public string Comment
		{
			get 
			{
				return _Comment;
			}
			set
			{
				// Assigning the same string raises no notifications. The 2000-character limit is
				// not checked in this setter.
				if (_Comment != value)
				{
					SendPropertyChanging();
					_Comment = value;
					SendPropertyChanged("Comment");
					(this as IEntityServices).ForceDetectChanges();
				}
			}
		}
		/// <summary>
		/// Foreign key to ShippingMethod table
		/// </summary>
		[Mapped]
		[Column("ShippingMethodId")]
		public int? ShippingMethodId
		{
			get 
			{
				return _ShippingMethodId;
			}
			set
			{
				// Setting only the id does not update the ShippingMethod reference or the method's
				// collection.
				if (!(_ShippingMethodId == value))
				{
					SendPropertyChanging();
					_ShippingMethodId = value;
					SendPropertyChanged("ShippingMethodId");
					(this as IEntityServices).ForceDetectChanges();
				}
			}
		}
		/// <summary>
		/// Foreign key to Term table
		/// </summary>
		[Mapped]
		[Column("TermsId")]
		public int? TermsId
		{
			get 
			{
				return _TermsId;
			}
			set
			{
				if (!(_TermsId == value))
				{
					SendPropertyChanging();
					_TermsId = value;
					SendPropertyChanged("TermsId");
					(this as IEntityServices).ForceDetectChanges();
				}
			}
		}
		/// <summary>
		/// The Supplier's Address where the goods should be sent to
		/// </summary>
		[Mapped]
		[StringLength(255)]
		[Column("Address")]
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
					_Address = (String)value;
					SendPropertyChanged("Address");
					(this as IEntityServices).ForceDetectChanges();
				}
			}
		}
		/// <summary>
		/// The delivery intention.
		/// </summary>
		[Mapped]
		[Column("DeliveryIntention")]
		public int? DeliveryIntention
		{
			get 
			{
				return _DeliveryIntention;
			}
			set
			{
				if (!(_DeliveryIntention == value))
				{
					SendPropertyChanging();
					_DeliveryIntention = (Int32?)value;
					SendPropertyChanged("DeliveryIntention");
					(this as IEntityServices).ForceDetectChanges();
				}
			}
		}
		[Mapped]
		public PShippingMethod ShippingMethod
		{
			get
			{
				// The string passed to the loader must stay equal to the property name.
				if (_LazyLoader != null)
					_LazyLoader.Load(this, "ShippingMethod");
				if (_LoadInvoker != null)
					_LoadInvoker.Invoke(_ShippingMethod);
				return _ShippingMethod;
			}
			set 
			{
				if (!ReferenceEquals(_ShippingMethod, value))
				{
					SendPropertyChanging();
					if (_ShippingMethod != null)
					{
						PShippingMethod previousShippingMethod = _ShippingMethod;
						// The field is cleared before the old method's Remove so that any callback
						// into this setter finds no previous value.
						_ShippingMethod = null;
						previousShippingMethod.PurchaseEventTemplate.Remove(this);
					}
					
					_ShippingMethod = (PShippingMethod)value;
					
					if (value != null)
					{
						// The template is registered on the new method and takes its foreign key
						// from the method's RealId.
						value.PurchaseEventTemplate.Add(this);
						_ShippingMethodId = (value as IEntityServices).RealId;
					}
					else
					{
						// Clearing the method also clears ShippingMethodId.
						_ShippingMethodId = null;
					}

					SendPropertyChanged("ShippingMethod");
					(this as IEntityServices).ForceDetectChanges();
				}
			}
		}
		[Mapped]
		public PTerm Term
		{
			get
			{
				if (_LazyLoader != null)
					_LazyLoader.Load(this, "Term");
				if (_LoadInvoker != null)
					_LoadInvoker.Invoke(_Term);
				return _Term;
			}
			set 
			{
				if (!ReferenceEquals(_Term, value))
				{
					SendPropertyChanging();
					if (_Term != null)
					{
						PTerm previousTerm = _Term;
						// The same order applies here: the field is cleared first to stop re-entry
						// from the old term's collection.
						_Term = null;
						previousTerm.PurchaseEventTemplate.Remove(this);
					}
					
					_Term = (PTerm)value;
					
					if (value != null)
					{
						value.PurchaseEventTemplate.Add(this);
						// TermsId is taken from the term's RealId, which keeps the id and the
						// reference in agreement.
						_TermsId = (value as IEntityServices).RealId;
					}
					else
					{
						_TermsId = null;
					}

					SendPropertyChanged("Term");
					(this as IEntityServices).ForceDetectChanges();
				}
			}
		}
		/// <summary>
		/// One to Many with PPurchaseEventLineTemplateBase
		/// </summary>
		[Mapped]
		public ICollection<PPurchaseEventLineTemplateBase> BusinessEventLineTemplate
		{
			get
			{
				if (_LazyLoader != null)
					_LazyLoader.Load(this, "BusinessEventLineTemplate");
				if (_LoadInvoker != null)
					_LoadInvoker.Invoke(_BusinessEventLineTemplate);
				return _BusinessEventLineTemplate;
			}
			set
			{
				// Replaces the whole collection. Items in the old set are not detached, so their
				// back-references stay as they were.
				_BusinessEventLineTemplate = value;
				
				//in EF LazyLoading proxy environment Collection may not yet be initialized
				//on accessing it, in this case we should not attempt to inject entity services as it
				//will be done later when proxy CreateCollection override is invoked
				(value as NotifyingHashSet<PPurchaseEventLineTemplateBase>)?.InjectEntityServices(this);
				(this as IEntityServices).ForceDetectChanges();
			}
		}				
		/// <summary>
		/// One to Many with PCreatePurchaseEventFromTemplateAction
		/// </summary>
		[Mapped]
		public ICollection<PCreatePurchaseEventFromTemplateAction> CreatePurchaseEventFromTemplateAction
		{
			get
			{
				if (_LazyLoader != null)
					_LazyLoader.Load(this, "CreatePurchaseEventFromTemplateAction");
				if (_LoadInvoker != null)
					_LoadInvoker.Invoke(_CreatePurchaseEventFromTemplateAction);
				return _CreatePurchaseEventFromTemplateAction;
			}
			set
			{
				_CreatePurchaseEventFromTemplateAction = value;
				
				//in EF LazyLoading proxy environment Collection may not yet be initialized
				//on accessing it, in this case we should not attempt to inject entity services as it
				//will be done later when proxy CreateCollection override is invoked
				(value as NotifyingHashSet<PCreatePurchaseEventFromTemplateAction>)?.InjectEntityServices(this);
				(this as IEntityServices).ForceDetectChanges();
			}
		}
		
        #endregion
        #region Attach, Detach
		private void attach_BusinessEventLineTemplate(PPurchaseEventLineTemplateBase entity)
		{
			// Called by the NotifyingHashSet when a line is added. Setting the back-reference then
			// makes the line's setter add it to the set, and the repeat add is assumed to be
			// absorbed by the set.
			SendPropertyChanging();
			entity.BusinessEventTemplate = this;
		}

		private void detach_BusinessEventLineTemplate(PPurchaseEventLineTemplateBase entity)
		{
			SendPropertyChanging();
			// Setting the back-reference to null makes the line's own setter clear its foreign
			// key.
			entity.BusinessEventTemplate = null;
		}
		private void attach_CreatePurchaseEventFromTemplateAction(PCreatePurchaseEventFromTemplateAction entity)
		{
			SendPropertyChanging();
			// Links the action back to this template whenever the set gains it.
			entity.PurchaseEventTemplate = this;
		}

		private void detach_CreatePurchaseEventFromTemplateAction(PCreatePurchaseEventFromTemplateAction entity)
		{
			SendPropertyChanging();
			// Unlinks the action when the set drops it.
			entity.PurchaseEventTemplate = null;
		}
		#endregion
        #region Fields
#pragma warning disable 1591		
        private String _Comment;
        private Int32? _ShippingMethodId;
        private Int32? _TermsId;
        private String _Address;
        private Int32? _DeliveryIntention;
        private PShippingMethod _ShippingMethod;
        private PTerm _Term;
        private ICollection<PPurchaseEventLineTemplateBase> _BusinessEventLineTemplate;
        private ICollection<PCreatePurchaseEventFromTemplateAction> _CreatePurchaseEventFromTemplateAction;
#pragma warning restore 1591
        #endregion

    }
}
