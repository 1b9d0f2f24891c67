/*
 * Maps one row of the BankFeedTransaction table as an Entity Framework Core entity, holding a bank
 * feed transaction's fields and its links to a parent event and three child collections. Every
 * mapped scalar setter follows the same sequence: return early when the value is unchanged,
 * validate where needed, raise PropertyChanging, store, raise PropertyChanged, then ask the
 * injected change-detection service to run. Navigation getters let the lazy loader and load
 * invoker act on the backing field before returning it. Setters keep both ends of each
 * relationship in step: the reference setter edits the parent's collection, and the collections
 * use NotifyingHashSet callbacks that set each child's back-reference. Services come from the
 * constructor or SetServices and are dropped by ClearServices.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data.SqlTypes;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using VALNEVIK.Huxley.API;
using VALNEVIK.Huxley.Utilities.Context;

#pragma warning disable 1591

namespace VALNEVIK.Huxley.Presentation.Flat.Entities.EF
{
	/// <summary>
	/// The events and service fields are marked NonSerialized, so a serialized copy carries only
	/// data fields and the navigation fields, with no subscribers and no EF services.
	/// </summary>
	[Serializable]
	[Table("BankFeedTransaction")]
	public class PFBankFeedTransaction : IEFFlatPresentationEntity, IEntity, INotifyPropertyChanging, INotifyPropertyChanged, IEntityServices
	{
		[field: NonSerialized]
		public event PropertyChangingEventHandler PropertyChanging;

		[field: NonSerialized]
		public event PropertyChangedEventHandler PropertyChanged;

		/// <summary>
		/// One shared instance with an empty property name is used for every PropertyChanging
		/// raise, so listeners are never told which property is about to change.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(string.Empty);

		/// <summary>
		/// When null, navigation getters return their backing field without any loading.
		/// </summary>
		[NonSerialized]
		protected ILazyLoader _LazyLoader;

		private int _RecordID;

		/// <summary>
		/// Holds the row version. The setter compares array references, so a new array with the
		/// same bytes still counts as a change and raises events.
		/// </summary>
		private byte[] _ChangeCtr;

		private string _TranslatorTransactionId;

		private int? _TransactionCode;

		private DateTime _Date;

		private decimal _Amount;

		private bool _IsCredit;

		private string _OtherParty;

		private string _Reference;

		private string _Analysis;

		private string _Particulars;

		private string _Description;

		private int _Status;

		private string _Note;

		private string _TextField;

		private Guid? _UID;

		private DateTime _LastModified;

		private DateTime? _TransactionCreatedAt;

		private int _BankFeedEventId;

		private PFBankFeedEvent _BankFeedEvent;

		private ICollection<PFBankFeedJournalLine> _BankFeedJournalLine;

		private ICollection<PFBankFeedRecordSuggestionDismissal> _BankFeedRecordSuggestionDismissal;

		private ICollection<PFBankFeedCategorySuggestionDismissal> _BankFeedCategorySuggestionDismissal;

		/// <summary>
		/// Called with the navigation's current value each time a navigation getter runs. Null
		/// means nothing is invoked.
		/// </summary>
		[NonSerialized]
		protected ILoadInvoker _LoadInvoker;

		/// <summary>
		/// Target of every setter's change-detection call. While null, those calls do nothing.
		/// </summary>
		[NonSerialized]
		protected IForceDetectChanges _ForceDetectChanges;

		[Key]
		[Column("RecordID")]
		[Mapped]
		public int RecordID
		{
			get	{ return _RecordID; }
			set
			{
				// An unchanged value returns here with no events and no change detection. All
				// scalar setters share this guard.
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
			get	{ return _ChangeCtr; }
			set
			{
				// This is a reference comparison, not a byte-by-byte one.
				if (_ChangeCtr != value)
				{
					SendPropertyChanging();
					_ChangeCtr = value;
					SendPropertyChanged("ChangeCtr");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		[StringLength(1020)]
		[Column("TranslatorTransactionId")]
		[Mapped]
		public string TranslatorTransactionId
		{
			get	{ return _TranslatorTransactionId; }
			set
			{
				if (_TranslatorTransactionId != value)
				{
					SendPropertyChanging();
					_TranslatorTransactionId = value;
					SendPropertyChanged("TranslatorTransactionId");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		[Column("TransactionCode")]
		[Mapped]
		public int? TransactionCode
		{
			get	{ return _TransactionCode; }
			set
			{
				if (_TransactionCode != value)
				{
					SendPropertyChanging();
					_TransactionCode = value;
					SendPropertyChanged("TransactionCode");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		[Column("Date", TypeName = "datetime")]
		[Mapped]
		public DateTime Date
		{
			get	{ return _Date; }
			set
			{
				if (_Date != value)
				{
					// The range check runs only when the value differs. A new entity's _Date is
					// DateTime.MinValue (0001-01-01), which lies below SqlDateTime.MinValue
					// (1753-01-01), so assigning DateTime.MinValue is a no-op while any other
					// pre-1753 date throws.
					if (value < SqlDateTime.MinValue.Value || value > SqlDateTime.MaxValue.Value) { throw new HuxleyDataException(ExceptionCodes.FieldValueOutOfBounds, "Invalid Date", value); }
					SendPropertyChanging();
					_Date = value;
					SendPropertyChanged("Date");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		[Column("Amount")]
		[Mapped]
		public decimal Amount
		{
			get	{ return _Amount; }
			set
			{
				if (_Amount != value)
				{
					// The conversion result is discarded and serves only as a fit test. Precision
					// 19 with scale 6 leaves 13 integer digits, so 12345678901234 (14 digits)
					// fails and is rethrown as HuxleyDataException. The stored value is the
					// original decimal.
					try { SqlDecimal.ConvertToPrecScale(new SqlDecimal(value), 19, 6); }
					catch (Exception xC) { throw new HuxleyDataException(ExceptionCodes.FieldValueOutOfBounds, xC); }
					SendPropertyChanging();
					_Amount = value;
					SendPropertyChanged("Amount");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		[Column("IsCredit")]
		[Mapped]
		public bool IsCredit
		{
			get	{ return _IsCredit; }
			set
			{
				if (_IsCredit != value)
				{
					SendPropertyChanging();
					_IsCredit = value;
					SendPropertyChanged("IsCredit");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		[StringLength(255)]
		[Column("OtherParty")]
		[Mapped]
		public string OtherParty
		{
			get	{ return _OtherParty; }
			set
			{
				if (_OtherParty != value)
				{
					SendPropertyChanging();
					_OtherParty = value;
					SendPropertyChanged("OtherParty");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		[StringLength(255)]
		[Column("Reference")]
		[Mapped]
		public string Reference
		{
			get	{ return _Reference; }
			set
			{
				if (_Reference != value)
				{
					SendPropertyChanging();
					_Reference = value;
					SendPropertyChanged("Reference");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		[StringLength(255)]
		[Column("Analysis")]
		[Mapped]
		public string Analysis
		{
			get	{ return _Analysis; }
			set
			{
				if (_Analysis != value)
				{
					SendPropertyChanging();
					_Analysis = value;
					SendPropertyChanged("Analysis");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		[StringLength(255)]
		[Column("Particulars")]
		[Mapped]
		public string Particulars
		{
			get	{ return _Particulars; }
			set
			{
				if (_Particulars != value)
				{
					SendPropertyChanging();
					_Particulars = value;
					SendPropertyChanged("Particulars");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		[StringLength(255)]
		[Column("Description")]
		[Mapped]
		public string Description
		{
			get	{ return _Description; }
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

		[Column("Status")]
		[Mapped]
		public int Status
		{
			get	{ return _Status; }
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

		[StringLength(255)]
		[Column("Note")]
		[Mapped]
		public string Note
		{
			get	{ return _Note; }
			set
			{
				if (_Note != value)
				{
					SendPropertyChanging();
					_Note = value;
					SendPropertyChanged("Note");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		[StringLength(255)]
		[Column("TextField")]
		[Mapped]
		public string TextField
		{
			get	{ return _TextField; }
			set
			{
				if (_TextField != value)
				{
					SendPropertyChanging();
					_TextField = value;
					SendPropertyChanged("TextField");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		[Column("UID")]
		[Mapped]
		public Guid? UID
		{
			get	{ return _UID; }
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

		[Column("LastModified", TypeName = "datetime")]
		[Mapped]
		public DateTime LastModified
		{
			get	{ return _LastModified; }
			set
			{
				if (_LastModified != value)
				{
					// Same range rule as Date. The unchanged-value shortcut also lets a new entity
					// keep the default DateTime.MinValue.
					if (value < SqlDateTime.MinValue.Value || value > SqlDateTime.MaxValue.Value) { throw new HuxleyDataException(ExceptionCodes.FieldValueOutOfBounds, "Invalid Date", value); }
					SendPropertyChanging();
					_LastModified = value;
					SendPropertyChanged("LastModified");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		[Column("TransactionCreatedAt", TypeName = "datetime")]
		[Mapped]
		public DateTime? TransactionCreatedAt
		{
			get	{ return _TransactionCreatedAt; }
			set
			{
				if (_TransactionCreatedAt != value)
				{
					// Null is accepted without a range check. Only a non-null value must lie
					// within the SqlDateTime range.
					if (value != null && (value.Value < SqlDateTime.MinValue.Value || value.Value > SqlDateTime.MaxValue.Value)) { throw new HuxleyDataException(ExceptionCodes.FieldValueOutOfBounds, "Invalid Date", value); }
					SendPropertyChanging();
					_TransactionCreatedAt = value;
					SendPropertyChanged("TransactionCreatedAt");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		[Column("BankFeedEventId")]
		[Mapped]
		public int BankFeedEventId
		{
			get	{ return _BankFeedEventId; }
			set
			{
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
		public PFBankFeedEvent BankFeedEvent
		{
			get
			{
				// The loader runs before the invoker, so the invoker receives the field as loaded.
				// Without services, the getter returns whatever the field holds, possibly null.
				if (_LazyLoader != null)
				{
					_LazyLoader.Load(this, "BankFeedEvent");
				}
				if (_LoadInvoker != null) { _LoadInvoker.Invoke(_BankFeedEvent); }
				return _BankFeedEvent;
			}
			set
			{
				// Holds the old parent so it can be detached after the field changes. Objects are
				// compared by reference, not by value.
				PFBankFeedEvent zNull = _BankFeedEvent;
				if (((object)zNull != (object)value))
				{
					SendPropertyChanging();
					if (zNull != null)
					{
						// The field is cleared before Remove. If the parent's collection calls
						// back into this setter with null, the reference check ends that call at
						// once.
						_BankFeedEvent = null;
						zNull.BankFeedTransaction.Remove(this);
					}
					_BankFeedEvent = value;
					if (value != null)
					{
						// The field already equals value here, so a callback from the parent's Add
						// that assigns this same parent returns early.
						value.BankFeedTransaction.Add(this);
						// The foreign key is copied from the parent's key. An unsaved parent with
						// RecordID 0 gives BankFeedEventId 0. No BankFeedEventId change event is
						// raised for this write.
						_BankFeedEventId = ((IEntityServices)value).RealId;
					}
					else
					{
						// Detaching sets the key field to 0 directly, bypassing the
						// BankFeedEventId setter and its notifications.
						_BankFeedEventId = 0;
					}
					SendPropertyChanged("BankFeedEvent");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		[Mapped]
		public ICollection<PFBankFeedJournalLine> BankFeedJournalLine
		{
			get
			{
				if (_LazyLoader != null)
				{
					_LazyLoader.Load(this, "BankFeedJournalLine");
				}
				if (_LoadInvoker != null)
				{
					_LoadInvoker.Invoke(_BankFeedJournalLine);
				}
				return _BankFeedJournalLine;
			}

			set
			{
				// Unlike scalar setters, this runs with no equality check and raises no property
				// events. Only a NotifyingHashSet is given this entity's services. Any other
				// collection type is stored without attach or detach callbacks.
				_BankFeedJournalLine = value;

				if (value is NotifyingHashSet<PFBankFeedJournalLine> synchronizingCollection)
				{
					synchronizingCollection.InjectEntityServices(this);
				}

				((IEntityServices)this).ForceDetectChanges();
			}
		}

		[Mapped]
		public ICollection<PFBankFeedRecordSuggestionDismissal> BankFeedRecordSuggestionDismissal
		{
			get
			{
				if (_LazyLoader != null)
				{
					_LazyLoader.Load(this, "BankFeedRecordSuggestionDismissal");
				}
				if (_LoadInvoker != null)
				{
					_LoadInvoker.Invoke(_BankFeedRecordSuggestionDismissal);
				}
				return _BankFeedRecordSuggestionDismissal;
			}

			set
			{
				_BankFeedRecordSuggestionDismissal = value;

				if (value is NotifyingHashSet<PFBankFeedRecordSuggestionDismissal> synchronizingCollection)
				{
					synchronizingCollection.InjectEntityServices(this);
				}

				((IEntityServices)this).ForceDetectChanges();
			}
		}

		[Mapped]
		public ICollection<PFBankFeedCategorySuggestionDismissal> BankFeedCategorySuggestionDismissal
		{
			get
			{
				if (_LazyLoader != null)
				{
					_LazyLoader.Load(this, "BankFeedCategorySuggestionDismissal");
				}
				if (_LoadInvoker != null)
				{
					_LoadInvoker.Invoke(_BankFeedCategorySuggestionDismissal);
				}
				return _BankFeedCategorySuggestionDismissal;
			}

			set
			{
				_BankFeedCategorySuggestionDismissal = value;

				if (value is NotifyingHashSet<PFBankFeedCategorySuggestionDismissal> synchronizingCollection)
				{
					synchronizingCollection.InjectEntityServices(this);
				}

				((IEntityServices)this).ForceDetectChanges();
			}
		}
		/// <summary>
		/// Returns the key directly. The inverse relation uses it to fill foreign keys, as
		/// BankFeedEvent does with its parent.
		/// </summary>
		int IEntityServices.RealId
		{
			[DebuggerHidden()] get	{ return _RecordID; }
		}

		/// <summary>
		/// Each collection starts as an empty NotifyingHashSet wired to this entity's attach and
		/// detach methods. No services are set, so getters return fields as they are.
		/// </summary>
		public PFBankFeedTransaction()
		{
			_BankFeedEvent = null;
			_BankFeedJournalLine = new NotifyingHashSet<PFBankFeedJournalLine>(this, attach_BankFeedJournalLine, detach_BankFeedJournalLine);
			_BankFeedRecordSuggestionDismissal = new NotifyingHashSet<PFBankFeedRecordSuggestionDismissal>(this, attach_BankFeedRecordSuggestionDismissal, detach_BankFeedRecordSuggestionDismissal);
			_BankFeedCategorySuggestionDismissal = new NotifyingHashSet<PFBankFeedCategorySuggestionDismissal>(this, attach_BankFeedCategorySuggestionDismissal, detach_BankFeedCategorySuggestionDismissal);
		}

		/// <summary>
		/// this() runs first, so the collections exist before the services are stored.
		/// </summary>
		public PFBankFeedTransaction(ILazyLoader lazyLoader, ILoadInvoker loadInvoker) : this()
		{
			_LazyLoader = lazyLoader;
			_LoadInvoker = loadInvoker;
		}

		[DebuggerHidden()]
		protected virtual void SendPropertyChanging()
		{
			// PropertyChanging is read into a local before invoking in neither method, so a
			// handler removed between the check and the call is still not guarded against.
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}

		[DebuggerHidden()]
		protected virtual void SendPropertyChanged(string propertyName)
		{
			// A new args object is created per raise, carrying the property name.
			if ((this.PropertyChanged != null))
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}

		/// <summary>
		/// The PropertyChanging is raised on this entity before the child's back-reference is set,
		/// so the child's own setter runs after the parent has announced a change.
		/// </summary>
		private void attach_BankFeedJournalLine(PFBankFeedJournalLine entity)
		{
			this.SendPropertyChanging();
			entity.BankFeedTransaction = this;
		}

		/// <summary>
		/// Clearing the back-reference leaves any further cleanup of the child to the child's own
		/// setter.
		/// </summary>
		private void detach_BankFeedJournalLine(PFBankFeedJournalLine entity)
		{
			this.SendPropertyChanging();
			entity.BankFeedTransaction = null;
		}

		private void attach_BankFeedRecordSuggestionDismissal(PFBankFeedRecordSuggestionDismissal entity)
		{
			this.SendPropertyChanging();
			entity.BankFeedTransaction = this;
		}

		private void detach_BankFeedRecordSuggestionDismissal(PFBankFeedRecordSuggestionDismissal entity)
		{
			this.SendPropertyChanging();
			entity.BankFeedTransaction = null;
		}

		private void attach_BankFeedCategorySuggestionDismissal(PFBankFeedCategorySuggestionDismissal entity)
		{
			this.SendPropertyChanging();
			entity.BankFeedTransaction = this;
		}

		private void detach_BankFeedCategorySuggestionDismissal(PFBankFeedCategorySuggestionDismissal entity)
		{
			this.SendPropertyChanging();
			entity.BankFeedTransaction = null;
		}

		/// <summary>
		/// Each factory runs only when its field is null, so services passed to the constructor or
		/// set earlier are kept. Calling this twice has no further effect.
		/// </summary>
		void IEntityServices.SetServices(Func<ILazyLoader> lazyLoader, Func<ILoadInvoker> loadInvoker, Func<IForceDetectChanges> forceDetectChanges)
		{
			if (_LazyLoader == null) { _LazyLoader = lazyLoader(); }
			if (_LoadInvoker == null) { _LoadInvoker = loadInvoker(); }
			if (_ForceDetectChanges == null) { _ForceDetectChanges = forceDetectChanges(); }
		}

		/// <summary>
		/// After this, getters stop loading and setters stop triggering change detection until
		/// SetServices runs again.
		/// </summary>
		void IEntityServices.ClearServices()
		{
			_LazyLoader = null;
			_LoadInvoker = null;
			_ForceDetectChanges = null;
		}

		/// <summary>
		/// This does nothing when no service is set, for example on entities built with the
		/// parameterless constructor.
		/// </summary>
		void IEntityServices.ForceDetectChanges()
		{
			if (_ForceDetectChanges != null) { _ForceDetectChanges.ForceDetectChanges(); }
		}

		void IEntityServices.ResetEntityId()
		{
			// The key field is written directly, so no events or change detection run. Afterward
			// RealId returns 0.
			this._RecordID = 0;
		}
	}
}
#pragma warning restore 1591
