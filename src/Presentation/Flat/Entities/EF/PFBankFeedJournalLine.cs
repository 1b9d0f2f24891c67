/*
 * Maps one BankFeedJournalLine row, linking a PFBankFeedTransaction and a PFJournalLine through
 * foreign keys plus navigation properties. Every real change raises PropertyChanging, then
 * PropertyChanged, then forced change detection. The navigation setters also keep each parent's
 * BankFeedJournalLine collection and the matching key in step. Services are injected rather than
 * serialized, and every read of them is null-guarded.
 */
namespace VALNEVIK.Huxley.Presentation.Flat.Entities.EF
{
	#region Using Directives

	using System;
	using System.ComponentModel.DataAnnotations;
	using System.ComponentModel.DataAnnotations.Schema;
	using System.Data.SqlTypes;
	using Microsoft.EntityFrameworkCore;
	using Microsoft.EntityFrameworkCore.Infrastructure;
	using VALNEVIK.Huxley.API;
	using VALNEVIK.Huxley.Utilities.Context;

	#endregion

	[Serializable]
	[Table("BankFeedJournalLine")]
	public class PFBankFeedJournalLine : IEFFlatPresentationEntity
	{
		/// <summary>
		/// Subscribers are excluded from serialization.
		/// </summary>
		[field: NonSerialized]
		public event System.ComponentModel.PropertyChangingEventHandler PropertyChanging;

		[field: NonSerialized]
		public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

		#region Model

		private int _RecordID;
		private byte[] _ChangeCtr;
		private int _MatchingType;
		private int _BankFeedTransactionId;
		private int _JournalLineId;
		private PFBankFeedTransaction _BankFeedTransaction;
		private PFJournalLine _JournalLine;

		#endregion

		#region Navigation properties - Lazy loading services

		/// <summary>
		/// These three fields are null after deserialization until SetServices refills them.
		/// </summary>
		[NonSerialized] protected ILazyLoader _LazyLoader;
		[NonSerialized] protected ILoadInvoker _LoadInvoker;
		[NonSerialized] protected IForceDetectChanges _ForceDetectChanges;

		#endregion

		#region Constructors

		public PFBankFeedJournalLine()
		{
			_BankFeedTransaction = null;
			_JournalLine = null;
		}

		/// <summary>
		/// The change-detection service is not taken here; only SetServices sets it.
		/// </summary>
		public PFBankFeedJournalLine(ILazyLoader lazyLoader, ILoadInvoker loadInvoker)
			: this()
		{
			_LazyLoader = lazyLoader;
			_LoadInvoker = loadInvoker;
		}

		#endregion

		#region Simple properties

		[Mapped]
		[Key]
		[Column("RecordID")]
		public int RecordID
		{
			get => _RecordID;
			set
			{
				// An equal value returns with no events. Otherwise the changing event fires before
				// the write, the changed event after it, and change detection runs last.
				if (_RecordID != value)
				{
					SendPropertyChanging();
					_RecordID = value;
					SendPropertyChanged("RecordID");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		/// <summary>
		/// EF Core uses this as a concurrency token. Equality is by array reference, not by
		/// content.
		/// </summary>
		[Mapped]
		[Timestamp]
		[Column("ChangeCtr")]
		public byte[] ChangeCtr
		{
			get => _ChangeCtr;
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

		/// <summary>
		/// Any int is accepted; the setter checks no range.
		/// </summary>
		[Mapped]
		[Column("MatchingType")]
		public int MatchingType
		{
			get => _MatchingType;
			set
			{
				if (_MatchingType != value)
				{
					SendPropertyChanging();
					_MatchingType = value;
					SendPropertyChanged("MatchingType");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		[Mapped]
		[Column("BankFeedTransactionId")]
		public int BankFeedTransactionId
		{
			get => _BankFeedTransactionId;
			set
			{
				// Changing the key alone leaves _BankFeedTransaction untouched.
				if (_BankFeedTransactionId != value)
				{
					SendPropertyChanging();
					_BankFeedTransactionId = value;
					SendPropertyChanged("BankFeedTransactionId");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		[Mapped]
		[Column("JournalLineId")]
		public int JournalLineId
		{
			get => _JournalLineId;
			set
			{
				if (_JournalLineId != value)
				{
					SendPropertyChanging();
					_JournalLineId = value;
					SendPropertyChanged("JournalLineId");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		#endregion

		#region Navigation Properties

		[Mapped]
		public PFBankFeedTransaction BankFeedTransaction
		{
			get
			{
				// Load runs first, so the field reflects any lazy load before it is passed to the
				// invoker and returned.
				_LazyLoader?.Load(this, "BankFeedTransaction");
				_LoadInvoker?.Invoke(_BankFeedTransaction);
				return _BankFeedTransaction;
			}
			set
			{
				// The entity is removed from the old parent's collection, added to the new one's,
				// and BankFeedTransactionId takes the new parent's RealId, or 0 for null.
				// Assigning the current parent does nothing.
				var value2 = _BankFeedTransaction;
				if (value2 != value)
				{
					SendPropertyChanging();
					if (value2 != null)
					{
						_BankFeedTransaction = null;
						value2.BankFeedJournalLine.Remove(this);
					}
					_BankFeedTransaction = value;
					if (value != null)
					{
						value.BankFeedJournalLine.Add(this);
						// A transaction with RecordID 7 gives key 7. No BankFeedTransactionId
						// events fire for this write.
						_BankFeedTransactionId = ((IEntityServices)value).RealId;
					}
					else
					{
						_BankFeedTransactionId = 0;
					}
					SendPropertyChanged("BankFeedTransaction");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		[Mapped]
		public PFJournalLine JournalLine
		{
			get
			{
				_LazyLoader?.Load(this, "JournalLine");
				_LoadInvoker?.Invoke(_JournalLine);
				return _JournalLine;
			}
			set
			{
				var value2 = _JournalLine;
				// Same detach and attach sequence as BankFeedTransaction, against the journal
				// line's collection and JournalLineId.
				if (value2 != value)
				{
					SendPropertyChanging();
					if (value2 != null)
					{
						_JournalLine = null;
						value2.BankFeedJournalLine.Remove(this);
					}
					_JournalLine = value;
					if (value != null)
					{
						value.BankFeedJournalLine.Add(this);
						_JournalLineId = ((IEntityServices)value).RealId;
					}
					else
					{
						_JournalLineId = 0;
					}
					SendPropertyChanged("JournalLine");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		#endregion

		#region IEntityServices Members

		int IEntityServices.RealId => _RecordID;

		protected virtual void SendPropertyChanging()
		{
			// A static args instance with an empty name avoids an allocation per change but hides
			// which property changes.
			PropertyChanging?.Invoke(this, emptyChangingEventArgs);
		}

		protected virtual void SendPropertyChanged(string propertyName)
		{
			PropertyChanged?.Invoke(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
		}

		void IEntityServices.SetServices(Func<ILazyLoader> lazyLoader, Func<ILoadInvoker> loadInvoker, Func<IForceDetectChanges> forceDetectChanges)
		{
			// Existing services are kept, and factories run only for empty slots.
			if (_LazyLoader == null)
				_LazyLoader = lazyLoader();
			if (_LoadInvoker == null)
				_LoadInvoker = loadInvoker();
			if (_ForceDetectChanges == null)
				_ForceDetectChanges = forceDetectChanges();
		}

		void IEntityServices.ClearServices()
		{
			_LazyLoader = null;
			_LoadInvoker = null;
			_ForceDetectChanges = null;
		}

		void IEntityServices.ForceDetectChanges()
		{
			// Without a service, the call does nothing.
			if (_ForceDetectChanges != null)
			{
				_ForceDetectChanges.ForceDetectChanges();
			}
		}

		void IEntityServices.ResetEntityId()
		{
			// Bypasses events and change detection.
			_RecordID = 0;
		}
		private static System.ComponentModel.PropertyChangingEventArgs emptyChangingEventArgs = new System.ComponentModel.PropertyChangingEventArgs(String.Empty);

		#endregion
	}
}
