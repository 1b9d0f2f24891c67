/*
 * Models a withheld tax transaction component, a subtype stored with discriminator 3, that belongs
 * to one account. The Account setter keeps three things in step: the old and new accounts'
 * WithheldTaxTransactionComponent collections, the AccountId field and the notifications.
 * AccountId can also be set on its own, and doing so does not change the Account reference.
 */
namespace VALNEVIK.Huxley.Presentation.Entities.EF
{
    using System;
    using System.Collections.Generic;

    using Microsoft.EntityFrameworkCore.Infrastructure;

    using VALNEVIK.Huxley.API;
    using VALNEVIK.Huxley.API.Core;
    using VALNEVIK.Huxley.Presentation.API;
    using VALNEVIK.Huxley.Utilities.Context;
    
	[Serializable]
    public class PWithheldComponent : PTaxTransactionComponent
    {
        [NonSerialized]
        public static int PWithheldComponent_TypeId = 3;

    	private int _AccountId;
    	private PAccount _Account;
    	public PWithheldComponent() : base()
        {
            this._Account = null;
                // Fixes the inherited discriminator at 3 for this subtype.
                this._Type = 3;
        }

public PWithheldComponent(ILazyLoader lazyLoader, VALNEVIK.Huxley.Utilities.Context.ILoadInvoker loadInvoker) : this()
        {
            this._LazyLoader = lazyLoader;
            this._LoadInvoker = loadInvoker;
        }

		/// <summary>
		/// Foreign Key Reference to PAccount
		/// </summary>
		[Mapped]
		[System.ComponentModel.DataAnnotations.Schema.Column("AccountId")]
		public int AccountId
		{
			get
			{
				return this._AccountId;
			}
			set
			{
				if (this._AccountId != value)
				{
					this.SendPropertyChanging();
					this._AccountId = value;
					this.SendPropertyChanged("AccountId");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}
    	
		[Mapped]
		public PAccount Account
		{
			get
			{
				if (this._LazyLoader != null)
				{
					this._LazyLoader.Load(this, "Account");
				}
				if (this._LoadInvoker != null)
				{
					this._LoadInvoker.Invoke((object)this._Account);
				}
				return this._Account;
			}
			set
			{
				var previousValue = this._Account;
				if (previousValue != value)
				{
					this.SendPropertyChanging();
					if (previousValue != null)
					{
						// The field is cleared before Remove. If the removal calls back into this
						// setter, the old value then compares equal to the new value and the
						// setter does nothing.
						this._Account = null;
						previousValue.WithheldTaxTransactionComponent.Remove(this);
					}
					this._Account = value;
					if (value != null)
					{
						value.WithheldTaxTransactionComponent.Add(this);
						// AccountId is written straight to the field from the account's RealId at
						// this moment, so no AccountId change event is raised.
						this._AccountId = ((IEntityServices)value).RealId;
			    }
			    else
			    {
						// Clearing the account resets AccountId to 0.
						this._AccountId = 0;
			        }
					this.SendPropertyChanged("Account");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}
    }
}
