/*
 * Maps a row of the OscBankStatement table to a change-notifying entity that belongs to one bank
 * account and owns a collection of statement lines. Setters compare, raise PropertyChanging,
 * store, raise PropertyChanged and then request change detection. The date and decimal setters
 * first run range checks that throw HuxleyDataException before anything is stored or announced.
 * The OscBankAccount setter keeps both sides of the relation in step: it removes the statement
 * from the old account's set, adds it to the new one and copies the account key into
 * OscBankAccountId. Services are supplied, filled and cleared in the same way as on the account
 * entity.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.SqlTypes;

using Microsoft.EntityFrameworkCore.Infrastructure;

using VALNEVIK.Huxley.API;
using VALNEVIK.Huxley.Utilities.Context;
using System.Diagnostics.CodeAnalysis;

namespace VALNEVIK.Huxley.Presentation.Entities.EF {

    [Serializable]
	[Table("OscBankStatement")]
    [SuppressMessage("Microsoft.StyleCop.CSharp.MaintainabilityRules", "SA1401:FieldsMustBePrivate", Justification = "Designer")]
	public class POscBankStatement : IEFPresentationEntity , IEntity, INotifyPropertyChanging, INotifyPropertyChanged , IEntityServices {

		private int _RecordID;
		private byte[] _ChangeCtr;
		private DateTime _StatementDate;
		private int _OscBankAccountId;
		private string _CurrencyCode;
		private Decimal _OpeningBalance;
		private Decimal _ClosingBalance;
		private Decimal _TotalCredits;
		private int _NumberCreditTransactions;
		private Decimal _TotalDebits;
		private int _NumberDebitTransactions;
		private Decimal _AccruedCreditInterest;
		private Decimal _AccruedDebitInterest;
		private Decimal _AccruedStateGovernmentDuty;
		private Decimal _AccruedGovernmentCreditTax;
		private Decimal _AccruedGovernmentDebitTax;

		private POscBankAccount _OscBankAccount;
		private ICollection<POscBankStatementLine> _OscBankStatementLine;

		[NonSerialized]
        protected ILazyLoader _LazyLoader;

		[NonSerialized]
		protected ILoadInvoker _LoadInvoker;

		[NonSerialized]
		protected IForceDetectChanges _ForceDetectChanges;

		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

		public POscBankStatement()
		{
			_OscBankAccount = null;
			// The handlers passed here set or clear each line's OscBankStatement and raise
			// PropertyChanging on this statement.
			_OscBankStatementLine = new NotifyingHashSet<POscBankStatementLine>(this, attach_OscBankStatementLine, detach_OscBankStatementLine);

		}

		public POscBankStatement(ILazyLoader lazyLoader, ILoadInvoker loadInvoker) : this()
		{
			_LazyLoader = lazyLoader;
			_LoadInvoker = loadInvoker;
		}

		[Key]
		[Column("RecordID")]
		[Mapped]
		public int RecordID
		{
			get
			{
				return _RecordID;
			}
			set
			{
				if (_RecordID != value)
				{
					SendPropertyChanging();
					_RecordID = value;
					this.SendPropertyChanged("RecordID");
					((IEntityServices)this).ForceDetectChanges();
          		}
			}
		}

		[Timestamp]
		[Column("ChangeCtr")]
		[Mapped]
		public byte[] ChangeCtr
		{
			get
			{
				return _ChangeCtr;
			}
			set
			{
				// Byte arrays compare by reference, so an equal-content copy still raises both
				// events.
				if (_ChangeCtr != value)
				{
					SendPropertyChanging();
					_ChangeCtr = value;
					this.SendPropertyChanged("ChangeCtr");
					((IEntityServices)this).ForceDetectChanges();
          		}
			}
		}

		[Column("StatementDate", TypeName="datetime")]
		[Mapped]
		public DateTime StatementDate
		{
			get
			{
				return _StatementDate;
			}
			set
			{
				if (_StatementDate != value)
				{
					// SqlDateTime spans 1753-01-01 through 9999-12-31, the range of the SQL
					// datetime column. The check sits inside the equality guard, so assigning
					// DateTime.MinValue to a fresh statement whose field already holds it is a
					// no-op and does not throw, while assigning 1700-01-01 throws.
					if (value < SqlDateTime.MinValue.Value || value > SqlDateTime.MaxValue.Value)
					{
						// Thrown before PropertyChanging, so a rejected date leaves the field
						// unchanged and no event fires.
						throw new HuxleyDataException(ExceptionCodes.FieldValueOutOfRange, "Invalid Date", value);
					}
					SendPropertyChanging();
					_StatementDate = value;
					this.SendPropertyChanged("StatementDate");
					((IEntityServices)this).ForceDetectChanges();
          		}
			}
		}

		[Column("OscBankAccountId")]
		[Mapped]
		public int OscBankAccountId
		{
			get
			{
				return _OscBankAccountId;
			}
			set
			{
				// Setting the key directly leaves the OscBankAccount reference as it was, so the
				// two can disagree.
				if (_OscBankAccountId != value)
				{
					SendPropertyChanging();
					_OscBankAccountId = value;
					this.SendPropertyChanged("OscBankAccountId");
					((IEntityServices)this).ForceDetectChanges();
          		}
			}
		}

		[StringLength(255)]
		[Column("CurrencyCode")]
		[Mapped]
		public string CurrencyCode
		{
			get
			{
				return _CurrencyCode;
			}
			set
			{
				if (_CurrencyCode != value)
				{
					SendPropertyChanging();
					_CurrencyCode = value;
					this.SendPropertyChanged("CurrencyCode");
					((IEntityServices)this).ForceDetectChanges();
          		}
			}
		}

		[Column("OpeningBalance")]
		[Mapped]
		public Decimal OpeningBalance
		{
			get
			{
				return _OpeningBalance;
			}
			set
			{
				if (_OpeningBalance != value)
				{
					try
					{
						// The converted result is discarded; the call only tests that the value
						// fits decimal(19,6), which leaves 13 digits before the point. For
						// example, 1234567890123.45 passes, while 12345678901234 has 14 integer
						// digits and fails.
						SqlDecimal.ConvertToPrecScale(new SqlDecimal(value), 19, 6);
					}
					catch (Exception e)
					{
						// A conversion failure of any type becomes a HuxleyDataException with the
						// out-of-range code, and the field keeps its old value.
						throw new HuxleyDataException(ExceptionCodes.FieldValueOutOfRange, e);
					}
					SendPropertyChanging();
					_OpeningBalance = value;
					this.SendPropertyChanged("OpeningBalance");
					((IEntityServices)this).ForceDetectChanges();
          		}
			}
		}

		[Column("ClosingBalance")]
		[Mapped]
		public Decimal ClosingBalance
		{
			get
			{
				return _ClosingBalance;
			}
			set
			{
				if (_ClosingBalance != value)
				{
					try
					{
						// Same decimal(19,6) fit test as OpeningBalance, discarded result
						// included.
						SqlDecimal.ConvertToPrecScale(new SqlDecimal(value), 19, 6);
					}
					catch (Exception e)
					{
						throw new HuxleyDataException(ExceptionCodes.FieldValueOutOfRange, e);
					}
					SendPropertyChanging();
					_ClosingBalance = value;
					this.SendPropertyChanged("ClosingBalance");
					((IEntityServices)this).ForceDetectChanges();
          		}
			}
		}

		[Column("TotalCredits")]
		[Mapped]
		public Decimal TotalCredits
		{
			get
			{
				return _TotalCredits;
			}
			set
			{
				if (_TotalCredits != value)
				{
					try
					{
						SqlDecimal.ConvertToPrecScale(new SqlDecimal(value), 19, 6);
					}
					catch (Exception e)
					{
						throw new HuxleyDataException(ExceptionCodes.FieldValueOutOfRange, e);
					}
					SendPropertyChanging();
					_TotalCredits = value;
					this.SendPropertyChanged("TotalCredits");
					((IEntityServices)this).ForceDetectChanges();
          		}
			}
		}

		[Column("NumberCreditTransactions")]
		[Mapped]
		public int NumberCreditTransactions
		{
			get
			{
				return _NumberCreditTransactions;
			}
			set
			{
				if (_NumberCreditTransactions != value)
				{
					// Transaction counts get no range check, so any int, negative included, is
					// stored.
					SendPropertyChanging();
					_NumberCreditTransactions = value;
					this.SendPropertyChanged("NumberCreditTransactions");
					((IEntityServices)this).ForceDetectChanges();
          		}
			}
		}

		[Column("TotalDebits")]
		[Mapped]
		public Decimal TotalDebits
		{
			get
			{
				return _TotalDebits;
			}
			set
			{
				if (_TotalDebits != value)
				{
					try
					{
						// Same decimal(19,6) fit test; an oversized debit total throws before any
						// event.
						SqlDecimal.ConvertToPrecScale(new SqlDecimal(value), 19, 6);
					}
					catch (Exception e)
					{
						throw new HuxleyDataException(ExceptionCodes.FieldValueOutOfRange, e);
					}
					SendPropertyChanging();
					_TotalDebits = value;
					this.SendPropertyChanged("TotalDebits");
					((IEntityServices)this).ForceDetectChanges();
          		}
			}
		}

		[Column("NumberDebitTransactions")]
		[Mapped]
		public int NumberDebitTransactions
		{
			get
			{
				return _NumberDebitTransactions;
			}
			set
			{
				if (_NumberDebitTransactions != value)
				{
					SendPropertyChanging();
					_NumberDebitTransactions = value;
					this.SendPropertyChanged("NumberDebitTransactions");
					((IEntityServices)this).ForceDetectChanges();
          		}
			}
		}

		[Column("AccruedCreditInterest")]
		[Mapped]
		public Decimal AccruedCreditInterest
		{
			get
			{
				return _AccruedCreditInterest;
			}
			set
			{
				if (_AccruedCreditInterest != value)
				{
					try
					{
						SqlDecimal.ConvertToPrecScale(new SqlDecimal(value), 19, 6);
					}
					catch (Exception e)
					{
						throw new HuxleyDataException(ExceptionCodes.FieldValueOutOfRange, e);
					}
					SendPropertyChanging();
					_AccruedCreditInterest = value;
					this.SendPropertyChanged("AccruedCreditInterest");
					((IEntityServices)this).ForceDetectChanges();
          		}
			}
		}

		[Column("AccruedDebitInterest")]
		[Mapped]
		public Decimal AccruedDebitInterest
		{
			get
			{
				return _AccruedDebitInterest;
			}
			set
			{
				if (_AccruedDebitInterest != value)
				{
					try
					{
						SqlDecimal.ConvertToPrecScale(new SqlDecimal(value), 19, 6);
					}
					catch (Exception e)
					{
						throw new HuxleyDataException(ExceptionCodes.FieldValueOutOfRange, e);
					}
					SendPropertyChanging();
					_AccruedDebitInterest = value;
					this.SendPropertyChanged("AccruedDebitInterest");
					((IEntityServices)this).ForceDetectChanges();
          		}
			}
		}

		[Column("AccruedStateGovernmentDuty")]
		[Mapped]
		public Decimal AccruedStateGovernmentDuty
		{
			get
			{
				return _AccruedStateGovernmentDuty;
			}
			set
			{
				if (_AccruedStateGovernmentDuty != value)
				{
					try
					{
						SqlDecimal.ConvertToPrecScale(new SqlDecimal(value), 19, 6);
					}
					catch (Exception e)
					{
						throw new HuxleyDataException(ExceptionCodes.FieldValueOutOfRange, e);
					}
					SendPropertyChanging();
					_AccruedStateGovernmentDuty = value;
					this.SendPropertyChanged("AccruedStateGovernmentDuty");
					((IEntityServices)this).ForceDetectChanges();
          		}
			}
		}

		[Column("AccruedGovernmentCreditTax")]
		[Mapped]
		public Decimal AccruedGovernmentCreditTax
		{
			get
			{
				return _AccruedGovernmentCreditTax;
			}
			set
			{
				if (_AccruedGovernmentCreditTax != value)
				{
					try
					{
						SqlDecimal.ConvertToPrecScale(new SqlDecimal(value), 19, 6);
					}
					catch (Exception e)
					{
						throw new HuxleyDataException(ExceptionCodes.FieldValueOutOfRange, e);
					}
					SendPropertyChanging();
					_AccruedGovernmentCreditTax = value;
					this.SendPropertyChanged("AccruedGovernmentCreditTax");
					((IEntityServices)this).ForceDetectChanges();
          		}
			}
		}

		[Column("AccruedGovernmentDebitTax")]
		[Mapped]
		public Decimal AccruedGovernmentDebitTax
		{
			get
			{
				return _AccruedGovernmentDebitTax;
			}
			set
			{
				if (_AccruedGovernmentDebitTax != value)
				{
					try
					{
						SqlDecimal.ConvertToPrecScale(new SqlDecimal(value), 19, 6);
					}
					catch (Exception e)
					{
						throw new HuxleyDataException(ExceptionCodes.FieldValueOutOfRange, e);
					}
					SendPropertyChanging();
					_AccruedGovernmentDebitTax = value;
					this.SendPropertyChanged("AccruedGovernmentDebitTax");
					((IEntityServices)this).ForceDetectChanges();
          		}
			}
		}

		[Mapped]
		public POscBankAccount OscBankAccount
		{
			get
			{
				if (_LazyLoader != null)
				{
          			_LazyLoader.Load(this, "OscBankAccount");
				}
				if (_LoadInvoker != null)
				{
					_LoadInvoker.Invoke(_OscBankAccount);
				}

				return _OscBankAccount;
			}
			set
			{
				// The old account is captured so the field can be cleared before that account's
				// collection is touched.
				var oldValue = _OscBankAccount;
				if (oldValue != value)
				{
      				SendPropertyChanging();
					if (oldValue != null)
					{
						// The field is nulled before Remove. If the account's detach handler runs,
						// it assigns null back to this property, and the guard above then sees
						// null equal to null and returns instead of recursing.
						_OscBankAccount = null;
	  					// Reading OscBankStatement on the old account goes through that account's
	  					// lazy loader first, so the removal works on its loaded set.
	  					oldValue.OscBankStatement.Remove(this);
					}
					// The field is set before Add for the same reason. If the attach handler
					// assigns this account back, it finds the value already equal and stops.
					_OscBankAccount = value;
					if (value != null)
					{
	  					value.OscBankStatement.Add(this);
	  					// The key is copied once, at assignment. An account without a RecordID
	  					// yields 0, and a later change to its RecordID is not carried over here.
	  					_OscBankAccountId = ((IEntityServices)value).RealId;
					}
					else
					{
						_OscBankAccountId = 0;
					}

					// Only this navigation raises PropertyChanged; the key written directly above
					// raises no event of its own.
					this.SendPropertyChanged("OscBankAccount");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		[Mapped]
		public ICollection<POscBankStatementLine> OscBankStatementLine
		{
			get
			{
				if (_LazyLoader != null)
				{
          			_LazyLoader.Load(this, "OscBankStatementLine");
				}
				if (_LoadInvoker != null)
				{
					_LoadInvoker.Invoke(_OscBankStatementLine);
				}

				return _OscBankStatementLine;
			}
			set
			{
				// There is no equality check and there are no property events; services are
				// injected only into a NotifyingHashSet.
				_OscBankStatementLine = value;
				var notifyingCollection = value as NotifyingHashSet<POscBankStatementLine>;
				if (notifyingCollection != null)
				{
					notifyingCollection.InjectEntityServices(this);
				}
				((IEntityServices)this).ForceDetectChanges();
			
				
			}
		}

		int IEntityServices.RealId
		{
			// Returns the field without loading or notifying, so the navigation setter on a
			// statement line can read the key cheaply.
			get { return _RecordID; }
		}


		/// <summary>
		/// Occurs when a property value is changing.
		/// </summary>
		[field:NonSerializedAttribute()]
		public event PropertyChangingEventHandler PropertyChanging;
 
		/// <summary>
		/// Occurs when a property value has changed.
		/// </summary>
		[field:NonSerializedAttribute()]
		public event PropertyChangedEventHandler PropertyChanged;

		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				// One shared static argument with an empty property name serves every setter.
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

		#region notifying collection attach/detach handlers
		private void attach_OscBankStatementLine(POscBankStatementLine entity)
		{
			this.SendPropertyChanging();
			entity.OscBankStatement = this;
		}

		private void detach_OscBankStatementLine(POscBankStatementLine entity)
		{
			this.SendPropertyChanging();
			entity.OscBankStatement = null;
		}
		#endregion

		void IEntityServices.SetServices(Func<ILazyLoader> lazyLoader, Func<ILoadInvoker> loadInvoker, Func<IForceDetectChanges> forceDetectChanges)
		{
			// Fills only null services, calling each factory only when needed, so
			// constructor-supplied services are kept.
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

		void IEntityServices.ClearServices()
		{
			// After clearing, navigation getters stop loading and setters stop requesting
			// detection, but property events still fire.
			_LazyLoader = null;
			_LoadInvoker = null;
			_ForceDetectChanges = null;
		}

		void IEntityServices.ForceDetectChanges()
		{
			if (_ForceDetectChanges != null)
			{
				_ForceDetectChanges.ForceDetectChanges();
			}
		}

		void IEntityServices.ResetEntityId()
		{
			// Only this entity's key is zeroed, with no events and no change detection;
			// OscBankAccountId is left as it was.
			_RecordID = 0; 		
		}
	}
}
