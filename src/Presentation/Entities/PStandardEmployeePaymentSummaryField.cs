/*
 * A serializable subclass of PReportableEmployeePaymentSummaryField that adds no members or
 * behaviour.
 */
namespace VALNEVIK.Huxley.Presentation.Entities
{
	using System.Data.Linq;

	[global::System.Serializable()]
	public class PStandardEmployeePaymentSummaryField : PReportableEmployeePaymentSummaryField
	{
		
		public PStandardEmployeePaymentSummaryField()
		{
		}
	}
}
