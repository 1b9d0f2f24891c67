/*
 * Two LINQ to SQL entity classes map the BankFeedTransaction and BankingDetails tables to objects
 * that a DataContext can load, track and save. Every column setter follows the same order: compare
 * with the stored value, validate where the type needs it, call the OnXChanging hook, raise
 * PropertyChanging, store, raise PropertyChanged with the property name, then call the OnXChanged
 * hook. A transaction holds a single reference to its parent bank feed event and keeps that
 * reference, the event's transaction collection and the BankFeedEventId key in step. Child
 * collections on both classes use attach and detach callbacks that set or clear each child's back
 * reference as items are added or removed. Only Date, LastModified and Amount are checked before
 * storing; the other setters check nothing beyond inequality.
 */
namespace VALNEVIK.Huxley.Presentation.Entities
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Collections.Generic;
	using System.Linq.Expressions;
	using System.ComponentModel;
	using System;

	[global::System.Data.Linq.Mapping.TableAttribute(Name="BankFeedTransaction")]
	[global::System.Serializable()]
	public partial class PBankFeedTransaction : INotifyPropertyChanging, INotifyPropertyChanged
	{
		/// <summary>
		/// One shared instance with an empty property name, created once per type and passed on
		/// every PropertyChanging raise, so each change notification allocates nothing; listeners
		/// learn only that this object is about to change, not which property.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		private int _RecordID;
		/// <summary>
		/// Row version bytes filled in by the database; LINQ to SQL compares this value in update
		/// and delete statements to detect concurrent edits.
		/// </summary>
		private Binary _ChangeCtr;
		private int _BankFeedEventId;
		private string _TranslatorTransactionId;
		private System.Nullable<int> _TransactionCode;
		private System.DateTime _Date;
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
		private System.Nullable<System.Guid> _UID;
		private System.DateTime _LastModified;
		/// <summary>
		/// Lazy or assigned reference to the parent event; it stays unassigned until the
		/// association is loaded or set, which the BankFeedEventId setter relies on.
		/// </summary>
		private EntityRef<PBankFeedEvent> _BankFeedEvent;
		/// <summary>
		/// Child journal lines whose BankFeedTransactionId points at this row; the set is built in
		/// the constructor with callbacks that keep each line's back reference in step.
		/// </summary>
		private EntitySet<PBankFeedJournalLine> _BankFeedJournalLine;
		
		#region Extensibility Method Declarations
		/// <summary>
		/// Hooks that another part of this partial class may implement; if none does, these
		/// declarations and every call to them are dropped by the language, so the setters cost
		/// nothing extra.
		/// </summary>
		partial void OnCreated();
		partial void OnRecordIDChanging(int value);
		partial void OnRecordIDChanged();
		partial void OnChangeCtrChanging(Binary value);
		partial void OnChangeCtrChanged();
		partial void OnBankFeedEventIdChanging(int value);
		partial void OnBankFeedEventIdChanged();
		partial void OnTranslatorTransactionIdChanging(string value);
		partial void OnTranslatorTransactionIdChanged();
		partial void OnTransactionCodeChanging(System.Nullable<int> value);
		partial void OnTransactionCodeChanged();
		partial void OnDateChanging(System.DateTime value);
		partial void OnDateChanged();
		partial void OnAmountChanging(decimal value);
		partial void OnAmountChanged();
		partial void OnIsCreditChanging(bool value);
		partial void OnIsCreditChanged();
		partial void OnOtherPartyChanging(string value);
		partial void OnOtherPartyChanged();
		partial void OnReferenceChanging(string value);
		partial void OnReferenceChanged();
		partial void OnAnalysisChanging(string value);
		partial void OnAnalysisChanged();
		partial void OnParticularsChanging(string value);
		partial void OnParticularsChanged();
		partial void OnDescriptionChanging(string value);
		partial void OnDescriptionChanged();
		partial void OnStatusChanging(int value);
		partial void OnStatusChanged();
		partial void OnNoteChanging(string value);
		partial void OnNoteChanged();
		partial void OnTextFieldChanging(string value);
		partial void OnTextFieldChanged();
		partial void OnUIDChanging(System.Nullable<System.Guid> value);
		partial void OnUIDChanged();
		partial void OnLastModifiedChanging(System.DateTime value);
		partial void OnLastModifiedChanged();
		#endregion
		
		/// <summary>
		/// Builds the association holders before OnCreated runs, so any OnCreated body can already
		/// use BankFeedEvent and BankFeedJournalLine.
		/// </summary>
		public PBankFeedTransaction()
		{
			this._BankFeedEvent = default(EntityRef<PBankFeedEvent>);
			// Passing attach and detach here makes EntitySet call them on every Add, Remove or
			// Assign, which is how a journal line learns which transaction owns it.
			this._BankFeedJournalLine = new EntitySet<PBankFeedJournalLine>(new Action<PBankFeedJournalLine>(this.attach_BankFeedJournalLine), new Action<PBankFeedJournalLine>(this.detach_BankFeedJournalLine));
			OnCreated();
		}
		
		/// <summary>
		/// Identity primary key: the database assigns it, and AutoSync.OnInsert makes LINQ to SQL
		/// read the new value back into this property after an insert, so it is 0 on a new unsaved
		/// object.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_RecordID", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true, UpdateCheck=UpdateCheck.Never)]
		public int RecordID
		{
			get
			{
				return this._RecordID;
			}
			set
			{
				// Assigning the value already held returns early, so no hooks run and no change
				// notifications are raised; the same guard opens every column setter.
				if ((this._RecordID != value))
				{
					this.OnRecordIDChanging(value);
					this.SendPropertyChanging();
					this._RecordID = value;
					this.SendPropertyChanged("RecordID");
					this.OnRecordIDChanged();
				}
			}
		}
		
		/// <summary>
		/// IsVersion marks this as the concurrency token, and with every other column set to
		/// UpdateCheck.Never only this value is compared when saving; AutoSync.Always refreshes it
		/// after both insert and update.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ChangeCtr", AutoSync=AutoSync.Always, DbType="rowversion NOT NULL", CanBeNull=false, IsDbGenerated=true, IsVersion=true, UpdateCheck=UpdateCheck.Never)]
		public Binary ChangeCtr
		{
			get
			{
				return this._ChangeCtr;
			}
			set
			{
				// Binary defines equality by content, so assigning a different instance holding
				// the same bytes counts as no change.
				if ((this._ChangeCtr != value))
				{
					this.OnChangeCtrChanging(value);
					this.SendPropertyChanging();
					this._ChangeCtr = value;
					this.SendPropertyChanged("ChangeCtr");
					this.OnChangeCtrChanged();
				}
			}
		}
		
		/// <summary>
		/// Foreign key to the parent event's RecordID; it can be set directly only while
		/// BankFeedEvent has not been loaded or assigned.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BankFeedEventId", DbType="Int NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public int BankFeedEventId
		{
			get
			{
				return this._BankFeedEventId;
			}
			set
			{
				if ((this._BankFeedEventId != value))
				{
					// Once the parent reference is loaded or assigned, changing the raw key would
					// let key and reference disagree, so the change is refused with LINQ to SQL's
					// own exception before any hook or notification runs; set BankFeedEvent
					// instead.
					if (this._BankFeedEvent.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.OnBankFeedEventIdChanging(value);
					this.SendPropertyChanging();
					this._BankFeedEventId = value;
					this.SendPropertyChanged("BankFeedEventId");
					this.OnBankFeedEventIdChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TranslatorTransactionId", DbType="NVarChar(255)", UpdateCheck=UpdateCheck.Never)]
		public string TranslatorTransactionId
		{
			get
			{
				return this._TranslatorTransactionId;
			}
			set
			{
				if ((this._TranslatorTransactionId != value))
				{
					this.OnTranslatorTransactionIdChanging(value);
					this.SendPropertyChanging();
					this._TranslatorTransactionId = value;
					this.SendPropertyChanged("TranslatorTransactionId");
					this.OnTranslatorTransactionIdChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TransactionCode", DbType="Int", UpdateCheck=UpdateCheck.Never)]
		public System.Nullable<int> TransactionCode
		{
			get
			{
				return this._TransactionCode;
			}
			set
			{
				// Lifted inequality on Nullable<int> treats null and 0 as different, so switching
				// between them counts as a change and raises notifications.
				if ((this._TransactionCode != value))
				{
					this.OnTransactionCodeChanging(value);
					this.SendPropertyChanging();
					this._TransactionCode = value;
					this.SendPropertyChanged("TransactionCode");
					this.OnTransactionCodeChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Date", DbType="DateTime NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public System.DateTime Date
		{
			get
			{
				return this._Date;
			}
			set
			{
				if ((this._Date != value))
				{
					// SQL Server datetime covers a narrower range than System.DateTime; for
					// example default(DateTime), which is DateTime.MinValue, lies below
					// SqlDateTime.MinValue and throws HuxleyDataException with the rejected value.
					// The check sits inside the inequality guard, so a new object whose Date is
					// never assigned keeps default(DateTime) untouched.
					if ((value < System.Data.SqlTypes.SqlDateTime.MinValue.Value || value > System.Data.SqlTypes.SqlDateTime.MaxValue.Value))
						throw new VALNEVIK.Huxley.API.HuxleyDataException(VALNEVIK.Huxley.API.ExceptionCodes.CannotInsertPropertyValueExceedsMaxLength, "Invalid Date", value);
					this.OnDateChanging(value);
					this.SendPropertyChanging();
					this._Date = value;
					this.SendPropertyChanged("Date");
					this.OnDateChanged();
				}
			}
		}
		
		/// <summary>
		/// Stored as Decimal(19,6): up to 13 digits before the point and 6 after.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Amount", DbType="Decimal(19,6) NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public decimal Amount
		{
			get
			{
				return this._Amount;
			}
			set
			{
				if ((this._Amount != value))
				{
					try {
						// Used only as a fit test; the converted SqlDecimal is discarded and the
						// original value is stored. A value such as 12345678901234 (14 integer
						// digits) cannot fit precision 19 with scale 6, so the conversion throws.
						System.Data.SqlTypes.SqlDecimal.ConvertToPrecScale(new System.Data.SqlTypes.SqlDecimal(value), 19, 6);
					} 
					catch (System.Exception ex) {
						// Any conversion failure is wrapped in HuxleyDataException with the
						// original exception attached, and the field keeps its old value because
						// storing comes after this check.
						throw new VALNEVIK.Huxley.API.HuxleyDataException(VALNEVIK.Huxley.API.ExceptionCodes.CannotInsertPropertyValueExceedsMaxLength, ex);
					}
					this.OnAmountChanging(value);
					this.SendPropertyChanging();
					this._Amount = value;
					this.SendPropertyChanged("Amount");
					this.OnAmountChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IsCredit", DbType="Bit NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public bool IsCredit
		{
			get
			{
				return this._IsCredit;
			}
			set
			{
				if ((this._IsCredit != value))
				{
					this.OnIsCreditChanging(value);
					this.SendPropertyChanging();
					this._IsCredit = value;
					this.SendPropertyChanged("IsCredit");
					this.OnIsCreditChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_OtherParty", DbType="NVarChar(255)", UpdateCheck=UpdateCheck.Never)]
		public string OtherParty
		{
			get
			{
				return this._OtherParty;
			}
			set
			{
				if ((this._OtherParty != value))
				{
					this.OnOtherPartyChanging(value);
					this.SendPropertyChanging();
					this._OtherParty = value;
					this.SendPropertyChanged("OtherParty");
					this.OnOtherPartyChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Reference", DbType="NVarChar(255)", UpdateCheck=UpdateCheck.Never)]
		public string Reference
		{
			get
			{
				return this._Reference;
			}
			set
			{
				if ((this._Reference != value))
				{
					this.OnReferenceChanging(value);
					this.SendPropertyChanging();
					this._Reference = value;
					this.SendPropertyChanged("Reference");
					this.OnReferenceChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Analysis", DbType="NVarChar(255)", UpdateCheck=UpdateCheck.Never)]
		public string Analysis
		{
			get
			{
				return this._Analysis;
			}
			set
			{
				if ((this._Analysis != value))
				{
					this.OnAnalysisChanging(value);
					this.SendPropertyChanging();
					this._Analysis = value;
					this.SendPropertyChanged("Analysis");
					this.OnAnalysisChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Particulars", DbType="NVarChar(255)", UpdateCheck=UpdateCheck.Never)]
		public string Particulars
		{
			get
			{
				return this._Particulars;
			}
			set
			{
				if ((this._Particulars != value))
				{
					this.OnParticularsChanging(value);
					this.SendPropertyChanging();
					this._Particulars = value;
					this.SendPropertyChanged("Particulars");
					this.OnParticularsChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Description", DbType="NVarChar(255)", UpdateCheck=UpdateCheck.Never)]
		public string Description
		{
			get
			{
				return this._Description;
			}
			set
			{
				if ((this._Description != value))
				{
					this.OnDescriptionChanging(value);
					this.SendPropertyChanging();
					this._Description = value;
					this.SendPropertyChanged("Description");
					this.OnDescriptionChanged();
				}
			}
		}
		
		/// <summary>
		/// Plain integer with no range or set check in the setter; any int is accepted and written.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Status", DbType="Int NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public int Status
		{
			get
			{
				return this._Status;
			}
			set
			{
				if ((this._Status != value))
				{
					this.OnStatusChanging(value);
					this.SendPropertyChanging();
					this._Status = value;
					this.SendPropertyChanged("Status");
					this.OnStatusChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Note", DbType="NVarChar(255)", UpdateCheck=UpdateCheck.Never)]
		public string Note
		{
			get
			{
				return this._Note;
			}
			set
			{
				if ((this._Note != value))
				{
					this.OnNoteChanging(value);
					this.SendPropertyChanging();
					this._Note = value;
					this.SendPropertyChanged("Note");
					this.OnNoteChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TextField", DbType="NVarChar(255)", UpdateCheck=UpdateCheck.Never)]
		public string TextField
		{
			get
			{
				return this._TextField;
			}
			set
			{
				if ((this._TextField != value))
				{
					this.OnTextFieldChanging(value);
					this.SendPropertyChanging();
					this._TextField = value;
					this.SendPropertyChanged("TextField");
					this.OnTextFieldChanged();
				}
			}
		}
		
		/// <summary>
		/// Nullable Guid column; null and Guid.Empty differ under lifted inequality, so moving
		/// between them counts as a change.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_UID", DbType="UniqueIdentifier", UpdateCheck=UpdateCheck.Never)]
		public System.Nullable<System.Guid> UID
		{
			get
			{
				return this._UID;
			}
			set
			{
				if ((this._UID != value))
				{
					this.OnUIDChanging(value);
					this.SendPropertyChanging();
					this._UID = value;
					this.SendPropertyChanged("UID");
					this.OnUIDChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LastModified", DbType="DateTime NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public System.DateTime LastModified
		{
			get
			{
				return this._LastModified;
			}
			set
			{
				if ((this._LastModified != value))
				{
					// Same range check as Date: values outside SqlDateTime's range throw before
					// any hook or notification, leaving the stored value unchanged.
					if ((value < System.Data.SqlTypes.SqlDateTime.MinValue.Value || value > System.Data.SqlTypes.SqlDateTime.MaxValue.Value))
						throw new VALNEVIK.Huxley.API.HuxleyDataException(VALNEVIK.Huxley.API.ExceptionCodes.CannotInsertPropertyValueExceedsMaxLength, "Invalid Date", value);
					this.OnLastModifiedChanging(value);
					this.SendPropertyChanging();
					this._LastModified = value;
					this.SendPropertyChanged("LastModified");
					this.OnLastModifiedChanged();
				}
			}
		}
		
		/// <summary>
		/// Parent side of the foreign key; reading Entity may trigger a deferred load when the
		/// object is attached to a DataContext with deferred loading enabled.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_BankFeedTransaction_BankFeedEvent", Storage="_BankFeedEvent", ThisKey="BankFeedEventId", OtherKey="RecordID", IsForeignKey=true)]
		public PBankFeedEvent BankFeedEvent
		{
			get
			{
				return this._BankFeedEvent.Entity;
			}
			set
			{
				PBankFeedEvent previousValue = this._BankFeedEvent.Entity;
				// The second condition lets the first assignment go through even when it equals
				// the current empty reference, so assigning null to a never-loaded reference still
				// marks it as assigned.
				if (((previousValue != value) 
							|| (this._BankFeedEvent.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						// Clearing the reference before removing from the old event's collection
						// means that, if that removal sets this property back to null, the
						// re-entrant call finds previous and new values both null and assigned,
						// and does nothing.
						this._BankFeedEvent.Entity = null;
						previousValue.BankFeedTransaction.Remove(this);
					}
					// The new reference is stored before adding to the new event's collection, so
					// a re-entrant set of this property from that collection sees an equal,
					// assigned value and stops.
					this._BankFeedEvent.Entity = value;
					if ((value != null))
					{
						value.BankFeedTransaction.Add(this);
						// Writes the field rather than the BankFeedEventId property, because the
						// property would now throw since the reference is assigned; no separate
						// notification is raised for the key.
						this._BankFeedEventId = value.RecordID;
					}
					else
					{
						// Detaching from any event resets the key to 0, which no identity RecordID
						// takes, so saving an unparented row will fail the foreign key rather than
						// point at a real event.
						this._BankFeedEventId = default(int);
					}
					// One PropertyChanged for the reference covers both the reference and the key
					// written above.
					this.SendPropertyChanged("BankFeedEvent");
				}
			}
		}
		
		/// <summary>
		/// Child side of the journal line foreign key, joined on this row's RecordID; the NO ACTION
		/// rule means the database does not cascade deletes to those lines.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_BankFeedJournalLine_BankFeedTransaction", Storage="_BankFeedJournalLine", ThisKey="RecordID", OtherKey="BankFeedTransactionId", DeleteRule="NO ACTION")]
		public EntitySet<PBankFeedJournalLine> BankFeedJournalLine
		{
			get
			{
				return this._BankFeedJournalLine;
			}
			set
			{
				// Assign replaces the set's contents rather than the set object, so the detach and
				// attach callbacks fire for removed and added lines and this holder stays the one
				// the constructor built.
				this._BankFeedJournalLine.Assign(value);
			}
		}
		
		/// <summary>
		/// The handler lists are kept out of serialization, so a deserialized entity starts with no
		/// listeners, including any DataContext change tracker.
		/// </summary>
		[field: NonSerialized]
		public event PropertyChangingEventHandler PropertyChanging;
		
		[field: NonSerialized]
		public event PropertyChangedEventHandler PropertyChanged;
		
		/// <summary>
		/// Virtual so a subclass can add behaviour to every change notification; the null check
		/// skips the raise when nothing is listening.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		/// <summary>
		/// A new event args object is built per raise because, unlike the changing side, listeners
		/// need the specific property name.
		/// </summary>
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
		
		/// <summary>
		/// Called by the EntitySet when a line is added; setting the line's reference to this
		/// transaction lets the line's own setter update its key and, through it, bring both sides
		/// into agreement.
		/// </summary>
		private void attach_BankFeedJournalLine(PBankFeedJournalLine entity)
		{
			this.SendPropertyChanging();
			entity.BankFeedTransaction = this;
		}
		
		/// <summary>
		/// Called by the EntitySet when a line is removed; clearing the line's reference detaches
		/// it from this transaction on the line's side too.
		/// </summary>
		private void detach_BankFeedJournalLine(PBankFeedJournalLine entity)
		{
			this.SendPropertyChanging();
			entity.BankFeedTransaction = null;
		}
	}
	
	[global::System.Data.Linq.Mapping.TableAttribute(Name="BankingDetails")]
	[global::System.Serializable()]
	public partial class PBankingDetails : INotifyPropertyChanging, INotifyPropertyChanged
	{
		/// <summary>
		/// Same shared, empty-named changing args as the transaction class, held separately per
		/// type because each class has its own static.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		private int _RecordID;
		private Binary _ChangeCtr;
		private string _BankNumber;
		private string _AccountNumber;
		private string _AccountName;
		private string _Detail1;
		private string _Detail2;
		private string _Detail3;
		private string _ABAAccountNumber;
		/// <summary>
		/// Five child collections, each joined from this row's RecordID to a BankingDetailsId
		/// column in another table; this class has no parent reference of its own.
		/// </summary>
		private EntitySet<PAccountBankDetail> _AccountBankDetail;
		private EntitySet<PEmployeePayAllocation> _EmployeePayAllocation;
		private EntitySet<PEmployeePaymentEventAllocation> _EmployeePaymentEventAllocation;
		private EntitySet<PEmployeePaymentTemplateAllocation> _EmployeePaymentTemplateAllocation;
		private EntitySet<PSupplierPaymentDetails> _SupplierPaymentDetails;
		
		#region Extensibility Method Declarations
		partial void OnCreated();
		partial void OnRecordIDChanging(int value);
		partial void OnRecordIDChanged();
		partial void OnChangeCtrChanging(Binary value);
		partial void OnChangeCtrChanged();
		partial void OnBankNumberChanging(string value);
		partial void OnBankNumberChanged();
		partial void OnAccountNumberChanging(string value);
		partial void OnAccountNumberChanged();
		partial void OnAccountNameChanging(string value);
		partial void OnAccountNameChanged();
		partial void OnDetail1Changing(string value);
		partial void OnDetail1Changed();
		partial void OnDetail2Changing(string value);
		partial void OnDetail2Changed();
		partial void OnDetail3Changing(string value);
		partial void OnDetail3Changed();
		partial void OnABAAccountNumberChanging(string value);
		partial void OnABAAccountNumberChanged();
		#endregion
		
		/// <summary>
		/// Each EntitySet gets its own attach and detach pair so that adding or removing a child
		/// sets or clears that child's BankingDetails reference.
		/// </summary>
		public PBankingDetails()
		{
			this._AccountBankDetail = new EntitySet<PAccountBankDetail>(new Action<PAccountBankDetail>(this.attach_AccountBankDetail), new Action<PAccountBankDetail>(this.detach_AccountBankDetail));
			this._EmployeePayAllocation = new EntitySet<PEmployeePayAllocation>(new Action<PEmployeePayAllocation>(this.attach_EmployeePayAllocation), new Action<PEmployeePayAllocation>(this.detach_EmployeePayAllocation));
			this._EmployeePaymentEventAllocation = new EntitySet<PEmployeePaymentEventAllocation>(new Action<PEmployeePaymentEventAllocation>(this.attach_EmployeePaymentEventAllocation), new Action<PEmployeePaymentEventAllocation>(this.detach_EmployeePaymentEventAllocation));
			this._EmployeePaymentTemplateAllocation = new EntitySet<PEmployeePaymentTemplateAllocation>(new Action<PEmployeePaymentTemplateAllocation>(this.attach_EmployeePaymentTemplateAllocation), new Action<PEmployeePaymentTemplateAllocation>(this.detach_EmployeePaymentTemplateAllocation));
			this._SupplierPaymentDetails = new EntitySet<PSupplierPaymentDetails>(new Action<PSupplierPaymentDetails>(this.attach_SupplierPaymentDetails), new Action<PSupplierPaymentDetails>(this.detach_SupplierPaymentDetails));
			// Runs last, after all five sets exist, so an OnCreated body may already read or fill
			// them.
			OnCreated();
		}
		
		/// <summary>
		/// Identity primary key that the child tables refer to; it is 0 until an insert, after
		/// which AutoSync.OnInsert copies the database value back.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_RecordID", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true, UpdateCheck=UpdateCheck.Never)]
		public int RecordID
		{
			get
			{
				return this._RecordID;
			}
			set
			{
				if ((this._RecordID != value))
				{
					this.OnRecordIDChanging(value);
					this.SendPropertyChanging();
					this._RecordID = value;
					this.SendPropertyChanged("RecordID");
					this.OnRecordIDChanged();
				}
			}
		}
		
		/// <summary>
		/// Concurrency token as in the transaction class; with every other column set to
		/// UpdateCheck.Never, this is the only value compared on save.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ChangeCtr", AutoSync=AutoSync.Always, DbType="rowversion NOT NULL", CanBeNull=false, IsDbGenerated=true, IsVersion=true, UpdateCheck=UpdateCheck.Never)]
		public Binary ChangeCtr
		{
			get
			{
				return this._ChangeCtr;
			}
			set
			{
				if ((this._ChangeCtr != value))
				{
					this.OnChangeCtrChanging(value);
					this.SendPropertyChanging();
					this._ChangeCtr = value;
					this.SendPropertyChanged("ChangeCtr");
					this.OnChangeCtrChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BankNumber", DbType="NVarChar(255)", UpdateCheck=UpdateCheck.Never)]
		public string BankNumber
		{
			get
			{
				return this._BankNumber;
			}
			set
			{
				if ((this._BankNumber != value))
				{
					this.OnBankNumberChanging(value);
					this.SendPropertyChanging();
					this._BankNumber = value;
					this.SendPropertyChanged("BankNumber");
					this.OnBankNumberChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AccountNumber", DbType="NVarChar(255)", UpdateCheck=UpdateCheck.Never)]
		public string AccountNumber
		{
			get
			{
				return this._AccountNumber;
			}
			set
			{
				if ((this._AccountNumber != value))
				{
					this.OnAccountNumberChanging(value);
					this.SendPropertyChanging();
					this._AccountNumber = value;
					this.SendPropertyChanged("AccountNumber");
					this.OnAccountNumberChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AccountName", DbType="NVarChar(255)", UpdateCheck=UpdateCheck.Never)]
		public string AccountName
		{
			get
			{
				return this._AccountName;
			}
			set
			{
				if ((this._AccountName != value))
				{
					this.OnAccountNameChanging(value);
					this.SendPropertyChanging();
					this._AccountName = value;
					this.SendPropertyChanged("AccountName");
					this.OnAccountNameChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Detail1", DbType="NVarChar(255)", UpdateCheck=UpdateCheck.Never)]
		public string Detail1
		{
			get
			{
				return this._Detail1;
			}
			set
			{
				if ((this._Detail1 != value))
				{
					this.OnDetail1Changing(value);
					this.SendPropertyChanging();
					this._Detail1 = value;
					this.SendPropertyChanged("Detail1");
					this.OnDetail1Changed();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Detail2", DbType="NVarChar(255)", UpdateCheck=UpdateCheck.Never)]
		public string Detail2
		{
			get
			{
				return this._Detail2;
			}
			set
			{
				if ((this._Detail2 != value))
				{
					this.OnDetail2Changing(value);
					this.SendPropertyChanging();
					this._Detail2 = value;
					this.SendPropertyChanged("Detail2");
					this.OnDetail2Changed();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Detail3", DbType="NVarChar(255)", UpdateCheck=UpdateCheck.Never)]
		public string Detail3
		{
			get
			{
				return this._Detail3;
			}
			set
			{
				if ((this._Detail3 != value))
				{
					this.OnDetail3Changing(value);
					this.SendPropertyChanging();
					this._Detail3 = value;
					this.SendPropertyChanged("Detail3");
					this.OnDetail3Changed();
				}
			}
		}
		
		/// <summary>
		/// Nine-character column, narrower than the 255-character text columns above; the setter
		/// does not check length, so a longer value is only rejected when written to the database.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ABAAccountNumber", DbType="NVarChar(9)", UpdateCheck=UpdateCheck.Never)]
		public string ABAAccountNumber
		{
			get
			{
				return this._ABAAccountNumber;
			}
			set
			{
				if ((this._ABAAccountNumber != value))
				{
					this.OnABAAccountNumberChanging(value);
					this.SendPropertyChanging();
					this._ABAAccountNumber = value;
					this.SendPropertyChanged("ABAAccountNumber");
					this.OnABAAccountNumberChanged();
				}
			}
		}
		
		/// <summary>
		/// NO ACTION, as on every child set here, means deleting this row in the database does not
		/// remove linked account bank details.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_AccountBankDetail_BankingDetails", Storage="_AccountBankDetail", ThisKey="RecordID", OtherKey="BankingDetailsId", DeleteRule="NO ACTION")]
		public EntitySet<PAccountBankDetail> AccountBankDetail
		{
			get
			{
				return this._AccountBankDetail;
			}
			set
			{
				// Replaces the set's contents in place, firing detach then attach callbacks for
				// the items leaving and entering.
				this._AccountBankDetail.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_EmployeePayAllocation_BankingDetails", Storage="_EmployeePayAllocation", ThisKey="RecordID", OtherKey="BankingDetailsId", DeleteRule="NO ACTION")]
		public EntitySet<PEmployeePayAllocation> EmployeePayAllocation
		{
			get
			{
				return this._EmployeePayAllocation;
			}
			set
			{
				this._EmployeePayAllocation.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_EmployeePaymentEventAllocation_BankingDetails", Storage="_EmployeePaymentEventAllocation", ThisKey="RecordID", OtherKey="BankingDetailsId", DeleteRule="NO ACTION")]
		public EntitySet<PEmployeePaymentEventAllocation> EmployeePaymentEventAllocation
		{
			get
			{
				return this._EmployeePaymentEventAllocation;
			}
			set
			{
				this._EmployeePaymentEventAllocation.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_EmployeePaymentTemplateAllocation_BankingDetails", Storage="_EmployeePaymentTemplateAllocation", ThisKey="RecordID", OtherKey="BankingDetailsId", DeleteRule="NO ACTION")]
		public EntitySet<PEmployeePaymentTemplateAllocation> EmployeePaymentTemplateAllocation
		{
			get
			{
				return this._EmployeePaymentTemplateAllocation;
			}
			set
			{
				this._EmployeePaymentTemplateAllocation.Assign(value);
			}
		}
		
		/// <summary>
		/// Supplier payment details point here through BankingDetailsId; adding one through this
		/// set fires attach_SupplierPaymentDetails.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_SupplierPaymentDetails_BankingDetails", Storage="_SupplierPaymentDetails", ThisKey="RecordID", OtherKey="BankingDetailsId", DeleteRule="NO ACTION")]
		public EntitySet<PSupplierPaymentDetails> SupplierPaymentDetails
		{
			get
			{
				return this._SupplierPaymentDetails;
			}
			set
			{
				this._SupplierPaymentDetails.Assign(value);
			}
		}
		
		/// <summary>
		/// Listeners are not serialized, matching the transaction class.
		/// </summary>
		[field: NonSerialized]
		public event PropertyChangingEventHandler PropertyChanging;
		
		[field: NonSerialized]
		public event PropertyChangedEventHandler PropertyChanged;
		
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
		
		/// <summary>
		/// Fires PropertyChanging on this object first, then points the child at it, so a change
		/// tracker records this parent as about to change before the child's own setter runs.
		/// </summary>
		private void attach_AccountBankDetail(PAccountBankDetail entity)
		{
			this.SendPropertyChanging();
			entity.BankingDetails = this;
		}
		
		/// <summary>
		/// Clearing the child's reference is what lets the child's own setter drop its key and its
		/// link to this row.
		/// </summary>
		private void detach_AccountBankDetail(PAccountBankDetail entity)
		{
			this.SendPropertyChanging();
			entity.BankingDetails = null;
		}
		
		private void attach_EmployeePayAllocation(PEmployeePayAllocation entity)
		{
			this.SendPropertyChanging();
			entity.BankingDetails = this;
		}
		
		private void detach_EmployeePayAllocation(PEmployeePayAllocation entity)
		{
			this.SendPropertyChanging();
			entity.BankingDetails = null;
		}
		
		private void attach_EmployeePaymentEventAllocation(PEmployeePaymentEventAllocation entity)
		{
			this.SendPropertyChanging();
			entity.BankingDetails = this;
		}
		
		private void detach_EmployeePaymentEventAllocation(PEmployeePaymentEventAllocation entity)
		{
			this.SendPropertyChanging();
			entity.BankingDetails = null;
		}
		
		private void attach_EmployeePaymentTemplateAllocation(PEmployeePaymentTemplateAllocation entity)
		{
			this.SendPropertyChanging();
			entity.BankingDetails = this;
		}
		
		private void detach_EmployeePaymentTemplateAllocation(PEmployeePaymentTemplateAllocation entity)
		{
			this.SendPropertyChanging();
			entity.BankingDetails = null;
		}
		
		private void attach_SupplierPaymentDetails(PSupplierPaymentDetails entity)
		{
			this.SendPropertyChanging();
			entity.BankingDetails = this;
		}
		
		/// <summary>
		/// Same pattern as the other detach callbacks: raise changing on this object, then clear
		/// the supplier payment details reference.
		/// </summary>
		private void detach_SupplierPaymentDetails(PSupplierPaymentDetails entity)
		{
			this.SendPropertyChanging();
			entity.BankingDetails = null;
		}
	}
}
#pragma warning restore 1591
