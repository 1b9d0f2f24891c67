/*
 * Models a cash payment template: a link to an account, settings for cheque, delivery and address,
 * and collections of line templates and of create-from-template actions. Both collections start as
 * NotifyingHashSet instances, each given this template and a pair of attach and detach methods
 * that set or clear a member's reference back to this template. Scalar setters act only on a real
 * change. The Account setter moves this template between accounts' CashPaymentEventTemplate
 * collections and copies the account's RealId into AccountId.
 */
namespace VALNEVIK.Huxley.Presentation.Entities.EF
{
	using System;
	using System.Collections.Generic;
	
	using Microsoft.EntityFrameworkCore.Infrastructure;
	
	using System.ComponentModel.DataAnnotations;
	using System.ComponentModel.DataAnnotations.Schema;
	using System.Data.SqlTypes;
	using System.Data.SqlClient;
    using VALNEVIK.Huxley.Utilities.Context;

    [Serializable]
    public class PCashPaymentEventTemplate : PBaseTransferEventTemplate
    {
		#region Private/Protected Fields
    
        private PAccount _Account;

        private int? _AccountId;

        private bool _ChequeAlreadyPrinted;

        private int? _DeliveryIntention;

        private string _Address;

        private ICollection<PCashPaymentEventLineTemplateBase> _BusinessEventLineTemplate;

        private ICollection<PCreateCashPaymentEventFromTemplateAction> _CreateCashPaymentEventFromTemplateAction;

		#endregion
		
        #region Ctor
		
        public PCashPaymentEventTemplate() : base()
        {
        	_Account = null;
        	// Each set gets this template as owner together with the attach and detach methods
        	// defined below for its element type.
        	_BusinessEventLineTemplate = new NotifyingHashSet<PCashPaymentEventLineTemplateBase>(this, attach_BusinessEventLineTemplate, detach_BusinessEventLineTemplate);;
        	_CreateCashPaymentEventFromTemplateAction = new NotifyingHashSet<PCreateCashPaymentEventFromTemplateAction>(this, attach_CreateCashPaymentEventFromTemplateAction, detach_CreateCashPaymentEventFromTemplateAction);;
        	this._Type = 4;
		}
		
        public PCashPaymentEventTemplate(ILazyLoader lazyLoader, ILoadInvoker loadInvoker) 
            : this()
        {
            _LazyLoader = lazyLoader;
            _LoadInvoker = loadInvoker;
        }
		
		#endregion
		
		#region Properties
	
		[System.NonSerialized]
		public static int PCashPaymentEventTemplate_TypeId = 4;
		
		#region Mapped to Database Columns
		
		[Column("AccountId")]
		[Mapped] 
		public int? AccountId
		{
			get
			{
				return _AccountId;
			}
			
			set
			{
				if (_AccountId != value)
				{
					SendPropertyChanging();
					_AccountId = value;
					SendPropertyChanged("AccountId");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}
		
		[Column("ChequeAlreadyPrinted")]
		[Mapped] 
		public bool ChequeAlreadyPrinted
		{
			get
			{
				return _ChequeAlreadyPrinted;
			}
			
			set
			{
				if (_ChequeAlreadyPrinted != value)
				{
					SendPropertyChanging();
					_ChequeAlreadyPrinted = value;
					SendPropertyChanged("ChequeAlreadyPrinted");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}
		
		[Column("DeliveryIntention")]
		[Mapped] 
		public int? DeliveryIntention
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
		
		/// <summary>
		/// The 255-character limit is declared through StringLength. The setter's != compares
		/// string values, so assigning an equal string, even as a different instance, raises no
		/// notification.
		/// </summary>
		[StringLength(255)]
		[Column("Address")]
		[Mapped] 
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
		
		[Mapped]
		public PAccount Account
		{
			get
			{
				_LazyLoader?.Load(this, "Account");
				_LoadInvoker?.Invoke(_Account);
				return _Account;
			}
			
			set
			{
				var old = _Account;
				if (old != value)
				{
					SendPropertyChanging();
					// Clearing _Account before Remove lets a callback that resets Account to null
					// see no change and stop.
					if (old != null)
					{
						_Account = null;
						old.CashPaymentEventTemplate.Remove(this);
					}
					_Account = value;
					if (value != null)
					{
						value.CashPaymentEventTemplate.Add(this);
						_AccountId = (value as IEntityServices).RealId;
					}
					else
						_AccountId = null;

					SendPropertyChanged("Account");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}
		
		[Mapped]
		public ICollection<PCashPaymentEventLineTemplateBase> BusinessEventLineTemplate
		{
			get
			{
				// When a lazy loader was supplied, it loads the collection before the load invoker
				// receives it. Without loaders, the getter returns the current set unchanged.
				_LazyLoader?.Load(this, "BusinessEventLineTemplate");
				_LoadInvoker?.Invoke(_BusinessEventLineTemplate);
				return _BusinessEventLineTemplate;
			}
			
			set
			{
				// The new set is stored as given. Only a NotifyingHashSet has this template
				// injected; any other collection type is kept without that step.
				_BusinessEventLineTemplate = value;
				(value as NotifyingHashSet<PCashPaymentEventLineTemplateBase>)?.InjectEntityServices(this);
				((IEntityServices)this).ForceDetectChanges();
			}
		}
		
		[Mapped]
		public ICollection<PCreateCashPaymentEventFromTemplateAction> CreateCashPaymentEventFromTemplateAction
		{
			get
			{
				_LazyLoader?.Load(this, "CreateCashPaymentEventFromTemplateAction");
				_LoadInvoker?.Invoke(_CreateCashPaymentEventFromTemplateAction);
				return _CreateCashPaymentEventFromTemplateAction;
			}
			
			set
			{
				_CreateCashPaymentEventFromTemplateAction = value;
				(value as NotifyingHashSet<PCreateCashPaymentEventFromTemplateAction>)?.InjectEntityServices(this);
				((IEntityServices)this).ForceDetectChanges();
			}
		}

		#endregion
		
		#endregion
		
		#region Private/Protected Methods
	
		/// <summary>
		/// Announces a change on this template, then sets the line's back reference. If the line
		/// already points here, that setter finds no change and does nothing more.
		/// </summary>
		private void attach_BusinessEventLineTemplate(PCashPaymentEventLineTemplateBase entity)
		{
			{
				SendPropertyChanging();
				entity.BusinessEventTemplate = this;
			}
		}

		/// <summary>
		/// Clears the line's back reference. When the line did point at a template, that setter
		/// also removes it from the template's set and nulls BusinessEventTemplateId.
		/// </summary>
		private void detach_BusinessEventLineTemplate(PCashPaymentEventLineTemplateBase entity)
		{
			{
				SendPropertyChanging();
				entity.BusinessEventTemplate = null;
			}
		}

		/// <summary>
		/// Does for a create-from-template action what the line-template attach does: it points the
		/// action's CashPaymentEventTemplate at this template after announcing the change.
		/// </summary>
		private void attach_CreateCashPaymentEventFromTemplateAction(PCreateCashPaymentEventFromTemplateAction entity)
		{
			{
				SendPropertyChanging();
				entity.CashPaymentEventTemplate = this;
			}
		}

		/// <summary>
		/// Clears the action's CashPaymentEventTemplate, announcing a change on this template
		/// first.
		/// </summary>
		private void detach_CreateCashPaymentEventFromTemplateAction(PCreateCashPaymentEventFromTemplateAction entity)
		{
			{
				SendPropertyChanging();
				entity.CashPaymentEventTemplate = null;
			}
		}
		
		#endregion
	}
}
