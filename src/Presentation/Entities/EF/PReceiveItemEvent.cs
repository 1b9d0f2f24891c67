/*
 * Represents a receive-items event: a transfer event with an optional source purchase order and a
 * set of receive lines. The PurchaseOrder property keeps SourcePurchaseOrderId and the order's
 * ReceiveItemEvent collection in step. The lines collection assigns or clears each line's
 * ReceiveItemEvent as lines are added or removed.
 */
using System;
using System.Collections.Generic;
using Microsoft.EntityFrameworkCore.Infrastructure;
using VALNEVIK.Huxley.Utilities.Context;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
namespace VALNEVIK.Huxley.Presentation.Entities.EF
{
	[Serializable]
	public class PReceiveItemEvent : PBaseTransferEvent
	{
		#region Fields
		[NonSerialized]
		static public int PReceiveItemEvent_TypeId = 8;

		private int? _SourcePurchaseOrderId;
		private PPurchaseOrder _PurchaseOrder;
		private ICollection<PReceiveItemEventLine> _ReceiveItemEventLine;

		#endregion

		#region Constructors

		public PReceiveItemEvent()
		{
			_PurchaseOrder = null;
			// The callbacks run on add and remove, pointing each line back at this event or at
			// null.
			_ReceiveItemEventLine = new NotifyingHashSet<PReceiveItemEventLine>(this, attach_ReceiveItemEventLine, detach_ReceiveItemEventLine);
				// Sets the inherited _Type field to 8, the same number held in
				// PReceiveItemEvent_TypeId.
				_Type = 8;
		}
		public PReceiveItemEvent(ILazyLoader lazyLoader, ILoadInvoker loadInvoker) : this()
		{
			_LazyLoader = lazyLoader;
			_LoadInvoker = loadInvoker;
		}
		#endregion

		#region Properties

		[Mapped]
		[Column("SourcePurchaseOrderId")]
		public int? SourcePurchaseOrderId
		{
			get { return _SourcePurchaseOrderId; }
			set
			{
				if (_SourcePurchaseOrderId != value)
				{
					SendPropertyChanging();
					_SourcePurchaseOrderId = value;
					SendPropertyChanged(@"SourcePurchaseOrderId");
							((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		[Mapped]
		public PPurchaseOrder PurchaseOrder
		{
			get
			{
				if (_LazyLoader != null)
					_LazyLoader.Load(this, @"PurchaseOrder");
				if (_LoadInvoker != null)
					_LoadInvoker.Invoke(_PurchaseOrder);
				return _PurchaseOrder;
			}
			set
			{
				var previousValue = _PurchaseOrder;
				if (previousValue != value)
				{
								SendPropertyChanging();
					if (previousValue != null)
					{
						// Cleared first so that a fixup coming back from the old order's
						// collection finds no change to make.
						_PurchaseOrder = null;
						previousValue.ReceiveItemEvent.Remove(this);
					}
					_PurchaseOrder = value;
					if (value != null)
					{
						value.ReceiveItemEvent.Add(this);
						_SourcePurchaseOrderId = ((IEntityServices)value).RealId;
					}
					else
					{
						_SourcePurchaseOrderId = null;
					}
					SendPropertyChanged(@"PurchaseOrder");
							((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		[Mapped]
		public ICollection<PReceiveItemEventLine> ReceiveItemEventLine
		{
			get
			{
				if (_LazyLoader != null)
					_LazyLoader.Load(this, @"ReceiveItemEventLine");
				if (_LoadInvoker != null)
					_LoadInvoker.Invoke(_ReceiveItemEventLine);
				return _ReceiveItemEventLine;
			}
			set
			{
				// Replacing the collection does not detach lines held by the old one. Services are
				// injected only when the new value is a NotifyingHashSet.
				_ReceiveItemEventLine = value;
				(value as NotifyingHashSet<PReceiveItemEventLine>)?.InjectEntityServices(this);
				((IEntityServices)this).ForceDetectChanges();
			}
		}

		#endregion
		#region Association fixup

		private void attach_ReceiveItemEventLine(PReceiveItemEventLine entity)
		{
			// Raises PropertyChanging on the event itself before the line's own setter runs.
			SendPropertyChanging();
			entity.ReceiveItemEvent = this;
		}

		private void detach_ReceiveItemEventLine(PReceiveItemEventLine entity)
		{
			SendPropertyChanging();
			entity.ReceiveItemEvent = null;
		}

		#endregion
	}
}
