/*
 * Specialises the identifier-sequence entity for accounts. It fixes the inherited type value at 2
 * and adds a nullable account link. The link's setter keeps the account's
 * AccountIdentifierSequence collection and the AccountId key in step.
 */
using System;
using Microsoft.EntityFrameworkCore.Infrastructure;
using System.ComponentModel.DataAnnotations.Schema;
using VALNEVIK.Huxley.Utilities;
using VALNEVIK.Huxley.Utilities.Context;

namespace VALNEVIK.Huxley.Presentation.Entities.EF
{	
	[Serializable]
	public class PAccountIdentifierSequence : PIdentifierSequence
	{
		[NonSerialized]
		public static int PAccountIdentifierSequence_TypeId = 2;
		private int? _AccountId;
		private PAccount _Account;

		public PAccountIdentifierSequence()
		{
			_Account = null;
			// Matches PAccountIdentifierSequence_TypeId, so the two values move together.
			_Type = 2;
		}

		public PAccountIdentifierSequence(ILazyLoader lazyLoader, ILoadInvoker loadInvoker) : this()
		{
			// The loader fields come from the base class; this constructor only fills them.
			_LazyLoader = lazyLoader;
			_LoadInvoker = loadInvoker;
		}
		[Mapped]
		[Column(@"AccountId")]
		public int? AccountId
		{
			get
			{
				return _AccountId;
			}
			set
			{
				if ((_AccountId != value))
				{
					this.SendPropertyChanging();
					_AccountId = value;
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
				if (_LazyLoader != null)
					_LazyLoader.Load(this, "Account");
				if (_LoadInvoker != null)
					_LoadInvoker.Invoke(_Account);
				return _Account;
			}
			set
			{
				var previousEntity = _Account;
				if (previousEntity != value)
				{
					this.SendPropertyChanging();					
					if (previousEntity != null)
					{
						// The link is cleared before Remove so the old account's collection update
						// sees this entity already detached.
						_Account = null;
						previousEntity.AccountIdentifierSequence.Remove(this);						
					}
					_Account = value;
					if (value != null)
					{
						value.AccountIdentifierSequence.Add(this);
						_AccountId = ((IEntityServices)value).RealId;
					}
					else
					{
						// Because the key is nullable here, detaching leaves AccountId null rather
						// than 0.
						_AccountId = default(int?);
					}
					this.SendPropertyChanged("Account");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}
	}
}
