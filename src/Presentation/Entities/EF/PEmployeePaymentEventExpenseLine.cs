/*
 * Adds a payroll category, an optional expense account and a liability-paid flag to the financial
 * line, and owns a set of PPayLiabilityDetails that point back to it. The expense account keeps
 * both sides in step: its setter removes this line from the old account's
 * EmployeePaymentEventExpenseLineExpenseAccount collection and adds it to the new one. The payroll
 * category setter only copies the Id. Scalar setters use the shared compare, notify, store, notify
 * and force-detection sequence.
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
	#region PEmployeePaymentEventExpenseLine
	/// <summary>
	/// Definition for the PEmployeePaymentEventExpenseLine Entity Class.
	/// </summary>
	[Serializable]
	public class PEmployeePaymentEventExpenseLine : PEmployeePaymentEventFinancialLine {
		/// <summary>
		/// Holds 5, matching the _Type that the parameterless constructor assigns.
		/// </summary>
		[NonSerialized]
		public static int PEmployeePaymentEventExpenseLine_TypeId = 5;
		
		private int _PayrollCategoryId;
		/// <summary>
		/// This foreign key is nullable, unlike the others here, so an expense line can exist
		/// without an expense account.
		/// </summary>
		private int? _ExpenseAccountId;
		private bool _IsLiabilityPaid;
		
		#region Navigation Fields

		private PAccount _ExpenseAccount;
		private PPayrollCategory _PayrollCategory;
		private ICollection<PPayLiabilityDetails> _PayLiabilityDetails;

		#endregion Navigation Fields

		#region Lifecycle Methods

		public PEmployeePaymentEventExpenseLine() : base() {
			_ExpenseAccount = null;
			_PayrollCategory = null;
			_PayLiabilityDetails = new NotifyingHashSet<PPayLiabilityDetails>(this, attach_PayLiabilityDetails, detach_PayLiabilityDetails);
			// Replaces the 11 set by the PEmployeePaymentEventFinancialLine constructor, which
			// runs first.
			_Type = 5;
		}

		/// <param name="lazyLoader">Injected Service that handles the loading of navigation properties.</param>
		/// <param name="loadInvoker">Injected Service that handles LOAD Events</param>
		public PEmployeePaymentEventExpenseLine(ILazyLoader lazyLoader, ILoadInvoker loadInvoker) : this() {
			// Injects two services after this() has built the collection; _ForceDetectChanges is
			// left for SetServices.
			_LazyLoader  = lazyLoader;
			_LoadInvoker = loadInvoker;
		}

		#endregion

		#region Mapped Properties

		/// <summary>
		/// Gets or sets the PayrollCategoryId of the PEmployeePaymentEventExpenseLine object.
		/// </summary>
		[Column("PayrollCategoryId"), Mapped]
		public int PayrollCategoryId {
			get => _PayrollCategoryId;

			set {
				if (_PayrollCategoryId != value) {
					SendPropertyChanging();
					_PayrollCategoryId = value;
					SendPropertyChanged(nameof(PayrollCategoryId));
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		/// <summary>
		/// Gets or sets the ExpenseAccountId of the PEmployeePaymentEventExpenseLine object.
		/// </summary>
		[Column("ExpenseAccountId"),
		 Mapped]
		public int? ExpenseAccountId {
			get => _ExpenseAccountId;

			set {
				// Comparison of int? values is lifted: null against 7 counts as a change, but null
				// against null does not.
				if (_ExpenseAccountId != value) {
					SendPropertyChanging();
					_ExpenseAccountId = value;
					SendPropertyChanged(nameof(ExpenseAccountId));
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		/// <summary>
		/// Gets or sets the IsLiabilityPaid of the PEmployeePaymentEventExpenseLine object.
		/// </summary>
		[Column("IsLiabilityPaid"), Mapped]
		public bool IsLiabilityPaid {
			get => _IsLiabilityPaid;

			set {
				if (_IsLiabilityPaid != value) {
					SendPropertyChanging();
					_IsLiabilityPaid = value;
					SendPropertyChanged(nameof(IsLiabilityPaid));
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

        /// <summary>
		/// Gets or sets the ExpenseAccount of the PEmployeePaymentEventExpenseLine object.
		/// </summary>
        [Mapped]
		public PAccount ExpenseAccount {
			get {
				_LazyLoader?.Load(this, nameof(ExpenseAccount));
				_LoadInvoker?.Invoke(_ExpenseAccount);
				return _ExpenseAccount;
			}

			set {
				PAccount existing = _ExpenseAccount;

				if (!ReferenceEquals(existing, value)) {
					SendPropertyChanging();
					if (existing != null) {
						// The field is cleared before Remove, so a callback from the old account's
						// collection into this setter with null finds nothing to change.
						_ExpenseAccount = null;
						existing.EmployeePaymentEventExpenseLineExpenseAccount.Remove(this);
					}

					_ExpenseAccount = value;
					if (value != null) {
						value.EmployeePaymentEventExpenseLineExpenseAccount.Add(this);
						// Copies the new account's RealId straight into the field, bypassing the
						// ExpenseAccountId setter and its events.
						_ExpenseAccountId = ((IEntityServices)value).RealId;
					}
					else {
						// Clears the foreign key when the account is cleared.
						_ExpenseAccountId = null;
					}

					SendPropertyChanged("ExpenseAccount");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

        /// <summary>
		/// Gets or sets the PayrollCategory of the PEmployeePaymentEventExpenseLine object.
		/// </summary>
        [Mapped]
		public PPayrollCategory PayrollCategory {
			get {
				_LazyLoader?.Load(this, nameof(PayrollCategory));
				_LoadInvoker?.Invoke(_PayrollCategory);
				return _PayrollCategory;
			}

			set {
				if (!ReferenceEquals(_PayrollCategory, value)) {
					SendPropertyChanging();
					_PayrollCategory = value;
					// PropertyChanged fires before PayrollCategoryId is synchronized, so handlers
					// that read the Id during this event see the previous value.
					SendPropertyChanged("PayrollCategory");

					if (value != null) {
						_PayrollCategoryId = ((IEntityServices)value).RealId;
					}
					else {
						_PayrollCategoryId = 0;
					}
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

        /// <summary>
		/// Gets or sets the PayLiabilityDetails of the PEmployeePaymentEventExpenseLine object.
		/// </summary>
        [Mapped]
		public ICollection<PPayLiabilityDetails> PayLiabilityDetails {
			get {
				_LazyLoader?.Load(this, nameof(PayLiabilityDetails));
				_LoadInvoker?.Invoke(_PayLiabilityDetails);
				return _PayLiabilityDetails;
			}

			set {
				// There is no equality check and no change events here. Services are injected only
				// when the new collection is a NotifyingHashSet.
				_PayLiabilityDetails = value;
				(value as NotifyingHashSet<PPayLiabilityDetails>)?.InjectEntityServices(this);
				((IEntityServices)this).ForceDetectChanges();
			}
		}
		#endregion

        #region Navigator Methods
		private void attach_PayLiabilityDetails(PPayLiabilityDetails entity) {
			// Raises PropertyChanging on this line, then points the added detail at it through its
			// own navigation property.
			this.SendPropertyChanging();
			entity.EmployeePaymentEventLine = this;
		}

		private void detach_PayLiabilityDetails(PPayLiabilityDetails entity) {
			// Raises PropertyChanging on this line, then clears the back-reference of a detail
			// that leaves the set.
			this.SendPropertyChanging();
			entity.EmployeePaymentEventLine = null;
		}

		#endregion
	}
	#endregion
}
