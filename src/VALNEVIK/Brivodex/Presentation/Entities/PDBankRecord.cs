/*
 * Defines two LINQ to SQL entities for a bank statement header and its lines, where each property
 * maps one database column and each setter raises change events. A setter does nothing when the
 * new value equals the current one. Otherwise it validates the value, raises PropertyChanging,
 * stores the value and raises PropertyChanged, which is what the DataContext's change tracking
 * listens for. The statement and its lines are linked in both directions: the statement's
 * EntitySet and each line's EntityRef keep each other in step through the attach and detach
 * callbacks and the association setters. Decimal and date setters reject values the mapped SQL
 * columns cannot hold, raising a BrivodexDataException.
 */
namespace VALNEVIK.Brivodex.Presentation.Entities
{
	using System;
	using System.ComponentModel;
	using System.Data.Linq;
	using System.Data.SqlTypes;
	using VALNEVIK.Brivodex.API;

	/// <summary>
	/// Entity class POscBankStatement, mapped to the OscBankStatement table.
	/// </summary>
	[global::System.Serializable]
	[global::System.Data.Linq.Mapping.Table(Name="OscBankStatement")]
	public class POscBankStatement : INotifyPropertyChanging, INotifyPropertyChanged
	{
		/// <summary>
		/// Identity key assigned by the database; it stays 0 on a new entity until LINQ to SQL
		/// reads it back after insert.
		/// </summary>
		private int _RecordID;
		/// <summary>
		/// Row version that LINQ to SQL uses for optimistic concurrency; because every other column
		/// has UpdateCheck.Never, a conflicting update is detected only through this value.
		/// </summary>
		private global::System.Data.Linq.Binary _ChangeCtr;
		private int _OscBankAccountId;
		private string _CurrencyCode;
		private DateTime _StatementDate;
		private decimal _OpeningBalance;
		private decimal _ClosingBalance;
		private decimal _TotalCredits;
		private int _NumberCreditTransactions;
		private decimal _TotalDebits;
		private int _NumberDebitTransactions;
		private decimal _AccruedCreditInterest;
		private decimal _AccruedDebitInterest;
		private decimal _AccruedStateGovernmentDuty;
		private decimal _AccruedGovernmentCreditTax;
		private decimal _AccruedGovernmentDebitTax;
		/// <summary>
		/// Holds the owning account. Its HasLoadedOrAssignedValue flag is what blocks direct edits
		/// to _OscBankAccountId once the reference is in use.
		/// </summary>
		private EntityRef<POscBankAccount> _OscBankAccount;
		/// <summary>
		/// Collection of lines whose add and remove callbacks set each line's back-reference to
		/// this statement.
		/// </summary>
		private EntitySet<POscBankStatementLine> _OscBankStatementLine;
		

		public POscBankStatement()
		{
			_OscBankAccount = default(EntityRef<POscBankAccount>);
			// The two delegates are called by the EntitySet when a line is added or removed, so
			// adding a line here also sets that line's OscBankStatement and OscBankStatementId.
			_OscBankStatementLine = new EntitySet<POscBankStatementLine>(new Action<POscBankStatementLine>(this.attach_OscBankStatementLine), new Action<POscBankStatementLine>(this.detach_OscBankStatementLine));
		}
		
		/// <summary>
		/// AutoSync.OnInsert makes LINQ to SQL copy the generated identity into this property after
		/// SubmitChanges inserts the row.
		/// </summary>
		[global::System.Data.Linq.Mapping.Column(Storage="_RecordID", AutoSync=global::System.Data.Linq.Mapping.AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true, UpdateCheck=global::System.Data.Linq.Mapping.UpdateCheck.Never)]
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
		/// AutoSync.Always refreshes the version after every insert and update, so the object
		/// always holds the stamp the next update will be compared against.
		/// </summary>
		[global::System.Data.Linq.Mapping.Column(Storage="_ChangeCtr", AutoSync=global::System.Data.Linq.Mapping.AutoSync.Always, DbType="rowversion NOT NULL", CanBeNull=false, IsDbGenerated=true, IsVersion=true, UpdateCheck=global::System.Data.Linq.Mapping.UpdateCheck.Never)]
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
		
		[global::System.Data.Linq.Mapping.Column(Storage="_OscBankAccountId", DbType="Int NOT NULL", UpdateCheck=global::System.Data.Linq.Mapping.UpdateCheck.Never)]
		public int OscBankAccountId
		{
			get
			{
				return this._OscBankAccountId;
			}
			set
			{
				if ((this._OscBankAccountId != value))
				{
					// Once the account reference has been loaded or assigned, the key may only
					// change through OscBankAccount. This keeps the key and the reference from
					// disagreeing, and changing the key directly throws instead.
					if (_OscBankAccount.HasLoadedOrAssignedValue)
					{
						throw new global::System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._OscBankAccountId = value;
					this.SendPropertyChanged("OscBankAccountId");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.Column(Storage="_CurrencyCode", DbType="NVarChar(255) NOT NULL", CanBeNull=false, UpdateCheck=global::System.Data.Linq.Mapping.UpdateCheck.Never)]
		public string CurrencyCode
		{
			get
			{
				return this._CurrencyCode;
			}
			set
			{
				if ((this._CurrencyCode != value))
				{
					this.SendPropertyChanging();
					this._CurrencyCode = value;
					this.SendPropertyChanged("CurrencyCode");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.Column(Storage="_StatementDate", DbType="DateTime NOT NULL", UpdateCheck=global::System.Data.Linq.Mapping.UpdateCheck.Never)]
		public DateTime StatementDate
		{
			get
			{
				return this._StatementDate;
			}
			set
			{
				if ((this._StatementDate != value))
				{
					// Limits the value to what SQL Server's datetime column can hold. A new entity
					// starts with DateTime.MinValue, which is below that range, but leaving it
					// unset never reaches this check because the equality test above skips it.
					if (value < (DateTime)SqlDateTime.MinValue || value > (DateTime)SqlDateTime.MaxValue)
					{
						throw new BrivodexDataException(ExceptionCodes.InvalidData, "Invalid Date", new object[] { value });
					}
					this.SendPropertyChanging();
					this._StatementDate = value;
					this.SendPropertyChanged("StatementDate");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.Column(Storage="_OpeningBalance", DbType="Decimal(19,6) NOT NULL", UpdateCheck=global::System.Data.Linq.Mapping.UpdateCheck.Never)]
		public decimal OpeningBalance
		{
			get
			{
				return this._OpeningBalance;
			}
			set
			{
				if ((this._OpeningBalance != value))
				{
					try
					{
						// The converted result is discarded, so the call only tests that the value
						// fits Decimal(19,6); a value needing more than 13 integer digits (19
						// minus 6), such as 10,000,000,000,000, makes it throw.
						SqlDecimal.ConvertToPrecScale(new SqlDecimal(value), 19, 6);
					}
					catch (Exception ex)
					{
						// Any conversion failure is wrapped with ExceptionCodes.InvalidData, and
						// the field is left unchanged because the throw happens before
						// SendPropertyChanging.
						throw new BrivodexDataException(ExceptionCodes.InvalidData, ex);
					}
					this.SendPropertyChanging();
					this._OpeningBalance = value;
					this.SendPropertyChanged("OpeningBalance");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.Column(Storage="_ClosingBalance", DbType="Decimal(19,6) NOT NULL", UpdateCheck=global::System.Data.Linq.Mapping.UpdateCheck.Never)]
		public decimal ClosingBalance
		{
			get
			{
				return this._ClosingBalance;
			}
			set
			{
				if ((this._ClosingBalance != value))
				{
					try
					{
						SqlDecimal.ConvertToPrecScale(new SqlDecimal(value), 19, 6);
					}
					catch (Exception ex)
					{
						throw new BrivodexDataException(ExceptionCodes.InvalidData, ex);
					}
					this.SendPropertyChanging();
					this._ClosingBalance = value;
					this.SendPropertyChanged("ClosingBalance");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.Column(Storage="_TotalCredits", DbType="Decimal(19,6) NOT NULL", UpdateCheck=global::System.Data.Linq.Mapping.UpdateCheck.Never)]
		public decimal TotalCredits
		{
			get
			{
				return this._TotalCredits;
			}
			set
			{
				if ((this._TotalCredits != value))
				{
					try
					{
						// Same Decimal(19,6) fit check as OpeningBalance, applied before any
						// change event is raised.
						SqlDecimal.ConvertToPrecScale(new SqlDecimal(value), 19, 6);
					}
					catch (Exception ex)
					{
						throw new BrivodexDataException(ExceptionCodes.InvalidData, ex);
					}
					this.SendPropertyChanging();
					this._TotalCredits = value;
					this.SendPropertyChanged("TotalCredits");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.Column(Storage="_NumberCreditTransactions", DbType="Int NOT NULL", UpdateCheck=global::System.Data.Linq.Mapping.UpdateCheck.Never)]
		public int NumberCreditTransactions
		{
			get
			{
				return this._NumberCreditTransactions;
			}
			set
			{
				if ((this._NumberCreditTransactions != value))
				{
					this.SendPropertyChanging();
					this._NumberCreditTransactions = value;
					this.SendPropertyChanged("NumberCreditTransactions");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.Column(Storage="_TotalDebits", DbType="Decimal(19,6) NOT NULL", UpdateCheck=global::System.Data.Linq.Mapping.UpdateCheck.Never)]
		public decimal TotalDebits
		{
			get
			{
				return this._TotalDebits;
			}
			set
			{
				if ((this._TotalDebits != value))
				{
					try
					{
						SqlDecimal.ConvertToPrecScale(new SqlDecimal(value), 19, 6);
					}
					catch (Exception ex)
					{
						throw new BrivodexDataException(ExceptionCodes.InvalidData, ex);
					}
					this.SendPropertyChanging();
					this._TotalDebits = value;
					this.SendPropertyChanged("TotalDebits");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.Column(Storage="_NumberDebitTransactions", DbType="Int NOT NULL", UpdateCheck=global::System.Data.Linq.Mapping.UpdateCheck.Never)]
		public int NumberDebitTransactions
		{
			get
			{
				return this._NumberDebitTransactions;
			}
			set
			{
				if ((this._NumberDebitTransactions != value))
				{
					this.SendPropertyChanging();
					this._NumberDebitTransactions = value;
					this.SendPropertyChanged("NumberDebitTransactions");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.Column(Storage="_AccruedCreditInterest", DbType="Decimal(19,6) NOT NULL", UpdateCheck=global::System.Data.Linq.Mapping.UpdateCheck.Never)]
		public decimal AccruedCreditInterest
		{
			get
			{
				return this._AccruedCreditInterest;
			}
			set
			{
				if ((this._AccruedCreditInterest != value))
				{
					try
					{
						SqlDecimal.ConvertToPrecScale(new SqlDecimal(value), 19, 6);
					}
					catch (Exception ex)
					{
						throw new BrivodexDataException(ExceptionCodes.InvalidData, ex);
					}
					this.SendPropertyChanging();
					this._AccruedCreditInterest = value;
					this.SendPropertyChanged("AccruedCreditInterest");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.Column(Storage="_AccruedDebitInterest", DbType="Decimal(19,6) NOT NULL", UpdateCheck=global::System.Data.Linq.Mapping.UpdateCheck.Never)]
		public decimal AccruedDebitInterest
		{
			get
			{
				return this._AccruedDebitInterest;
			}
			set
			{
				if ((this._AccruedDebitInterest != value))
				{
					try
					{
						SqlDecimal.ConvertToPrecScale(new SqlDecimal(value), 19, 6);
					}
					catch (Exception ex)
					{
						throw new BrivodexDataException(ExceptionCodes.InvalidData, ex);
					}
					this.SendPropertyChanging();
					this._AccruedDebitInterest = value;
					this.SendPropertyChanged("AccruedDebitInterest");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.Column(Storage="_AccruedStateGovernmentDuty", DbType="Decimal(19,6) NOT NULL", UpdateCheck=global::System.Data.Linq.Mapping.UpdateCheck.Never)]
		public decimal AccruedStateGovernmentDuty
		{
			get
			{
				return this._AccruedStateGovernmentDuty;
			}
			set
			{
				if ((this._AccruedStateGovernmentDuty != value))
				{
					try
					{
						SqlDecimal.ConvertToPrecScale(new SqlDecimal(value), 19, 6);
					}
					catch (Exception ex)
					{
						throw new BrivodexDataException(ExceptionCodes.InvalidData, ex);
					}
					this.SendPropertyChanging();
					this._AccruedStateGovernmentDuty = value;
					this.SendPropertyChanged("AccruedStateGovernmentDuty");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.Column(Storage="_AccruedGovernmentCreditTax", DbType="Decimal(19,6) NOT NULL", UpdateCheck=global::System.Data.Linq.Mapping.UpdateCheck.Never)]
		public decimal AccruedGovernmentCreditTax
		{
			get
			{
				return this._AccruedGovernmentCreditTax;
			}
			set
			{
				if ((this._AccruedGovernmentCreditTax != value))
				{
					try
					{
						SqlDecimal.ConvertToPrecScale(new SqlDecimal(value), 19, 6);
					}
					catch (Exception ex)
					{
						throw new BrivodexDataException(ExceptionCodes.InvalidData, ex);
					}
					this.SendPropertyChanging();
					this._AccruedGovernmentCreditTax = value;
					this.SendPropertyChanged("AccruedGovernmentCreditTax");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.Column(Storage="_AccruedGovernmentDebitTax", DbType="Decimal(19,6) NOT NULL", UpdateCheck=global::System.Data.Linq.Mapping.UpdateCheck.Never)]
		public decimal AccruedGovernmentDebitTax
		{
			get
			{
				return this._AccruedGovernmentDebitTax;
			}
			set
			{
				if ((this._AccruedGovernmentDebitTax != value))
				{
					try
					{
						SqlDecimal.ConvertToPrecScale(new SqlDecimal(value), 19, 6);
					}
					catch (Exception ex)
					{
						throw new BrivodexDataException(ExceptionCodes.InvalidData, ex);
					}
					this.SendPropertyChanging();
					this._AccruedGovernmentDebitTax = value;
					this.SendPropertyChanged("AccruedGovernmentDebitTax");
				}
			}
		}
		
		/// <summary>
		/// Foreign-key side of the account relationship: OscBankAccountId holds the key and this
		/// property holds the loaded object.
		/// </summary>
		[global::System.Data.Linq.Mapping.Association(Name="FK_OscBankStatement_OscBankAccount", Storage="_OscBankAccount", ThisKey="OscBankAccountId", OtherKey="RecordID", IsForeignKey=true)]
		public POscBankAccount OscBankAccount
		{
			get
			{
				return this._OscBankAccount.Entity;
			}
			set
			{
				POscBankAccount previousValue = this._OscBankAccount.Entity;
				// The second condition lets the first assignment go through even when it equals
				// the unloaded default of null, so the reference is marked as assigned.
				if (((previousValue != value) 
							|| (this._OscBankAccount.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						// The reference is cleared before Remove is called on the old account's
						// collection. If that removal sets this property back to null, the setter
						// then sees null equal to null with an assigned value and returns instead
						// of recursing.
						this._OscBankAccount.Entity = null;
						previousValue.OscBankStatement.Remove(this);
					}
					// The new account is stored before Add so that a callback setting this
					// property to the same account finds nothing to change.
					this._OscBankAccount.Entity = value;
					if ((value != null))
					{
						value.OscBankStatement.Add(this);
						// Copies the account's current key. For an account not yet inserted this
						// is 0 until the database assigns one.
						this._OscBankAccountId = value.RecordID;
					}
					else
					{
						// Clearing the account also resets the key to 0, which the mapping's NOT
						// NULL Int column accepts as a value.
						this._OscBankAccountId = default(int);
					}
					this.SendPropertyChanged("OscBankAccount");
				}
			}
		}
		
		/// <summary>
		/// Reverse side of the line relationship, joined on this RecordID against each line's
		/// OscBankStatementId.
		/// </summary>
		[global::System.Data.Linq.Mapping.Association(Name="FK_OscBankStatementLine_OscBankStatement", Storage="_OscBankStatementLine", ThisKey="RecordID", OtherKey="OscBankStatementId", DeleteRule="NO ACTION")]
		public EntitySet<POscBankStatementLine> OscBankStatementLine
		{
			get
			{
				return this._OscBankStatementLine;
			}
			set
			{
				// Assign replaces the whole contents, so removed lines pass through the detach
				// callback and added lines through the attach callback.
				this._OscBankStatementLine.Assign(value);
			}
		}
		
		/// <summary>
		/// NonSerialized keeps subscribers, such as a DataContext, out of the serialized entity.
		/// </summary>
		[field: global::System.NonSerialized]
		public event global::System.ComponentModel.PropertyChangingEventHandler PropertyChanging;
		
		[field: global::System.NonSerialized]
		public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
		
		/// <summary>
		/// LINQ to SQL treats this event as the signal to take a snapshot of original values. It
		/// must fire before the field changes, which is why every setter calls it first.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				// One shared argument object with an empty property name is reused, so listeners
				// learn only that something is about to change, not what.
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		/// <summary>
		/// Called after the field is stored and names the property that changed, unlike the
		/// changing event.
		/// </summary>
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				this.PropertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
			}
		}
		
		/// <summary>
		/// Runs when a line is added to this statement's collection. It points the line back here,
		/// and that line setter also copies this RecordID into the line's key.
		/// </summary>
		private void attach_OscBankStatementLine(POscBankStatementLine entity)
		{
			this.SendPropertyChanging();
			entity.OscBankStatement = this;
		}

		/// <summary>
		/// Event handler for when an item is removed from the OscBankStatementLine collection.
		/// </summary>
		/// <param name="entity"></param>
		private void detach_OscBankStatementLine(POscBankStatementLine entity)
		{
			// Runs when a line leaves the collection. Setting its reference to null also resets
			// the line's OscBankStatementId to 0.
			this.SendPropertyChanging();
			entity.OscBankStatement = null;
		}

		/// <summary>
		/// A static field, so it is initialised before any instance can raise PropertyChanging.
		/// </summary>
		private static global::System.ComponentModel.PropertyChangingEventArgs emptyChangingEventArgs = new global::System.ComponentModel.PropertyChangingEventArgs(String.Empty);
	}

	/// <summary>
	/// Entity class POscBankStatementLine, mapped to the OscBankStatementLine table.
	/// </summary>
	[global::System.Serializable]
	[global::System.Data.Linq.Mapping.Table(Name="OscBankStatementLine")]
	public class POscBankStatementLine : INotifyPropertyChanging, INotifyPropertyChanged
	{
		private int _RecordID;
		private global::System.Data.Linq.Binary _ChangeCtr;
		private int _OscBankStatementId;
		private int _TransactionCode;
		private decimal _Amount;
		private string _ReferenceNumber;
		private string _Description;
		private string _ReferenceText;
		/// <summary>
		/// Reference to the owning statement. Once it is loaded or assigned, the OscBankStatementId
		/// setter refuses direct changes.
		/// </summary>
		private EntityRef<POscBankStatement> _OscBankStatement;
		

		/// <summary>
		/// The EntityRef starts unloaded and unassigned, so the first OscBankStatement assignment
		/// always runs the full setter.
		/// </summary>
		public POscBankStatementLine()
		{
			_OscBankStatement = default(EntityRef<POscBankStatement>);
		}
		
		[global::System.Data.Linq.Mapping.Column(Storage="_RecordID", AutoSync=global::System.Data.Linq.Mapping.AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true, UpdateCheck=global::System.Data.Linq.Mapping.UpdateCheck.Never)]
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
		
		[global::System.Data.Linq.Mapping.Column(Storage="_ChangeCtr", AutoSync=global::System.Data.Linq.Mapping.AutoSync.Always, DbType="rowversion NOT NULL", CanBeNull=false, IsDbGenerated=true, IsVersion=true, UpdateCheck=global::System.Data.Linq.Mapping.UpdateCheck.Never)]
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
		
		[global::System.Data.Linq.Mapping.Column(Storage="_OscBankStatementId", DbType="Int NOT NULL", UpdateCheck=global::System.Data.Linq.Mapping.UpdateCheck.Never)]
		public int OscBankStatementId
		{
			get
			{
				return this._OscBankStatementId;
			}
			set
			{
				if ((this._OscBankStatementId != value))
				{
					// Same guard as the statement's account key: after the statement reference is
					// in use, the link can only be changed through OscBankStatement.
					if (_OscBankStatement.HasLoadedOrAssignedValue)
					{
						throw new global::System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._OscBankStatementId = value;
					this.SendPropertyChanged("OscBankStatementId");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.Column(Storage="_TransactionCode", DbType="Int NOT NULL", UpdateCheck=global::System.Data.Linq.Mapping.UpdateCheck.Never)]
		public int TransactionCode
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
		
		[global::System.Data.Linq.Mapping.Column(Storage="_Amount", DbType="Decimal(19,6) NOT NULL", UpdateCheck=global::System.Data.Linq.Mapping.UpdateCheck.Never)]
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
						// Amount gets the same Decimal(19,6) fit check as the statement totals
						// before the change events.
						SqlDecimal.ConvertToPrecScale(new SqlDecimal(value), 19, 6);
					}
					catch (Exception ex)
					{
						throw new BrivodexDataException(ExceptionCodes.InvalidData, ex);
					}
					this.SendPropertyChanging();
					this._Amount = value;
					this.SendPropertyChanged("Amount");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.Column(Storage="_ReferenceNumber", DbType="NVarChar(255) NOT NULL", CanBeNull=false, UpdateCheck=global::System.Data.Linq.Mapping.UpdateCheck.Never)]
		public string ReferenceNumber
		{
			get
			{
				return this._ReferenceNumber;
			}
			set
			{
				if ((this._ReferenceNumber != value))
				{
					this.SendPropertyChanging();
					this._ReferenceNumber = value;
					this.SendPropertyChanged("ReferenceNumber");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.Column(Storage="_Description", DbType="NVarChar(255) NOT NULL", CanBeNull=false, UpdateCheck=global::System.Data.Linq.Mapping.UpdateCheck.Never)]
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
		
		/// <summary>
		/// Unlike the other text columns, this one maps to NText, which has no 255-character length
		/// in its DbType.
		/// </summary>
		[global::System.Data.Linq.Mapping.Column(Storage="_ReferenceText", DbType="NText NOT NULL", CanBeNull=false, UpdateCheck=global::System.Data.Linq.Mapping.UpdateCheck.Never)]
		public string ReferenceText
		{
			get
			{
				return this._ReferenceText;
			}
			set
			{
				if ((this._ReferenceText != value))
				{
					this.SendPropertyChanging();
					this._ReferenceText = value;
					this.SendPropertyChanged("ReferenceText");
				}
			}
		}
		
		/// <summary>
		/// Pairs with the statement's OscBankStatementLine collection, and each side updates the
		/// other when it changes.
		/// </summary>
		[global::System.Data.Linq.Mapping.Association(Name="FK_OscBankStatementLine_OscBankStatement", Storage="_OscBankStatement", ThisKey="OscBankStatementId", OtherKey="RecordID", IsForeignKey=true)]
		public POscBankStatement OscBankStatement
		{
			get
			{
				return this._OscBankStatement.Entity;
			}
			set
			{
				// Keeping the old statement lets the line be removed from that statement's
				// collection before it joins the new one.
				POscBankStatement previousValue = this._OscBankStatement.Entity;
				// A first assignment of null on an unassigned reference still passes this test and
				// marks the reference as assigned.
				if (((previousValue != value) 
							|| (this._OscBankStatement.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						// Clearing first means that when the old collection's Remove invokes
						// detach_OscBankStatementLine, which sets this property to null, the
						// nested call finds nothing to change.
						this._OscBankStatement.Entity = null;
						previousValue.OscBankStatementLine.Remove(this);
					}
					// Stored before Add for the same reason. When the statement's attach callback
					// sets this property to the same statement, the nested setter sees equal
					// values with an assigned reference and returns.
					this._OscBankStatement.Entity = value;
					if ((value != null))
					{
						value.OscBankStatementLine.Add(this);
						// Copies the statement's key as it stands now. For example, a statement
						// with RecordID 42 gives this line OscBankStatementId 42, while an unsaved
						// statement gives 0.
						this._OscBankStatementId = value.RecordID;
					}
					else
					{
						// Detaching a line leaves its key at 0 rather than at the previous
						// statement's RecordID.
						this._OscBankStatementId = default(int);
					}
					this.SendPropertyChanged("OscBankStatement");
				}
			}
		}
		
		/// <summary>
		/// Excluded from serialization like the statement's events, so a deserialized line has no
		/// subscribers.
		/// </summary>
		[field: global::System.NonSerialized]
		public event global::System.ComponentModel.PropertyChangingEventHandler PropertyChanging;
		
		[field: global::System.NonSerialized]
		public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
		
		/// <summary>
		/// Must run before any field changes so the DataContext can record the line's original
		/// values.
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
				this.PropertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
			}
		}

		/// <summary>
		/// Shared empty-name argument for every PropertyChanging raised by any line instance.
		/// </summary>
		private static global::System.ComponentModel.PropertyChangingEventArgs emptyChangingEventArgs = new global::System.ComponentModel.PropertyChangingEventArgs(String.Empty);
	}
}
