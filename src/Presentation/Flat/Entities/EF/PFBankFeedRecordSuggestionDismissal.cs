/*
 * Maps one BankFeedRecordSuggestionDismissal row, tying a PFBankFeedTransaction to a
 * PFBusinessEvent with a DismissedAtUtc time. Every real change raises PropertyChanging, then
 * PropertyChanged, then forced change detection. The datetime setter rejects values the SQL
 * datetime column cannot store. Navigation setters move the entity between parents'
 * BankFeedRecordSuggestionDismissal collections and copy RealId into the foreign key. The
 * lazy-loading and change-detection services are not serialized; they come from the constructor or
 * SetServices.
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
	[Table("BankFeedRecordSuggestionDismissal")]
	public class PFBankFeedRecordSuggestionDismissal : IEFFlatPresentationEntity
	{
		/// <summary>
		/// Handlers stay out of serialization, so a deserialized copy has none.
		/// </summary>
		[field: NonSerialized]
		public event System.ComponentModel.PropertyChangingEventHandler PropertyChanging;

		[field: NonSerialized]
		public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

		#region Model

		private int _RecordID;
		private byte[] _ChangeCtr;
		private System.DateTime _DismissedAtUtc;
		private int _BankFeedTransactionId;
		private int _BusinessEventId;
		private PFBankFeedTransaction _BankFeedTransaction;
		private PFBusinessEvent _BusinessEvent;

		#endregion

		#region Navigation properties - Lazy loading services

		/// <summary>
		/// After deserialization these are null, so getters skip loading and change detection is
		/// not forced until SetServices runs.
		/// </summary>
		[NonSerialized] protected ILazyLoader _LazyLoader;
		[NonSerialized] protected ILoadInvoker _LoadInvoker;
		[NonSerialized] protected IForceDetectChanges _ForceDetectChanges;

		#endregion

		#region Constructors

		public PFBankFeedRecordSuggestionDismissal()
		{
			_BankFeedTransaction = null;
			_BusinessEvent = null;
		}

		/// <summary>
		/// EF Core can inject an ILazyLoader through this parameter. The change-detection service
		/// must come from SetServices.
		/// </summary>
		public PFBankFeedRecordSuggestionDismissal(ILazyLoader lazyLoader, ILoadInvoker loadInvoker)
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
				// An equal value exits with no events. Otherwise changing fires before the write,
				// changed after it, and change detection runs last.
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
		/// EF Core treats this as a concurrency token. A new array with identical bytes still
		/// counts as a change, because the comparison is by reference.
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

		[Mapped]
		[Column("DismissedAtUtc", TypeName = "datetime")]
		public System.DateTime DismissedAtUtc
		{
			get => _DismissedAtUtc;
			set
			{
				if (_DismissedAtUtc != value)
				{
					// Values outside SqlDateTime.MinValue..MaxValue throw and the field is kept.
					// Assigning default(DateTime) to a new entity passes because it equals the
					// field, while assigning it over a real date throws. Only ticks are compared,
					// so DateTimeKind is neither checked nor converted.
					if (value < (DateTime)SqlDateTime.MinValue || value > (DateTime)SqlDateTime.MaxValue)
					{
						throw new HuxleyDataException(ExceptionCodes.X_OutOfRange, "Invalid Date", new object[] { value });
					}

					SendPropertyChanging();
					_DismissedAtUtc = value;
					SendPropertyChanged("DismissedAtUtc");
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
				// Setting the key directly does not change _BankFeedTransaction.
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
		[Column("BusinessEventId")]
		public int BusinessEventId
		{
			get => _BusinessEventId;
			set
			{
				if (_BusinessEventId != value)
				{
					SendPropertyChanging();
					_BusinessEventId = value;
					SendPropertyChanged("BusinessEventId");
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
				// The navigation is loaded by name first, then the current field, possibly null,
				// goes to the invoker.
				_LazyLoader?.Load(this, "BankFeedTransaction");
				_LoadInvoker?.Invoke(_BankFeedTransaction);
				return _BankFeedTransaction;
			}
			set
			{
				// The old parent loses this entity from its collection before the new parent gains
				// it. Assigning the same reference does nothing.
				var value2 = _BankFeedTransaction;
				if (value2 != value)
				{
					SendPropertyChanging();
					if (value2 != null)
					{
						_BankFeedTransaction = null;
						value2.BankFeedRecordSuggestionDismissal.Remove(this);
					}
					_BankFeedTransaction = value;
					if (value != null)
					{
						value.BankFeedRecordSuggestionDismissal.Add(this);
						// A transaction with RecordID 12 sets the key to 12, an unsaved one sets
						// 0, and null sets 0. Only BankFeedTransaction events fire.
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
		public PFBusinessEvent BusinessEvent
		{
			get
			{
				_LazyLoader?.Load(this, "BusinessEvent");
				_LoadInvoker?.Invoke(_BusinessEvent);
				return _BusinessEvent;
			}
			set
			{
				var value2 = _BusinessEvent;
				// Same sequence for the business event's collection and BusinessEventId.
				if (value2 != value)
				{
					SendPropertyChanging();
					if (value2 != null)
					{
						_BusinessEvent = null;
						value2.BankFeedRecordSuggestionDismissal.Remove(this);
					}
					_BusinessEvent = value;
					if (value != null)
					{
						value.BankFeedRecordSuggestionDismissal.Add(this);
						_BusinessEventId = ((IEntityServices)value).RealId;
					}
					else
					{
						_BusinessEventId = 0;
					}
					SendPropertyChanged("BusinessEvent");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		#endregion

		#region IEntityServices Members

		int IEntityServices.RealId => _RecordID;

		protected virtual void SendPropertyChanging()
		{
			// A shared args instance with an empty name means handlers get no property name.
			PropertyChanging?.Invoke(this, emptyChangingEventArgs);
		}

		protected virtual void SendPropertyChanged(string propertyName)
		{
			PropertyChanged?.Invoke(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
		}

		void IEntityServices.SetServices(Func<ILazyLoader> lazyLoader, Func<ILoadInvoker> loadInvoker, Func<IForceDetectChanges> forceDetectChanges)
		{
			// Only null slots are filled, and only those factories are invoked.
			if (_LazyLoader == null)
				_LazyLoader = lazyLoader();
			if (_LoadInvoker == null)
				_LoadInvoker = loadInvoker();
			if (_ForceDetectChanges == null)
				_ForceDetectChanges = forceDetectChanges();
		}

		void IEntityServices.ClearServices()
		{
			// After clearing, getters return the fields without loading, and change detection
			// stops.
			_LazyLoader = null;
			_LoadInvoker = null;
			_ForceDetectChanges = null;
		}

		void IEntityServices.ForceDetectChanges()
		{
			// The null check lets an entity built with new() be edited without services.
			if (_ForceDetectChanges != null)
			{
				_ForceDetectChanges.ForceDetectChanges();
			}
		}

		void IEntityServices.ResetEntityId()
		{
			// Skips events and change detection.
			_RecordID = 0;
		}
		private static System.ComponentModel.PropertyChangingEventArgs emptyChangingEventArgs = new System.ComponentModel.PropertyChangingEventArgs(String.Empty);

		#endregion
	}
}
