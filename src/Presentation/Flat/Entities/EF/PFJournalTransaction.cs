/*
 * An Entity Framework Core entity mapped to the JournalTransaction table, with change notification
 * built into every mapped setter. Scalar setters return early when the value is unchanged.
 * Otherwise they raise PropertyChanging, assign the field, raise PropertyChanged and ask an
 * injected service to detect changes. Reference setters keep the foreign-key field and the other
 * entity's collection in step, and the two collections are NotifyingHashSets given attach and
 * detach callbacks that set each child's back-reference. Lazy loading, load invocation and change
 * detection come from services supplied through the constructor or SetServices, and each step is
 * skipped while its service is null.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.SqlTypes;
using System.Runtime.CompilerServices;
using VALNEVIK.Huxley.API;
using VALNEVIK.Huxley.Utilities;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using VALNEVIK.Huxley.Utilities.Context;

namespace VALNEVIK.Huxley.Presentation.Flat.Entities.EF
{
	[Serializable]
	[Table("JournalTransaction")]
	public class PFJournalTransaction : IEFFlatPresentationEntity, IEntity, INotifyPropertyChanging, INotifyPropertyChanged, IEntityServices
	{
		/// <summary>
		/// One shared instance with an empty property name is sent for every PropertyChanging
		/// event, so listeners learn that something on this entity is about to change but not which
		/// property.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(string.Empty);

		private int _RecordID;

		private byte[] _ChangeCtr;

		private int _JournalType;

		private string _Description;

		private bool _Is13Period;

		private DateTime? _DateOccurred;

		private DateTime? _DatePosted;

		private string _ForeignCurrencyCode;

		private int _Status;

		private string _EventIdentifier;

		private Guid _SessionId;

		private DateTime _AuditDateOccurred;

		private int _AuditOperationType;

		private byte[] _RowIntegrity;

		private Guid? _UID;

		private DateTime _LastModified;

		private int? _BusinessEventId;

		private int? _ForeignCurrencyId;

		private int _UserId;

		private int? _GroupId;

		private PFBusinessEvent _BusinessEvent;

		private PFCurrency _Currency;

		private PFUser _User;

		private PFJournalTransaction _Group;

		private ICollection<PFJournalLine> _JournalLine;

		private ICollection<PFJournalTransaction> _Record;

		/// <summary>
		/// The three service fields are not serialized, so a deserialized copy starts with all of
		/// them null; until SetServices runs, navigation getters load nothing and setters trigger
		/// no change detection.
		/// </summary>
		[NonSerialized]
		protected ILazyLoader _LazyLoader;

		[NonSerialized]
		protected ILoadInvoker _LoadInvoker;

		[NonSerialized]
		protected IForceDetectChanges _ForceDetectChanges;

		[Mapped]
		[Key]
		[Column("RecordID")]
		public int RecordID
		{
			get
			{
				return _RecordID;
			}
			set
			{
				// Assigning the current value returns here, so it raises no events and does not
				// trigger change detection.
				if (_RecordID != value)
				{
					// Order matters: PropertyChanging goes out while the old value is still in
					// place, PropertyChanged after the new one is stored, and change detection
					// runs last.
					SendPropertyChanging();
					_RecordID = value;
					SendPropertyChanged("RecordID");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		/// <summary>
		/// Timestamp makes ChangeCtr the concurrency token EF Core checks on update.
		/// </summary>
		[Mapped]
		[Timestamp]
		[Column("ChangeCtr")]
		public byte[] ChangeCtr
		{
			get
			{
				return _ChangeCtr;
			}
			set
			{
				// The != on byte arrays compares references, so a new array with identical bytes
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

		[Mapped]
		[Column("JournalType")]
		public int JournalType
		{
			get
			{
				return _JournalType;
			}
			set
			{
				if (_JournalType != value)
				{
					SendPropertyChanging();
					_JournalType = value;
					SendPropertyChanged("JournalType");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		[Mapped]
		[StringLength(255)]
		[Column("Description")]
		public string Description
		{
			get
			{
				return _Description;
			}
			set
			{
				if (_Description != value)
				{
					SendPropertyChanging();
					_Description = value;
					SendPropertyChanged("Description");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		[Mapped]
		[Column("Is13Period")]
		public bool Is13Period
		{
			get
			{
				return _Is13Period;
			}
			set
			{
				if (_Is13Period != value)
				{
					SendPropertyChanging();
					_Is13Period = value;
					SendPropertyChanged("Is13Period");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		[Mapped]
		[Column("DateOccurred", TypeName = "datetime")]
		public DateTime? DateOccurred
		{
			get
			{
				return _DateOccurred;
			}
			set
			{
				if (_DateOccurred != value)
				{
					// Null skips the range check. A value outside the SqlDateTime range, such as
					// DateTime.MinValue, throws before any event fires, and the stored value stays
					// as it was.
					if (value.HasValue && (value.Value < (DateTime)SqlDateTime.MinValue || value.Value > (DateTime)SqlDateTime.MaxValue))
					{
						throw new HuxleyDataException(ExceptionCodes.HDE10012, "Invalid Date", value);
					}
					SendPropertyChanging();
					_DateOccurred = value;
					SendPropertyChanged("DateOccurred");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		[Mapped]
		[Column("DatePosted", TypeName = "datetime")]
		public DateTime? DatePosted
		{
			get
			{
				return _DatePosted;
			}
			set
			{
				if (_DatePosted != value)
				{
					if (value.HasValue && (value.Value < (DateTime)SqlDateTime.MinValue || value.Value > (DateTime)SqlDateTime.MaxValue))
					{
						throw new HuxleyDataException(ExceptionCodes.HDE10012, "Invalid Date", value);
					}
					SendPropertyChanging();
					_DatePosted = value;
					SendPropertyChanged("DatePosted");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		[Mapped]
		[StringLength(3)]
		[Column("ForeignCurrencyCode")]
		public string ForeignCurrencyCode
		{
			get
			{
				return _ForeignCurrencyCode;
			}
			set
			{
				if (_ForeignCurrencyCode != value)
				{
					SendPropertyChanging();
					_ForeignCurrencyCode = value;
					SendPropertyChanged("ForeignCurrencyCode");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		[Mapped]
		[Column("Status")]
		public int Status
		{
			get
			{
				return _Status;
			}
			set
			{
				if (_Status != value)
				{
					SendPropertyChanging();
					_Status = value;
					SendPropertyChanged("Status");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		[Mapped]
		[StringLength(255)]
		[Column("EventIdentifier")]
		public string EventIdentifier
		{
			get
			{
				return _EventIdentifier;
			}
			set
			{
				if (_EventIdentifier != value)
				{
					SendPropertyChanging();
					_EventIdentifier = value;
					SendPropertyChanged("EventIdentifier");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		[Mapped]
		[Column("SessionId")]
		public Guid SessionId
		{
			get
			{
				return _SessionId;
			}
			set
			{
				if (_SessionId != value)
				{
					SendPropertyChanging();
					_SessionId = value;
					SendPropertyChanged("SessionId");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		[Mapped]
		[Column("AuditDateOccurred", TypeName = "datetime")]
		public DateTime AuditDateOccurred
		{
			get
			{
				return _AuditDateOccurred;
			}
			set
			{
				if (_AuditDateOccurred != value)
				{
					// This field starts at default(DateTime), which is below SqlDateTime.MinValue.
					// Assigning that same default is stopped by the equality guard and never
					// reaches this check, but any other out-of-range value throws.
					if (value < (DateTime)SqlDateTime.MinValue || value > (DateTime)SqlDateTime.MaxValue)
					{
						throw new HuxleyDataException(ExceptionCodes.HDE10012, "Invalid Date", value);
					}
					SendPropertyChanging();
					_AuditDateOccurred = value;
					SendPropertyChanged("AuditDateOccurred");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		[Mapped]
		[Column("AuditOperationType")]
		public int AuditOperationType
		{
			get
			{
				return _AuditOperationType;
			}
			set
			{
				if (_AuditOperationType != value)
				{
					SendPropertyChanging();
					_AuditOperationType = value;
					SendPropertyChanged("AuditOperationType");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		[Mapped]
		[Column("RowIntegrity")]
		public byte[] RowIntegrity
		{
			get
			{
				return _RowIntegrity;
			}
			set
			{
				// As with ChangeCtr, only the array reference is compared here, not the contents.
				if (_RowIntegrity != value)
				{
					SendPropertyChanging();
					_RowIntegrity = value;
					SendPropertyChanged("RowIntegrity");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		[Mapped]
		[Column("UID")]
		public Guid? UID
		{
			get
			{
				return _UID;
			}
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
			get
			{
				return _LastModified;
			}
			set
			{
				if (_LastModified != value)
				{
					if (value < (DateTime)SqlDateTime.MinValue || value > (DateTime)SqlDateTime.MaxValue)
					{
						throw new HuxleyDataException(ExceptionCodes.HDE10012, "Invalid Date", value);
					}
					SendPropertyChanging();
					_LastModified = value;
					SendPropertyChanged("LastModified");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		[Mapped]
		[Column("BusinessEventId")]
		public int? BusinessEventId
		{
			get
			{
				return _BusinessEventId;
			}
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

		[Mapped]
		[Column("ForeignCurrencyId")]
		public int? ForeignCurrencyId
		{
			get
			{
				return _ForeignCurrencyId;
			}
			set
			{
				if (_ForeignCurrencyId != value)
				{
					SendPropertyChanging();
					_ForeignCurrencyId = value;
					SendPropertyChanged("ForeignCurrencyId");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		[Mapped]
		[Column("UserId")]
		public int UserId
		{
			get
			{
				return _UserId;
			}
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

		[Mapped]
		[Column("GroupId")]
		public int? GroupId
		{
			get
			{
				return _GroupId;
			}
			set
			{
				if (_GroupId != value)
				{
					SendPropertyChanging();
					_GroupId = value;
					SendPropertyChanged("GroupId");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		[Mapped]
		public PFBusinessEvent BusinessEvent
		{
			get
			{
				// The lazy loader is asked to fill the navigation first. The invoker then receives
				// whatever value is in place afterwards, which may still be null.
				_LazyLoader?.Load(this, "BusinessEvent");
				_LoadInvoker?.Invoke(_BusinessEvent);
				return _BusinessEvent;
			}
			set
			{
				// The old value is captured so its collection can be updated after the field
				// changes; the comparison is by reference, not by any Equals override.
				PFBusinessEvent businessEvent = _BusinessEvent;
				if ((object)businessEvent != (object)value)
				{
					SendPropertyChanging();
					if (businessEvent != null)
					{
						// The field is cleared before Remove runs. If the removal calls back into
						// this setter with null, as detach_Record does for Group, the guard sees
						// no change and stops the loop.
						_BusinessEvent = null;
						businessEvent.JournalTransaction.Remove(this);
					}
					_BusinessEvent = value;
					if (value != null)
					{
						value.JournalTransaction.Add(this);
						// The key is copied from the related entity's RealId when it is assigned;
						// a later change to that entity's id does not reach this field.
						_BusinessEventId = ((IEntityServices)value).RealId;
					}
					else
					{
						_BusinessEventId = null;
					}
					SendPropertyChanged("BusinessEvent");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		[Mapped]
		public PFCurrency Currency
		{
			get
			{
				_LazyLoader?.Load(this, "Currency");
				_LoadInvoker?.Invoke(_Currency);
				return _Currency;
			}
			set
			{
				// Unlike the other references, Currency has no collection on the other side to
				// update. PropertyChanged is raised before ForeignCurrencyId is set, so handlers
				// still see the previous id.
				if ((object)_Currency != (object)value)
				{
					SendPropertyChanging();
					_Currency = value;
					SendPropertyChanged("Currency");
					if (value != null)
					{
						_ForeignCurrencyId = ((IEntityServices)value).RealId;
					}
					else
					{
						_ForeignCurrencyId = null;
					}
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
				PFUser pFUser = _User;
				if ((object)pFUser != (object)value)
				{
					SendPropertyChanging();
					if (pFUser != null)
					{
						_User = null;
						pFUser.JournalTransaction.Remove(this);
					}
					_User = value;
					if (value != null)
					{
						value.JournalTransaction.Add(this);
						_UserId = ((IEntityServices)value).RealId;
					}
					else
					{
						// UserId is not nullable, so clearing User stores 0 rather than null.
						_UserId = 0;
					}
					SendPropertyChanged("User");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		/// <summary>
		/// Self-reference. Group is the parent transaction, and the parent's Record collection
		/// holds its children.
		/// </summary>
		[Mapped]
		public PFJournalTransaction Group
		{
			get
			{
				_LazyLoader?.Load(this, "Group");
				_LoadInvoker?.Invoke(_Group);
				return _Group;
			}
			set
			{
				PFJournalTransaction group = _Group;
				if ((object)group != (object)value)
				{
					SendPropertyChanging();
					if (group != null)
					{
						_Group = null;
						group.Record.Remove(this);
					}
					// The new parent is stored before it is added to Record. A callback that sets
					// Group to this same parent then finds no change and returns.
					_Group = value;
					if (value != null)
					{
						value.Record.Add(this);
						_GroupId = ((IEntityServices)value).RealId;
					}
					else
					{
						_GroupId = null;
					}
					SendPropertyChanged("Group");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		[Mapped]
		public ICollection<PFJournalLine> JournalLine
		{
			get
			{
				_LazyLoader?.Load(this, "JournalLine");
				_LoadInvoker?.Invoke<PFJournalLine>(_JournalLine);
				return _JournalLine;
			}
			set
			{
				// Replacing the collection raises no property events. Only a NotifyingHashSet gets
				// InjectEntityServices; any other ICollection is stored as given.
				_JournalLine = value;
				(value as NotifyingHashSet<PFJournalLine>)?.InjectEntityServices(this);
				((IEntityServices)this).ForceDetectChanges();
			}
		}

		[Mapped]
		public ICollection<PFJournalTransaction> Record
		{
			get
			{
				_LazyLoader?.Load(this, "Record");
				_LoadInvoker?.Invoke<PFJournalTransaction>(_Record);
				return _Record;
			}
			set
			{
				_Record = value;
				(value as NotifyingHashSet<PFJournalTransaction>)?.InjectEntityServices(this);
				((IEntityServices)this).ForceDetectChanges();
			}
		}

		/// <summary>
		/// The entity's key as other entities see it: the reference setters in this class copy
		/// RealId into their foreign-key fields.
		/// </summary>
		int IEntityServices.RealId => _RecordID;

		/// <summary>
		/// field: targets the compiler-generated delegate fields, so subscribers are not serialized
		/// with the entity.
		/// </summary>
		[field: NonSerialized]
		public event PropertyChangingEventHandler PropertyChanging;

		[field: NonSerialized]
		public event PropertyChangedEventHandler PropertyChanged;

		/// <summary>
		/// The collections are created here with the attach and detach callbacks bound to this
		/// instance. Each of these entities therefore starts with two empty NotifyingHashSets
		/// rather than null collections.
		/// </summary>
		public PFJournalTransaction()
		{
			_BusinessEvent = null;
			_Currency = null;
			_User = null;
			_Group = null;
			_JournalLine = new NotifyingHashSet<PFJournalLine>(this, attach_JournalLine, detach_JournalLine);
			_Record = new NotifyingHashSet<PFJournalTransaction>(this, attach_Record, detach_Record);
		}

		/// <summary>
		/// Services passed here survive a later SetServices call, because that method only fills
		/// fields that are still null.
		/// </summary>
		public PFJournalTransaction(ILazyLoader lazyLoader, ILoadInvoker loadInvoker)
			: this()
		{
			_LazyLoader = lazyLoader;
			_LoadInvoker = loadInvoker;
		}

		/// <summary>
		/// The null check lets property setters run on an entity that has no listeners.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			if (this.PropertyChanging != null)
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}

		protected virtual void SendPropertyChanged(String propertyName)
		{
			if (this.PropertyChanged != null)
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}

		/// <summary>
		/// Invoked as the attach callback of the JournalLine set. It raises PropertyChanging on
		/// this parent, then points the line back at this transaction.
		/// </summary>
		private void attach_JournalLine(PFJournalLine entity)
		{
			SendPropertyChanging();
			entity.JournalTransaction = this;
		}

		/// <summary>
		/// Clears the line's back-reference when it is detached from this transaction's set.
		/// </summary>
		private void detach_JournalLine(PFJournalLine entity)
		{
			SendPropertyChanging();
			entity.JournalTransaction = null;
		}

		/// <summary>
		/// Setting Group on the child also updates that child's GroupId through the Group setter.
		/// </summary>
		private void attach_Record(PFJournalTransaction entity)
		{
			SendPropertyChanging();
			entity.Group = this;
		}

		/// <summary>
		/// Clearing Group through the setter also sets the child's GroupId to null.
		/// </summary>
		private void detach_Record(PFJournalTransaction entity)
		{
			SendPropertyChanging();
			entity.Group = null;
		}

		/// <summary>
		/// Each factory is invoked only when its field is null, so repeated calls keep the first
		/// services and do not call the factories again.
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
		/// After this call, getters skip loading and setters skip change detection until
		/// SetServices supplies new services.
		/// </summary>
		void IEntityServices.ClearServices()
		{
			_LazyLoader = null;
			_LoadInvoker = null;
			_ForceDetectChanges = null;
		}

		/// <summary>
		/// With no service attached, this does nothing, so changes are noticed only when the
		/// context scans the entity itself.
		/// </summary>
		void IEntityServices.ForceDetectChanges()
		{
			if (_ForceDetectChanges != null)
			{
				_ForceDetectChanges.ForceDetectChanges();
			}
		}

		/// <summary>
		/// Writes the field directly, bypassing the RecordID setter, so no events fire and no
		/// change detection runs. Foreign keys already copied from RealId into other entities keep
		/// the old value.
		/// </summary>
		void IEntityServices.ResetEntityId()
		{
			_RecordID = 0;
		}
	}
}
