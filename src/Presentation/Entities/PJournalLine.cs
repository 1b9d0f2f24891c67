/*
 * A LINQ to SQL entity for one row of the JournalLine table, with the missing-XML-comment warning
 * 1591 turned off for the class. Every column setter does nothing when the value is unchanged;
 * otherwise it raises PropertyChanging, stores the field and raises PropertyChanged, which lets a
 * DataContext track the edit. The amount and date setters check SQL ranges before storing. The
 * reference setters keep both ends of each relationship in step: the line leaves the old parent's
 * JournalLine collection, joins the new one, and has its key id copied from it.
 */
#pragma warning disable 1591

namespace VALNEVIK.Huxley.Presentation.Entities
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Linq.Expressions;
	using System.ComponentModel;
	using System;
	using VALNEVIK.Huxley.API;

	[global::System.Data.Linq.Mapping.TableAttribute(Name="JournalLine")]
	[Serializable]
	public class PJournalLine : INotifyPropertyChanging, INotifyPropertyChanged
	{
		/// <summary>
		/// One shared instance with an empty property name is passed to every PropertyChanging
		/// notification. Listeners therefore learn that the entity is about to change, but not
		/// which member.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		private int _RecordID;
		private global::System.Data.Linq.Binary _ChangeCtr;
		private System.Nullable<int> _JournalTransactionRecordId;
		private string _Description;
		private System.Nullable<int> _AccountRecordId;
		private decimal _Amount;
		private decimal _AmountForeign;
		private bool _IsCredit;
		private System.Nullable<int> _JobId;
		private bool _Cleared;
		private System.Nullable<System.DateTime> _ReconciledDate;
		/// <summary>
		/// These EntityRef fields hold the parent Account, Job and JournalTransaction. Each is
		/// matched to a nullable id column declared above.
		/// </summary>
		private EntityRef<PAccount> _Account;
		private EntityRef<PJob> _Job;
		private EntityRef<PJournalTransaction> _JournalTransaction;
		/// <summary>
		/// This holds the child bank-feed rows whose JournalLineId equals this line's RecordID.
		/// </summary>
		private EntitySet<PBankFeedJournalLine> _BankFeedJournalLine;
		public PJournalLine()
		{
			this._Account = default(EntityRef<PAccount>);
			this._Job = default(EntityRef<PJob>);
			this._JournalTransaction = default(EntityRef<PJournalTransaction>);
			// The attach and detach callbacks run when items are added to or removed from the set.
			// They set or clear each child's JournalLine back-reference, so the child side of the
			// link follows the collection.
			this._BankFeedJournalLine = new EntitySet<PBankFeedJournalLine>(new Action<PBankFeedJournalLine>(this.attach_BankFeedJournalLine), new Action<PBankFeedJournalLine>(this.detach_BankFeedJournalLine));
		}
		/// <summary>
		/// The database generates this identity value and syncs it back after insert. Code normally
		/// reads it rather than assigning it.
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
					this.SendPropertyChanging();
					this._RecordID = value;
					this.SendPropertyChanged("RecordID");
				}
			}
		}
		
		/// <summary>
		/// This rowversion column is the optimistic-concurrency marker (IsVersion). Because every
		/// other column has UpdateCheck.Never, this is the only value compared when an update or
		/// delete is sent. AutoSync.Always refreshes it from the database after each insert and
		/// update.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ChangeCtr", AutoSync=AutoSync.Always, DbType="rowversion NOT NULL", CanBeNull=false, IsDbGenerated=true, IsVersion=true, UpdateCheck=UpdateCheck.Never)]
		public global::System.Data.Linq.Binary ChangeCtr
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_JournalTransactionRecordId", DbType="Int", UpdateCheck=UpdateCheck.Never)]
		public System.Nullable<int> JournalTransactionRecordId
		{
			get
			{
				return this._JournalTransactionRecordId;
			}
			set
			{
				if ((this._JournalTransactionRecordId != value))
				{
					// The raw id cannot be changed once the JournalTransaction reference has been
					// loaded or assigned, because the id and the object would then disagree. To
					// change an attached line, set JournalTransaction instead. The same rule
					// guards AccountRecordId and JobId.
					if (this._JournalTransaction.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._JournalTransactionRecordId = value;
					this.SendPropertyChanged("JournalTransactionRecordId");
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
					this.SendPropertyChanging();
					this._Description = value;
					this.SendPropertyChanged("Description");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AccountRecordId", DbType="Int", UpdateCheck=UpdateCheck.Never)]
		public System.Nullable<int> AccountRecordId
		{
			get
			{
				return this._AccountRecordId;
			}
			set
			{
				if ((this._AccountRecordId != value))
				{
					if (this._Account.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._AccountRecordId = value;
					this.SendPropertyChanged("AccountRecordId");
				}
			}
		}
		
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
					try
					{
						// This check only confirms that the value fits Decimal(19,6), which leaves
						// 13 digits before the point. The converted result is thrown away. For
						// example, 1234567890123.5 passes, while 12345678901234 has 14 integer
						// digits and fails. The failure is rethrown as HuxleyDataException before
						// any change notification, so the stored amount stays unchanged.
						System.Data.SqlTypes.SqlDecimal val = new System.Data.SqlTypes.SqlDecimal(value);
						System.Data.SqlTypes.SqlDecimal.ConvertToPrecScale(val, 19, 6);
					}
					catch (System.Exception e) { throw new HuxleyDataException(ExceptionCodes.InvalidDecimalValue, e); }
					this.SendPropertyChanging();
					this._Amount = value;
					this.SendPropertyChanged("Amount");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AmountForeign", DbType="Decimal(19,6) NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public decimal AmountForeign
		{
			get
			{
				return this._AmountForeign;
			}
			set
			{
				if ((this._AmountForeign != value))
				{
					try
					{
						// This is the same Decimal(19,6) fit check as for Amount, applied to the
						// foreign-currency amount.
						System.Data.SqlTypes.SqlDecimal val = new System.Data.SqlTypes.SqlDecimal(value);
						System.Data.SqlTypes.SqlDecimal.ConvertToPrecScale(val, 19, 6);
					}
					catch (System.Exception e) { throw new HuxleyDataException(ExceptionCodes.InvalidDecimalValue, e); }
					this.SendPropertyChanging();
					this._AmountForeign = value;
					this.SendPropertyChanged("AmountForeign");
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
					this.SendPropertyChanging();
					this._IsCredit = value;
					this.SendPropertyChanged("IsCredit");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_JobId", DbType="Int", UpdateCheck=UpdateCheck.Never)]
		public System.Nullable<int> JobId
		{
			get
			{
				return this._JobId;
			}
			set
			{
				if ((this._JobId != value))
				{
					if (this._Job.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._JobId = value;
					this.SendPropertyChanged("JobId");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Cleared", DbType="Bit NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public bool Cleared
		{
			get
			{
				return this._Cleared;
			}
			set
			{
				if ((this._Cleared != value))
				{
					this.SendPropertyChanging();
					this._Cleared = value;
					this.SendPropertyChanged("Cleared");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ReconciledDate", DbType="DateTime", UpdateCheck=UpdateCheck.Never)]
		public System.Nullable<System.DateTime> ReconciledDate
		{
			get
			{
				return this._ReconciledDate;
			}
			set
			{
				if ((this._ReconciledDate != value))
				{
                    // A value outside the range that SQL Server datetime can store is rejected
                    // here, before it reaches the database. A null value clears the date and skips
                    // the range check.
                    if (value.HasValue && (value.Value < (DateTime)System.Data.SqlTypes.SqlDateTime.MinValue || value.Value > (DateTime)System.Data.SqlTypes.SqlDateTime.MaxValue))
					{
						throw new HuxleyDataException(ExceptionCodes.InvalidDecimalValue, "Invalid Date", value);
					}
					this.SendPropertyChanging();
					this._ReconciledDate = value;
					this.SendPropertyChanged("ReconciledDate");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_JournalLine_Account", Storage="_Account", ThisKey="AccountRecordId", OtherKey="RecordID", IsForeignKey=true)]
		public PAccount Account
		{
			get
			{
				return this._Account.Entity;
			}
			set
			{
				PAccount previousValue = this._Account.Entity;
				// Assigning the same object still goes through when the reference has never been
				// loaded or assigned. This makes the first assignment mark the reference as set.
				if (((previousValue != value) 
							|| (this._Account.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						// The reference is cleared before the line is removed from the old
						// parent's collection. If the collection's detach step sets this property
						// back, it then finds null and does not run the same removal again.
						this._Account.Entity = null;
						previousValue.JournalLine.Remove(this);
					}
					this._Account.Entity = value;
					if ((value != null))
					{
						// Adding the line to the new parent's collection registers the other side
						// of the link. The key is copied into the backing field directly, which
						// bypasses the AccountRecordId guard that would throw now that the
						// reference is assigned.
						value.JournalLine.Add(this);
						this._AccountRecordId = value.RecordID;
					}
					else
					{
						// Setting the reference to null also clears the stored foreign key, so the
						// row will be saved with no account.
						this._AccountRecordId = default(Nullable<int>);
					}
					this.SendPropertyChanged("Account");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_JournalLine_Job", Storage="_Job", ThisKey="JobId", OtherKey="RecordID", IsForeignKey=true)]
		public PJob Job
		{
			get
			{
				return this._Job.Entity;
			}
			set
			{
				PJob previousValue = this._Job.Entity;
				if (((previousValue != value) 
							|| (this._Job.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._Job.Entity = null;
						previousValue.JournalLine.Remove(this);
					}
					this._Job.Entity = value;
					if ((value != null))
					{
						value.JournalLine.Add(this);
						this._JobId = value.RecordID;
					}
					else
					{
						this._JobId = default(Nullable<int>);
					}
					this.SendPropertyChanged("Job");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_JournalLine_JournalTransaction", Storage="_JournalTransaction", ThisKey="JournalTransactionRecordId", OtherKey="RecordID", IsForeignKey=true)]
		public PJournalTransaction JournalTransaction
		{
			get
			{
				return this._JournalTransaction.Entity;
			}
			set
			{
				PJournalTransaction previousValue = this._JournalTransaction.Entity;
				if (((previousValue != value) 
							|| (this._JournalTransaction.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._JournalTransaction.Entity = null;
						previousValue.JournalLine.Remove(this);
					}
					this._JournalTransaction.Entity = value;
					if ((value != null))
					{
						value.JournalLine.Add(this);
						this._JournalTransactionRecordId = value.RecordID;
					}
					else
					{
						this._JournalTransactionRecordId = default(Nullable<int>);
					}
					this.SendPropertyChanged("JournalTransaction");
				}
			}
		}
		
		/// <summary>
		/// This is the reverse side of the bank-feed relationship. The rows listed here are those
		/// whose JournalLineId points back at this line.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_BankFeedJournalLine_JournalLine", Storage="_BankFeedJournalLine", ThisKey="RecordID", OtherKey="JournalLineId", DeleteRule="NO ACTION")]
		public EntitySet<PBankFeedJournalLine> BankFeedJournalLine
		{
			get
			{
				return this._BankFeedJournalLine;
			}
			set
			{
				// Assign replaces the set's contents with the given items rather than swapping the
				// set object. The attach and detach callbacks therefore still run for the items
				// that change.
				this._BankFeedJournalLine.Assign(value);
			}
		}
		
		/// <summary>
		/// The handlers are not serialized, so a deserialized copy starts with no listeners
		/// attached.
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
		/// Adding a child to the collection counts as a change to this line. The child's
		/// JournalLine is then pointed here so both sides agree.
		/// </summary>
		private void attach_BankFeedJournalLine(PBankFeedJournalLine entity)
		{
			this.SendPropertyChanging();
			entity.JournalLine = this;
		}
		
		/// <summary>
		/// Removing a child clears its back-reference. Its JournalLineId becomes empty only if that
		/// entity's own setter does so.
		/// </summary>
		private void detach_BankFeedJournalLine(PBankFeedJournalLine entity)
		{
			this.SendPropertyChanging();
			entity.JournalLine = null;
		}
	}
}
#pragma warning restore 1591
