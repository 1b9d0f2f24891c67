/*
 * Represents a payment template line with discriminator 5 that extends the financial line with an
 * expense account and a payroll category, each held as an id and an object. The expense account
 * setter keeps both sides of that relationship in step. It removes this line from the old
 * account's EmployeePaymentTemplateExpenseLineExpenseAccount collection, adds it to the new
 * account's collection, and copies the new account's RealId into the id. The payroll category
 * setter only copies the id and touches no collection on the category.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.SqlTypes;
using VALNEVIK.Huxley.API;
using VALNEVIK.Huxley.Utilities.Context;

namespace VALNEVIK.Huxley.Presentation.Entities.EF
{
	[Serializable]
	public class PEmployeePaymentTemplateExpenseLine: PEmployeePaymentTemplateFinancialLine
	{
		private Int32 _PayrollCategoryId;
		private Int32 _ExpenseAccountId;
		private PAccount _ExpenseAccount;
		private PPayrollCategory _PayrollCategory;

		public PEmployeePaymentTemplateExpenseLine(): base()
		{
			_ExpenseAccount = null;
			_PayrollCategory = null;
			// Replaces the 11 written by the financial line constructor; the last write in the
			// chain is the one kept.
			_Type = (int)5;
		}

		public PEmployeePaymentTemplateExpenseLine(Microsoft.EntityFrameworkCore.Infrastructure.ILazyLoader lazyLoader, ILoadInvoker loadInvoker): this()
		{
			_LazyLoader = lazyLoader;
			_LoadInvoker = loadInvoker;
		}

		/// <summary>
		/// Corresponds to PEmployeePaymentTemplateExpenseLineEntityType.PayrollCategoryId property
		/// </summary>
		[Mapped]
		[Column("PayrollCategoryId")]
		public Int32 PayrollCategoryId
		{
			get { return _PayrollCategoryId; }
			set
			{
				if (_PayrollCategoryId != value)
				{
					SendPropertyChanging();
					_PayrollCategoryId = value;
					SendPropertyChanged("PayrollCategoryId");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}
		/// <summary>
		/// Corresponds to PEmployeePaymentTemplateExpenseLineEntityType.ExpenseAccountId property
		/// </summary>
		[Mapped]
		[Column("ExpenseAccountId")]
		public Int32 ExpenseAccountId
		{
			get { return _ExpenseAccountId; }
			set
			{
				if (_ExpenseAccountId != value)
				{
					SendPropertyChanging();
					_ExpenseAccountId = value;
					SendPropertyChanged("ExpenseAccountId");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}
		/// <summary>
		/// Corresponds to PEmployeePaymentTemplateExpenseLineEntityType.ExpenseAccount navigation property
		/// </summary>
		[Mapped]
		public PAccount ExpenseAccount
		{
			get
			{
				_LazyLoader?.Load(this, nameof (ExpenseAccount));
				_LoadInvoker?.Invoke(_ExpenseAccount);
				return _ExpenseAccount;
			}
			set
			{
				var previousValue = _ExpenseAccount;
				if (previousValue != value)
				{
					SendPropertyChanging();
					if (previousValue != null)
					{
						// The field is cleared before Remove. If removing from the old account's
						// collection calls back into this setter with null, the nested call then
						// sees no change and returns.
						_ExpenseAccount = null;
						previousValue.EmployeePaymentTemplateExpenseLineExpenseAccount.Remove(this);
					}
					_ExpenseAccount = value;
					if (value != null)
					{
						value.EmployeePaymentTemplateExpenseLineExpenseAccount.Add(this);
					// The id is taken after the line joins the new account's collection. A null
					// account maps to 0 because ExpenseAccountId is a non-nullable Int32.
					_ExpenseAccountId = ((IEntityServices)value).RealId;
					}
					else
						_ExpenseAccountId = 0;
					// Changed is raised only after both collections and the id are updated, so
					// listeners see the new account and id together.
					SendPropertyChanged("ExpenseAccount");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}
		/// <summary>
		/// Corresponds to PEmployeePaymentTemplateExpenseLineEntityType.PayrollCategory navigation property
		/// </summary>
		[Mapped]
		public PPayrollCategory PayrollCategory
		{
			get
			{
				_LazyLoader?.Load(this, nameof (PayrollCategory));
				_LoadInvoker?.Invoke(_PayrollCategory);
				return _PayrollCategory;
			}
			set
			{
				if (_PayrollCategory != value)
				{
					SendPropertyChanging();
					_PayrollCategory = value;
					SendPropertyChanged("PayrollCategory");
				
					// No inverse collection on the category is updated here, unlike the expense
					// account.
					if (value != null)
						_PayrollCategoryId = ((IEntityServices)value).RealId;
					else
						_PayrollCategoryId = 0;
				
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		[NonSerialized]
		public static int PEmployeePaymentTemplateExpenseLine_TypeId = 5;
	}
}
