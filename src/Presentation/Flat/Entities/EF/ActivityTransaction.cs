/*
 * Defines two Entity Framework Core entities for the ActivityTransaction and
 * ActivityTransactionLine tables, where a transaction owns a set of lines and a set of business
 * events. Each scalar setter runs only when the value actually changes. It validates the value
 * against its SQL Server range, raises PropertyChanging and PropertyChanged, then calls an
 * injected change-detection hook. The parent's collections are NotifyingHashSet instances built
 * with attach and detach callbacks that set the child's back reference. The child's reference
 * setters move the child between parents' collections and copy the new parent's RealId into the
 * foreign key field. Navigation getters ask the injected lazy loader and load invoker to load
 * before returning the field. Those services come from the constructor or SetServices and are
 * removed by ClearServices.
 */
using global::System;
using global::System.Collections.Generic;
using global::System.ComponentModel;
using global::System.ComponentModel.DataAnnotations;
using global::System.ComponentModel.DataAnnotations.Schema;
using global::System.Data.SqlTypes;
using global::System.Diagnostics;
using global::System.Runtime.Serialization;
using global::VALNEVIK.Huxley.API;
using global::Microsoft.EntityFrameworkCore.Infrastructure;
using global::VALNEVIK.Huxley.Utilities.Context;

namespace VALNEVIK.Huxley.Presentation.Flat.Entities.EF
{
	/// <summary>
	/// Parent row. Its two collections are created in the parameterless constructor, so they are
	/// non-null unless a caller assigns null through a setter.
	/// </summary>
	[Serializable]
	[Table("ActivityTransaction")]
	public class PFActivityTransaction : IEFFlatPresentationEntity, IEntity, INotifyPropertyChanging, INotifyPropertyChanged, IEntityServices
	{
		private int _RecordID;

		private byte[] _ChangeCtr;

		private DateTime? _ActivityTransactionDate;

		private ICollection<PFActivityTransactionLine> _ActivityTransactionLine;

		private ICollection<PFBusinessEvent> _BusinessEvent;

		/// <summary>
		/// These services are not serialized, so a deserialized entity has no loader, invoker or
		/// change hook until SetServices runs; until then every null-conditional call on them is
		/// skipped.
		/// </summary>
		[NonSerialized]
		protected ILazyLoader _LazyLoader;

		[NonSerialized]
		protected ILoadInvoker _LoadInvoker;

		[NonSerialized]
		protected IForceDetectChanges _ForceDetectChanges;

		/// <summary>
		/// A single shared instance with an empty property name, so PropertyChanging listeners
		/// learn that the entity is about to change but not which property.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(string.Empty);

		[Key]
		[Column("RecordID")]
		[Mapped]
		public int RecordID
		{
			get
			{
				return _RecordID;
			}
			set
			{
				// Each setter follows the same order: PropertyChanging before the store,
				// PropertyChanged after it, then the change hook. An equal value skips all three.
				if (_RecordID != value)
				{
					SendPropertyChanging();
					_RecordID = value;
					SendPropertyChanged("RecordID");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		[Timestamp]
		[Column("ChangeCtr")]
		[Mapped]
		public byte[] ChangeCtr
		{
			get
			{
				return _ChangeCtr;
			}
			set
			{
				// For byte arrays != compares references, so a new array holding the same bytes
				// still counts as a change and raises both events.
				if (_ChangeCtr != value)
				{
					SendPropertyChanging();
					_ChangeCtr = value;
					SendPropertyChanged("ChangeCtr");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		[Column("ActivityTransactionDate", TypeName = "datetime")]
		[Mapped]
		public DateTime? ActivityTransactionDate
		{
			get
			{
				return _ActivityTransactionDate;
			}
			set
			{
				if (!(_ActivityTransactionDate == value))
				{
					// The range check runs before any event, so a rejected date leaves the field
					// and listeners untouched. SqlDateTime starts in 1753, so DateTime.MinValue
					// (year 1) throws, while null always passes.
					if (value.HasValue && (value.Value < SqlDateTime.MinValue.Value || value.Value > SqlDateTime.MaxValue.Value))
					{
						throw new HuxleyDataException(ExceptionCodes.InvalidData, "Invalid Date", value);
					}
					SendPropertyChanging();
					_ActivityTransactionDate = value;
					SendPropertyChanged("ActivityTransactionDate");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		[Mapped]
		public ICollection<PFActivityTransactionLine> ActivityTransactionLine
		{
			get
			{
				// The lazy loader fills the navigation first, then the load invoker receives the
				// loaded field. With neither service set, the getter simply returns the field.
				_LazyLoader?.Load(this, "ActivityTransactionLine");
				_LoadInvoker?.Invoke(_ActivityTransactionLine);
				return _ActivityTransactionLine;
			}
			set
			{
				// There is no equality check and no property event here. Only a NotifyingHashSet
				// gets this entity's services injected; any other ICollection is stored as given.
				_ActivityTransactionLine = value;
				(value as NotifyingHashSet<PFActivityTransactionLine>)?.InjectEntityServices(this);
				((IEntityServices)this).ForceDetectChanges();
			}
		}

		[Mapped]
		public ICollection<PFBusinessEvent> BusinessEvent
		{
			get
			{
				_LazyLoader?.Load(this, "BusinessEvent");
				_LoadInvoker?.Invoke(_BusinessEvent);
				return _BusinessEvent;
			}
			set
			{
				_BusinessEvent = value;
				(value as NotifyingHashSet<PFBusinessEvent>)?.InjectEntityServices(this);
				((IEntityServices)this).ForceDetectChanges();
			}
		}

		/// <summary>
		/// Related entities copy this key into their foreign key field when they point at this
		/// entity. An entity whose RecordID was never set reports 0.
		/// </summary>
		int IEntityServices.RealId => _RecordID;

		[field: NonSerialized]
		public event PropertyChangingEventHandler PropertyChanging;

		[field: NonSerialized]
		public event PropertyChangedEventHandler PropertyChanged;

		public PFActivityTransaction()
		{
			// Each set receives the attach and detach methods below, which keep the child's
			// ActivityTransaction reference pointing at this parent or clear it.
			_ActivityTransactionLine = new NotifyingHashSet<PFActivityTransactionLine>(this, attach_ActivityTransactionLine, detach_ActivityTransactionLine);
			_BusinessEvent = new NotifyingHashSet<PFBusinessEvent>(this, attach_BusinessEvent, detach_BusinessEvent);
		}

		/// <summary>
		/// Runs the parameterless constructor first so the collections exist. The change hook stays
		/// null until SetServices runs.
		/// </summary>
		public PFActivityTransaction(ILazyLoader lazyLoader, ILoadInvoker loadInvoker)
			: this()
		{
			_LazyLoader = lazyLoader;
			_LoadInvoker = loadInvoker;
		}

		protected virtual void SendPropertyChanging()
		{
			this.PropertyChanging?.Invoke(this, emptyChangingEventArgs);
		}

		protected virtual void SendPropertyChanged(string propertyName)
		{
			this.PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
		}

		/// <summary>
		/// Raises PropertyChanging on the parent with no matching PropertyChanged, then sets the
		/// child's reference. The child's setter does nothing if the reference already points here.
		/// </summary>
		private void attach_ActivityTransactionLine(PFActivityTransactionLine entity)
		{
			SendPropertyChanging();
			entity.ActivityTransaction = this;
		}

		private void detach_ActivityTransactionLine(PFActivityTransactionLine entity)
		{
			SendPropertyChanging();
			entity.ActivityTransaction = null;
		}

		private void attach_BusinessEvent(PFBusinessEvent entity)
		{
			SendPropertyChanging();
			entity.ActivityTransaction = this;
		}

		private void detach_BusinessEvent(PFBusinessEvent entity)
		{
			SendPropertyChanging();
			entity.ActivityTransaction = null;
		}

		/// <summary>
		/// Fills only empty slots and calls a factory only for a slot it fills. Services passed to
		/// the constructor are therefore kept, and repeated calls replace nothing.
		/// </summary>
		void IEntityServices.SetServices(Func<ILazyLoader> lazyLoader, Func<ILoadInvoker> loadInvoker, Func<IForceDetectChanges> forceDetectChanges)
		{
			if (_LazyLoader == null)
			{
				_LazyLoader = lazyLoader();
			}
			if (_LoadInvoker == null)
			{
				_LoadInvoker = loadInvoker();
			}
			if (_ForceDetectChanges == null)
			{
				_ForceDetectChanges = forceDetectChanges();
			}
		}

		/// <summary>
		/// Afterwards the getters no longer trigger loading and ForceDetectChanges does nothing,
		/// until SetServices runs again.
		/// </summary>
		void IEntityServices.ClearServices()
		{
			_LazyLoader = null;
			_LoadInvoker = null;
			_ForceDetectChanges = null;
		}

		void IEntityServices.ForceDetectChanges()
		{
			_ForceDetectChanges?.ForceDetectChanges();
		}

		/// <summary>
		/// Writes the field directly, so no property events fire and the change hook is not called.
		/// </summary>
		void IEntityServices.ResetEntityId()
		{
			_RecordID = 0;
		}
	}
	/// <summary>
	/// Child row linked to one PFActivity and one PFActivityTransaction, each held both as a
	/// reference and as a nullable id field.
	/// </summary>
	[Serializable]
	[Table("ActivityTransactionLine")]
	public class PFActivityTransactionLine : IEFFlatPresentationEntity, IEntity, INotifyPropertyChanging, INotifyPropertyChanged, IEntityServices
	{
		private int _RecordID;

		private byte[] _ChangeCtr;

		private decimal? _BillAmount;

		private decimal? _BillUnits;

		private decimal? _AdjustmentAmount;

		private decimal? _AdjustmentUnits;

		private double? _Rate;

		private decimal? _CostOfSaleAmount;

		private int? _ActivityId;

		private int? _ActivityTransactionId;

		private PFActivity _Activity;

		private PFActivityTransaction _ActivityTransaction;

		[NonSerialized]
		protected ILazyLoader _LazyLoader;

		[NonSerialized]
		protected ILoadInvoker _LoadInvoker;

		[NonSerialized]
		protected IForceDetectChanges _ForceDetectChanges;

		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(string.Empty);

		[Key]
		[Column("RecordID")]
		[Mapped]
		public int RecordID
		{
			get
			{
				return _RecordID;
			}
			set
			{
				if (_RecordID != value)
				{
					SendPropertyChanging();
					_RecordID = value;
					SendPropertyChanged("RecordID");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		[Timestamp]
		[Column("ChangeCtr")]
		[Mapped]
		public byte[] ChangeCtr
		{
			get
			{
				return _ChangeCtr;
			}
			set
			{
				if (_ChangeCtr != value)
				{
					SendPropertyChanging();
					_ChangeCtr = value;
					SendPropertyChanged("ChangeCtr");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		[Column("BillAmount")]
		[Mapped]
		public decimal? BillAmount
		{
			get
			{
				return _BillAmount;
			}
			set
			{
				if (_BillAmount != value)
				{
					if (value.HasValue)
					{
						try
						{
							// The converted result is discarded; the call only checks that the
							// value fits precision 19, scale 6, which leaves 13 digits before the
							// point. For example, 10,000,000,000,000 (14 digits) fails. Any
							// failure is rethrown as HuxleyDataException before any event fires,
							// and a passing value is stored unchanged.
							SqlDecimal.ConvertToPrecScale(value.Value, 19, 6);
						}
						catch (Exception innerException)
						{
							throw new HuxleyDataException(ExceptionCodes.InvalidData, innerException);
						}
					}
					SendPropertyChanging();
					_BillAmount = value;
					SendPropertyChanged("BillAmount");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		[Column("BillUnits")]
		[Mapped]
		public decimal? BillUnits
		{
			get
			{
				return _BillUnits;
			}
			set
			{
				if (_BillUnits != value)
				{
					if (value.HasValue)
					{
						try
						{
							SqlDecimal.ConvertToPrecScale(value.Value, 19, 6);
						}
						catch (Exception innerException2)
						{
							throw new HuxleyDataException(ExceptionCodes.InvalidData, innerException2);
						}
					}
					SendPropertyChanging();
					_BillUnits = value;
					SendPropertyChanged("BillUnits");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		[Column("AdjustmentAmount")]
		[Mapped]
		public decimal? AdjustmentAmount
		{
			get
			{
				return _AdjustmentAmount;
			}
			set
			{
				if (_AdjustmentAmount != value)
				{
					if (value.HasValue)
					{
						try
						{
							SqlDecimal.ConvertToPrecScale(value.Value, 19, 6);
						}
						catch (Exception innerException3)
						{
							throw new HuxleyDataException(ExceptionCodes.InvalidData, innerException3);
						}
					}
					SendPropertyChanging();
					_AdjustmentAmount = value;
					SendPropertyChanged("AdjustmentAmount");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		[Column("AdjustmentUnits")]
		[Mapped]
		public decimal? AdjustmentUnits
		{
			get
			{
				return _AdjustmentUnits;
			}
			set
			{
				if (_AdjustmentUnits != value)
				{
					if (value.HasValue)
					{
						try
						{
							SqlDecimal.ConvertToPrecScale(value.Value, 19, 6);
						}
						catch (Exception innerException4)
						{
							throw new HuxleyDataException(ExceptionCodes.InvalidData, innerException4);
						}
					}
					SendPropertyChanging();
					_AdjustmentUnits = value;
					SendPropertyChanged("AdjustmentUnits");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		[Column("Rate")]
		[Mapped]
		public double? Rate
		{
			get
			{
				return _Rate;
			}
			set
			{
				// Rate is a double and, unlike the decimal columns, has no range check.
				if (_Rate != value)
				{
					SendPropertyChanging();
					_Rate = value;
					SendPropertyChanged("Rate");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		[Column("CostOfSaleAmount")]
		[Mapped]
		public decimal? CostOfSaleAmount
		{
			get
			{
				return _CostOfSaleAmount;
			}
			set
			{
				if (_CostOfSaleAmount != value)
				{
					if (value.HasValue)
					{
						try
						{
							// Uses scale 3 instead of 6, so up to 16 digits before the point fit.
							SqlDecimal.ConvertToPrecScale(value.Value, 19, 3);
						}
						catch (Exception innerException5)
						{
							throw new HuxleyDataException(ExceptionCodes.InvalidData, innerException5);
						}
					}
					SendPropertyChanging();
					_CostOfSaleAmount = value;
					SendPropertyChanged("CostOfSaleAmount");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		[Column("ActivityId")]
		[Mapped]
		public int? ActivityId
		{
			get
			{
				return _ActivityId;
			}
			set
			{
				if (_ActivityId != value)
				{
					SendPropertyChanging();
					_ActivityId = value;
					SendPropertyChanged("ActivityId");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		[Column("ActivityTransactionId")]
		[Mapped]
		public int? ActivityTransactionId
		{
			get
			{
				return _ActivityTransactionId;
			}
			set
			{
				if (_ActivityTransactionId != value)
				{
					SendPropertyChanging();
					_ActivityTransactionId = value;
					SendPropertyChanged("ActivityTransactionId");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		[Mapped]
		public PFActivity Activity
		{
			get
			{
				_LazyLoader?.Load(this, "Activity");
				_LoadInvoker?.Invoke(_Activity);
				return _Activity;
			}
			set
			{
				// The old reference is read from the field, not the getter, so reading it does not
				// trigger loading of this entity's own reference.
				PFActivity pFActivity = _Activity;
				if (pFActivity != value)
				{
					SendPropertyChanging();
					if (pFActivity != null)
					{
						// The field is cleared before Remove, so a detach callback that sets this
						// reference to null finds no change and returns.
						_Activity = null;
						pFActivity.ActivityTransactionLine.Remove(this);
					}
					// The field is assigned before Add, so an attach callback that sets this
					// reference to the same Activity finds it already equal.
					_Activity = value;
					if (value != null)
					{
						value.ActivityTransactionLine.Add(this);
						// The id field is written directly, so no ActivityId events fire. An
						// Activity with RecordID 42 gives ActivityId 42, and one whose key is
						// still 0 gives 0.
						_ActivityId = ((IEntityServices)value).RealId;
					}
					else
					{
						_ActivityId = null;
					}
					SendPropertyChanged("Activity");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		[Mapped]
		public PFActivityTransaction ActivityTransaction
		{
			get
			{
				_LazyLoader?.Load(this, "ActivityTransaction");
				_LoadInvoker?.Invoke(_ActivityTransaction);
				return _ActivityTransaction;
			}
			set
			{
				// Mirrors the Activity setter: it leaves the old parent's ActivityTransactionLine
				// set and joins the new one. A parent with RealId 7 sets ActivityTransactionId to
				// 7, and null clears the id.
				PFActivityTransaction pFActivityTransaction = _ActivityTransaction;
				if (pFActivityTransaction != value)
				{
					SendPropertyChanging();
					if (pFActivityTransaction != null)
					{
						_ActivityTransaction = null;
						// Goes through the old parent's collection getter, so this may lazy-load
						// that collection before the removal.
						pFActivityTransaction.ActivityTransactionLine.Remove(this);
					}
					_ActivityTransaction = value;
					if (value != null)
					{
						value.ActivityTransactionLine.Add(this);
						_ActivityTransactionId = ((IEntityServices)value).RealId;
					}
					else
					{
						_ActivityTransactionId = null;
					}
					SendPropertyChanged("ActivityTransaction");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		/// <summary>
		/// Referencing entities copy this key into their foreign key fields.
		/// </summary>
		int IEntityServices.RealId => _RecordID;

		[field: NonSerialized]
		public event PropertyChangingEventHandler PropertyChanging;

		[field: NonSerialized]
		public event PropertyChangedEventHandler PropertyChanged;

		public PFActivityTransactionLine()
		{
			_Activity = null;
			_ActivityTransaction = null;
		}

		/// <summary>
		/// Chains to the parameterless constructor. The change hook stays null until SetServices
		/// runs.
		/// </summary>
		public PFActivityTransactionLine(ILazyLoader lazyLoader, ILoadInvoker loadInvoker)
			: this()
		{
			_LazyLoader = lazyLoader;
			_LoadInvoker = loadInvoker;
		}

		protected virtual void SendPropertyChanging()
		{
			this.PropertyChanging?.Invoke(this, emptyChangingEventArgs);
		}

		protected virtual void SendPropertyChanged(string propertyName)
		{
			this.PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
		}

		/// <summary>
		/// Like the parent's version, this fills only empty slots and calls each factory only when
		/// its slot is null.
		/// </summary>
		void IEntityServices.SetServices(Func<ILazyLoader> lazyLoader, Func<ILoadInvoker> loadInvoker, Func<IForceDetectChanges> forceDetectChanges)
		{
			if (_LazyLoader == null)
			{
				_LazyLoader = lazyLoader();
			}
			if (_LoadInvoker == null)
			{
				_LoadInvoker = loadInvoker();
			}
			if (_ForceDetectChanges == null)
			{
				_ForceDetectChanges = forceDetectChanges();
			}
		}

		void IEntityServices.ClearServices()
		{
			_LazyLoader = null;
			_LoadInvoker = null;
			_ForceDetectChanges = null;
		}

		void IEntityServices.ForceDetectChanges()
		{
			_ForceDetectChanges?.ForceDetectChanges();
		}

		/// <summary>
		/// Writes the key field directly, without property events or the change hook.
		/// </summary>
		void IEntityServices.ResetEntityId()
		{
			_RecordID = 0;
		}
	}
}
