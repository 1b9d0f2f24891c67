/*
 * Maps a tax transaction row for Entity Framework. Each scalar setter acts only when the value
 * differs: it raises PropertyChanging, stores the value, raises PropertyChanged, then asks the
 * injected change detector to run. Each navigation getter first asks the lazy loader to fill the
 * field, then hands the field to the load invoker, and returns it. The constructor builds the
 * child collections as NotifyingHashSets whose attach and detach callbacks set or clear each
 * child's TaxTransaction back-reference. Services come from the constructor or from SetServices
 * and are removed by ClearServices; with none present, loading and change detection are skipped.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.SqlTypes;

using Microsoft.EntityFrameworkCore.Infrastructure;

using VALNEVIK.Huxley.API;
using VALNEVIK.Huxley.Utilities.Context;

namespace VALNEVIK.Huxley.Presentation.Entities.EF
{
	[Serializable]
	[Table("TaxTransaction")]
	public class PTaxTransaction : IEFPresentationEntity, INotifyPropertyChanging, INotifyPropertyChanged, IEntityServices
	{
		/// <summary>
		/// One shared instance with an empty property name, so PropertyChanging never names a
		/// property, while PropertyChanged always does.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		private int _RecordID;
		private byte[] _ChangeCtr;
		private DateTime _Date;
		private int _TaxCodeId;
		private Boolean _IsCollected;
		private PTaxCode _TaxCode;
		private ICollection<PBusinessEventLine> _BusinessEventLine;
		private ICollection<PPurchaseOrderFinancialLine> _PurchaseOrderLine;
		private ICollection<PPurchaseQuoteFinancialLine> _PurchaseQuoteLine;
		private ICollection<PSaleOrderFinancialLine> _SaleOrderLine;
		private ICollection<PSaleQuoteFinancialLine> _SaleQuoteLine;
		private ICollection<PTaxTransactionComponent> _TaxTransactionComponent;

		/// <summary>
		/// These services are not serialized, so after deserialization they are null until
		/// SetServices runs, and getters and setters then skip loading and change detection.
		/// </summary>
		[NonSerialized]
		protected ILazyLoader _LazyLoader;
		[NonSerialized]
		protected ILoadInvoker _LoadInvoker;
		[NonSerialized]
		protected IForceDetectChanges _ForceDetectChanges;

		/// <summary>
		/// Adding a child to any of these sets runs the matching attach callback, so the child's
		/// TaxTransaction ends up pointing at this instance without a separate assignment.
		/// </summary>
		public PTaxTransaction()
		{
			_TaxCode = null;
			_BusinessEventLine = new NotifyingHashSet<PBusinessEventLine>(this, attach_BusinessEventLine, detach_BusinessEventLine);
			_PurchaseOrderLine = new NotifyingHashSet<PPurchaseOrderFinancialLine>(this, attach_PurchaseOrderLine, detach_PurchaseOrderLine);
			_PurchaseQuoteLine = new NotifyingHashSet<PPurchaseQuoteFinancialLine>(this, attach_PurchaseQuoteLine, detach_PurchaseQuoteLine);
			_SaleOrderLine = new NotifyingHashSet<PSaleOrderFinancialLine>(this, attach_SaleOrderLine, detach_SaleOrderLine);
			_SaleQuoteLine = new NotifyingHashSet<PSaleQuoteFinancialLine>(this, attach_SaleQuoteLine, detach_SaleQuoteLine);
			_TaxTransactionComponent = new NotifyingHashSet<PTaxTransactionComponent>(this, attach_TaxTransactionComponent, detach_TaxTransactionComponent);
		}

		/// <summary>
		/// Chains to the parameterless constructor so the collections exist before the services are
		/// stored; _ForceDetectChanges stays null here and is only filled by SetServices.
		/// </summary>
		public PTaxTransaction(ILazyLoader lazyLoader, ILoadInvoker loadInvoker) : this()
		{
			_LazyLoader = lazyLoader;
			_LoadInvoker = loadInvoker;
		}

		[Mapped]
		[Key]
		[Column("RecordID")]
		public Int32 RecordID
		{
			get => _RecordID;
			set
			{
				if (_RecordID != value)
				{
					SendPropertyChanging();
					_RecordID = value;
					SendPropertyChanged(nameof(RecordID));
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}
		[Mapped]
		[Timestamp]
		[Column("ChangeCtr")]
		public Byte[] ChangeCtr
		{
			get => _ChangeCtr;
			set
			{
				// Arrays compare by reference here, so assigning a new array with the same bytes
				// still counts as a change and raises both events.
				if (_ChangeCtr != value)
				{
					SendPropertyChanging();
					_ChangeCtr = value;
					SendPropertyChanged(nameof(ChangeCtr));
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}
		[Mapped]
		[Column("Date", TypeName = "datetime")]
		public DateTime Date
		{
			get => _Date;
			set
			{
				if (_Date != value)
				{
					// The check only runs when the value differs, so a new instance whose _Date is
					// already DateTime.MinValue accepts DateTime.MinValue silently, while
					// assigning a different out-of-range value such as 1600-01-01 throws before
					// any event is raised.
					if (value < SqlDateTime.MinValue.Value || value > SqlDateTime.MaxValue.Value)
						throw new HuxleyDataException(ExceptionCodes.HBS_DATE_INVALID, "Invalid Date", value);

					SendPropertyChanging();
					_Date = value;
					SendPropertyChanged(nameof(Date));
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}
		[Mapped]
		[Column("TaxCodeId")]
		public Int32 TaxCodeId
		{
			get => _TaxCodeId;
			set
			{
				if (_TaxCodeId != value)
				{
					SendPropertyChanging();
					_TaxCodeId = value;
					SendPropertyChanged(nameof(TaxCodeId));
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}
		[Mapped]
		[Column("IsCollected")]
		public Boolean IsCollected
		{
			get => _IsCollected;
			set
			{
				if (_IsCollected != value)
				{
					SendPropertyChanging();
					_IsCollected = value;
					SendPropertyChanged(nameof(IsCollected));
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}
		[Mapped]
		public PTaxCode TaxCode
		{
			get
			{
				// The lazy loader runs first so that the load invoker receives the field after it
				// may have been filled.
				_LazyLoader?.Load(this, nameof(TaxCode));
				_LoadInvoker?.Invoke(_TaxCode);
				return _TaxCode;
			}
			set
			{
				var oldValue = _TaxCode;
				if (oldValue != value)
				{
					SendPropertyChanging();
					
					// The field is cleared before removing from the old code's collection. If that
					// removal sets this entity's TaxCode back to null, the re-entrant setter sees
					// no change and returns.
					if (oldValue != null)
					{
						_TaxCode = null;
						oldValue.TaxTransaction.Remove(this);
					}
					// The field is set before adding to the new code's collection for the same
					// reason: a re-entrant assignment of the same code is a no-op.
					_TaxCode = value;
					if (value != null)
					{
						value.TaxTransaction.Add(this);
						// The foreign key is written to the field directly, so no TaxCodeId change
						// events fire; only TaxCode is reported. Setting TaxCodeId on its own does
						// not update TaxCode.
						_TaxCodeId = ((IEntityServices)value).RealId;
					}
					else
					{
						_TaxCodeId = default(Int32);
					}
					
					SendPropertyChanged(nameof(TaxCode));
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}
		[Mapped]
		public ICollection<PBusinessEventLine> BusinessEventLine
		{
			get
			{
				_LazyLoader?.Load(this, nameof(BusinessEventLine));
				_LoadInvoker?.Invoke(_BusinessEventLine);
				return _BusinessEventLine;
			}
			set
			{
				// The collection is replaced without comparison or events. Only a NotifyingHashSet
				// gets services injected; any other collection type has no attach callbacks, so
				// adding to it leaves the child's back-reference unset.
				_BusinessEventLine = value;
				(value as NotifyingHashSet<PBusinessEventLine>)?.InjectEntityServices(this);
				((IEntityServices)this).ForceDetectChanges();
			}
		}
		[Mapped]
		public ICollection<PPurchaseOrderFinancialLine> PurchaseOrderLine
		{
			get
			{
				_LazyLoader?.Load(this, nameof(PurchaseOrderLine));
				_LoadInvoker?.Invoke(_PurchaseOrderLine);
				return _PurchaseOrderLine;
			}
			set
			{
				_PurchaseOrderLine = value;
				(value as NotifyingHashSet<PPurchaseOrderFinancialLine>)?.InjectEntityServices(this);
				((IEntityServices)this).ForceDetectChanges();
			}
		}
		[Mapped]
		public ICollection<PPurchaseQuoteFinancialLine> PurchaseQuoteLine
		{
			get
			{
				_LazyLoader?.Load(this, nameof(PurchaseQuoteLine));
				_LoadInvoker?.Invoke(_PurchaseQuoteLine);
				return _PurchaseQuoteLine;
			}
			set
			{
				_PurchaseQuoteLine = value;
				(value as NotifyingHashSet<PPurchaseQuoteFinancialLine>)?.InjectEntityServices(this);
				((IEntityServices)this).ForceDetectChanges();
			}
		}
		[Mapped]
		public ICollection<PSaleOrderFinancialLine> SaleOrderLine
		{
			get
			{
				_LazyLoader?.Load(this, nameof(SaleOrderLine));
				_LoadInvoker?.Invoke(_SaleOrderLine);
				return _SaleOrderLine;
			}
			set
			{
				_SaleOrderLine = value;
				(value as NotifyingHashSet<PSaleOrderFinancialLine>)?.InjectEntityServices(this);
				((IEntityServices)this).ForceDetectChanges();
			}
		}
		[Mapped]
		public ICollection<PSaleQuoteFinancialLine> SaleQuoteLine
		{
			get
			{
				_LazyLoader?.Load(this, nameof(SaleQuoteLine));
				_LoadInvoker?.Invoke(_SaleQuoteLine);
				return _SaleQuoteLine;
			}
			set
			{
				_SaleQuoteLine = value;
				(value as NotifyingHashSet<PSaleQuoteFinancialLine>)?.InjectEntityServices(this);
				((IEntityServices)this).ForceDetectChanges();
			}
		}
		[Mapped]
		public ICollection<PTaxTransactionComponent> TaxTransactionComponent
		{
			get
			{
				_LazyLoader?.Load(this, nameof(TaxTransactionComponent));
				_LoadInvoker?.Invoke(_TaxTransactionComponent);
				return _TaxTransactionComponent;
			}
			set
			{
				_TaxTransactionComponent = value;
				(value as NotifyingHashSet<PTaxTransactionComponent>)?.InjectEntityServices(this);
				((IEntityServices)this).ForceDetectChanges();
			}
		}

		/// <summary>
		/// Reads the key field directly, with no loading or notification.
		/// </summary>
		int IEntityServices.RealId => _RecordID;

		[field:NonSerialized]
		public event PropertyChangingEventHandler PropertyChanging;
		[field:NonSerialized]
		public event PropertyChangedEventHandler PropertyChanged;

		protected virtual void SendPropertyChanging()
		{
			if (PropertyChanging != null)
				PropertyChanging(this, emptyChangingEventArgs);
		}
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if (PropertyChanged != null)
				PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
		}

		/// <summary>
		/// Every attach and detach callback raises PropertyChanging on this instance before
		/// changing the child's back-reference. Attach points it at this instance; detach sets it
		/// to null.
		/// </summary>
		private void attach_BusinessEventLine(PBusinessEventLine entity)
		{
			SendPropertyChanging();
			entity.TaxTransaction = this;
		}
		private void detach_BusinessEventLine(PBusinessEventLine entity)
		{
			SendPropertyChanging();
			entity.TaxTransaction = null;
		}
		private void attach_PurchaseOrderLine(PPurchaseOrderFinancialLine entity)
		{
			SendPropertyChanging();
			entity.TaxTransaction = this;
		}
		private void detach_PurchaseOrderLine(PPurchaseOrderFinancialLine entity)
		{
			SendPropertyChanging();
			entity.TaxTransaction = null;
		}
		private void attach_PurchaseQuoteLine(PPurchaseQuoteFinancialLine entity)
		{
			SendPropertyChanging();
			entity.TaxTransaction = this;
		}
		private void detach_PurchaseQuoteLine(PPurchaseQuoteFinancialLine entity)
		{
			SendPropertyChanging();
			entity.TaxTransaction = null;
		}
		private void attach_SaleOrderLine(PSaleOrderFinancialLine entity)
		{
			SendPropertyChanging();
			entity.TaxTransaction = this;
		}
		private void detach_SaleOrderLine(PSaleOrderFinancialLine entity)
		{
			SendPropertyChanging();
			entity.TaxTransaction = null;
		}
		private void attach_SaleQuoteLine(PSaleQuoteFinancialLine entity)
		{
			SendPropertyChanging();
			entity.TaxTransaction = this;
		}
		private void detach_SaleQuoteLine(PSaleQuoteFinancialLine entity)
		{
			SendPropertyChanging();
			entity.TaxTransaction = null;
		}
		private void attach_TaxTransactionComponent(PTaxTransactionComponent entity)
		{
			SendPropertyChanging();
			entity.TaxTransaction = this;
		}
		private void detach_TaxTransactionComponent(PTaxTransactionComponent entity)
		{
			SendPropertyChanging();
			entity.TaxTransaction = null;
		}

		/// <summary>
		/// Each service is filled only if it is still null, so loaders passed to the constructor
		/// are kept. A factory is called only when its slot is empty.
		/// </summary>
		void IEntityServices.SetServices(Func<ILazyLoader> lazyLoader, Func<ILoadInvoker> loadInvoker, Func<IForceDetectChanges> forceDetectChanges)
		{
			if (_LazyLoader == null)
				_LazyLoader = lazyLoader();
			if (_LoadInvoker == null)
				_LoadInvoker = loadInvoker();
			if (_ForceDetectChanges == null)
				_ForceDetectChanges = forceDetectChanges();
		}

		/// <summary>
		/// After this, getters return the fields as they are and setters no longer trigger change
		/// detection, until SetServices runs again.
		/// </summary>
		void IEntityServices.ClearServices()
		{
			_LazyLoader = null;
			_LoadInvoker = null;
			_ForceDetectChanges = null;
		}

		/// <summary>
		/// Does nothing when no detector was injected, which makes setters usable on instances that
		/// are not attached.
		/// </summary>
		void IEntityServices.ForceDetectChanges()
		{
			if (_ForceDetectChanges != null)
				_ForceDetectChanges.ForceDetectChanges();
		}

		/// <summary>
		/// Writes the field directly, so neither change events nor change detection run for this
		/// reset.
		/// </summary>
		void IEntityServices.ResetEntityId()
		{
			_RecordID = default(Int32);
		}
	}
}
