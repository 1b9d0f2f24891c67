/*
 * Maps rows of the PayrollHistory table for Entity Framework: a key, a concurrency token and a
 * link to a card. Every setter writes only when the value differs. It raises PropertyChanging
 * before the write and PropertyChanged after it, then asks the injected change-detection service
 * to run. The Card navigation keeps both ends in step by moving this record between the cards'
 * PayrollHistory collections and copying the card's id into EmpCardRecordId. Services come from
 * the constructor or SetServices and are dropped by ClearServices.
 */
using System;
using System.Data.SqlTypes;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using VALNEVIK.Huxley.API;
using Microsoft.EntityFrameworkCore.Infrastructure;
using VALNEVIK.Huxley.Utilities.Context;

namespace VALNEVIK.Huxley.Presentation.Entities.EF
{
	[Serializable]
	[Table("PayrollHistory")]
	public class PPayrollHistory : IEFPresentationEntity,
		IEntity, 
		INotifyPropertyChanging, 
		INotifyPropertyChanged, 
		IEntityServices
	{
		private int _RecordID;
		/// <summary>
		/// Marked as the timestamp column, so the value acts as the row's concurrency token.
		/// </summary>
		private byte[] _ChangeCtr;
		private int _EmpCardRecordId;

		private PCard _Card;

		/// <summary>
		/// These fields are not serialized, so a deserialized instance has no services until
		/// SetServices supplies them.
		/// </summary>
		[NonSerialized] protected ILazyLoader _LazyLoader;
		[NonSerialized] protected ILoadInvoker _LoadInvoker;
		[NonSerialized] protected IForceDetectChanges _ForceDetectChanges;
		
		public PPayrollHistory()
		{
			_Card = null;
		}

		
		public PPayrollHistory(ILazyLoader lazyLoader, ILoadInvoker loadInvoker) : this()
		{
			_LazyLoader = lazyLoader;
			_LoadInvoker = loadInvoker;
		}
		
		
		[Mapped]
		[Key]
		[Column("RecordID")]
		public int RecordID
		{
			get => _RecordID;
			set
			{
				if (_RecordID != value)
				{
					SendPropertyChanging();
					_RecordID = value;
					SendPropertyChanged(nameof(RecordID));
					((IEntityServices) this).ForceDetectChanges();
				}
			}
		}

		[Mapped]
		[Timestamp]
		[Column("ChangeCtr")]
		public byte[] ChangeCtr
		{
			get => _ChangeCtr;
			set
			{
				// Arrays are compared by reference, so a new array with the same bytes still
				// counts as a change.
				if (_ChangeCtr != value)
				{
					SendPropertyChanging();
					_ChangeCtr = value;
					SendPropertyChanged(nameof(ChangeCtr));
					((IEntityServices) this).ForceDetectChanges();
				}
			}
		}

		[Mapped]
		[Column("EmpCardRecordId")]
		public int EmpCardRecordId
		{
			get => _EmpCardRecordId;
			set
			{
				if (_EmpCardRecordId != value)
				{
					SendPropertyChanging();
					_EmpCardRecordId = value;
					SendPropertyChanged(nameof(EmpCardRecordId));
					((IEntityServices) this).ForceDetectChanges();
				}
			}
		}

		
		
		[Mapped]
		public PCard Card
		{
			get
			{
				_LazyLoader?.Load(this, nameof(Card));
				_LoadInvoker?.Invoke(_Card);
				return _Card;
			}

			set
			{
				var previousValue = _Card;
				if (previousValue != value)
				{
					SendPropertyChanging();
					// The field is cleared before the old card's collection is touched, so this
					// record no longer points at that card while it is removed.
					if (previousValue != null)
					{
						_Card = null;
						previousValue.PayrollHistory.Remove(this);
					}
					_Card = value;
					if (value != null)
					{
						value.PayrollHistory.Add(this);
						// The id is written to the field directly, so only Card raises events.
						// Assigning a card whose RealId is 42 leaves EmpCardRecordId at 42, and
						// assigning null sets it to 0.
						_EmpCardRecordId = ((IEntityServices) value).RealId;
					}
					else
					{
						_EmpCardRecordId = 0;
					}
					SendPropertyChanged(nameof(Card));
					((IEntityServices) this).ForceDetectChanges();
				}
			}
		}

		
		int IEntityServices.RealId => _RecordID;

		
		

		[field: NonSerialized] public event PropertyChangingEventHandler PropertyChanging;

		[field: NonSerialized] public event PropertyChangedEventHandler PropertyChanged;

		private static readonly PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(string.Empty);

		protected virtual void SendPropertyChanging()
		{
			PropertyChanging?.Invoke(this, emptyChangingEventArgs);
		}

		protected virtual void SendPropertyChanged(string propertyName)
		{
			PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
		}
		
		/// <summary>
		/// Calls each factory only for a missing service, so services passed to the constructor are
		/// kept.
		/// </summary>
		void IEntityServices.SetServices(Func<ILazyLoader> lazyLoader, Func<ILoadInvoker> loadInvoker, Func<IForceDetectChanges> forceDetectChanges)
		{
			if (_LazyLoader == null) _LazyLoader = lazyLoader();
			if (_LoadInvoker == null) _LoadInvoker = loadInvoker();
			if (_ForceDetectChanges == null) _ForceDetectChanges = forceDetectChanges();
		}
		
		void IEntityServices.ClearServices()
		{
			_LazyLoader = null;
			_LoadInvoker = null;
			_ForceDetectChanges = null;
		}

		void IEntityServices.ForceDetectChanges() => _ForceDetectChanges?.ForceDetectChanges();

		void IEntityServices.ResetEntityId()
		{
			_RecordID = 0;
		}
	}
}
