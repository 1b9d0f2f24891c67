using System;
using System.Data;
using System.Data.SqlTypes;
using System.Drawing.Imaging;
using VALNEVIK.Huxley.Utilities.Context;
using System.ComponentModel.DataAnnotations.Schema;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;

namespace VALNEVIK.Huxley.Presentation.Entities.EF {
	#region PEmployeePaymentEventEntitlementLine
	/// <summary>
	/// Definition for the PEmployeePaymentEventEntitlementLine Entity Class.
	/// </summary>
	[Serializable]
	public class PEmployeePaymentEventEntitlementLine : PEmployeePaymentEventHourlyLine {
		/// <summary>
		/// Discriminator for entitlement lines; it must match the 4 set in the constructor.
		/// </summary>
		[NonSerialized]
		public static int PEmployeePaymentEventEntitlementLine_TypeId = 4;
		
		private int _PayrollCategoryId;
		
		#region Navigation Fields

		private PPayrollCategory _PayrollCategory;

		#endregion Navigation Fields

		#region Lifecycle Methods

		/// <summary>
		/// Base is the hourly line, so this type has no Amount or Account from the financial line.
		/// </summary>
		public PEmployeePaymentEventEntitlementLine() : base() {
			_PayrollCategory = null;
			_Type = 4;
		}

		/// <param name="lazyLoader">Injected Service that handles the loading of navigation properties.</param>
		/// <param name="loadInvoker">Injected Service that handles LOAD Events</param>
		public PEmployeePaymentEventEntitlementLine(ILazyLoader lazyLoader, ILoadInvoker loadInvoker) : this() {
			_LazyLoader  = lazyLoader;
			_LoadInvoker = loadInvoker;
		}

		#endregion

		#region Mapped Properties

		/// <summary>
		/// Gets or sets the PayrollCategoryId of the PEmployeePaymentEventEntitlementLine object.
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
		/// Gets or sets the PayrollCategory of the PEmployeePaymentEventEntitlementLine object.
		/// </summary>
        [Mapped]
		public PPayrollCategory PayrollCategory {
			get {
				_LazyLoader?.Load(this, nameof(PayrollCategory));
				_LoadInvoker?.Invoke(_PayrollCategory);
				return _PayrollCategory;
			}

			set {
				// Only one side is linked: the category's collections are not updated.
				if (!ReferenceEquals(_PayrollCategory, value)) {
					SendPropertyChanging();
					_PayrollCategory = value;
					SendPropertyChanged("PayrollCategory");

					if (value != null) {
						// Id taken from the category's RealId; it may be 0 if the category has not
						// been saved.
						_PayrollCategoryId = ((IEntityServices)value).RealId;
					}
					else {
						_PayrollCategoryId = 0;
					}
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}
		#endregion

		#region Navigator Methods
		#endregion
	}
	#endregion
}
