/*
 * Common base for cash-receipt lines. It ties each line to its parent PCashReceiptEvent through
 * ParentBusinessEventId and a lazily loaded BusinessEvent. The BusinessEvent setter moves this
 * line between the parent events' BusinessEventLine collections and keeps the key equal to the new
 * parent's RealId, or null. Subclasses change only the type code that this constructor first sets
 * to 3.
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
	public class PCashReceiptEventLineBase : PBusinessEventLine
	{
		private System.Int32? _ParentBusinessEventId;
		private PCashReceiptEvent _BusinessEvent;

		public PCashReceiptEventLineBase() 
		{
			this._BusinessEvent = null;

			// Subclass constructors run after this one and overwrite the 3 with their own code.
			_Type = 3;
		}

		public PCashReceiptEventLineBase(ILazyLoader lazyLoader, ILoadInvoker loadInvoker) : this()
		{
			_LazyLoader = lazyLoader;
			_LoadInvoker = loadInvoker;
		}

		[System.ComponentModel.DataAnnotations.Schema.Column("ParentBusinessEventId")]
		[Mapped()]
		public System.Int32? ParentBusinessEventId
		{
			get
			{
				return this._ParentBusinessEventId;
			}
			set
			{
				if (_ParentBusinessEventId != value)
				{
					this.SendPropertyChanging();
					this._ParentBusinessEventId = value;
					SendPropertyChanged("ParentBusinessEventId");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		[Mapped()]
		public PCashReceiptEvent BusinessEvent
		{
			get
			{
				// The loaders exist only when the second constructor was used. Otherwise the
				// getter just returns the field.
				_LazyLoader?.Load(this, nameof(BusinessEvent));
				_LoadInvoker?.Invoke(_BusinessEvent);
				return _BusinessEvent;

			}
			set
			{
				if (_BusinessEvent != value)
				{
					SendPropertyChanging();
					var businessEventEntity = _BusinessEvent;
					if (businessEventEntity != null)
					{
						// The field is nulled before Remove. If removal re-enters this setter with
						// null, the inequality check ends it.
						_BusinessEvent = null;
						businessEventEntity.BusinessEventLine.Remove(this);
					}

					_BusinessEvent = value;					
					if (value != null)
					{
						value.BusinessEventLine.Add(this);
						// The key is written to the field, so only the BusinessEvent notification
						// is raised, not a ParentBusinessEventId one.
						_ParentBusinessEventId = ((IEntityServices)value).RealId;
					}
					else
					{
						_ParentBusinessEventId = null;
					}

					SendPropertyChanged("BusinessEvent");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		[NonSerialized]
		public static IEnumerable<int> PCashReceiptEventLineBase_TypeIds = new List<int> {3, 5, 6, 23, 35, 36, 48, 49, 50, 51, 52, 53, 54, 55, 56, 65, 68, 78};

	}
}
