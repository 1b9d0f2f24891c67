/*
 * Entity Framework Core entity for a payment template line of the superannuation expense kind,
 * extending PEmployeePaymentTemplateFinancialLine, which provides the services, events and type
 * field. It holds two foreign keys, a payroll category and an expense account, each with a
 * navigation. Both navigation setters detach this line from the old object's collection, attach it
 * to the new one and copy the new object's RealId into the matching id. Every change raises events
 * and then requests change detection.
 */
using Microsoft.EntityFrameworkCore.Infrastructure;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations.Schema;
using VALNEVIK.Huxley.Utilities.Context;

#pragma warning disable 1591

namespace VALNEVIK.Huxley.Presentation.Entities.EF
{
	[Serializable]
	public class PEmployeePaymentTemplateSuperannuationExpenseLine : PEmployeePaymentTemplateFinancialLine
	{
		#region Variables

		private int _PayrollCategoryId;
		private int _ExpenseAccountId;

		private PSuperannuationExpensePayrollCategory _PayrollCategory;
		private PAccount _ExpenseAccount;

		/// <summary>
		/// Copied into _Type by the parameterless constructor, so a change to this static affects
		/// only instances built afterwards; the default is 9.
		/// </summary>
		[NonSerialized]
		public static int PEmployeePaymentTemplateSuperannuationExpenseLine_TypeId = 9;
		#endregion

		#region Constructors

		public PEmployeePaymentTemplateSuperannuationExpenseLine() 
		{
			_PayrollCategory = null;
			_ExpenseAccount = null;
			_Type = PEmployeePaymentTemplateSuperannuationExpenseLine_TypeId;
		}
		
		public PEmployeePaymentTemplateSuperannuationExpenseLine(ILazyLoader lazyLoader, ILoadInvoker loadInvoker)
			: this()
		{
			_LazyLoader = lazyLoader;
			_LoadInvoker = loadInvoker;
		}
		#endregion

		#region Public Properties

		[Mapped]
		[Column("PayrollCategoryId")]
		public int PayrollCategoryId 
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
		
		[Mapped]
		[Column("ExpenseAccountId")]
		public int ExpenseAccountId 
		{ 
			get { return _ExpenseAccountId; }
			set
			{
				// Changing the raw id does not touch ExpenseAccount, so the loaded account and the
				// id can disagree.
				if (_ExpenseAccountId != value) 
				{
					SendPropertyChanging();
					_ExpenseAccountId = value;
					SendPropertyChanged("ExpenseAccountId");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}
		
		[Mapped]
		public PSuperannuationExpensePayrollCategory PayrollCategory
		{
			get
			{
				_LazyLoader?.Load(this, "PayrollCategory");
				_LoadInvoker?.Invoke(_PayrollCategory);
				return _PayrollCategory;
			}
			set
			{
				var item = _PayrollCategory;
				if (!object.ReferenceEquals(item, value))
				{
					SendPropertyChanging();
					if (item != null)
					{
						// Field cleared before the old category's collection is updated, so
						// anything reached through Remove sees no stale category.
						this._PayrollCategory = null;
						item.EmployeePaymentTemplateSuperannuationExpenseLine.Remove(this);
					}
					this._PayrollCategory = value;
					if (value != null)
					{
					    value.EmployeePaymentTemplateSuperannuationExpenseLine.Add(this);
						// The id comes from the category's RealId, so a category whose RecordID is
						// 0 yields 0, as does clearing it.
						_PayrollCategoryId = ((IEntityServices)value).RealId;
					}
					else
					{
						_PayrollCategoryId = 0;
					}
					SendPropertyChanged("PayrollCategory");
                    ((IEntityServices)this).ForceDetectChanges();
                }
			}
		}
		
		/// <summary>
		/// Mirrors PayrollCategory, but syncs ExpenseAccountId and uses the account's own
		/// collection of superannuation expense lines.
		/// </summary>
		[Mapped]
		public PAccount ExpenseAccount
		{
			get
			{
				_LazyLoader?.Load(this, "ExpenseAccount");
				_LoadInvoker?.Invoke(_ExpenseAccount);
				return _ExpenseAccount;
			}
			set
			{
				var item = _ExpenseAccount;
				if (!object.ReferenceEquals(item, value))
				{
					SendPropertyChanging();
					if (item != null)
					{
						this._ExpenseAccount = null;
						item.EmployeePaymentTemplateSuperannuationExpenseLine.Remove(this);
					}
					this._ExpenseAccount = value;
					if (value != null)
					{
					    value.EmployeePaymentTemplateSuperannuationExpenseLine.Add(this);
						// A null account resets the non-nullable id to 0.
						_ExpenseAccountId = ((IEntityServices)value).RealId;
					}
					else
					{
						_ExpenseAccountId = 0;
					}
					SendPropertyChanged("ExpenseAccount");
                    ((IEntityServices)this).ForceDetectChanges();
                }
			}
		}
		
		#endregion
	}
}
