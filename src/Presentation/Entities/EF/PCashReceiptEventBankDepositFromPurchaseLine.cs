/*
 * Represents a bank-deposit line of a cash receipt that is linked to a PPurchaseEvent. It keeps a
 * nullable foreign key and a lazily loaded navigation in step. Setting OriginalEvent moves this
 * line from the old event's CashReceiptEventBankDepositFromPurchaseLine collection to the new one
 * and copies the new event's RealId into OriginalEventId. Setting OriginalEventId alone does not
 * change the navigation field.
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
	public class PCashReceiptEventBankDepositFromPurchaseLine : PCashReceiptEventBankDepositLine
	{
		private System.Int32? _OriginalEventId;
		private PPurchaseEvent _OriginalEvent;

		public PCashReceiptEventBankDepositFromPurchaseLine() 
		{
			this._OriginalEvent = null;

			// This runs after the base constructors, so the type code goes 3
			// (PCashReceiptEventLineBase), then 23 (PCashReceiptEventBankDepositLine), and ends as
			// 51.
			_Type = 51;
		}

		public PCashReceiptEventBankDepositFromPurchaseLine(ILazyLoader lazyLoader, ILoadInvoker loadInvoker) : this()
		{
			_LazyLoader = lazyLoader;
			_LoadInvoker = loadInvoker;
		}

		[System.ComponentModel.DataAnnotations.Schema.Column("OriginalEventId")]
		[Mapped()]
		public System.Int32? OriginalEventId
		{
			get
			{
				return this._OriginalEventId;
			}
			set
			{
				if (_OriginalEventId != value)
				{
					this.SendPropertyChanging();
					this._OriginalEventId = value;
					SendPropertyChanged("OriginalEventId");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		[Mapped()]
		public PPurchaseEvent OriginalEvent
		{
			get
			{
				// With the parameterless constructor both loaders are null, so the getter only
				// returns the field.
				_LazyLoader?.Load(this, nameof(OriginalEvent));
				_LoadInvoker?.Invoke(_OriginalEvent);
				return _OriginalEvent;

			}
			set
			{
				if (_OriginalEvent != value)
				{
					SendPropertyChanging();
					var originalEventEntity = _OriginalEvent;
					if (originalEventEntity != null)
					{
						// The field is cleared before Remove. If the removal comes back into this
						// setter with null, the inequality check then stops it.
						_OriginalEvent = null;
						originalEventEntity.CashReceiptEventBankDepositFromPurchaseLine.Remove(this);
					}

					_OriginalEvent = value;					
					if (value != null)
					{
						value.CashReceiptEventBankDepositFromPurchaseLine.Add(this);
						// The id is written straight to the field, so no separate OriginalEventId
						// notification is raised.
						_OriginalEventId = ((IEntityServices)value).RealId;
					}
					else
					{
						_OriginalEventId = null;
					}

					SendPropertyChanged("OriginalEvent");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		[NonSerialized]
		public static int PCashReceiptEventBankDepositFromPurchaseLine_TypeId = 51;

	}
}
