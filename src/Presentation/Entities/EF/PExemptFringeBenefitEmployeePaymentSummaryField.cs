/*
 * Subclass of PReportableEmployeePaymentSummaryField that adds no columns. It only writes
 * discriminator 5 into the inherited _Type and assigns the inherited loader and invoker, so all
 * mapped behaviour comes from the base.
 */
using System;

using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

using VALNEVIK.Huxley.API;
using VALNEVIK.Huxley.Utilities.Context;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;

namespace VALNEVIK.Huxley.Presentation.Entities.EF
{
	[Serializable]
	public class PExemptFringeBenefitEmployeePaymentSummaryField : PReportableEmployeePaymentSummaryField
	{
		[NonSerialized]
		public static int PExemptFringeBenefitEmployeePaymentSummaryField_TypeId = 5;



		public PExemptFringeBenefitEmployeePaymentSummaryField()
		{
			_Type = PExemptFringeBenefitEmployeePaymentSummaryField_TypeId;
		}

		public PExemptFringeBenefitEmployeePaymentSummaryField(ILazyLoader lazyLoader, ILoadInvoker loadInvoker)
			: this()
		{
			this._LazyLoader = lazyLoader;
			this._LoadInvoker = loadInvoker;
		}











	}
}
