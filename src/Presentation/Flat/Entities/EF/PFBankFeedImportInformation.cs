/*
 * Maps one BankFeedImportInformation row to an entity that raises PropertyChanging and
 * PropertyChanged on each real change and then asks the change-detection service to rescan. Scalar
 * setters ignore equal values, and the three datetime setters also reject values outside the SQL
 * datetime range. The two navigation setters move this entity between their parents'
 * BankFeedImportInformation collections and copy the new parent's RealId into the matching foreign
 * key. The lazy-loading and change-detection services are not serialized. They come from the
 * constructor or IEntityServices.SetServices, and every read of them is null-guarded.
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
	[Table("BankFeedImportInformation")]
	public class PFBankFeedImportInformation : IEFFlatPresentationEntity
	{
		/// <summary>
		/// Handlers are left out of serialization, so a deserialized copy starts with no
		/// subscribers.
		/// </summary>
		[field: NonSerialized]
		public event System.ComponentModel.PropertyChangingEventHandler PropertyChanging;

		[field: NonSerialized]
		public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

		#region Model

		private int _RecordID;
		private byte[] _ChangeCtr;
		private string _FileName;
		private System.DateTime _FirstTransactionDate;
		private System.DateTime _LastTransactionDate;
		private System.DateTime _ImportedDate;
		private int _BankFeedEventId;
		private int _UserId;
		private PFBankFeedEvent _BankFeedEvent;
		private PFUser _User;

		#endregion

		#region Navigation properties - Lazy loading services

		/// <summary>
		/// None of these services survive serialization. Until SetServices runs again, getters skip
		/// loading and ForceDetectChanges does nothing.
		/// </summary>
		[NonSerialized] protected ILazyLoader _LazyLoader;
		[NonSerialized] protected ILoadInvoker _LoadInvoker;
		[NonSerialized] protected IForceDetectChanges _ForceDetectChanges;

		#endregion

		#region Constructors

		public PFBankFeedImportInformation()
		{
			_BankFeedEvent = null;
			_User = null;
		}

		/// <summary>
		/// EF Core can inject an ILazyLoader through a constructor parameter. The change-detection
		/// service is not taken here, so only SetServices can fill it.
		/// </summary>
		public PFBankFeedImportInformation(ILazyLoader lazyLoader, ILoadInvoker loadInvoker)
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
			// Every scalar setter follows this order: an equal value returns with no events,
			// otherwise PropertyChanging fires before the write, PropertyChanged after it, and
			// change detection is forced last.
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

		/// <summary>
		/// Timestamp makes EF Core treat this as a database-generated concurrency token. The setter
		/// compares array references, so a new array with the same bytes still counts as a change.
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
		/// StringLength describes the column only; the setter accepts longer strings.
		/// </summary>
		[Mapped]
		[StringLength(255)]
		[Column("FileName")]
		public string FileName
		{
			get => _FileName;
			set
			{
				if (_FileName != value)
				{
					SendPropertyChanging();
					_FileName = value;
					SendPropertyChanged("FileName");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		[Mapped]
		[Column("FirstTransactionDate", TypeName = "datetime")]
		public System.DateTime FirstTransactionDate
		{
			get => _FirstTransactionDate;
			set
			{
				if (_FirstTransactionDate != value)
				{
					// Values outside SqlDateTime.MinValue..MaxValue throw before any event, and
					// the field keeps its old value. The check runs only on a change: the field
					// starts as default(DateTime), so assigning default(DateTime) to a new entity
					// is silently skipped, while assigning it after a real date throws.
					if (value < (DateTime)SqlDateTime.MinValue || value > (DateTime)SqlDateTime.MaxValue)
					{
						throw new HuxleyDataException(ExceptionCodes.X_OutOfRange, "Invalid Date", new object[] { value });
					}

					SendPropertyChanging();
					_FirstTransactionDate = value;
					SendPropertyChanged("FirstTransactionDate");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		[Mapped]
		[Column("LastTransactionDate", TypeName = "datetime")]
		public System.DateTime LastTransactionDate
		{
			get => _LastTransactionDate;
			set
			{
				if (_LastTransactionDate != value)
				{
					// Same range rule. Nothing compares this date with FirstTransactionDate, so
					// either order is accepted.
					if (value < (DateTime)SqlDateTime.MinValue || value > (DateTime)SqlDateTime.MaxValue)
					{
						throw new HuxleyDataException(ExceptionCodes.X_OutOfRange, "Invalid Date", new object[] { value });
					}

					SendPropertyChanging();
					_LastTransactionDate = value;
					SendPropertyChanged("LastTransactionDate");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		[Mapped]
		[Column("ImportedDate", TypeName = "datetime")]
		public System.DateTime ImportedDate
		{
			get => _ImportedDate;
			set
			{
				if (_ImportedDate != value)
				{
					if (value < (DateTime)SqlDateTime.MinValue || value > (DateTime)SqlDateTime.MaxValue)
					{
						throw new HuxleyDataException(ExceptionCodes.X_OutOfRange, "Invalid Date", new object[] { value });
					}

					SendPropertyChanging();
					_ImportedDate = value;
					SendPropertyChanged("ImportedDate");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		[Mapped]
		[Column("BankFeedEventId")]
		public int BankFeedEventId
		{
			get => _BankFeedEventId;
			set
			{
				// Setting the key directly leaves _BankFeedEvent as it was, so the key and the
				// navigation can point at different parents.
				if (_BankFeedEventId != value)
				{
					SendPropertyChanging();
					_BankFeedEventId = value;
					SendPropertyChanged("BankFeedEventId");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		[Mapped]
		[Column("UserId")]
		public int UserId
		{
			get => _UserId;
			set
			{
				if (_UserId != value)
				{
					SendPropertyChanging();
					_UserId = value;
					SendPropertyChanged("UserId");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		#endregion

		#region Navigation Properties

		[Mapped]
		public PFBankFeedEvent BankFeedEvent
		{
			get
			{
				// Load is asked for the navigation by name before the field is read, and the
				// invoker then receives the field as it stands, possibly null.
				_LazyLoader?.Load(this, "BankFeedEvent");
				_LoadInvoker?.Invoke(_BankFeedEvent);
				return _BankFeedEvent;
			}
			set
			{
				// The old parent is captured for detaching. The same reference, including null to
				// null, does nothing.
				var value2 = _BankFeedEvent;
				if (value2 != value)
				{
					SendPropertyChanging();
					if (value2 != null)
					{
						_BankFeedEvent = null;
						value2.BankFeedImportInformation.Remove(this);
					}
					_BankFeedEvent = value;
					if (value != null)
					{
						value.BankFeedImportInformation.Add(this);
						// A parent with RecordID 42 sets BankFeedEventId to 42, and an unsaved
						// parent with RecordID 0 sets 0. The key is written to the field, so only
						// BankFeedEvent events fire, none for BankFeedEventId.
						_BankFeedEventId = ((IEntityServices)value).RealId;
					}
					else
					{
						_BankFeedEventId = 0;
					}
					SendPropertyChanged("BankFeedEvent");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		[Mapped]
		public PFUser User
		{
			get
			{
				_LazyLoader?.Load(this, "User");
				_LoadInvoker?.Invoke(_User);
				return _User;
			}
			set
			{
				var value2 = _User;
				if (value2 != value)
				{
					SendPropertyChanging();
					if (value2 != null)
					{
						_User = null;
						value2.BankFeedImportInformation.Remove(this);
					}
					_User = value;
					if (value != null)
					{
						value.BankFeedImportInformation.Add(this);
						_UserId = ((IEntityServices)value).RealId;
					}
					else
					{
						_UserId = 0;
					}
					SendPropertyChanged("User");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		#endregion

		#region IEntityServices Members

		/// <summary>
		/// Returns RecordID unchanged, so it is 0 until a key is set.
		/// </summary>
		int IEntityServices.RealId => _RecordID;

		protected virtual void SendPropertyChanging()
		{
			// One shared args instance with an empty name is reused, so PropertyChanging handlers
			// cannot tell which property is changing.
			PropertyChanging?.Invoke(this, emptyChangingEventArgs);
		}

		protected virtual void SendPropertyChanged(string propertyName)
		{
			PropertyChanged?.Invoke(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
		}

		void IEntityServices.SetServices(Func<ILazyLoader> lazyLoader, Func<ILoadInvoker> loadInvoker, Func<IForceDetectChanges> forceDetectChanges)
		{
			// Only empty slots are filled, and only their factories are called, so services given
			// to the constructor are kept.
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
			// The null guard lets an entity built with new() be edited without services.
			if (_ForceDetectChanges != null)
			{
				_ForceDetectChanges.ForceDetectChanges();
			}
		}

		void IEntityServices.ResetEntityId()
		{
			// Writes the field directly, bypassing events and change detection.
			_RecordID = 0;
		}
		private static System.ComponentModel.PropertyChangingEventArgs emptyChangingEventArgs = new System.ComponentModel.PropertyChangingEventArgs(String.Empty);

		#endregion
	}
}
