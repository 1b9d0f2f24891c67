/*
 * A PReportableEmployeePaymentSummaryField subtype with no members of its own. It is the item type
 * of PFringeBenefitPaymentSummaryField's collection.
 */
namespace VALNEVIK.Huxley.Presentation.Entities
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Linq.Expressions;
	using System;
	
	[global::System.Serializable()]
	public partial class PFringeBenefitEmployeePaymentSummaryField : PReportableEmployeePaymentSummaryField
	{

		partial void OnCreated();

		public PFringeBenefitEmployeePaymentSummaryField()
		{
			OnCreated();
		}
	}
}
