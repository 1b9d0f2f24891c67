/*
 * Represents a cash-receipt event template. It links to a PAccount and a PPaymentDetails through
 * nullable keys and lazily loaded navigations, and it owns two collections. The navigation setters
 * keep the other side's collection in step (Account.CashReceiptEventTemplate and
 * PaymentDetails.BusinessEventTemplate) and copy RealId into the matching key. The two collections
 * are NotifyingHashSets built with attach and detach callbacks. Those callbacks set the
 * back-reference on each line template or action, and for line templates that assignment runs
 * through PCashReceiptEventLineTemplateBase.BusinessEventTemplate.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Security.Cryptography;
using VALNEVIK.Huxley.Utilities;
using VALNEVIK.Huxley.Utilities.Context;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.ChangeTracking;
using Microsoft.EntityFrameworkCore.Infrastructure;
using VALNEVIK.Huxley.API;
namespace VALNEVIK.Huxley.Presentation.Entities.EF
{
	[Serializable]
	public class PCashReceiptEventTemplate : PBaseTransferEventTemplate
	{
		/// <summary>
		/// This key is updated by the Account setter. Assigning it directly leaves _Account
		/// unchanged.
		/// </summary>
		private System.Int32? _AccountId;
		private System.Int32? _PaymentDetailsId;
		private PPaymentDetails _PaymentDetails;
		private PAccount _Account;
		private ICollection<PCashReceiptEventLineTemplateBase> _BusinessEventLineTemplate;
		private ICollection<PCreateCashReceiptEventFromTemplateAction> _CreateCashReceiptEventFromTemplateAction;

		public PCashReceiptEventTemplate() 
		{
			this._PaymentDetails = null;
			this._Account = null;
			// The set receives this template plus the attach and detach methods below, which point
			// each line template back at this template.
			_BusinessEventLineTemplate = new NotifyingHashSet<PCashReceiptEventLineTemplateBase>(this, attach_BusinessEventLineTemplate, detach_BusinessEventLineTemplate);
			_CreateCashReceiptEventFromTemplateAction = new NotifyingHashSet<PCreateCashReceiptEventFromTemplateAction>(this, attach_CreateCashReceiptEventFromTemplateAction, detach_CreateCashReceiptEventFromTemplateAction);

			// The code 5 set here is the same value as PCashReceiptEventTemplate_TypeId below.
			_Type = 5;
		}

		public PCashReceiptEventTemplate(ILazyLoader lazyLoader, ILoadInvoker loadInvoker) : this()
		{
			_LazyLoader = lazyLoader;
			_LoadInvoker = loadInvoker;
		}

		[System.ComponentModel.DataAnnotations.Schema.Column("AccountId")]
		[Mapped()]
		public System.Int32? AccountId
		{
			get
			{
				return this._AccountId;
			}
			set
			{
				if (_AccountId != value)
				{
					this.SendPropertyChanging();
					this._AccountId = value;
					SendPropertyChanged("AccountId");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		[System.ComponentModel.DataAnnotations.Schema.Column("PaymentDetailsId")]
		[Mapped()]
		public System.Int32? PaymentDetailsId
		{
			get
			{
				return this._PaymentDetailsId;
			}
			set
			{
				if (_PaymentDetailsId != value)
				{
					this.SendPropertyChanging();
					this._PaymentDetailsId = value;
					SendPropertyChanged("PaymentDetailsId");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		[Mapped()]
		public PPaymentDetails PaymentDetails
		{
			get
			{
				// When the parameterless constructor was used, both loader calls are skipped and
				// the field is returned as is.
				_LazyLoader?.Load(this, nameof(PaymentDetails));
				_LoadInvoker?.Invoke(_PaymentDetails);
				return _PaymentDetails;

			}
			set
			{
				if (_PaymentDetails != value)
				{
					SendPropertyChanging();
					var paymentDetailsEntity = _PaymentDetails;
					if (paymentDetailsEntity != null)
					{
						// The field is nulled before Remove, so a re-entry with null stops at the
						// inequality check.
						_PaymentDetails = null;
						paymentDetailsEntity.BusinessEventTemplate.Remove(this);
					}

					_PaymentDetails = value;					
					if (value != null)
					{
						value.BusinessEventTemplate.Add(this);
						// The key is set on the field, so only the PaymentDetails notification is
						// raised.
						_PaymentDetailsId = ((IEntityServices)value).RealId;
					}
					else
					{
						_PaymentDetailsId = null;
					}

					SendPropertyChanged("PaymentDetails");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		[Mapped()]
		public PAccount Account
		{
			get
			{
				_LazyLoader?.Load(this, nameof(Account));
				_LoadInvoker?.Invoke(_Account);
				return _Account;

			}
			set
			{
				if (_Account != value)
				{
					SendPropertyChanging();
					var accountEntity = _Account;
					// The field is cleared before removing this template from the old account's
					// CashReceiptEventTemplate collection. That way a re-entry with null ends at
					// the guard.
					if (accountEntity != null)
					{
						_Account = null;
						accountEntity.CashReceiptEventTemplate.Remove(this);
					}

					_Account = value;					
					if (value != null)
					{
						value.CashReceiptEventTemplate.Add(this);
						// AccountId follows the new account's RealId without a separate AccountId
						// notification.
						_AccountId = ((IEntityServices)value).RealId;
					}
					else
					{
						_AccountId = null;
					}

					SendPropertyChanged("Account");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		[Mapped()]
		public ICollection<PCashReceiptEventLineTemplateBase> BusinessEventLineTemplate
		{
			get
			{
				_LazyLoader?.Load(this, nameof(BusinessEventLineTemplate));
				_LoadInvoker?.Invoke(_BusinessEventLineTemplate);
				return _BusinessEventLineTemplate;

			}
			set
			{
				// Replacing the set does not change the back-reference of any line template in
				// either the old or the new set. A set that is not a NotifyingHashSet gets no
				// entity services.
				_BusinessEventLineTemplate = value;
				(value as NotifyingHashSet<PCashReceiptEventLineTemplateBase>)?.InjectEntityServices(this);
				((IEntityServices)this).ForceDetectChanges();
			}
		}

		[Mapped()]
		public ICollection<PCreateCashReceiptEventFromTemplateAction> CreateCashReceiptEventFromTemplateAction
		{
			get
			{
				_LazyLoader?.Load(this, nameof(CreateCashReceiptEventFromTemplateAction));
				_LoadInvoker?.Invoke(_CreateCashReceiptEventFromTemplateAction);
				return _CreateCashReceiptEventFromTemplateAction;

			}
			set
			{
				// As with the line-template set, a replacement that is not a NotifyingHashSet is
				// stored without InjectEntityServices.
				_CreateCashReceiptEventFromTemplateAction = value;
				(value as NotifyingHashSet<PCreateCashReceiptEventFromTemplateAction>)?.InjectEntityServices(this);
				((IEntityServices)this).ForceDetectChanges();
			}
		}

		/// <summary>
		/// Assigning this template runs the line template's setter. That setter removes the line
		/// from any previous template's set, adds it to this template's BusinessEventLineTemplate,
		/// and sets BusinessEventTemplateId to this template's RealId.
		/// </summary>
		private void attach_BusinessEventLineTemplate(PCashReceiptEventLineTemplateBase entity)
		{
			SendPropertyChanging();
			entity.BusinessEventTemplate = this;
		}

		private void detach_BusinessEventLineTemplate(PCashReceiptEventLineTemplateBase entity)
		{
			SendPropertyChanging();
			// Setting null makes the line template's setter remove it from this set and clear its
			// BusinessEventTemplateId.
			entity.BusinessEventTemplate = null;
		}

		private void attach_CreateCashReceiptEventFromTemplateAction(PCreateCashReceiptEventFromTemplateAction entity)
		{
			SendPropertyChanging();
			// This points the action at this template through the action's own
			// CashReceiptEventTemplate property.
			entity.CashReceiptEventTemplate = this;
		}

		private void detach_CreateCashReceiptEventFromTemplateAction(PCreateCashReceiptEventFromTemplateAction entity)
		{
			SendPropertyChanging();
			entity.CashReceiptEventTemplate = null;
		}

		/// <summary>
		/// Holds the same 5 that the constructor assigns to _Type.
		/// </summary>
		[NonSerialized]
		public static int PCashReceiptEventTemplate_TypeId = 5;

	}
}
