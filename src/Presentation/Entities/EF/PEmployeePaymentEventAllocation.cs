/*
 * Holds one row of the EmployeePaymentEventAllocation table as an Entity Framework Core entity
 * that reports its own changes. Every mapped setter follows the same sequence: return early if the
 * value is unchanged, validate where needed, raise PropertyChanging, store, raise PropertyChanged,
 * then ask the injected IForceDetectChanges service to run change detection. The two navigation
 * properties keep their foreign key fields in step with the reference, and also the related
 * entity's EmployeePaymentEventAllocation collection. Services arrive through the two-argument
 * constructor or SetServices. After ClearServices, lazy loading and forced change detection
 * quietly stop.
 */
using System;
using System.Data;
using System.Data.SqlTypes;
using System.Drawing.Imaging;
using System.Collections.Generic;
using System.ComponentModel;
using VALNEVIK.Huxley.Utilities.Context;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;

namespace VALNEVIK.Huxley.Presentation.Entities.EF {
	#region PEmployeePaymentEventAllocation
	/// <summary>
	/// Definition for the PEmployeePaymentEventAllocation Entity Class.
	/// </summary>
	[Serializable, Table("EmployeePaymentEventAllocation")]
	public class PEmployeePaymentEventAllocation : IEFPresentationEntity, IEntity, INotifyPropertyChanging, INotifyPropertyChanged, IEntityServices {
		/// <summary>
		/// The navigation setters and ResetEntityId write these backing fields directly, which
		/// bypasses the change events that the matching properties raise.
		/// </summary>
		private int _RecordID;
		private byte[] _ChangeCtr;
		private int _EmployeePaymentEventId;
		private int _AllocationType;
		private decimal _AllocationAmount;
		private int _BankingDetailsId;
		private int _AllocationIndex;
		private decimal _CalculatedAmount;
		
		#region Navigation Fields

		private PBankingDetails _BankingDetails;
		private PEmployeePaymentEvent _EmployeePaymentEvent;

		#endregion Navigation Fields

		#region Services

		/// <summary>
		/// These fields are excluded from serialization, so a deserialized instance has no loader,
		/// load invoker or change detector until SetServices runs. Every use below checks for null
		/// first.
		/// </summary>
		[NonSerialized] protected ILazyLoader    _LazyLoader;
		[NonSerialized] protected ILoadInvoker _LoadInvoker;
		[NonSerialized] protected IForceDetectChanges  _ForceDetectChanges;

		#endregion

		#region Lifecycle Methods

		/// <summary>
		/// Without services the entity still works as a plain object: getters return the cached
		/// references and setters skip forced change detection.
		/// </summary>
		public PEmployeePaymentEventAllocation() {
			_BankingDetails = null;
			_EmployeePaymentEvent = null;
		}

		/// <param name="lazyLoader">Injected Service that handles the loading of navigation properties.</param>
		/// <param name="loadInvoker">Injected Service that handles LOAD Events</param>
		public PEmployeePaymentEventAllocation(ILazyLoader lazyLoader, ILoadInvoker loadInvoker) : this() {
			// Only two of the three services are injected here; _ForceDetectChanges stays null
			// until SetServices supplies it.
			_LazyLoader  = lazyLoader;
			_LoadInvoker = loadInvoker;
		}

		#endregion

		#region Mapped Properties

		/// <summary>
		/// Gets or sets the RecordID of the PEmployeePaymentEventAllocation object.
		/// </summary>
		[Key, Column("RecordID"), Mapped]
		public int RecordID {
			get => _RecordID;

			set {
				// The equality check stops a repeated assignment of the same value from raising
				// events or forcing change detection.
				if (_RecordID != value) {
					SendPropertyChanging();
					_RecordID = value;
					SendPropertyChanged(nameof(RecordID));
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		/// <summary>
		/// Gets or sets the ChangeCtr of the PEmployeePaymentEventAllocation object.
		/// </summary>
		[Timestamp, Column("ChangeCtr"), Mapped]
		public byte[] ChangeCtr {
			get => _ChangeCtr;

			set {
				// Arrays compare by reference, so assigning a new array with identical bytes still
				// counts as a change. As the Timestamp column, this property is EF Core's
				// concurrency token.
				if (_ChangeCtr != value) {
					SendPropertyChanging();
					_ChangeCtr = value;
					SendPropertyChanged(nameof(ChangeCtr));
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		/// <summary>
		/// Gets or sets the EmployeePaymentEventId of the PEmployeePaymentEventAllocation object.
		/// </summary>
		[Column("EmployeePaymentEventId"),
		 Mapped]
		public int EmployeePaymentEventId {
			get => _EmployeePaymentEventId;

			set {
				if (_EmployeePaymentEventId != value) {
					SendPropertyChanging();
					_EmployeePaymentEventId = value;
					SendPropertyChanged(nameof(EmployeePaymentEventId));
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		/// <summary>
		/// Gets or sets the AllocationType of the PEmployeePaymentEventAllocation object.
		/// </summary>
		[Column("AllocationType"), Mapped]
		public int AllocationType {
			get => _AllocationType;

			set {
				if (_AllocationType != value) {
					SendPropertyChanging();
					_AllocationType = value;
					SendPropertyChanged(nameof(AllocationType));
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		/// <summary>
		/// Gets or sets the AllocationAmount of the PEmployeePaymentEventAllocation object.
		/// </summary>
		[Column("AllocationAmount"), Mapped]
		public decimal AllocationAmount {
			get => _AllocationAmount;

			set {
				if (_AllocationAmount != value) {
					try {
						// The converted result is discarded; the call exists only to throw when
						// the value does not fit precision 19, scale 6, which allows at most 13
						// digits before the decimal point. For example, 10000000000000 (14 integer
						// digits) fails and is rethrown as HuxleyDataException, leaving the field
						// untouched and no event raised.
						SqlDecimal.ConvertToPrecScale(new SqlDecimal(value), 19, 6);
					}
					catch (Exception ex) {
						throw new VALNEVIK.Huxley.API.HuxleyDataException(VALNEVIK.Huxley.API.ExceptionCodes.DatabaseUpdateFailure, ex);
					}

					SendPropertyChanging();
					_AllocationAmount = value;
					SendPropertyChanged(nameof(AllocationAmount));
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		/// <summary>
		/// Gets or sets the BankingDetailsId of the PEmployeePaymentEventAllocation object.
		/// </summary>
		[Column("BankingDetailsId"),
		 Mapped]
		public int BankingDetailsId {
			get => _BankingDetailsId;

			set {
				if (_BankingDetailsId != value) {
					SendPropertyChanging();
					_BankingDetailsId = value;
					SendPropertyChanged(nameof(BankingDetailsId));
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		/// <summary>
		/// Gets or sets the AllocationIndex of the PEmployeePaymentEventAllocation object.
		/// </summary>
		[Column("AllocationIndex"), Mapped]
		public int AllocationIndex {
			get => _AllocationIndex;

			set {
				if (_AllocationIndex != value) {
					SendPropertyChanging();
					_AllocationIndex = value;
					SendPropertyChanged(nameof(AllocationIndex));
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		/// <summary>
		/// Gets or sets the CalculatedAmount of the PEmployeePaymentEventAllocation object.
		/// </summary>
		[Column("CalculatedAmount"), Mapped]
		public decimal CalculatedAmount {
			get => _CalculatedAmount;

			set {
				if (_CalculatedAmount != value) {
					try {
						// This is the same range check as AllocationAmount; the stored value is
						// the caller's original decimal, not the result of ConvertToPrecScale.
						SqlDecimal.ConvertToPrecScale(new SqlDecimal(value), 19, 6);
					}
					catch (Exception ex) {
						throw new VALNEVIK.Huxley.API.HuxleyDataException(VALNEVIK.Huxley.API.ExceptionCodes.DatabaseUpdateFailure, ex);
					}

					SendPropertyChanging();
					_CalculatedAmount = value;
					SendPropertyChanged(nameof(CalculatedAmount));
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

        /// <summary>
		/// Gets or sets the BankingDetails of the PEmployeePaymentEventAllocation object.
		/// </summary>
        [Mapped]
		public PBankingDetails BankingDetails {
			get {
				// Lets EF Core load the reference on first read if it is not loaded yet, then
				// passes whatever is cached, possibly null, to the load invoker before returning
				// it.
				_LazyLoader?.Load(this, nameof(BankingDetails));
				_LoadInvoker?.Invoke(_BankingDetails);
				return _BankingDetails;
			}

			set {
				PBankingDetails existing = _BankingDetails;

				// Reference equality decides whether anything changed, so a different instance for
				// the same row still detaches from the old owner and attaches to the new one.
				if (!ReferenceEquals(existing, value)) {
					SendPropertyChanging();
					if (existing != null) {
						// The field is cleared before this entity is removed from the old owner's
						// collection. If that removal calls back into this setter with null, the
						// reference check sees no change and the recursion stops.
						_BankingDetails = null;
						existing.EmployeePaymentEventAllocation.Remove(this);
					}

					_BankingDetails = value;
					if (value != null) {
						value.EmployeePaymentEventAllocation.Add(this);
						// The foreign key is copied from the new owner's RealId rather than set
						// through the BankingDetailsId setter, so no separate events fire for the
						// Id. A null owner resets the Id to 0.
						_BankingDetailsId = ((IEntityServices)value).RealId;
					}
					else {
						_BankingDetailsId = 0;
					}

					SendPropertyChanged("BankingDetails");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

        /// <summary>
		/// Gets or sets the EmployeePaymentEvent of the PEmployeePaymentEventAllocation object.
		/// </summary>
        [Mapped]
		public PEmployeePaymentEvent EmployeePaymentEvent {
			get {
				_LazyLoader?.Load(this, nameof(EmployeePaymentEvent));
				_LoadInvoker?.Invoke(_EmployeePaymentEvent);
				return _EmployeePaymentEvent;
			}

			set {
				PEmployeePaymentEvent existing = _EmployeePaymentEvent;

				// Uses the same detach-then-attach sequence as BankingDetails, keeping
				// EmployeePaymentEventId and the event's allocation collection in step.
				if (!ReferenceEquals(existing, value)) {
					SendPropertyChanging();
					if (existing != null) {
						_EmployeePaymentEvent = null;
						existing.EmployeePaymentEventAllocation.Remove(this);
					}

					_EmployeePaymentEvent = value;
					if (value != null) {
						value.EmployeePaymentEventAllocation.Add(this);
						_EmployeePaymentEventId = ((IEntityServices)value).RealId;
					}
					else {
						_EmployeePaymentEventId = 0;
					}

					SendPropertyChanged("EmployeePaymentEvent");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		#endregion

		[field: NonSerialized]
		public event PropertyChangingEventHandler PropertyChanging;
		[field: NonSerialized]
		public event PropertyChangedEventHandler PropertyChanged;

		/// <summary>
		/// One shared argument object with an empty property name is reused for every
		/// PropertyChanging event, so handlers learn that something is about to change but not
		/// which property.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs
			= new PropertyChangingEventArgs(String.Empty);

		protected virtual void SendPropertyChanging() {
			if ((PropertyChanging != null)) {
				PropertyChanging(this, emptyChangingEventArgs);
			}
		}

		protected virtual void SendPropertyChanged(String propertyName) {
			if ((PropertyChanged != null)) {
				PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}

		#region Services

		/// <summary>
		/// Returns the raw key field. The navigation setters in these entities read RealId from the
		/// related entity to fill their own foreign keys.
		/// </summary>
		int IEntityServices.RealId => _RecordID;

		void IEntityServices.SetServices(Func<ILazyLoader> lazyLoader, Func<ILoadInvoker> loadInvoker, Func<IForceDetectChanges> forceDetectChanges) {
			// The ??= operator keeps any service already injected through the constructor, and
			// invokes each factory only while its field is still null.
			_LazyLoader       ??= lazyLoader.Invoke();
			_LoadInvoker      ??= loadInvoker.Invoke();
			_ForceDetectChanges ??= forceDetectChanges.Invoke();
		}

		void IEntityServices.ClearServices() {
			// After clearing, getters no longer lazy-load and setters no longer force change
			// detection until SetServices is called again.
			_LazyLoader = null;
			_LoadInvoker = null;
			_ForceDetectChanges = null;
		}

		void IEntityServices.ForceDetectChanges() {
			if (_ForceDetectChanges != null)
				_ForceDetectChanges.ForceDetectChanges();
		}

		void IEntityServices.ResetEntityId() {
			// Writes the key field directly, so neither PropertyChanging nor PropertyChanged fires
			// and no change detection is forced.
			_RecordID = 0;
		}

		#endregion
	}
	#endregion
}
