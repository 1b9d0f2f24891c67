/*
 * Entity mapped to the Currency table. It holds a code and name, manual and retrieved exchange
 * rates with their update times, an active flag, a UID, a last-modified time, a timestamp
 * concurrency counter, and the PCard rows that reference it. Every scalar setter returns early on
 * an equal value; otherwise it validates where needed, raises PropertyChanging, stores the field,
 * raises PropertyChanged and forces change detection. The lazy loader, load invoker and change
 * detector come from the constructor or SetServices and are not serialized. Every use of them is
 * skipped while they are null.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

using Microsoft.EntityFrameworkCore.Infrastructure;

using VALNEVIK.Huxley.API;
using VALNEVIK.Huxley.Utilities.Context;

namespace VALNEVIK.Huxley.Presentation.Entities.EF
{
	#region Entities

	/// <summary>
	/// There are no comments for PCurrency in the schema.
	/// </summary>
	[Serializable]
	[Table("Currency")]
	public class PCurrency : IEFPresentationEntity, IEntity, INotifyPropertyChanging, INotifyPropertyChanged, IEntityServices, IPresentationTable
	{
		#region Fields
		private int _RecordID;
		private byte[] _ChangeCtr;
		private string _Code;
		private string _Name;
		private decimal _ManualExchangeRate;
		private DateTime _ManualExchangeRateLastUpdated;
		private decimal _RetrievedExchangeRate;
		private DateTime _RetrievedExchangeRateLastUpdated;
		private bool _IsActive;
		private Guid? _UID;
		private DateTime _LastModified;
		private ICollection<PCard> _Card;

		#endregion

		#region Services
		/// <summary>
		/// These service fields are not serialized, so a deserialized instance has none until
		/// SetServices supplies them.
		/// </summary>
		[NonSerialized]
		protected ILazyLoader _LazyLoader;
		[NonSerialized]
		protected ILoadInvoker _LoadInvoker;
		[NonSerialized]
		protected IForceDetectChanges _ForceDetectChanges;
		#endregion

		#region Constructor

		public PCurrency()
		{
			this._Card = new NotifyingHashSet<PCard>(this, attach_Card, detach_Card);

		}

		public PCurrency(ILazyLoader lazyLoader, ILoadInvoker loadInvoker) : this()
		{
			_LazyLoader = lazyLoader;
			_LoadInvoker = loadInvoker;
		}
		#endregion

		#region Properties
		[Mapped]
		[Key]
		[Column("RecordID")]
		public int RecordID
		{
			get { return _RecordID; }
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
	
		[Mapped]
		[Timestamp]
		[Column("ChangeCtr")]
		public byte[] ChangeCtr
		{
			get { return _ChangeCtr; }
			set
			{
				// Arrays compare by reference here, so assigning a new array with the same bytes
				// still counts as a change.
				if (_ChangeCtr != value)
				{
					SendPropertyChanging();
					_ChangeCtr = value;
					SendPropertyChanged("ChangeCtr");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}
	
		[Mapped]
		[StringLength(3)]
		[Column("Code")]
		public string Code
		{
			get { return _Code; }
			set
			{
				// StringLength(3) is an annotation only; this setter does not check the length.
				if (_Code != value)
				{
					SendPropertyChanging();
					_Code = value;
					SendPropertyChanged("Code");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}
	
		[Mapped]
		[StringLength(50)]
		[Column("Name")]
		public string Name
		{
			get { return _Name; }
			set
			{
				if (_Name != value)
				{
					SendPropertyChanging();
					_Name = value;
					SendPropertyChanged("Name");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}
	
		[Mapped]
		[Column("ManualExchangeRate")]
		public decimal ManualExchangeRate
		{
			get { return _ManualExchangeRate; }
			set
			{
				if (_ManualExchangeRate != value)
				{
					// The value is test-converted to SQL decimal precision 19, scale 8, and the
					// result is discarded. A value with more than 11 integer digits, for example
					// 123456789012, fails and is rethrown as HuxleyDataException with
					// InvalidNumber before any event fires.
					try {			System.Data.SqlTypes.SqlDecimal.ConvertToPrecScale(new System.Data.SqlTypes.SqlDecimal(value), 19, 8); }
					catch (Exception e) { throw new HuxleyDataException(ExceptionCodes.InvalidNumber, e); }
					SendPropertyChanging();
					_ManualExchangeRate = value;
					SendPropertyChanged("ManualExchangeRate");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}
	
		[Mapped]
		[Column("ManualExchangeRateLastUpdated", TypeName = "datetime")]
		public DateTime ManualExchangeRateLastUpdated
		{
			get { return _ManualExchangeRateLastUpdated; }
			set
			{
				if (_ManualExchangeRateLastUpdated != value)
				{
					// Values outside the range of SqlDateTime are rejected with InvalidNumber. The
					// check follows the equality test, so assigning default(DateTime) to a new
					// instance, whose field already holds that value, passes without error.
					if(value < (DateTime)System.Data.SqlTypes.SqlDateTime.MinValue || value > (DateTime)System.Data.SqlTypes.SqlDateTime.MaxValue)
						throw new HuxleyDataException(ExceptionCodes.InvalidNumber, "Invalid Date", value);
					SendPropertyChanging();
					_ManualExchangeRateLastUpdated = value;
					SendPropertyChanged("ManualExchangeRateLastUpdated");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}
	
		[Mapped]
		[Column("RetrievedExchangeRate")]
		public decimal RetrievedExchangeRate
		{
			get { return _RetrievedExchangeRate; }
			set
			{
				if (_RetrievedExchangeRate != value)
				{
					// Same precision 19, scale 8 check as ManualExchangeRate.
					try {			System.Data.SqlTypes.SqlDecimal.ConvertToPrecScale(new System.Data.SqlTypes.SqlDecimal(value), 19, 8); }
					catch (Exception e) { throw new HuxleyDataException(ExceptionCodes.InvalidNumber, e); }
					SendPropertyChanging();
					_RetrievedExchangeRate = value;
					SendPropertyChanged("RetrievedExchangeRate");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}
	
		[Mapped]
		[Column("RetrievedExchangeRateLastUpdated", TypeName = "datetime")]
		public DateTime RetrievedExchangeRateLastUpdated
		{
			get { return _RetrievedExchangeRateLastUpdated; }
			set
			{
				if (_RetrievedExchangeRateLastUpdated != value)
				{
					if(value < (DateTime)System.Data.SqlTypes.SqlDateTime.MinValue || value > (DateTime)System.Data.SqlTypes.SqlDateTime.MaxValue)
						throw new HuxleyDataException(ExceptionCodes.InvalidNumber, "Invalid Date", value);
					SendPropertyChanging();
					_RetrievedExchangeRateLastUpdated = value;
					SendPropertyChanged("RetrievedExchangeRateLastUpdated");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}
	
		[Mapped]
		[Column("IsActive")]
		public bool IsActive
		{
			get { return _IsActive; }
			set
			{
				if (_IsActive != value)
				{
					SendPropertyChanging();
					_IsActive = value;
					SendPropertyChanged("IsActive");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}
	
		[Mapped]
		[Column("UID")]
		public Guid? UID
		{
			get { return _UID; }
			set
			{
				if (_UID != value)
				{
					SendPropertyChanging();
					_UID = value;
					SendPropertyChanged("UID");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}
	
		[Mapped]
		[Column("LastModified", TypeName = "datetime")]
		public DateTime LastModified
		{
			get { return _LastModified; }
			set
			{
				if (_LastModified != value)
				{
					if(value < (DateTime)System.Data.SqlTypes.SqlDateTime.MinValue || value > (DateTime)System.Data.SqlTypes.SqlDateTime.MaxValue)
						throw new HuxleyDataException(ExceptionCodes.InvalidNumber, "Invalid Date", value);
					SendPropertyChanging();
					_LastModified = value;
					SendPropertyChanged("LastModified");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}
		[Mapped]
		public ICollection<PCard> Card
		{
			get
			{
				// The loader is consulted on every read of Card. Without a loader, whatever set
				// the field currently holds is returned.
				_LazyLoader?.Load(this, "Card");
				_LoadInvoker?.Invoke(_Card);
				return _Card;
			}
			set
			{
				// Replacing the whole collection skips the equality check and raises no property
				// events. A NotifyingHashSet gets this entity's services injected; any other
				// collection is stored as is.
				_Card = value;
				(value as NotifyingHashSet<PCard>)?.InjectEntityServices(this);
				((IEntityServices)this).ForceDetectChanges();
			}
		}


		/// <summary>
		/// RealId exposes the record key. The template-action entities read a linked entity's
		/// RealId the same way to fill their foreign keys.
		/// </summary>
		int IEntityServices.RealId { get { return _RecordID; } }
		#endregion

		#region INotifyPropertyChanging Members

		/// <summary>
		/// One shared args instance with an empty property name is used for every PropertyChanging
		/// event, so listeners are not told which property is about to change.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(string.Empty);

		[field:NonSerialized] 
		public event PropertyChangingEventHandler PropertyChanging;
		protected virtual void SendPropertyChanging()
		{
			if ((PropertyChanging != null))
			{
				PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		#endregion

		#region INotifyPropertyChanged Members

		[field:NonSerialized]
		public event PropertyChangedEventHandler PropertyChanged;
		protected virtual void SendPropertyChanged(string propertyName)
		{
			PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
		}
		#endregion

		#region IEntity Members

		/// <summary>
		/// Callback handed to the card set: raises this entity's PropertyChanging, then points the
		/// card's Currency back at this entity.
		/// </summary>
		private void attach_Card(PCard entity)
		{
			SendPropertyChanging();
			entity.Currency = this;
		}

		/// <summary>
		/// Counterpart of attach_Card: clears the card's Currency.
		/// </summary>
		private void detach_Card(PCard entity)
		{
			SendPropertyChanging();
			entity.Currency = null;
		}
		#endregion
		#region IEntityServices Members

		void IEntityServices.SetServices(
			Func<ILazyLoader> lazyLoader,
			Func<ILoadInvoker> loadInvoker,
			Func<IForceDetectChanges> forceDetectChanges)
		{
			// Each service is filled only while it is still null, so services passed to the
			// constructor survive. A factory is invoked only when its service is missing.
			_LazyLoader = _LazyLoader ?? lazyLoader();
			_LoadInvoker = _LoadInvoker ?? loadInvoker();
			_ForceDetectChanges = _ForceDetectChanges ?? forceDetectChanges();
		}
		void IEntityServices.ClearServices()
		{
			// Drops all three services. After this, lazy loading and forced change detection do
			// nothing until SetServices runs again.
			_LazyLoader = null;
			_LoadInvoker = null;
			_ForceDetectChanges = null;
		}

		/// <summary>
		/// This method triggers the IChange detection service to refresh changes immediately.
		/// </summary>
		void IEntityServices.ForceDetectChanges()
		{
			_ForceDetectChanges?.ForceDetectChanges();
		}

		/// <summary>
		/// Clears the record id for this entity instance.
		/// </summary>
		void IEntityServices.ResetEntityId()
		{
			// Writes the field directly, so no change events are raised and change detection is
			// not forced.
			_RecordID = default;
		}
		#endregion
	}

	#endregion
}
