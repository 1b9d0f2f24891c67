/*
 * Maps one row of the BankFeedTransaction table to an object that LINQ to SQL can load, track and
 * save. Each column setter writes its backing field only when the value actually changes. It
 * raises PropertyChanging before the write and PropertyChanged with the property name after it,
 * which is how a DataContext learns of edits. Date, LastModified and Amount are range-checked
 * against SQL Server limits before any event fires. The row hangs under one PFBankFeedEvent
 * through BankFeedEventId and BankFeedEvent, which are kept in step, and owns
 * PFBankFeedJournalLine rows whose back-references follow the collection through attach and detach
 * callbacks.
 */
using System;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Data;
using System.Collections.Generic;
using System.Linq.Expressions;
using System.ComponentModel;

namespace VALNEVIK.Huxley.Presentation.Flat.Entities
{
	[global::System.Serializable]
	[Table(Name="BankFeedTransaction")]
	public class PFBankFeedTransaction : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// Shared by every instance and every change, so the changing notification carries an empty
		/// property name and listeners learn only that this object is about to change;
		/// PropertyChanged is the one that names the property.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _RecordID;
		
		private Binary _ChangeCtr;
		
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
		
		private int _BankFeedEventId;
		
		/// <summary>
		/// Holds the parent event once loaded or assigned; while HasLoadedOrAssignedValue is false,
		/// BankFeedEventId may still be written directly.
		/// </summary>
		private EntityRef<PFBankFeedEvent> _BankFeedEvent;

		private EntitySet<PFBankFeedJournalLine> _BankFeedJournalLine;

		public PFBankFeedTransaction()
		{
			// default leaves the reference empty with HasLoadedOrAssignedValue false, which the
			// BankFeedEvent setter relies on to let its first assignment through.
			this._BankFeedEvent = default(EntityRef<PFBankFeedEvent>);
			this._BankFeedJournalLine = new EntitySet<PFBankFeedJournalLine>(new Action<PFBankFeedJournalLine>(this.attach_BankFeedJournalLine), new Action<PFBankFeedJournalLine>(this.detach_BankFeedJournalLine));
		}
		
		/// <summary>
		/// Identity primary key: the database assigns it and AutoSync.OnInsert reads it back after
		/// insert, so an unsaved object reports 0. Journal lines join on this value.
		/// </summary>
		[Column(Storage="_RecordID", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true, UpdateCheck=UpdateCheck.Never)]
		public int RecordID
		{
			get
			{
				return this._RecordID;
			}
			set
			{
				// Comparing first means assigning the current value again raises no events and
				// leaves the object unmodified in the change tracker; every setter in this class
				// follows this pattern.
				if ((this._RecordID != value))
				{
					this.SendPropertyChanging();
					this._RecordID = value;
					this.SendPropertyChanged("RecordID");
				}
			}
		}
		
		/// <summary>
		/// rowversion column marked IsVersion; with UpdateCheck.Never on every other column, this
		/// counter alone is used to detect a conflicting write, and AutoSync.Always refreshes it
		/// after each insert and update.
		/// </summary>
		[Column(Storage="_ChangeCtr", AutoSync=AutoSync.Always, DbType="rowversion NOT NULL", CanBeNull=false, IsDbGenerated=true, IsVersion=true, UpdateCheck=UpdateCheck.Never)]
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
					this.SendPropertyChanging();
					this._ChangeCtr = value;
					this.SendPropertyChanged("ChangeCtr");
				}
			}
		}
		
		[Column(Storage="_TranslatorTransactionId", DbType="NVarChar(255)", UpdateCheck=UpdateCheck.Never)]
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
					this.SendPropertyChanging();
					this._TranslatorTransactionId = value;
					this.SendPropertyChanged("TranslatorTransactionId");
				}
			}
		}
		
		[Column(Storage="_TransactionCode", DbType="Int", UpdateCheck=UpdateCheck.Never)]
		public System.Nullable<int> TransactionCode
		{
			get
			{
				return this._TransactionCode;
			}
			set
			{
				if ((this._TransactionCode != value))
				{
					this.SendPropertyChanging();
					this._TransactionCode = value;
					this.SendPropertyChanged("TransactionCode");
				}
			}
		}
		
		[Column(Storage="_Date", DbType="DateTime NOT NULL", UpdateCheck=UpdateCheck.Never)]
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
					// Values outside SqlDateTime.MinValue to MaxValue, such as default(DateTime),
					// are rejected. The test sits before SendPropertyChanging, so a rejected value
					// raises no events and the field keeps its old value.
					if ((value < (System.DateTime)System.Data.SqlTypes.SqlDateTime.MinValue || value > (System.DateTime)System.Data.SqlTypes.SqlDateTime.MaxValue))
						throw new VALNEVIK.Huxley.API.HuxleyDataException(VALNEVIK.Huxley.API.ExceptionCodes.HUXLEY_E_FAILEDTOLOADNODE, "Invalid Date", new object[] { value });
					this.SendPropertyChanging();
					this._Date = value;
					this.SendPropertyChanged("Date");
				}
			}
		}
		
		[Column(Storage="_Amount", DbType="Decimal(19,6) NOT NULL", UpdateCheck=UpdateCheck.Never)]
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
					try
					{
						// The converted result is discarded; the call only tests that the value
						// fits Decimal(19,6), which leaves 13 digits before the point. For example
						// 9,999,999,999,999.5 passes, while 10,000,000,000,000 has 14 integer
						// digits and fails. The field then stores the argument as given.
						System.Data.SqlTypes.SqlDecimal.ConvertToPrecScale(new System.Data.SqlTypes.SqlDecimal(value), 19, 6);
					}
					catch (System.Exception ex)
					{
						// Any failure of that test is rethrown as HuxleyDataException before
						// events fire, so the field keeps its old value.
						throw new VALNEVIK.Huxley.API.HuxleyDataException(VALNEVIK.Huxley.API.ExceptionCodes.HUXLEY_E_FAILEDTOLOADNODE, ex);
					}
					this.SendPropertyChanging();
					this._Amount = value;
					this.SendPropertyChanged("Amount");
				}
			}
		}
		
		[Column(Storage="_IsCredit", DbType="Bit NOT NULL", UpdateCheck=UpdateCheck.Never)]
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
					this.SendPropertyChanging();
					this._IsCredit = value;
					this.SendPropertyChanged("IsCredit");
				}
			}
		}
		
		[Column(Storage="_OtherParty", DbType="NVarChar(255)", UpdateCheck=UpdateCheck.Never)]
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
					this.SendPropertyChanging();
					this._OtherParty = value;
					this.SendPropertyChanged("OtherParty");
				}
			}
		}
		
		[Column(Storage="_Reference", DbType="NVarChar(255)", UpdateCheck=UpdateCheck.Never)]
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
					this.SendPropertyChanging();
					this._Reference = value;
					this.SendPropertyChanged("Reference");
				}
			}
		}
		
		[Column(Storage="_Analysis", DbType="NVarChar(255)", UpdateCheck=UpdateCheck.Never)]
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
					this.SendPropertyChanging();
					this._Analysis = value;
					this.SendPropertyChanged("Analysis");
				}
			}
		}
		
		[Column(Storage="_Particulars", DbType="NVarChar(255)", UpdateCheck=UpdateCheck.Never)]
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
					this.SendPropertyChanging();
					this._Particulars = value;
					this.SendPropertyChanged("Particulars");
				}
			}
		}
		
		[Column(Storage="_Description", DbType="NVarChar(255)", UpdateCheck=UpdateCheck.Never)]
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
					this.SendPropertyChanging();
					this._Description = value;
					this.SendPropertyChanged("Description");
				}
			}
		}
		
		[Column(Storage="_Status", DbType="Int NOT NULL", UpdateCheck=UpdateCheck.Never)]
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
					this.SendPropertyChanging();
					this._Status = value;
					this.SendPropertyChanged("Status");
				}
			}
		}
		
		[Column(Storage="_Note", DbType="NVarChar(255)", UpdateCheck=UpdateCheck.Never)]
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
					this.SendPropertyChanging();
					this._Note = value;
					this.SendPropertyChanged("Note");
				}
			}
		}
		
		[Column(Storage="_TextField", DbType="NVarChar(255)", UpdateCheck=UpdateCheck.Never)]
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
					this.SendPropertyChanging();
					this._TextField = value;
					this.SendPropertyChanged("TextField");
				}
			}
		}
		
		[Column(Storage="_UID", DbType="UniqueIdentifier", UpdateCheck=UpdateCheck.Never)]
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
					this.SendPropertyChanging();
					this._UID = value;
					this.SendPropertyChanged("UID");
				}
			}
		}
		
		[Column(Storage="_LastModified", DbType="DateTime NOT NULL", UpdateCheck=UpdateCheck.Never)]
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
					// Same SqlDateTime range test as Date, done before any notification.
					if ((value < (System.DateTime)System.Data.SqlTypes.SqlDateTime.MinValue || value > (System.DateTime)System.Data.SqlTypes.SqlDateTime.MaxValue))
						throw new VALNEVIK.Huxley.API.HuxleyDataException(VALNEVIK.Huxley.API.ExceptionCodes.HUXLEY_E_FAILEDTOLOADNODE, "Invalid Date", new object[] { value });
					this.SendPropertyChanging();
					this._LastModified = value;
					this.SendPropertyChanged("LastModified");
				}
			}
		}
		
		[Column(Storage="_BankFeedEventId", DbType="Int NOT NULL", UpdateCheck=UpdateCheck.Never)]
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
					// Once the parent entity has been loaded or assigned, the key can only move
					// through BankFeedEvent, so writing it here throws rather than let the id and
					// the reference disagree.
					if (this._BankFeedEvent.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._BankFeedEventId = value;
					this.SendPropertyChanged("BankFeedEventId");
				}
			}
		}
		
		[Association(Name="FK_BankFeedTransaction_BankFeedEvent", Storage="_BankFeedEvent", ThisKey="BankFeedEventId", OtherKey="RecordID", IsForeignKey=true)]
		public PFBankFeedEvent BankFeedEvent
		{
			get
			{
				return this._BankFeedEvent.Entity;
			}
			set
			{
				PFBankFeedEvent previousValue = this._BankFeedEvent.Entity;
				// The second condition admits the first assignment even when it equals the current
				// Entity, for example null on a new object, so the reference becomes marked as
				// assigned.
				if (((previousValue != value) 
							|| (this._BankFeedEvent.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						// The reference is cleared before leaving the old parent's collection: if
						// that removal sets this property back to null, the check above sees null
						// on both sides and returns without recursing.
						this._BankFeedEvent.Entity = null;
						previousValue.BankFeedTransaction.Remove(this);
					}
					this._BankFeedEvent.Entity = value;
					if ((value != null))
					{
						// The new parent's collection gains this row, then the key is copied from
						// the parent's RecordID as it stands now, which is 0 for a parent not yet
						// inserted. Writing the field rather than the BankFeedEventId setter
						// avoids that setter's exception, since the reference now counts as
						// assigned.
						value.BankFeedTransaction.Add(this);
						this._BankFeedEventId = value.RecordID;
					}
					else
					{
						// With no parent the key falls back to 0.
						this._BankFeedEventId = default(int);
					}
					this.SendPropertyChanged("BankFeedEvent");
				}
			}
		}
		
		/// <summary>
		/// One-to-many link from RecordID to each line's BankFeedTransactionId; under NO ACTION the
		/// database refuses to delete this row while lines still reference it.
		/// </summary>
		[Association(Name="FK_BankFeedJournalLine_BankFeedTransaction", Storage="_BankFeedJournalLine", ThisKey="RecordID", OtherKey="BankFeedTransactionId", DeleteRule="NO ACTION")]
		public EntitySet<PFBankFeedJournalLine> BankFeedJournalLine
		{
			get
			{
				return this._BankFeedJournalLine;
			}
			set
			{
				// Assign changes the contents of the existing set instead of replacing the field,
				// so the callbacks wired in the constructor stay in place.
				this._BankFeedJournalLine.Assign(value);
			}
		}
		
		/// <summary>
		/// Handlers are left out of serialization, so a deserialized copy starts with no
		/// subscribers on either event.
		/// </summary>
		[field: NonSerialized]
		public event PropertyChangingEventHandler PropertyChanging;
		
		[field: NonSerialized]
		public event PropertyChangedEventHandler PropertyChanged;
		
		/// <summary>
		/// Also called from the collection callbacks, so adding or removing a journal line marks
		/// this transaction as changing too.
		/// </summary>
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
		/// Runs when a line enters BankFeedJournalLine and points the line's BankFeedTransaction at
		/// this object, so both sides of the link agree.
		/// </summary>
		private void attach_BankFeedJournalLine(PFBankFeedJournalLine entity)
		{
			this.SendPropertyChanging();
			entity.BankFeedTransaction = this;
		}
		
		/// <summary>
		/// Runs when a line leaves the set and clears its back-reference.
		/// </summary>
		private void detach_BankFeedJournalLine(PFBankFeedJournalLine entity)
		{
			this.SendPropertyChanging();
			entity.BankFeedTransaction = null;
		}
	}
}
#pragma warning restore 1591
