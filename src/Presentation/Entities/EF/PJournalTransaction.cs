/*
 * Maps one row of the JournalTransaction table for Entity Framework, with scalar columns,
 * references to a business event, currency, user and parent group, and collections of journal
 * lines and grouped transactions. Each setter skips unchanged values, raises PropertyChanging,
 * stores the value, raises PropertyChanged, then asks the injected change detector to run.
 * Reference setters also copy the parent's RealId into the matching foreign-key field. All but
 * Currency also update the parent's collection, while the two collections carry attach and detach
 * handlers that set each child's back-reference. Navigation getters lazy-load only after services
 * arrive through the constructor or SetServices, and ClearServices switches that off.
 */
using Microsoft.EntityFrameworkCore.Infrastructure;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using VALNEVIK.Huxley.API;
using VALNEVIK.Huxley.Utilities;
using VALNEVIK.Huxley.Utilities.Context;


namespace VALNEVIK.Huxley.Presentation.Entities.EF
{
	/// <summary>
	/// The loader, load invoker and change detector fields are marked NonSerialized, so a
	/// deserialized instance has none of them until SetServices runs.
	/// </summary>
	[Serializable()]
	[Table("JournalTransaction")]
	public class PJournalTransaction : IEFPresentationEntity, IEntity, INotifyPropertyChanging, INotifyPropertyChanged, IEntityServices
	{
		private int _RecordID;
		/// <summary>
		/// Byte-array columns are compared by reference in their setters, so assigning a new array
		/// with identical contents still counts as a change and raises both events.
		/// </summary>
		private byte[] _ChangeCtr;
		private int _JournalType;
		private string _Description;
		private bool _Is13Period;
		private DateTime? _DateOccurred;
		private int? _BusinessEventId;
		private DateTime? _DatePosted;
		private int? _ForeignCurrencyId;
		private string _ForeignCurrencyCode;
		private int _Status;
		private string _EventIdentifier;
		private int _UserId;
		private Guid _SessionId;
		private DateTime _AuditDateOccurred;
		private int _AuditOperationType;
		private int? _GroupId;
		private byte[] _RowIntegrity;
		private Guid? _UID;
		private DateTime _LastModified;
		private PBusinessEvent _BusinessEvent;
		private PCurrency _Currency;
		private PJournalTransaction _Group;
		private PUser _User;
		private ICollection<PJournalLine> _JournalLine;
		private ICollection<PJournalTransaction> _Record;

		/// <summary>
		/// Both collections are built here with this entity as owner and the attachment handlers
		/// below as callbacks, so every instance starts with empty, non-null collections.
		/// </summary>
		public PJournalTransaction()
		{


			// Foreign
			this._BusinessEvent = default;
			this._Currency = default;
			this._Group = default;
			this._User = default;
			this._JournalLine = new NotifyingHashSet<PJournalLine>(this, new Action<PJournalLine>(attach_JournalLine), new Action<PJournalLine>(detach_JournalLine));
			this._Record = new NotifyingHashSet<PJournalTransaction>(this, new Action<PJournalTransaction>(attach_Record), new Action<PJournalTransaction>(detach_Record));

		}

		[NonSerialized()]
		protected Microsoft.EntityFrameworkCore.Infrastructure.ILazyLoader _LazyLoader;

		[NonSerialized()]
		protected ILoadInvoker _LoadInvoker;

		[NonSerialized()]
		protected IForceDetectChanges _ForceDetectChanges;

		/// <summary>
		/// Chains to the parameterless constructor first so the collections exist before the
		/// services are stored. The change detector is not passed here and stays null until
		/// SetServices supplies it.
		/// </summary>
		public PJournalTransaction(Microsoft.EntityFrameworkCore.Infrastructure.ILazyLoader lazyLoader, ILoadInvoker loadInvoker) : this()
		{
			this._LazyLoader = lazyLoader;
			this._LoadInvoker = loadInvoker;
		}

		#region "Columns"

		[Mapped()]
		[Key()]
		[Column("RecordID")]
		public int RecordID
		{
			get
			{
				return this._RecordID;
			}

			set
			{
				// The same guard pattern repeats in every column setter: an equal value returns
				// without events or change detection.
				if (this._RecordID != value)
				{
					this.SendPropertyChanging();
					this._RecordID = value;
					this.SendPropertyChanged("RecordID");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		[Mapped()]
		[Timestamp()]
		[Column("ChangeCtr")]
		public byte[] ChangeCtr
		{
			get
			{
				return this._ChangeCtr;
			}

			set
			{
				if (this._ChangeCtr != value)
				{
					this.SendPropertyChanging();
					this._ChangeCtr = value;
					this.SendPropertyChanged("ChangeCtr");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		[Mapped()]
		[Column("JournalType")]
		public int JournalType
		{
			get
			{
				return this._JournalType;
			}

			set
			{
				if (this._JournalType != value)
				{
					this.SendPropertyChanging();
					this._JournalType = value;
					this.SendPropertyChanged("JournalType");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		[Mapped()]
		[StringLength(255)]
		[Column("Description")]
		public string Description
		{
			get
			{
				return this._Description;
			}

			set
			{
				if (this._Description != value)
				{
					this.SendPropertyChanging();
					this._Description = value;
					this.SendPropertyChanged("Description");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		[Mapped()]
		[Column("Is13Period")]
		public bool Is13Period
		{
			get
			{
				return this._Is13Period;
			}

			set
			{
				if (this._Is13Period != value)
				{
					this.SendPropertyChanging();
					this._Is13Period = value;
					this.SendPropertyChanged("Is13Period");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		[Mapped()]
		[Column("DateOccurred", TypeName = "datetime")]
		public DateTime? DateOccurred
		{
			get
			{
				return this._DateOccurred;
			}

			set
			{
				// Nullable comparison spelled out: null to null is no change, null to a value or
				// the reverse is a change, and two values are compared directly.
				if (this._DateOccurred.HasValue != value.HasValue || this._DateOccurred.HasValue && value.HasValue && this._DateOccurred.Value != value.Value)
				{
					if (value.HasValue)
					{
						// The range is checked before any event fires, so a rejected value throws
						// HuxleyDataException carrying that value and leaves the field and
						// listeners untouched. For example, DateTime.MinValue falls below
						// SqlDateTime.MinValue and throws.
						if (value.Value < (DateTime)System.Data.SqlTypes.SqlDateTime.MinValue || value.Value > (DateTime)System.Data.SqlTypes.SqlDateTime.MaxValue)
							throw new HuxleyDataException(ExceptionCodes.PresentationBusinessError, "Invalid Date", value);
					}

					this.SendPropertyChanging();
					this._DateOccurred = value;
					this.SendPropertyChanged("DateOccurred");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		[Mapped()]
		[Column("BusinessEventId")]
		public int? BusinessEventId
		{
			get
			{
				return this._BusinessEventId;
			}

			set
			{
				if (this._BusinessEventId != value)
				{
					this.SendPropertyChanging();
					this._BusinessEventId = value;
					this.SendPropertyChanged("BusinessEventId");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		[Mapped()]
		[Column("DatePosted", TypeName = "datetime")]
		public DateTime? DatePosted
		{
			get
			{
				return this._DatePosted;
			}

			set
			{
				// Same null-aware comparison and SQL datetime range check as DateOccurred.
				if (this._DatePosted.HasValue != value.HasValue || this._DatePosted.HasValue && value.HasValue && this._DatePosted.Value != value.Value)
				{
					if (value.HasValue)
					{
						if (value.Value < (DateTime)System.Data.SqlTypes.SqlDateTime.MinValue || value.Value > (DateTime)System.Data.SqlTypes.SqlDateTime.MaxValue)
							throw new HuxleyDataException(ExceptionCodes.PresentationBusinessError, "Invalid Date", value);
					}

					this.SendPropertyChanging();
					this._DatePosted = value;
					this.SendPropertyChanged("DatePosted");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		[Mapped()]
		[Column("ForeignCurrencyId")]
		public int? ForeignCurrencyId
		{
			get
			{
				return this._ForeignCurrencyId;
			}

			set
			{
				if (this._ForeignCurrencyId != value)
				{
					this.SendPropertyChanging();
					this._ForeignCurrencyId = value;
					this.SendPropertyChanged("ForeignCurrencyId");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		[Mapped()]
		[StringLength(3)]
		[Column("ForeignCurrencyCode")]
		public string ForeignCurrencyCode
		{
			get
			{
				return this._ForeignCurrencyCode;
			}

			set
			{
				if (this._ForeignCurrencyCode != value)
				{
					this.SendPropertyChanging();
					this._ForeignCurrencyCode = value;
					this.SendPropertyChanged("ForeignCurrencyCode");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		[Mapped()]
		[Column("Status")]
		public int Status
		{
			get
			{
				return this._Status;
			}

			set
			{
				if (this._Status != value)
				{
					this.SendPropertyChanging();
					this._Status = value;
					this.SendPropertyChanged("Status");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		[Mapped()]
		[StringLength(255)]
		[Column("EventIdentifier")]
		public string EventIdentifier
		{
			get
			{
				return this._EventIdentifier;
			}

			set
			{
				if (this._EventIdentifier != value)
				{
					this.SendPropertyChanging();
					this._EventIdentifier = value;
					this.SendPropertyChanged("EventIdentifier");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		[Mapped()]
		[Column("UserId")]
		public int UserId
		{
			get
			{
				return this._UserId;
			}

			set
			{
				if (this._UserId != value)
				{
					this.SendPropertyChanging();
					this._UserId = value;
					this.SendPropertyChanged("UserId");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		[Mapped()]
		[Column("SessionId")]
		public Guid SessionId
		{
			get
			{
				return this._SessionId;
			}

			set
			{
				if (this._SessionId != value)
				{
					this.SendPropertyChanging();
					this._SessionId = value;
					this.SendPropertyChanged("SessionId");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		[Mapped()]
		[Column("AuditDateOccurred", TypeName = "datetime")]
		public DateTime AuditDateOccurred
		{
			get
			{
				return this._AuditDateOccurred;
			}

			set
			{
				if (this._AuditDateOccurred != value)
				{
					// A new entity holds default(DateTime) here, so assigning DateTime.MinValue is
					// treated as unchanged and skips the range check, while any other out-of-range
					// value throws.
					if (value < (DateTime)System.Data.SqlTypes.SqlDateTime.MinValue || value > (DateTime)System.Data.SqlTypes.SqlDateTime.MaxValue)
						throw new HuxleyDataException(ExceptionCodes.PresentationBusinessError, "Invalid Date", value);

					this.SendPropertyChanging();
					this._AuditDateOccurred = value;
					this.SendPropertyChanged("AuditDateOccurred");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		[Mapped()]
		[Column("AuditOperationType")]
		public int AuditOperationType
		{
			get
			{
				return this._AuditOperationType;
			}

			set
			{
				if (this._AuditOperationType != value)
				{
					this.SendPropertyChanging();
					this._AuditOperationType = value;
					this.SendPropertyChanged("AuditOperationType");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		[Mapped()]
		[Column("GroupId")]
		public int? GroupId
		{
			get
			{
				return this._GroupId;
			}

			set
			{
				if (this._GroupId != value)
				{
					this.SendPropertyChanging();
					this._GroupId = value;
					this.SendPropertyChanged("GroupId");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		[Mapped()]
		[Column("RowIntegrity")]
		public byte[] RowIntegrity
		{
			get
			{
				return this._RowIntegrity;
			}

			set
			{
				if (this._RowIntegrity != value)
				{
					this.SendPropertyChanging();
					this._RowIntegrity = value;
					this.SendPropertyChanged("RowIntegrity");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		[Mapped()]
		[Column("UID")]
		public Guid? UID
		{
			get
			{
				return this._UID;
			}

			set
			{
				// Same null-aware comparison as the date columns, but with no range check.
				if (this._UID.HasValue != value.HasValue || this._UID.HasValue && value.HasValue && this._UID.Value != value.Value)
				{
					this.SendPropertyChanging();
					this._UID = value;
					this.SendPropertyChanged("UID");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		[Mapped()]
		[Column("LastModified", TypeName = "datetime")]
		public DateTime LastModified
		{
			get
			{
				return this._LastModified;
			}

			set
			{
				if (this._LastModified != value)
				{
					// Same check as AuditDateOccurred: the range test runs only when the value
					// actually differs.
					if (value < (DateTime)System.Data.SqlTypes.SqlDateTime.MinValue || value > (DateTime)System.Data.SqlTypes.SqlDateTime.MaxValue)
						throw new HuxleyDataException(ExceptionCodes.PresentationBusinessError, "Invalid Date", value);

					this.SendPropertyChanging();
					this._LastModified = value;
					this.SendPropertyChanged("LastModified");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		#endregion

		#region "Foreign"

		[Mapped()]
		public PBusinessEvent BusinessEvent
		{
			get
			{
				// Every read asks the lazy loader for this navigation by name. The load invoker
				// then receives the current field value, which may still be null.
				if (_LazyLoader is not null)
				{
					this._LazyLoader.Load(this, "BusinessEvent");
				}
				_LoadInvoker?.Invoke(this._BusinessEvent);
				return this._BusinessEvent;
			}

			set
			{
				// Reference equality decides whether anything changed, so an equal but distinct
				// parent object still counts as a change.
				var previousParent = this._BusinessEvent;
				if (((object)previousParent) != ((object)value))
				{
					this.SendPropertyChanging();
					if (previousParent != null)
					{
						// The field is cleared before removing this entity from the old parent's
						// collection. If that removal's handler sets this property back to null,
						// the nested call then sees no change and returns instead of recursing.
						this._BusinessEvent = default;
						previousParent.JournalTransaction.Remove(this);
					}

					// The new parent is stored before being added to its collection, so an attach
					// handler that sets this property to the same parent finds nothing to change.
					this._BusinessEvent = value;
					if (value != null)
					{
						value.JournalTransaction.Add(this);
						// The foreign key is written to the field directly, bypassing the
						// BusinessEventId setter, so no separate BusinessEventId events are
						// raised.
						this._BusinessEventId = ((IEntityServices)value).RealId;
					}
					else
					{
						// Clearing the reference also clears the nullable foreign key to null.
						this._BusinessEventId = default;
					}

					this.SendPropertyChanged("BusinessEvent");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		[Mapped()]
		public PCurrency Currency
		{
			get
			{
				if (_LazyLoader is not null)
				{
					this._LazyLoader.Load(this, "Currency");
				}
				_LoadInvoker?.Invoke(this._Currency);
				return this._Currency;
			}

			set
			{
				// Unlike the other references, Currency has no inverse collection to update.
				// PropertyChanged fires before ForeignCurrencyId is rewritten.
				if ((object)(this._Currency) != (object)value)
				{
					this.SendPropertyChanging();
					this._Currency = value;
					this.SendPropertyChanged("Currency");
					if (value != null)
					{
						this._ForeignCurrencyId = ((IEntityServices)value).RealId;
					}
					else
					{
						this._ForeignCurrencyId = default;
					}
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		[Mapped()]
		public PJournalTransaction Group
		{
			get
			{
				if (_LazyLoader is not null)
				{
					this._LazyLoader.Load(this, "Group");
				}
				_LoadInvoker?.Invoke(this._Group);
				return this._Group;
			}

			set
			{
				// Same detach-then-attach order as BusinessEvent, and here both sides are visible
				// in this class. Removing from previousParent.Record can reach detach_Record,
				// which sets Group to null on an already-cleared field.
				var previousParent = this._Group;
				if (((object)previousParent) != ((object)value))
				{
					this.SendPropertyChanging();
					if (previousParent != null)
					{
						this._Group = default;
						previousParent.Record.Remove(this);
					}

					this._Group = value;
					if (value != null)
					{
						value.Record.Add(this);
						// RealId of a PJournalTransaction is its RecordID. A group that has not
						// been assigned an ID yet therefore gives GroupId the value 0 rather than
						// null.
						this._GroupId = ((IEntityServices)value).RealId;
					}
					else
					{
						this._GroupId = default;
					}

					this.SendPropertyChanged("Group");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		[Mapped()]
		public PUser User
		{
			get
			{
				if (_LazyLoader is not null)
				{
					this._LazyLoader.Load(this, "User");
				}
				_LoadInvoker?.Invoke(this._User);
				return this._User;
			}

			set
			{
				var previousParent = this._User;
				if (((object)previousParent) != ((object)value))
				{
					this.SendPropertyChanging();
					if (previousParent != null)
					{
						this._User = default;
						previousParent.JournalTransaction.Remove(this);
					}

					this._User = value;
					if (value != null)
					{
						value.JournalTransaction.Add(this);
						this._UserId = ((IEntityServices)value).RealId;
					}
					else
					{
						// UserId is not nullable, so removing the user sets it to 0 rather than
						// null.
						this._UserId = default;
					}

					this.SendPropertyChanged("User");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		[Mapped()]
		public ICollection<PJournalLine> JournalLine
		{
			get
			{
				if (_LazyLoader is not null)
				{
					this._LazyLoader.Load(this, "JournalLine");
				}
				_LoadInvoker?.Invoke(this._JournalLine);
				return this._JournalLine;
			}

			set
			{
				// Replacing a collection raises no property events and does no equality check. A
				// NotifyingHashSet is linked to this entity. Any other ICollection is stored as
				// given without that step.
				this._JournalLine = value;
				if (value is NotifyingHashSet<PJournalLine>)
				{
					((NotifyingHashSet<PJournalLine>)value).InjectEntityServices(this);
				}
				((IEntityServices)this).ForceDetectChanges();
			}
		}

		[Mapped()]
		public ICollection<PJournalTransaction> Record
		{
			get
			{
				if (_LazyLoader is not null)
				{
					this._LazyLoader.Load(this, "Record");
				}
				_LoadInvoker?.Invoke(this._Record);
				return this._Record;
			}

			set
			{
				this._Record = value;
				if (value is NotifyingHashSet<PJournalTransaction>)
				{
					((NotifyingHashSet<PJournalTransaction>)value).InjectEntityServices(this);
				}
				((IEntityServices)this).ForceDetectChanges();
			}
		}

		#endregion

		#region "INotifier"

		/// <summary>
		/// Related entities read this through IEntityServices to fill their foreign keys, as the
		/// reference setters here do with their parents.
		/// </summary>
		int IEntityServices.RealId
		{
			get
			{
				return _RecordID;
			}
		}

		[field: NonSerialized()]
		public event PropertyChangingEventHandler PropertyChanging;

		[field: NonSerialized()]
		public event PropertyChangedEventHandler PropertyChanged;

		/// <summary>
		/// A single shared instance is reused for every PropertyChanging call, so handlers are
		/// never told which property is about to change.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(string.Empty);

		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}

		protected virtual void SendPropertyChanged(string propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
		#endregion

		#region "Attachment handlers"

		/// <summary>
		/// PropertyChanging is raised on this entity before the child's back-reference is set. The
		/// child's setter then does its own notification and detection.
		/// </summary>
		private void attach_JournalLine(PJournalLine entity)
		{
			this.SendPropertyChanging();
			entity.JournalTransaction = this;
		}

		private void detach_JournalLine(PJournalLine entity)
		{
			this.SendPropertyChanging();
			entity.JournalTransaction = null;
		}

		/// <summary>
		/// Setting entity.Group runs the Group setter on the child, which adds the child to this
		/// Record set. The child's setter stores the group before adding it, so that re-entry finds
		/// the reference already in place.
		/// </summary>
		private void attach_Record(PJournalTransaction entity)
		{
			this.SendPropertyChanging();
			entity.Group = this;
		}

		/// <summary>
		/// Setting Group to null removes the child from this set and clears its GroupId.
		/// </summary>
		private void detach_Record(PJournalTransaction entity)
		{
			this.SendPropertyChanging();
			entity.Group = null;
		}

		#endregion

		/// <summary>
		/// ??= keeps any service already present, such as one given to the constructor. A factory
		/// is called only for a field that is still null.
		/// </summary>
		void IEntityServices.SetServices(Func<ILazyLoader> lazyLoader, Func<ILoadInvoker> loadInvoker, Func<IForceDetectChanges> forceDetectChanges)
		{
			_LazyLoader ??= lazyLoader();
			_LoadInvoker ??= loadInvoker();
			_ForceDetectChanges ??= forceDetectChanges();
		}

		/// <summary>
		/// After this, navigation getters stop lazy loading and invoking, and setters no longer
		/// trigger change detection.
		/// </summary>
		void IEntityServices.ClearServices()
		{
			_LazyLoader = null;
			_LoadInvoker = null;
			_ForceDetectChanges = null;
		}

		void IEntityServices.ForceDetectChanges()
		{
			if (_ForceDetectChanges is not null)
			{
				_ForceDetectChanges.ForceDetectChanges();
			}
		}

		/// <summary>
		/// RecordID is zeroed directly, without events or change detection. Children that already
		/// copied the old RealId into their foreign keys keep that old value.
		/// </summary>
		void IEntityServices.ResetEntityId()
		{
			this._RecordID = default;
		}
	}
}
