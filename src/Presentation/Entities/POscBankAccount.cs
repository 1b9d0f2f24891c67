/*
 * Maps one bank account row of the OscBankAccount table for LINQ to SQL and keeps its link to the
 * bank statement rows in step on both sides. Each column setter first checks whether the value
 * actually differs, then raises PropertyChanging, then stores the value and raises
 * PropertyChanged. The statements collection runs the attach and detach callbacks whenever an item
 * is added or removed, so each statement's back-reference follows its membership.
 */
using System;
using System.ComponentModel;
using System.Data.Linq;
using System.Data.Linq.Mapping;
namespace VALNEVIK.Huxley.Presentation.Entities {
	/// <summary>
	/// 
	///             Holds the details of the user's bank accounts.
	///         
	/// </summary>
	[Serializable]
	[Table(Name = "OscBankAccount")]
	public class POscBankAccount : IPresentationTable, INotifyPropertyChanging, INotifyPropertyChanged {
		/// <summary>
		/// A single shared instance is reused for every changing notification, because those
		/// notifications carry no property name.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(string.Empty);

		private int _RecordID;

		private Binary _ChangeCtr;

		private string _Bsb;

		private string _AccountNumber;

		private string _AccountName;

		private string _BankCode;

		private EntitySet<POscBankStatement> _OscBankStatement;

		/// <summary>
		/// Marking the event's backing field NonSerialized keeps subscribed handlers out of the
		/// serialized entity.
		/// </summary>
		[field: NonSerialized]
		public event PropertyChangingEventHandler PropertyChanging;

		[field: NonSerialized]
		public event PropertyChangedEventHandler PropertyChanged;

		public POscBankAccount() {
			// Wires the attach and detach callbacks into the collection so that adding or removing
			// a statement updates that statement's own account reference.
			_OscBankStatement = new EntitySet<POscBankStatement>(attach_OscBankStatement, detach_OscBankStatement);
		}

		/// <summary>
		/// The database generates the identity, and AutoSync.OnInsert reads it back into this field
		/// once the insert completes.
		/// </summary>
		[Column(Storage = "_RecordID", AutoSync = AutoSync.OnInsert, DbType = "Int NOT NULL IDENTITY", IsPrimaryKey = true, IsDbGenerated = true, UpdateCheck = UpdateCheck.Never)]
		public int RecordID {
			get {
				return _RecordID;
			}
			set {
				if (_RecordID != value) {
					SendPropertyChanging();
					_RecordID = value;
					SendPropertyChanged("RecordID");
				}
			}
		}

		/// <summary>
		/// As the version column, this rowversion is what LINQ to SQL compares for optimistic
		/// concurrency, which is why the other columns use UpdateCheck.Never; AutoSync.Always
		/// refreshes it after every insert and update.
		/// </summary>
		[Column(Storage = "_ChangeCtr", AutoSync = AutoSync.Always, DbType = "rowversion NOT NULL", CanBeNull = false, IsDbGenerated = true, IsVersion = true, UpdateCheck = UpdateCheck.Never)]
		public Binary ChangeCtr {
			get {
				return _ChangeCtr;
			}
			set {
				if (_ChangeCtr != value) {
					SendPropertyChanging();
					_ChangeCtr = value;
					SendPropertyChanged("ChangeCtr");
				}
			}
		}

		[Column(Storage = "_Bsb", DbType = "NVarChar(255) NOT NULL", CanBeNull = false, UpdateCheck = UpdateCheck.Never)]
		public string Bsb {
			get {
				return _Bsb;
			}
			set {
				// Assigning the value the property already holds raises no events and records no
				// change.
				if (_Bsb != value) {
					SendPropertyChanging();
					_Bsb = value;
					SendPropertyChanged("Bsb");
				}
			}
		}

		[Column(Storage = "_AccountNumber", DbType = "NVarChar(255) NOT NULL", CanBeNull = false, UpdateCheck = UpdateCheck.Never)]
		public string AccountNumber {
			get {
				return _AccountNumber;
			}
			set {
				if (_AccountNumber != value) {
					SendPropertyChanging();
					_AccountNumber = value;
					SendPropertyChanged("AccountNumber");
				}
			}
		}

		[Column(Storage = "_AccountName", DbType = "NVarChar(255) NOT NULL", CanBeNull = false, UpdateCheck = UpdateCheck.Never)]
		public string AccountName {
			get {
				return _AccountName;
			}
			set {
				if (_AccountName != value) {
					SendPropertyChanging();
					_AccountName = value;
					SendPropertyChanged("AccountName");
				}
			}
		}

		[Column(Storage = "_BankCode", DbType = "NVarChar(255) NOT NULL", CanBeNull = false, UpdateCheck = UpdateCheck.Never)]
		public string BankCode {
			get {
				return _BankCode;
			}
			set {
				if (_BankCode != value) {
					SendPropertyChanging();
					_BankCode = value;
					SendPropertyChanged("BankCode");
				}
			}
		}

		/// <summary>
		/// Statements whose OscBankAccountId equals this RecordID belong here; for example, an
		/// account with RecordID 7 owns the statements whose OscBankAccountId is 7.
		/// </summary>
		[Association(Name = "FK_OscBankStatement_OscBankAccount", Storage = "_OscBankStatement", ThisKey = "RecordID", OtherKey = "OscBankAccountId", DeleteRule = "NO ACTION")]
		public EntitySet<POscBankStatement> OscBankStatement {
			get {
				return _OscBankStatement;
			}
			set {
				// Assign replaces the collection's contents rather than the collection object, so
				// the attach and detach callbacks still run.
				_OscBankStatement.Assign(value);
			}
		}

		protected virtual void SendPropertyChanging() {
			if (PropertyChanging != null) {
				PropertyChanging(this, emptyChangingEventArgs);
			}
		}

		protected virtual void SendPropertyChanged(String propertyName) {
			if (PropertyChanged != null) {
				PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}

		/// <summary>
		/// Raising changing before the back-reference is set lets change tracking see this entity
		/// as modified.
		/// </summary>
		private void attach_OscBankStatement(POscBankStatement entity) {
			SendPropertyChanging();
			entity.OscBankAccount = this;
		}

		private void detach_OscBankStatement(POscBankStatement entity) {
			SendPropertyChanging();
			entity.OscBankAccount = null;
		}
	}
}
