/*
 * Represents a claimable tax-transaction component, adding an account link to the inherited
 * PTaxTransactionComponent. The Account setter keeps the account's
 * ClaimableTaxTransactionComponent collection and AccountId in step, raising events and forcing
 * change detection like the other entities.
 */
namespace VALNEVIK.Huxley.Presentation.Entities.EF
{
	using System;
	using System.Collections.Generic;
	using System.ComponentModel.DataAnnotations;
	using System.ComponentModel.DataAnnotations.Schema;
	using System.Data.Common;
	using System.Data.SqlTypes;
	using Microsoft.EntityFrameworkCore;
	using Microsoft.EntityFrameworkCore.Infrastructure;
	using VALNEVIK.Huxley.Utilities.Context;

	/// <summary>
	/// Inherits <see cref="PTaxTransactionComponent" />, Represents a ClaimableComponent object.	
	/// </summary>
	[Serializable]
	public class PClaimableComponent : PTaxTransactionComponent
	{
		/// <summary>
		/// This is the type code for this subclass; the constructor writes the same value 2 into
		/// the inherited _Type.
		/// </summary>
		[NonSerialized]
		public static int PClaimableComponent_TypeId = 2;


		int _AccountId;
		PAccount _Account;

		public PClaimableComponent()
		{
			_Account=null;
			_Type=2;
		}

		public PClaimableComponent(ILazyLoader lazyLoader, ILoadInvoker loadInvoker) : this()
		{
			this._LazyLoader = lazyLoader;
			this._LoadInvoker = loadInvoker;
		}

		[Mapped]
		[Column("AccountId")]
		public int AccountId
		{
			get { return _AccountId; }
			set { if(_AccountId != value) { SendPropertyChanging(); _AccountId = value; SendPropertyChanged("AccountId"); ((IEntityServices)this).ForceDetectChanges(); } }
		}

		[Mapped]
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
				PAccount accountold = this._Account;
				if (accountold != value)
				{
					this.SendPropertyChanging();
					// The old link is nulled before removal from the old account's collection, so
					// a re-entrant null assignment is a no-op.
					if (accountold != null)
					{
						this._Account = null;
						accountold.ClaimableTaxTransactionComponent.Remove(this);
					}
					this._Account = value; if (value != null)
					{
						value.ClaimableTaxTransactionComponent.Add(this);
						_AccountId = ((IEntityServices)value).RealId;
					}
					else
					{
						_AccountId = default(int);
					}
					this.SendPropertyChanged("Account");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}
	}
}
