/*
 * Represents a bank-deposit line of a cash receipt that is linked to a PTransferMoneyEvent through
 * a nullable key and a lazily loaded navigation. Unlike the other deposit lines, its OriginalEvent
 * setter updates no collection on either the old or the new event. It only stores the reference
 * and copies RealId into OriginalEventId, or null.
 */
using System;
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
	public class PCashReceiptEventBankDepositFromTransferMoneyLine : PCashReceiptEventBankDepositLine
	{
		private System.Int32? _OriginalEventId;
		private PTransferMoneyEvent _OriginalEvent;

		public PCashReceiptEventBankDepositFromTransferMoneyLine() 
		{
			this._OriginalEvent = null;

			// The constructor chain sets 3, then 23, and this line leaves the code at 78.
			_Type = 78;
		}

		public PCashReceiptEventBankDepositFromTransferMoneyLine(ILazyLoader lazyLoader, ILoadInvoker loadInvoker) : this()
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
		public PTransferMoneyEvent OriginalEvent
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
					// No collection on the previous or the new PTransferMoneyEvent is changed
					// here.
					_OriginalEvent = value;
					// OriginalEventId is updated after this notification. A handler that reads the
					// key during the notification still sees the previous id.
					SendPropertyChanged("OriginalEvent");

					if (value != null)
					{
						_OriginalEventId = ((IEntityServices)value).RealId;
					}
					else
					{
						_OriginalEventId = null;
					}
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		[NonSerialized]
		public static int PCashReceiptEventBankDepositFromTransferMoneyLine_TypeId = 78;

	}
}
