/*
 * A PReportablePaymentSummaryField subtype that owns a collection of
 * PFringeBenefitEmployeePaymentSummaryField entries, linked through their
 * ReportablePaymentSummaryFieldId. The set is created in the constructor with callbacks that point
 * each added entry back at this field and clear that link on removal.
 */
namespace VALNEVIK.Huxley.Presentation.Entities
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Linq.Expressions;
	using System;
	
	[global::System.Serializable()]
	public partial class PFringeBenefitPaymentSummaryField : PReportablePaymentSummaryField
	{

		private EntitySet<PFringeBenefitEmployeePaymentSummaryField> _FringeBenefitEmployeePaymentSummaryField;

		partial void OnCreated();

		public PFringeBenefitPaymentSummaryField()
		{
			this._FringeBenefitEmployeePaymentSummaryField = new EntitySet<PFringeBenefitEmployeePaymentSummaryField>(new Action<PFringeBenefitEmployeePaymentSummaryField>(this.attach_FringeBenefitEmployeePaymentSummaryField), new Action<PFringeBenefitEmployeePaymentSummaryField>(this.detach_FringeBenefitEmployeePaymentSummaryField));
			OnCreated();
		}

		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_ReportableEmployeePaymentSummaryField_ReportablePaymentSummaryField", Storage="_FringeBenefitEmployeePaymentSummaryField", ThisKey="RecordID", OtherKey="ReportablePaymentSummaryFieldId", DeleteRule="NO ACTION")]
		public EntitySet<PFringeBenefitEmployeePaymentSummaryField> FringeBenefitEmployeePaymentSummaryField
		{
			get
			{
				return this._FringeBenefitEmployeePaymentSummaryField;
			}
			set
			{
				// Assign refills the existing set, so the callbacks stay attached.
				this._FringeBenefitEmployeePaymentSummaryField.Assign(value);
			}
		}

		/// <summary>
		/// The callbacks take the base entry type. The delegate conversion accepts this because
		/// every set item is a PReportableEmployeePaymentSummaryField.
		/// </summary>
		private void attach_FringeBenefitEmployeePaymentSummaryField(PReportableEmployeePaymentSummaryField entity)
		{
			// This field's changing notification fires before the entry's
			// ReportablePaymentSummaryField is set.
			this.SendPropertyChanging();
			entity.ReportablePaymentSummaryField = this;
		}

		private void detach_FringeBenefitEmployeePaymentSummaryField(PReportableEmployeePaymentSummaryField entity)
		{
			this.SendPropertyChanging();
			entity.ReportablePaymentSummaryField = null;
		}
	}
}
