/*
 * Represents a bank-deposit line of a cash receipt that is linked to a PReceivePaymentEvent.
 * Assigning OriginalEvent keeps both sides in step. It removes this line from the previous event's
 * CashReceiptEventBankDepositFromReceivePaymentLine collection, adds it to the new event's
 * collection, and sets OriginalEventId to the new event's RealId, or to null when cleared.
 * Assigning OriginalEventId on its own only changes the key.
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
	public class PCashReceiptEventBankDepositFromReceivePaymentLine : PCashReceiptEventBankDepositLine
	{
		private System.Int32? _OriginalEventId;
		private PReceivePaymentEvent _OriginalEvent;

		public PCashReceiptEventBankDepositFromReceivePaymentLine() 
		{
			this._OriginalEvent = null;

			// The base constructors set 3 and then 23 first; this assignment leaves the final type
			// code at 55.
			_Type = 55;
		}

		public PCashReceiptEventBankDepositFromReceivePaymentLine(ILazyLoader lazyLoader, ILoadInvoker loadInvoker) : this()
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
		public PReceivePaymentEvent OriginalEvent
		{
			get
			{
				// The loaders are injected only through the second constructor. Without them the
				// getter returns whatever the field already holds.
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
						// Clearing the field before Remove means that any path re-entering this
						// setter with null finds null and returns at the guard.
						_OriginalEvent = null;
						originalEventEntity.CashReceiptEventBankDepositFromReceivePaymentLine.Remove(this);
					}

					_OriginalEvent = value;					
					if (value != null)
					{
						value.CashReceiptEventBankDepositFromReceivePaymentLine.Add(this);
						// The key field is assigned directly, bypassing the OriginalEventId setter
						// and its own notification.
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
		public static int PCashReceiptEventBankDepositFromReceivePaymentLine_TypeId = 55;

	}
}
