/*
 * Marks a payroll financial line as settable: the default constructor tags the instance with type
 * 17. Subclasses chain to it and then overwrite _Type with their own id.
 */
using System;
namespace VALNEVIK.Huxley.Presentation.Entities.EF
{
	[Serializable]
	public class PEmployeePayrollDetailsSettableFinancialLine : PEmployeePayrollDetailsFinancialLine
	{
		[NonSerialized]
		public static System.Collections.Generic.IEnumerable<int> PEmployeePayrollDetailsSettableFinancialLine_TypeIds = new System.Collections.Generic.List<int>{1, 4, 8, 12, 13, 14, 17};

		public PEmployeePayrollDetailsSettableFinancialLine()
			: base()
		{
			_Type = 17;
		}
		/// <summary>
		/// Chains to this() first, so _Type is already 17 before the two loaders are stored.
		/// </summary>
		public PEmployeePayrollDetailsSettableFinancialLine(Microsoft.EntityFrameworkCore.Infrastructure.ILazyLoader lazyLoader, VALNEVIK.Huxley.Utilities.Context.ILoadInvoker loadInvoker)
			: this()
		{

_LazyLoader = lazyLoader;

_LoadInvoker = loadInvoker;		}
	}
}
