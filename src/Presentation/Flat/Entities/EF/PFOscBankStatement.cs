/*
 * Models one row of the OscBankStatement table as an Entity Framework Core entity that reports
 * edits through INotifyPropertyChanging and INotifyPropertyChanged. Every mapped setter follows
 * one pattern: return when the value is unchanged, validate where a range applies, raise Changing,
 * store, raise Changed, then ask the injected change-detection service to run. The statement sits
 * between a parent PFOscBankAccount and a set of PFOscBankStatementLine children. The navigation
 * setters and the collection callbacks keep both sides of each link and the foreign key field in
 * step. Lazy loading, load hooks and change detection come from services handed in through the
 * constructor or SetServices and dropped by ClearServices.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlTypes;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Collections;

namespace VALNEVIK.Huxley.Presentation.Flat.Entities.EF
{
	[global::System.Serializable]
	[global::System.ComponentModel.DataAnnotations.Schema.Table(@"OscBankStatement")]
	public class PFOscBankStatement : global::VALNEVIK.Huxley.Utilities.Context.IEFFlatPresentationEntity, global::VALNEVIK.Huxley.Utilities.Context.IEntity, global::System.ComponentModel.INotifyPropertyChanging, global::System.ComponentModel.INotifyPropertyChanged, global::VALNEVIK.Huxley.Utilities.Context.IEntityServices
	{
		/// <summary>
		/// Exposes the stored key through the interface; PFOscBankStatementLine.OscBankStatement
		/// reads it to fill its foreign key field when linked to this statement.
		/// </summary>
		int global::VALNEVIK.Huxley.Utilities.Context.IEntityServices.RealId => _RecordID;
		/// <summary>
		/// Event fields are kept out of serialization, so subscribers are not carried along with a
		/// serialized entity.
		/// </summary>
		[field: global::System.NonSerialized]
		public event global::System.ComponentModel.PropertyChangingEventHandler PropertyChanging;
		[field: global::System.NonSerialized]
		public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

		/// <summary>
		/// Raises PropertyChanging with one shared argument object that names no property, so
		/// listeners learn that something is about to change but not what.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			if ((PropertyChanging != null))
			{
				PropertyChanging(this, emptyChangingEventArgs);
			}
		}

		/// <summary>
		/// Builds new arguments on each call; the setters pass literal names that must match their
		/// property names for bound listeners to react.
		/// </summary>
		protected virtual void SendPropertyChanged(string propertyName)
		{
			if ((PropertyChanged != null))
			{
				PropertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
			}
		}

		int _RecordID;
		/// <summary>
		/// Primary key. The setter follows the shared pattern, while ResetEntityId writes the field
		/// directly without any notification.
		/// </summary>
		[Mapped]
		[global::System.ComponentModel.DataAnnotations.Key]
		[global::System.ComponentModel.DataAnnotations.Schema.Column(@"RecordID")]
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
					(this as global::VALNEVIK.Huxley.Utilities.Context.IEntityServices).ForceDetectChanges();
				}
			}
		}

		byte[] _ChangeCtr;
		/// <summary>
		/// Concurrency token. The inequality test compares array references, so assigning a new
		/// array with the same bytes still counts as a change and raises both events.
		/// </summary>
		[Mapped]
		[global::System.ComponentModel.DataAnnotations.Timestamp]
		[global::System.ComponentModel.DataAnnotations.Schema.Column(@"ChangeCtr")]
		public byte[] ChangeCtr 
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
					(this as global::VALNEVIK.Huxley.Utilities.Context.IEntityServices).ForceDetectChanges();
				}
			}
		}

		System.DateTime _StatementDate;
		[Mapped]
		[global::System.ComponentModel.DataAnnotations.Schema.Column(@"StatementDate", TypeName="datetime")]
		public System.DateTime StatementDate
		{
			get
			{
				return this._StatementDate;
			}
			set
			{
				if ((this._StatementDate != value))
				{
					// Rejects dates the SQL datetime type cannot hold, such as DateTime.MinValue,
					// which is earlier than 1 January 1753. The throw happens before Changing, so
					// the field keeps its old value. The check only runs after the equality test,
					// so assigning the default DateTime to a new instance, whose field already
					// holds that default, passes silently.
					if ((value < (DateTime)System.Data.SqlTypes.SqlDateTime.MinValue || value > (DateTime)System.Data.SqlTypes.SqlDateTime.MaxValue))
					{
						throw new global::VALNEVIK.Huxley.API.HuxleyDataException(global::VALNEVIK.Huxley.API.ExceptionCodes.Framework_InvalidDate, "Invalid Date", value);
					}
					this.SendPropertyChanging();
					this._StatementDate = value;
					this.SendPropertyChanged("StatementDate");
					(this as global::VALNEVIK.Huxley.Utilities.Context.IEntityServices).ForceDetectChanges();
				}
			}
		}

		string _CurrencyCode;
		/// <summary>
		/// The 255 limit is an annotation only; the setter itself stores any length.
		/// </summary>
		[Mapped]
		[global::System.ComponentModel.DataAnnotations.StringLength(255)]
		[global::System.ComponentModel.DataAnnotations.Schema.Column(@"CurrencyCode")]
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
					(this as global::VALNEVIK.Huxley.Utilities.Context.IEntityServices).ForceDetectChanges();
				}
			}
		}

		decimal _OpeningBalance;
		[Mapped]
		[global::System.ComponentModel.DataAnnotations.Schema.Column(@"OpeningBalance")]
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
						// Fitting the value to precision 19 and scale 6 leaves 13 digits before
						// the decimal point, so 10,000,000,000,000, which has 14 integer digits,
						// makes the conversion throw. The converted result is discarded, so the
						// field receives the original decimal.
						var validate = System.Data.SqlTypes.SqlDecimal.ConvertToPrecScale(new System.Data.SqlTypes.SqlDecimal(value), 19, 6);
					}
					catch (System.Exception ex)
					{
						// Any conversion failure is rethrown as HuxleyDataException with the
						// original as inner exception, before either event fires, so the field is
						// left unchanged.
						throw new global::VALNEVIK.Huxley.API.HuxleyDataException(global::VALNEVIK.Huxley.API.ExceptionCodes.Framework_InvalidDate, ex);
					}
					this.SendPropertyChanging();
					this._OpeningBalance = value;
					this.SendPropertyChanged("OpeningBalance");
					(this as global::VALNEVIK.Huxley.Utilities.Context.IEntityServices).ForceDetectChanges();
				}
			}
		}

		decimal _ClosingBalance;
		[Mapped]
		[global::System.ComponentModel.DataAnnotations.Schema.Column(@"ClosingBalance")]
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
						// Same precision 19, scale 6 check as OpeningBalance; a failure leaves the
						// field and listeners untouched.
						var validate = System.Data.SqlTypes.SqlDecimal.ConvertToPrecScale(new System.Data.SqlTypes.SqlDecimal(value), 19, 6);
					}
					catch (System.Exception ex)
					{
						throw new global::VALNEVIK.Huxley.API.HuxleyDataException(global::VALNEVIK.Huxley.API.ExceptionCodes.Framework_InvalidDate, ex);
					}
					this.SendPropertyChanging();
					this._ClosingBalance = value;
					this.SendPropertyChanged("ClosingBalance");
					(this as global::VALNEVIK.Huxley.Utilities.Context.IEntityServices).ForceDetectChanges();
				}
			}
		}

		decimal _TotalCredits;
		[Mapped]
		[global::System.ComponentModel.DataAnnotations.Schema.Column(@"TotalCredits")]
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
						// Same range check as the other amounts; no relation to
						// NumberCreditTransactions or the balances is enforced here.
						var validate = System.Data.SqlTypes.SqlDecimal.ConvertToPrecScale(new System.Data.SqlTypes.SqlDecimal(value), 19, 6);
					}
					catch (System.Exception ex)
					{
						throw new global::VALNEVIK.Huxley.API.HuxleyDataException(global::VALNEVIK.Huxley.API.ExceptionCodes.Framework_InvalidDate, ex);
					}
					this.SendPropertyChanging();
					this._TotalCredits = value;
					this.SendPropertyChanged("TotalCredits");
					(this as global::VALNEVIK.Huxley.Utilities.Context.IEntityServices).ForceDetectChanges();
				}
			}
		}

		int _NumberCreditTransactions;
		/// <summary>
		/// No range check: negative counts are stored as given.
		/// </summary>
		[Mapped]
		[global::System.ComponentModel.DataAnnotations.Schema.Column(@"NumberCreditTransactions")]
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
					(this as global::VALNEVIK.Huxley.Utilities.Context.IEntityServices).ForceDetectChanges();
				}
			}
		}

		decimal _TotalDebits;
		[Mapped]
		[global::System.ComponentModel.DataAnnotations.Schema.Column(@"TotalDebits")]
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
						// Same precision 19, scale 6 check as the other amounts.
						var validate = System.Data.SqlTypes.SqlDecimal.ConvertToPrecScale(new System.Data.SqlTypes.SqlDecimal(value), 19, 6);
					}
					catch (System.Exception ex)
					{
						throw new global::VALNEVIK.Huxley.API.HuxleyDataException(global::VALNEVIK.Huxley.API.ExceptionCodes.Framework_InvalidDate, ex);
					}
					this.SendPropertyChanging();
					this._TotalDebits = value;
					this.SendPropertyChanged("TotalDebits");
					(this as global::VALNEVIK.Huxley.Utilities.Context.IEntityServices).ForceDetectChanges();
				}
			}
		}

		int _NumberDebitTransactions;
		[Mapped]
		[global::System.ComponentModel.DataAnnotations.Schema.Column(@"NumberDebitTransactions")]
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
					(this as global::VALNEVIK.Huxley.Utilities.Context.IEntityServices).ForceDetectChanges();
				}
			}
		}

		decimal _AccruedCreditInterest;
		[Mapped]
		[global::System.ComponentModel.DataAnnotations.Schema.Column(@"AccruedCreditInterest")]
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
						// Same precision 19, scale 6 check; the stored value is the unconverted
						// input.
						var validate = System.Data.SqlTypes.SqlDecimal.ConvertToPrecScale(new System.Data.SqlTypes.SqlDecimal(value), 19, 6);
					}
					catch (System.Exception ex)
					{
						throw new global::VALNEVIK.Huxley.API.HuxleyDataException(global::VALNEVIK.Huxley.API.ExceptionCodes.Framework_InvalidDate, ex);
					}
					this.SendPropertyChanging();
					this._AccruedCreditInterest = value;
					this.SendPropertyChanged("AccruedCreditInterest");
					(this as global::VALNEVIK.Huxley.Utilities.Context.IEntityServices).ForceDetectChanges();
				}
			}
		}

		decimal _AccruedDebitInterest;
		[Mapped]
		[global::System.ComponentModel.DataAnnotations.Schema.Column(@"AccruedDebitInterest")]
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
						var validate = System.Data.SqlTypes.SqlDecimal.ConvertToPrecScale(new System.Data.SqlTypes.SqlDecimal(value), 19, 6);
					}
					catch (System.Exception ex)
					{
						throw new global::VALNEVIK.Huxley.API.HuxleyDataException(global::VALNEVIK.Huxley.API.ExceptionCodes.Framework_InvalidDate, ex);
					}
					this.SendPropertyChanging();
					this._AccruedDebitInterest = value;
					this.SendPropertyChanged("AccruedDebitInterest");
					(this as global::VALNEVIK.Huxley.Utilities.Context.IEntityServices).ForceDetectChanges();
				}
			}
		}

		decimal _AccruedStateGovernmentDuty;
		[Mapped]
		[global::System.ComponentModel.DataAnnotations.Schema.Column(@"AccruedStateGovernmentDuty")]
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
						// Same precision 19, scale 6 check as the other amounts.
						var validate = System.Data.SqlTypes.SqlDecimal.ConvertToPrecScale(new System.Data.SqlTypes.SqlDecimal(value), 19, 6);
					}
					catch (System.Exception ex)
					{
						throw new global::VALNEVIK.Huxley.API.HuxleyDataException(global::VALNEVIK.Huxley.API.ExceptionCodes.Framework_InvalidDate, ex);
					}
					this.SendPropertyChanging();
					this._AccruedStateGovernmentDuty = value;
					this.SendPropertyChanged("AccruedStateGovernmentDuty");
					(this as global::VALNEVIK.Huxley.Utilities.Context.IEntityServices).ForceDetectChanges();
				}
			}
		}

		decimal _AccruedGovernmentCreditTax;
		[Mapped]
		[global::System.ComponentModel.DataAnnotations.Schema.Column(@"AccruedGovernmentCreditTax")]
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
						var validate = System.Data.SqlTypes.SqlDecimal.ConvertToPrecScale(new System.Data.SqlTypes.SqlDecimal(value), 19, 6);
					}
					catch (System.Exception ex)
					{
						throw new global::VALNEVIK.Huxley.API.HuxleyDataException(global::VALNEVIK.Huxley.API.ExceptionCodes.Framework_InvalidDate, ex);
					}
					this.SendPropertyChanging();
					this._AccruedGovernmentCreditTax = value;
					this.SendPropertyChanged("AccruedGovernmentCreditTax");
					(this as global::VALNEVIK.Huxley.Utilities.Context.IEntityServices).ForceDetectChanges();
				}
			}
		}

		decimal _AccruedGovernmentDebitTax;
		[Mapped]
		[global::System.ComponentModel.DataAnnotations.Schema.Column(@"AccruedGovernmentDebitTax")]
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
						var validate = System.Data.SqlTypes.SqlDecimal.ConvertToPrecScale(new System.Data.SqlTypes.SqlDecimal(value), 19, 6);
					}
					catch (System.Exception ex)
					{
						throw new global::VALNEVIK.Huxley.API.HuxleyDataException(global::VALNEVIK.Huxley.API.ExceptionCodes.Framework_InvalidDate, ex);
					}
					this.SendPropertyChanging();
					this._AccruedGovernmentDebitTax = value;
					this.SendPropertyChanged("AccruedGovernmentDebitTax");
					(this as global::VALNEVIK.Huxley.Utilities.Context.IEntityServices).ForceDetectChanges();
				}
			}
		}

		int _OscBankAccountId;
		/// <summary>
		/// Writing the key here does not change OscBankAccount. The navigation setter, in turn,
		/// overwrites this field directly without raising an OscBankAccountId event.
		/// </summary>
		[Mapped]
		[global::System.ComponentModel.DataAnnotations.Schema.Column(@"OscBankAccountId")]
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
					this.SendPropertyChanging();
					this._OscBankAccountId = value;
					this.SendPropertyChanged("OscBankAccountId");
					(this as global::VALNEVIK.Huxley.Utilities.Context.IEntityServices).ForceDetectChanges();
				}
			}
		}


		/// <summary>
		/// Services are not serialized, so a deserialized entity has none until SetServices
		/// supplies them; until then lazy loading and forced change detection are off.
		/// </summary>
		[global::System.NonSerialized]
		protected global::Microsoft.EntityFrameworkCore.Infrastructure.ILazyLoader _LazyLoader;
		[global::System.NonSerialized]
		protected global::VALNEVIK.Huxley.Utilities.Context.ILoadInvoker _LoadInvoker;
		[global::System.NonSerialized]
		protected global::VALNEVIK.Huxley.Utilities.Context.IForceDetectChanges _ForceDetectChanges;
		PFOscBankAccount _OscBankAccount;
		[Mapped]
		public PFOscBankAccount OscBankAccount
		{
			get
			{
				// Lazy-loads the navigation named by the string, which must match the property
				// name, then passes the current value to the load invoker. Without services the
				// field is returned as it stands.
				_LazyLoader?.Load(this, "OscBankAccount");
				_LoadInvoker?.Invoke(_OscBankAccount);
				return _OscBankAccount;
			}
			set
			{
				var existing = _OscBankAccount;
				// The same instance, including null to null, returns at once. This early exit also
				// ends any call that the account's collection makes back into this setter.
				if (ReferenceEquals(existing, value))
					return;
				SendPropertyChanging();
				if (existing != null)
				{
					// The field is cleared before removing from the old account's collection, so
					// any callback that sets this property to null finds it already null and stops
					// at the reference check.
					_OscBankAccount = null;
					existing.OscBankStatement.Remove(this);
				}
				_OscBankAccount = value;
				if (value != null)
				{
					value.OscBankStatement.Add(this);
					// Copies the parent's key as it is now; a later change to the parent's
					// RecordID is not carried into this field by this setter.
					_OscBankAccountId = (value as global::VALNEVIK.Huxley.Utilities.Context.IEntityServices).RealId;
				}
				else
				{
					// Unlinking also zeroes the foreign key, again without an OscBankAccountId
					// event.
					_OscBankAccountId = (int)0;
				}
				SendPropertyChanged("OscBankAccount");
				(this as global::VALNEVIK.Huxley.Utilities.Context.IEntityServices).ForceDetectChanges();
			}
		}
		
		ICollection<PFOscBankStatementLine> _OscBankStatementLine;
		[Mapped]
		public ICollection<PFOscBankStatementLine> OscBankStatementLine
		{
			get
			{
				// Same load sequence as OscBankAccount, for the line collection.
				_LazyLoader?.Load(this, "OscBankStatementLine");
				_LoadInvoker?.Invoke(_OscBankStatementLine);
				return _OscBankStatementLine;
			}
			set
			{
				// Swaps the collection without raising PropertyChanging or PropertyChanged. Only a
				// NotifyingHashSet has this entity's services injected; a collection of another
				// type has no attach or detach callbacks, so adding a line to it does not set the
				// line's OscBankStatement.
				_OscBankStatementLine = value;
				(value as global::VALNEVIK.Huxley.Utilities.Context.NotifyingHashSet<PFOscBankStatementLine>)?.InjectEntityServices(this);
				(this as global::VALNEVIK.Huxley.Utilities.Context.IEntityServices).ForceDetectChanges();
			}
		}

		public PFOscBankStatement()
		{
			_OscBankAccount = null;
			// The set is built with the attach and detach callbacks, so a new statement never has
			// a null line collection, and adding or removing a line through it can update the
			// line's side of the link.
			_OscBankStatementLine = new VALNEVIK.Huxley.Utilities.Context.NotifyingHashSet<PFOscBankStatementLine>(this, attach_OscBankStatementLine, detach_OscBankStatementLine);
		}

		/// <summary>
		/// Fits EF Core constructor injection of ILazyLoader. The change-detection service is not
		/// set here and only arrives through SetServices.
		/// </summary>
		public PFOscBankStatement(global::Microsoft.EntityFrameworkCore.Infrastructure.ILazyLoader lazyLoader, global::VALNEVIK.Huxley.Utilities.Context.ILoadInvoker loadInvoker) : this()
		{
			_LazyLoader = lazyLoader;
			_LoadInvoker = loadInvoker;
		}

		/// <summary>
		/// Raises Changing on the statement, then sets the line's navigation, whose setter also
		/// records this statement's RealId as the line's OscBankStatementId.
		/// </summary>
		private void attach_OscBankStatementLine(PFOscBankStatementLine entity)
		{
			SendPropertyChanging();
			entity.OscBankStatement = this;
		}

		/// <summary>
		/// Setting the line's navigation to null also zeroes its OscBankStatementId.
		/// </summary>
		private void detach_OscBankStatementLine(PFOscBankStatementLine entity)
		{
			SendPropertyChanging();
			entity.OscBankStatement = null;
		}

		/// <summary>
		/// Each factory runs only when its slot is empty, so services already present, including
		/// those from the constructor, are kept, and repeated calls replace nothing.
		/// </summary>
		void global::VALNEVIK.Huxley.Utilities.Context.IEntityServices.SetServices(global::System.Func<global::Microsoft.EntityFrameworkCore.Infrastructure.ILazyLoader> lazyLoader, global::System.Func<global::VALNEVIK.Huxley.Utilities.Context.ILoadInvoker> loadInvoker, global::System.Func<global::VALNEVIK.Huxley.Utilities.Context.IForceDetectChanges> forceDetectChanges)
		{
			if (_LazyLoader is null)
			{
				_LazyLoader = lazyLoader.Invoke();
			}
			if (_LoadInvoker is null)
			{
				_LoadInvoker = loadInvoker.Invoke();
			}
			if (_ForceDetectChanges is null)
			{
				_ForceDetectChanges = forceDetectChanges.Invoke();
			}
		}

		/// <summary>
		/// After this, getters stop lazy loading and setters stop forcing change detection until
		/// SetServices runs again.
		/// </summary>
		void global::VALNEVIK.Huxley.Utilities.Context.IEntityServices.ClearServices()
		{
			_LazyLoader = null;
			_LoadInvoker = null;
			_ForceDetectChanges = null;
		}

		/// <summary>
		/// A no-op without the service, so edits on an entity without services only raise the
		/// events.
		/// </summary>
		void global::VALNEVIK.Huxley.Utilities.Context.IEntityServices.ForceDetectChanges()
		{
			if ((_ForceDetectChanges is not null))
			{
				_ForceDetectChanges.ForceDetectChanges();
			}
		}

		/// <summary>
		/// Writes the key field directly: no events and no forced change detection.
		/// </summary>
		void global::VALNEVIK.Huxley.Utilities.Context.IEntityServices.ResetEntityId()
		{
			_RecordID = (int)0;
		}
		/// <summary>
		/// One static instance is shared by every PFOscBankStatement and every Changing event it
		/// raises.
		/// </summary>
		private static global::System.ComponentModel.PropertyChangingEventArgs emptyChangingEventArgs = new global::System.ComponentModel.PropertyChangingEventArgs(string.Empty);
	}
}
