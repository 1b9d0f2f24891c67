/*
 * Entity Framework line entity that belongs to a sale event, linked both by the nullable
 * ParentBusinessEventId column and by the BusinessEvent reference. Each setter skips an unchanged
 * value, raises changing and changed notices around the write, and then forces change detection.
 * The reference setter also moves the line between the parents' BusinessEventLine collections and
 * copies the new parent's RealId into the key column.
 */
namespace VALNEVIK.Huxley.Presentation.Entities.EF
{
	using System;
	using System.Collections.Generic;
	using System.ComponentModel.DataAnnotations;
	using System.ComponentModel.DataAnnotations.Schema;
	using System.Data.SqlTypes;
	using Microsoft.EntityFrameworkCore;
	using Microsoft.EntityFrameworkCore.Infrastructure;
	using VALNEVIK.Huxley.API;
	using VALNEVIK.Huxley.Utilities.Context;

	[Serializable]
	public class PSaleEventLineBase : PBusinessEventLine
	{
		public PSaleEventLineBase()
		{
			_BusinessEvent = default;

			// Derived constructors run this body first and then overwrite the code, so a
			// PSaleEventSubTotalLine ends up with 21.
			_Type = 9;
		}

		public PSaleEventLineBase(ILazyLoader lazyLoader, ILoadInvoker loadInvoker)
				: this()
		{
			_LazyLoader = lazyLoader;
			_LoadInvoker = loadInvoker;
		}

		// --------------------------
		#region Column Properties
		// --------------------------

		[Mapped]
		[Column("ParentBusinessEventId")]
		public int? ParentBusinessEventId
		{
			get => _ParentBusinessEventId;

			set
			{
				// An equal value returns at once, raising no notice and no change detection.
				if (_ParentBusinessEventId != value)
				{
					SendPropertyChanging();

					_ParentBusinessEventId = value;

					SendPropertyChanged(nameof(ParentBusinessEventId));
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}
		private int? _ParentBusinessEventId;

		#endregion

		// ------------------------
		#region Reference Properties
		// ------------------------

		[Mapped]
		public PSaleEvent BusinessEvent
		{
			get
			{
				_LazyLoader?.Load(this, nameof(BusinessEvent));
				_LoadInvoker?.Invoke(_BusinessEvent);

				return _BusinessEvent;
			}

			set
			{
				var current = _BusinessEvent;
				if (!ReferenceEquals(current, value))
				{
					SendPropertyChanging();

					if (current != default)
					{
						// The field is cleared before Remove so that, if the removal calls back
						// into this setter to null the reference, the ReferenceEquals check finds
						// nothing left to do.
						_BusinessEvent = default;
						current.BusinessEventLine.Remove(this);
					}

					_BusinessEvent = value;

					if (value != default)
					{
						value.BusinessEventLine.Add(this);
						// The key comes from the parent's RealId and is written straight to the
						// field, with no separate ParentBusinessEventId notice; a null parent
						// resets it to null.
						_ParentBusinessEventId = ((IEntityServices)value).RealId;
					}
					else
						_ParentBusinessEventId = default;

					SendPropertyChanged(nameof(BusinessEvent));
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}
		private PSaleEvent _BusinessEvent;

		#endregion

		/// <summary>
		/// Type codes counted in this line family, including 21, 29, 39 and 41, which the subtotal,
		/// rounding, miscellaneous and professional line constructors assign.
		/// </summary>
		[NonSerialized]
		public static IEnumerable<int> PSaleEventLineBase_TypeIds = new List<int>
		{
			 9, // PSaleEventLineBase
			17,
			18,
			19,
			20,
			21, // PSaleEventSubTotalLine
			22,
			29, // PSaleEventRoundingLine
			39, // PSaleEventMiscellaneousLine
			41, // PSaleEventProfessionalLine
			66,
			85,
		};
	}
}
