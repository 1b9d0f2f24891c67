/*
 * Represents a bank-deposit line of a cash receipt that is linked to a PSaleEvent. It holds a
 * nullable key and a lazily loaded navigation. Setting OriginalEvent detaches this line from the
 * former sale event's CashReceiptEventBankDepositFromSaleLine collection, attaches it to the new
 * one, and derives OriginalEventId from the new event's RealId. Setting the key by itself does not
 * touch the navigation.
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
	public class PCashReceiptEventBankDepositFromSaleLine : PCashReceiptEventBankDepositLine
	{
		private System.Int32? _OriginalEventId;
		private PSaleEvent _OriginalEvent;

		public PCashReceiptEventBankDepositFromSaleLine() 
		{
			this._OriginalEvent = null;

			// The final type code is 50; the base constructors set 3 and then 23 before this line
			// runs.
			_Type = 50;
		}

		public PCashReceiptEventBankDepositFromSaleLine(ILazyLoader lazyLoader, ILoadInvoker loadInvoker) : this()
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
		public PSaleEvent OriginalEvent
		{
			get
			{
				// Both loader calls are skipped when the object was built with the parameterless
				// constructor.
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
						// The field is emptied before Remove, so re-entry into this setter with
						// null ends at the guard.
						_OriginalEvent = null;
						originalEventEntity.CashReceiptEventBankDepositFromSaleLine.Remove(this);
					}

					_OriginalEvent = value;					
					if (value != null)
					{
						value.CashReceiptEventBankDepositFromSaleLine.Add(this);
						// Assigning to the field instead of the property avoids a second,
						// OriginalEventId change notification.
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
		public static int PCashReceiptEventBankDepositFromSaleLine_TypeId = 50;

	}
}
