/*
 * Maps one JournalLine row for LINQ to SQL, recording an amount and a foreign amount with credit
 * flag, cleared flag and reconciled date. Setters follow the same sequence of compare, validate,
 * PropertyChanging, store and PropertyChanged, and amount and date values are checked against
 * their SQL ranges before any event fires. Three nullable foreign keys pair with EntityRefs for
 * JournalTransaction, Account and Job. The association setters keep each key, its reference and
 * the parent's JournalLine collection in agreement. The BankFeedJournalLine EntitySet works in the
 * other direction: its attach and detach callbacks set or clear each child's JournalLine reference
 * as items enter or leave the set.
 */
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Data;
using System.Collections.Generic;
using System.Linq.Expressions;
using System.ComponentModel;
using System;
using VALNEVIK.Huxley.API;


namespace VALNEVIK.Huxley.Presentation.Flat.Entities
{
	/// <summary>A journal line represents a split of the transaction among different Accounts (and Jobs if any). Whether the line is a credit or a debit is held by the "IsCredit" field within the journal line.</summary>
	[global::System.Serializable]
	[Table(Name="JournalLine")]
	public class PFJournalLine : INotifyPropertyChanging, INotifyPropertyChanged
	{
		/// <summary>
		/// Identity key filled in by the database on insert; child bank-feed rows refer to it
		/// through their JournalLineId.
		/// </summary>
		private int _RecordID;
		/// <summary>
		/// Row version that serves as the only concurrency check, since every other column has
		/// UpdateCheck.Never.
		/// </summary>
		private System.Data.Linq.Binary _ChangeCtr;
		/// <summary>
		/// Maps to a nullable NVarChar(255) column; the setter stores whatever string it is given,
		/// including null.
		/// </summary>
		private string _Description;
		private decimal _Amount;
		private decimal _AmountForeign;
		private bool _IsCredit;
		private bool _Cleared;
		private Nullable<System.DateTime> _ReconciledDate;
		/// <summary>
		/// All three keys are nullable, so a line may exist without a transaction, account or job,
		/// and clearing a reference stores null rather than 0.
		/// </summary>
		private Nullable<int> _JournalTransactionRecordId;
		private Nullable<int> _AccountRecordId;
		private Nullable<int> _JobId;
		
		private EntityRef<PFJournalTransaction> _JournalTransaction;
		
		private EntityRef<PFAccount> _Account;
		
		private EntityRef<PFJob> _Job;
		
		/// <summary>
		/// Created in the constructor instead of left at its default, because the set needs attach
		/// and detach callbacks to keep children pointing back here.
		/// </summary>
		private EntitySet<PFBankFeedJournalLine> _BankFeedJournalLine;


		public PFJournalLine()
		{
			this._JournalTransaction = default(EntityRef<PFJournalTransaction>);
			this._Account = default(EntityRef<PFAccount>);
			this._Job = default(EntityRef<PFJob>);
			// The set calls attach when an item is added and detach when one is removed.
			this._BankFeedJournalLine = new EntitySet<PFBankFeedJournalLine>(new System.Action<PFBankFeedJournalLine>(this.attach_BankFeedJournalLine), new System.Action<PFBankFeedJournalLine>(this.detach_BankFeedJournalLine));
		}
		
		[Column(	Storage="_RecordID", 
					AutoSync=AutoSync.OnInsert, 
					DbType="Int NOT NULL IDENTITY", 
					IsPrimaryKey=true, 
					IsDbGenerated=true, 
					UpdateCheck=UpdateCheck.Never)]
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
		/// AutoSync.Always reloads the version after every insert and update so the next
		/// concurrency check uses the current value.
		/// </summary>
		[Column(	Storage="_ChangeCtr", 
					AutoSync=AutoSync.Always, 
					DbType="rowversion NOT NULL", 
					IsDbGenerated=true, 
					UpdateCheck=UpdateCheck.Never, 
					IsVersion=true, 
					CanBeNull=false)]
		public System.Data.Linq.Binary ChangeCtr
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
		
		[Column(	Storage="_Description", 
					DbType="NVarChar(255)", 
					UpdateCheck=UpdateCheck.Never)]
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
		
		[Column(	Storage="_Amount", 
					DbType="Decimal(19,6) NOT NULL", 
					UpdateCheck=UpdateCheck.Never)]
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
						// The converted value is discarded; the call only tests that the integer
						// part fits in 13 digits. For example, -10,000,000,000,000 has 14 and
						// fails.
						System.Data.SqlTypes.SqlDecimal.ConvertToPrecScale(new System.Data.SqlTypes.SqlDecimal(value), 19, 6);
					}
					catch (Exception decimalConvertException)
					{
						// Thrown before SendPropertyChanging, so a rejected amount raises no
						// events and leaves the stored value as it was.
						throw new HuxleyDataException(ExceptionCodes.SQLFieldValueToBig, decimalConvertException);
					}
					this.SendPropertyChanging();


					this._Amount = value;
					this.SendPropertyChanged("Amount");
				}
			}
		}
		
		[Column(	Storage="_AmountForeign", 
					DbType="Decimal(19,6) NOT NULL", 
					UpdateCheck=UpdateCheck.Never)]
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
						// AmountForeign gets the same check on its own, and nothing here ties it
						// to Amount.
						System.Data.SqlTypes.SqlDecimal.ConvertToPrecScale(new System.Data.SqlTypes.SqlDecimal(value), 19, 6);
					}
					catch (Exception decimalConvertException)
					{
						throw new HuxleyDataException(ExceptionCodes.SQLFieldValueToBig, decimalConvertException);
					}
					this.SendPropertyChanging();


					this._AmountForeign = value;
					this.SendPropertyChanged("AmountForeign");
				}
			}
		}
		
		[Column(	Storage="_IsCredit", 
					DbType="Bit NOT NULL", 
					UpdateCheck=UpdateCheck.Never)]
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
		
		[Column(	Storage="_Cleared", 
					DbType="Bit NOT NULL", 
					UpdateCheck=UpdateCheck.Never)]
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
		
		[Column(	Storage="_ReconciledDate", 
					DbType="DateTime", 
					UpdateCheck=UpdateCheck.Never)]
		public Nullable<System.DateTime> ReconciledDate
		{
			get
			{
				return this._ReconciledDate;
			}
			set
			{
				if ((this._ReconciledDate != value))
				{
					// Null skips the range test, so setting null clears the reconciled date;
					// non-null dates outside the SQL datetime range, such as DateTime.MinValue,
					// are rejected.
					if (value.HasValue && (value.Value < (System.DateTime) System.Data.SqlTypes.SqlDateTime.MinValue || value.Value > (System.DateTime) System.Data.SqlTypes.SqlDateTime.MaxValue))
					{
						throw new HuxleyDataException(ExceptionCodes.SQLFieldValueToBig, "Invalid Date", new object[] { value});
					}
					this.SendPropertyChanging();


					this._ReconciledDate = value;
					this.SendPropertyChanged("ReconciledDate");
				}
			}
		}
		
		[Column(	Storage="_JournalTransactionRecordId", 
					DbType="Int", 
					UpdateCheck=UpdateCheck.Never)]
		public Nullable<int> JournalTransactionRecordId
		{
			get
			{
				return this._JournalTransactionRecordId;
			}
			set
			{
				if ((this._JournalTransactionRecordId != value))
				{

					// The key is frozen once JournalTransaction has been loaded or assigned;
					// change the reference instead, which rewrites this field itself.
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
		
		[Column(	Storage="_AccountRecordId", 
					DbType="Int", 
					UpdateCheck=UpdateCheck.Never)]
		public Nullable<int> AccountRecordId
		{
			get
			{
				return this._AccountRecordId;
			}
			set
			{
				if ((this._AccountRecordId != value))
				{

					// Same guard against Account: reassign the account rather than its key.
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
		
		[Column(	Storage="_JobId", 
					DbType="Int", 
					UpdateCheck=UpdateCheck.Never)]
		public Nullable<int> JobId
		{
			get
			{
				return this._JobId;
			}
			set
			{
				if ((this._JobId != value))
				{

					// Same guard against Job.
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
		
		
		
		[Association(Name="FK_JournalLine_JournalTransaction", Storage="_JournalTransaction", IsForeignKey=true, ThisKey="JournalTransactionRecordId", OtherKey="RecordID")]
		public PFJournalTransaction JournalTransaction
		{
			get
			{
				return this._JournalTransaction.Entity;
			}
			set
			{
				PFJournalTransaction previousValue = this._JournalTransaction.Entity;
				// The HasLoadedOrAssignedValue test lets a first assignment run even when the
				// value equals the unloaded null, which marks the reference assigned and nulls the
				// key.
				if (((previousValue != value) 
							|| (this._JournalTransaction.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						// Nulled before Remove, so that if the transaction's JournalLine
						// collection calls back into this setter with null, the call finds nothing
						// to change.
						this._JournalTransaction.Entity = null;
						previousValue.JournalLine.Remove(this);
					}
					this._JournalTransaction.Entity = value;
					if ((value != null))
					{
						// Joins the new transaction's JournalLine collection, then writes its
						// RecordID into the field, skipping the guarded key setter.
						value.JournalLine.Add(this);
						this._JournalTransactionRecordId = value.RecordID;
					}
					else
					{
						// default(Nullable<int>) is null, so a line with no transaction stores no
						// transaction key.
						this._JournalTransactionRecordId = default(Nullable<int>);
					}
					this.SendPropertyChanged("JournalTransaction");
				}
			}
		}
		
		[Association(Name="FK_JournalLine_Account", Storage="_Account", IsForeignKey=true, ThisKey="AccountRecordId", OtherKey="RecordID")]
		public PFAccount Account
		{
			get
			{
				return this._Account.Entity;
			}
			set
			{
				PFAccount previousValue = this._Account.Entity;
				if (((previousValue != value) 
							|| (this._Account.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._Account.Entity = null;
						// The Account and Job setters repeat the JournalTransaction sequence
						// against PFAccount.JournalLine and PFJob.JournalLine.
						previousValue.JournalLine.Remove(this);
					}
					this._Account.Entity = value;
					if ((value != null))
					{
						value.JournalLine.Add(this);
						this._AccountRecordId = value.RecordID;
					}
					else
					{
						this._AccountRecordId = default(Nullable<int>);
					}
					this.SendPropertyChanged("Account");
				}
			}
		}
		
		[Association(Name="FK_JournalLine_Job", Storage="_Job", IsForeignKey=true, ThisKey="JobId", OtherKey="RecordID")]
		public PFJob Job
		{
			get
			{
				return this._Job.Entity;
			}
			set
			{
				PFJob previousValue = this._Job.Entity;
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
		
		/// <summary>
		/// Parent side of the bank-feed relation: this line's RecordID joins to JournalLineId on
		/// each child.
		/// </summary>
		[Association(Name="FK_BankFeedJournalLine_JournalLine", Storage="_BankFeedJournalLine", ThisKey="RecordID", OtherKey="JournalLineId", DeleteRule="NO ACTION")]
		public EntitySet<PFBankFeedJournalLine> BankFeedJournalLine
		{
			get
			{
				return this._BankFeedJournalLine;
			}
			set
			{
				// Assign replaces the set's contents with the given items, so detach runs for
				// children that are dropped and attach for those that are added.
				this._BankFeedJournalLine.Assign(value);
			}
		}
		


	
		#region INotifyPropertyChanging, INotifyPropertyChanged



		// Used to supress the empty string that INotifyPropertyChanging Requires.
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);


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



		#endregion


		/// <summary>
		/// Called by the EntitySet when a child is added: it raises PropertyChanging on this line,
		/// then points the child back here through the child's JournalLine setter.
		/// </summary>
		private void attach_BankFeedJournalLine(PFBankFeedJournalLine entity)
		{
			this.SendPropertyChanging();
			entity.JournalLine = this;
		}
		
		/// <summary>
		/// Called when a child leaves the set; clearing entity.JournalLine breaks the child's side
		/// of the link, and as with attach, no PropertyChanged follows.
		/// </summary>
		private void detach_BankFeedJournalLine(PFBankFeedJournalLine entity)
		{
			this.SendPropertyChanging();
			entity.JournalLine = null;
		}

	}
}
