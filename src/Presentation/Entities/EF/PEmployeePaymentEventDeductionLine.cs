/*
 * Extends the financial line with a payroll category and a liability-paid flag. It owns a
 * collection of PPayLiabilityDetails whose members point back to this line. The collection is a
 * NotifyingHashSet wired to attach and detach callbacks, so adding or removing an item sets or
 * clears that item's EmployeePaymentEventLine. Scalar setters follow the usual compare, notify,
 * store, notify and force-detection sequence.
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
	#region PEmployeePaymentEventDeductionLine
	/// <summary>
	/// Definition for the PEmployeePaymentEventDeductionLine Entity Class.
	/// </summary>
	[Serializable]
	public class PEmployeePaymentEventDeductionLine : PEmployeePaymentEventFinancialLine {
		/// <summary>
		/// Holds 3, the same value the parameterless constructor writes to _Type.
		/// </summary>
		[NonSerialized]
		public static int PEmployeePaymentEventDeductionLine_TypeId = 3;
		
		private int _PayrollCategoryId;
		private bool _IsLiabilityPaid;
		
		#region Navigation Fields

		private PPayrollCategory _PayrollCategory;
		private ICollection<PPayLiabilityDetails> _PayLiabilityDetails;

		#endregion Navigation Fields

		#region Lifecycle Methods

		public PEmployeePaymentEventDeductionLine() : base() {
			_PayrollCategory = null;
			// The set receives this line's attach and detach callbacks, so membership changes
			// update each detail's back-reference.
			_PayLiabilityDetails = new NotifyingHashSet<PPayLiabilityDetails>(this, attach_PayLiabilityDetails, detach_PayLiabilityDetails);
			// Runs after the base constructor and replaces the 11 that
			// PEmployeePaymentEventFinancialLine set with 3.
			_Type = 3;
		}

		/// <param name="lazyLoader">Injected Service that handles the loading of navigation properties.</param>
		/// <param name="loadInvoker">Injected Service that handles LOAD Events</param>
		public PEmployeePaymentEventDeductionLine(ILazyLoader lazyLoader, ILoadInvoker loadInvoker) : this() {
			// Assigns the service fields after this() has built the collection and set _Type.
			// Forced change detection still waits for SetServices.
			_LazyLoader  = lazyLoader;
			_LoadInvoker = loadInvoker;
		}

		#endregion

		#region Mapped Properties

		/// <summary>
		/// Gets or sets the PayrollCategoryId of the PEmployeePaymentEventDeductionLine object.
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
		/// Gets or sets the IsLiabilityPaid of the PEmployeePaymentEventDeductionLine object.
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
		/// Gets or sets the PayrollCategory of the PEmployeePaymentEventDeductionLine object.
		/// </summary>
        [Mapped]
		public PPayrollCategory PayrollCategory {
			get {
				_LazyLoader?.Load(this, nameof(PayrollCategory));
				_LoadInvoker?.Invoke(_PayrollCategory);
				return _PayrollCategory;
			}

			set {
				// Unlike the account navigation, this setter does not touch any collection on the
				// category; it only syncs PayrollCategoryId. PropertyChanged fires before the Id
				// is updated, so a handler that reads PayrollCategoryId at that moment still sees
				// the old value.
				if (!ReferenceEquals(_PayrollCategory, value)) {
					SendPropertyChanging();
					_PayrollCategory = value;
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
		/// Gets or sets the PayLiabilityDetails of the PEmployeePaymentEventDeductionLine object.
		/// </summary>
        [Mapped]
		public ICollection<PPayLiabilityDetails> PayLiabilityDetails {
			get {
				_LazyLoader?.Load(this, nameof(PayLiabilityDetails));
				_LoadInvoker?.Invoke(_PayLiabilityDetails);
				return _PayLiabilityDetails;
			}

			set {
				// Replaces the collection without an equality check or change events. Only a
				// NotifyingHashSet receives this line's services; any other ICollection is stored
				// as it is.
				_PayLiabilityDetails = value;
				(value as NotifyingHashSet<PPayLiabilityDetails>)?.InjectEntityServices(this);
				((IEntityServices)this).ForceDetectChanges();
			}
		}
		#endregion

        #region Navigator Methods
		private void attach_PayLiabilityDetails(PPayLiabilityDetails entity) {
			// Raises PropertyChanging on this line, then points the detail at it. Setting
			// EmployeePaymentEventLine is what records the relationship on the detail side.
			this.SendPropertyChanging();
			entity.EmployeePaymentEventLine = this;
		}

		private void detach_PayLiabilityDetails(PPayLiabilityDetails entity) {
			// Runs when a detail leaves the set, clearing its back-reference after announcing the
			// change on this line.
			this.SendPropertyChanging();
			entity.EmployeePaymentEventLine = null;
		}

		#endregion
	}
	#endregion
}
