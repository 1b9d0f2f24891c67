/*
 * User-defined entitlement line, type id 6. It derives from the line base rather than the
 * financial line, and carries hours plus a link to an entitlement payroll category. The Hours
 * setter checks that a value fits the column's precision before storing it. The category setter
 * keeps the key, the reference and the category's back-collection consistent.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.SqlTypes;

namespace VALNEVIK.Huxley.Presentation.Entities.EF
{
	[Serializable]
	public class PEmployeePayrollDetailsUserDefinedEntitlementLine : PEmployeePayrollDetailsLineBase
	{
		private decimal _Hours;
		private int _PayrollCategoryId;
		private PEntitlementPayrollCategory _EntitlementPayrollCategory;
		[NonSerialized]
		public static int PEmployeePayrollDetailsUserDefinedEntitlementLine_TypeId = 6;

		public PEmployeePayrollDetailsUserDefinedEntitlementLine()
			: base()
		{
			_EntitlementPayrollCategory = null;
			_Type = 6;		}
		public PEmployeePayrollDetailsUserDefinedEntitlementLine(Microsoft.EntityFrameworkCore.Infrastructure.ILazyLoader lazyLoader, VALNEVIK.Huxley.Utilities.Context.ILoadInvoker loadInvoker)
			: this()
		{

_LazyLoader = lazyLoader;

_LoadInvoker = loadInvoker;		}

		[Mapped]
		[Column("Hours")]
		public decimal Hours
		{
			get { return _Hours; }
			set
			{
				// Validation happens before SendPropertyChanging, so a rejected value raises no
				// events and leaves _Hours unchanged.
				if (_Hours != value)
				{
					try
					{
						// Precision 19 with scale 6 allows at most 13 digits before the decimal
						// point. 1234567890123.5 passes; 12345678901234 makes the conversion
						// throw. The converted result is not kept, and _Hours takes value as
						// passed.
						SqlDecimal.ConvertToPrecScale(new SqlDecimal(value), 19, 6);
					}
					catch (Exception ex)
					{
						// Any failure of the conversion is reported under the too-many-digits
						// code, with the original exception as the inner exception.
						throw new VALNEVIK.Huxley.API.HuxleyDataException(VALNEVIK.Huxley.API.ExceptionCodes.ValueHasTooManyDigitsBeforeTheDecimalPoint, ex);
					}
					SendPropertyChanging();
_Hours = value;
					SendPropertyChanged("Hours");
					((VALNEVIK.Huxley.Utilities.Context.IEntityServices)this).ForceDetectChanges();
				}
			}
		}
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
					((VALNEVIK.Huxley.Utilities.Context.IEntityServices)this).ForceDetectChanges();
				}
			}
		}
		[Mapped]
		public PEntitlementPayrollCategory EntitlementPayrollCategory
		{
			get
			{
				_LazyLoader?.Load(this, nameof(EntitlementPayrollCategory));
				_LoadInvoker?.Invoke(_EntitlementPayrollCategory);
				return _EntitlementPayrollCategory;
			}
			set
			{
				// Switching categories detaches this line from the old category's
				// EmployeePayrollDetailsUserDefinedEntitlementLine collection before attaching it
				// to the new one.
				var x = _EntitlementPayrollCategory;
				if (x != value)
				{
					SendPropertyChanging();
					if (x != null)
					{
						_EntitlementPayrollCategory = null;
						x.EmployeePayrollDetailsUserDefinedEntitlementLine.Remove(this);
					}
					_EntitlementPayrollCategory = value;
					if (value != null)
					{
						value.EmployeePayrollDetailsUserDefinedEntitlementLine.Add(this);
						_PayrollCategoryId = ((VALNEVIK.Huxley.Utilities.Context.IEntityServices)value).RealId;
					}
					else
					{
						_PayrollCategoryId = 0;
					}
					SendPropertyChanged("EntitlementPayrollCategory");
					((VALNEVIK.Huxley.Utilities.Context.IEntityServices)this).ForceDetectChanges();
				}
			}
		}
	}
}
