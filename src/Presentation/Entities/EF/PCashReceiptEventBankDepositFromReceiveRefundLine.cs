/*
 * Represents a bank-deposit line of a cash receipt that is linked to a PReceiveRefundEvent. It
 * stores both a nullable foreign key and a lazily loaded navigation. The OriginalEvent setter
 * keeps the refund event's CashReceiptEventBankDepositFromReceiveRefundLine collection consistent
 * by removing from the old event and adding to the new one, then copies RealId into the key.
 * Changing OriginalEventId directly leaves the navigation untouched.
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
	public class PCashReceiptEventBankDepositFromReceiveRefundLine : PCashReceiptEventBankDepositLine
	{
		private System.Int32? _OriginalEventId;
		private PReceiveRefundEvent _OriginalEvent;

		public PCashReceiptEventBankDepositFromReceiveRefundLine() 
		{
			this._OriginalEvent = null;

			// The code becomes 68 after the base constructors have set 3 and then 23.
			_Type = 68;
		}

		public PCashReceiptEventBankDepositFromReceiveRefundLine(ILazyLoader lazyLoader, ILoadInvoker loadInvoker) : this()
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
				// Equal values, including null replacing null, return early without any
				// notification.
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
		public PReceiveRefundEvent OriginalEvent
		{
			get
			{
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
						// The field is nulled first so that a Remove leading back into this setter
						// with null stops at the inequality check.
						_OriginalEvent = null;
						originalEventEntity.CashReceiptEventBankDepositFromReceiveRefundLine.Remove(this);
					}

					_OriginalEvent = value;					
					if (value != null)
					{
						value.CashReceiptEventBankDepositFromReceiveRefundLine.Add(this);
						// RealId of the new event becomes the key. The key is set on the field, so
						// only the OriginalEvent notification below is raised.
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
		public static int PCashReceiptEventBankDepositFromReceiveRefundLine_TypeId = 68;

	}
}
