/*
 * Represents a financial line with an account reference, an amount and a set of job allocations.
 * It is the base class for the deduction, expense and financial-and-hourly lines. Its constructor
 * sets _Type to 11, which each derived constructor then overwrites after base() returns. The
 * Account setter keeps AccountId and the account's EmployeePaymentEventLine collection in step.
 * The allocation set calls back into this class to set or clear each allocation's back-reference.
 */
using System;
using System.Data;
using System.Data.SqlTypes;
using System.Drawing.Imaging;
using System.Collections.Generic;
using VALNEVIK.Huxley.Utilities.Context;
using System.ComponentModel.DataAnnotations.Schema;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;

namespace VALNEVIK.Huxley.Presentation.Entities.EF {
	#region PEmployeePaymentEventFinancialLine
	/// <summary>
	/// Definition for the PEmployeePaymentEventFinancialLine Entity Class.
	/// </summary>
	[Serializable]
	public class PEmployeePaymentEventFinancialLine : PEmployeePaymentEventLineBase {
		/// <summary>
		/// Type values handled as financial lines. The list includes 3, 5 and 13, used by the
		/// derived constructors, and 11, used by this class.
		/// </summary>
		[NonSerialized]
		public static IEnumerable<int> PEmployeePaymentEventFinancialLine_TypeIds = new List<int> { 1, 2, 3, 5, 6, 7, 8, 9, 11, 13 };
		
		private int _AccountId;
		private decimal _Amount;
		
		#region Navigation Fields

		private PAccount _Account;
		private ICollection<PEmployeePaymentEventFinancialLineJobAllocation> _EmployeePaymentEventFinancialLineJobAllocation;

		#endregion Navigation Fields

		#region Lifecycle Methods

		public PEmployeePaymentEventFinancialLine() : base() {
			_Account = null;
			// The set is built with attach and detach callbacks, so adding or removing an
			// allocation updates its EmployeePaymentEventLine.
			_EmployeePaymentEventFinancialLineJobAllocation = new NotifyingHashSet<PEmployeePaymentEventFinancialLineJobAllocation>(this, attach_EmployeePaymentEventFinancialLineJobAllocation, detach_EmployeePaymentEventFinancialLineJobAllocation);
			// This is the default for a plain financial line. Derived classes such as the
			// deduction line replace it (with 3) after this constructor finishes.
			_Type = 11;
		}

		/// <param name="lazyLoader">Injected Service that handles the loading of navigation properties.</param>
		/// <param name="loadInvoker">Injected Service that handles LOAD Events</param>
		public PEmployeePaymentEventFinancialLine(ILazyLoader lazyLoader, ILoadInvoker loadInvoker) : this() {
			_LazyLoader  = lazyLoader;
			_LoadInvoker = loadInvoker;
		}

		#endregion

		#region Mapped Properties

		/// <summary>
		/// Gets or sets the AccountId of the PEmployeePaymentEventFinancialLine object.
		/// </summary>
		[Column("AccountId"),
		 Mapped]
		public int AccountId {
			get => _AccountId;

			set {
				if (_AccountId != value) {
					SendPropertyChanging();
					_AccountId = value;
					SendPropertyChanged(nameof(AccountId));
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		/// <summary>
		/// Gets or sets the Amount of the PEmployeePaymentEventFinancialLine object.
		/// </summary>
		[Column("Amount"), Mapped]
		public decimal Amount {
			get => _Amount;

			set {
				if (_Amount != value) {
					try {
						// Throws when Amount would need more than 13 integer digits under
						// precision 19, scale 6, for example 10000000000000. The error is wrapped
						// as HuxleyDataException before any event is raised.
						SqlDecimal.ConvertToPrecScale(new SqlDecimal(value), 19, 6);
					}
					catch (Exception ex) {
						throw new VALNEVIK.Huxley.API.HuxleyDataException(VALNEVIK.Huxley.API.ExceptionCodes.DatabaseUpdateFailure, ex);
					}

					SendPropertyChanging();
					_Amount = value;
					SendPropertyChanged(nameof(Amount));
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

        /// <summary>
		/// Gets or sets the Account of the PEmployeePaymentEventFinancialLine object.
		/// </summary>
        [Mapped]
		public PAccount Account {
			get {
				_LazyLoader?.Load(this, nameof(Account));
				_LoadInvoker?.Invoke(_Account);
				return _Account;
			}

			set {
				PAccount existing = _Account;

				if (!ReferenceEquals(existing, value)) {
					SendPropertyChanging();
					if (existing != null) {
						// Clearing the field first means a reentrant call with null from the old
						// account's collection finds no change and returns.
						_Account = null;
						existing.EmployeePaymentEventLine.Remove(this);
					}

					_Account = value;
					if (value != null) {
						value.EmployeePaymentEventLine.Add(this);
						// AccountId is taken from the new account's RealId and written to the
						// field directly, so no AccountId events fire. A null account sets it to
						// 0.
						_AccountId = ((IEntityServices)value).RealId;
					}
					else {
						_AccountId = 0;
					}

					SendPropertyChanged("Account");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

        /// <summary>
		/// Gets or sets the EmployeePaymentEventFinancialLineJobAllocation of the PEmployeePaymentEventFinancialLine object.
		/// </summary>
        [Mapped]
		public ICollection<PEmployeePaymentEventFinancialLineJobAllocation> EmployeePaymentEventFinancialLineJobAllocation {
			get {
				_LazyLoader?.Load(this, nameof(EmployeePaymentEventFinancialLineJobAllocation));
				_LoadInvoker?.Invoke(_EmployeePaymentEventFinancialLineJobAllocation);
				return _EmployeePaymentEventFinancialLineJobAllocation;
			}

			set {
				// The collection is assigned without comparison or change events.
				// InjectEntityServices runs only when the value is a NotifyingHashSet.
				_EmployeePaymentEventFinancialLineJobAllocation = value;
				(value as NotifyingHashSet<PEmployeePaymentEventFinancialLineJobAllocation>)?.InjectEntityServices(this);
				((IEntityServices)this).ForceDetectChanges();
			}
		}
		#endregion

        #region Navigator Methods
		private void attach_EmployeePaymentEventFinancialLineJobAllocation(PEmployeePaymentEventFinancialLineJobAllocation entity) {
			this.SendPropertyChanging();
			// Announces the change on this line, then points the allocation at it through the
			// allocation's own EmployeePaymentEventLine property.
			entity.EmployeePaymentEventLine = this;
		}

		private void detach_EmployeePaymentEventFinancialLineJobAllocation(PEmployeePaymentEventFinancialLineJobAllocation entity) {
			this.SendPropertyChanging();
			// When an allocation is removed from the set, its back-reference is cleared after
			// PropertyChanging fires on this line.
			entity.EmployeePaymentEventLine = null;
		}

		#endregion
	}
	#endregion
}
