/*
 * Subclass of PReportablePaymentSummaryField for discriminator 5 that owns a collection of exempt
 * fringe benefit employee fields. The constructor builds the collection as a NotifyingHashSet with
 * two callbacks. Adding an employee field raises PropertyChanging on this entity and sets that
 * field's ReportablePaymentSummaryField to this instance. Removing one raises PropertyChanging and
 * sets it to null.
 */
using System;
using System.Collections.Generic;

using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

using VALNEVIK.Huxley.API;
using VALNEVIK.Huxley.Utilities.Context;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;

namespace VALNEVIK.Huxley.Presentation.Entities.EF
{
	[Serializable]
	public class PExemptFringeBenefitPaymentSummaryField : PReportablePaymentSummaryField
	{
		private ICollection<PExemptFringeBenefitEmployeePaymentSummaryField> _ExemptFringeBenefitEmployeePaymentSummaryField;

		[NonSerialized]
		public static int PExemptFringeBenefitPaymentSummaryField_TypeId = 5;



		public PExemptFringeBenefitPaymentSummaryField()
		{
			_ExemptFringeBenefitEmployeePaymentSummaryField = new NotifyingHashSet<PExemptFringeBenefitEmployeePaymentSummaryField>((IEntityServices)this, attach_ExemptFringeBenefitEmployeePaymentSummaryField, detach_ExemptFringeBenefitEmployeePaymentSummaryField);
			_Type = PExemptFringeBenefitPaymentSummaryField_TypeId;
		}

		public PExemptFringeBenefitPaymentSummaryField(ILazyLoader lazyLoader, ILoadInvoker loadInvoker)
			: this()
		{
			this._LazyLoader = lazyLoader;
			this._LoadInvoker = loadInvoker;
		}



		[Mapped]
		public ICollection<PExemptFringeBenefitEmployeePaymentSummaryField> ExemptFringeBenefitEmployeePaymentSummaryField
		{
			get
			{
				// Each read asks the loader to fill the collection, then passes it to the invoker
				// before returning it.
				if (_LazyLoader != null)
				{
					_LazyLoader.Load(this, "ExemptFringeBenefitEmployeePaymentSummaryField");
				}
				if (_LoadInvoker != null)
				{
					_LoadInvoker.Invoke(_ExemptFringeBenefitEmployeePaymentSummaryField);
				}
				return _ExemptFringeBenefitEmployeePaymentSummaryField;
			}
			set
			{
				// A replacement is given this entity's services only if it is a NotifyingHashSet;
				// any other collection is stored as it is. Change detection runs on every
				// assignment, even when the same collection is assigned again.
				_ExemptFringeBenefitEmployeePaymentSummaryField = value;
				(value as NotifyingHashSet<PExemptFringeBenefitEmployeePaymentSummaryField>)?.InjectEntityServices((IEntityServices)this);
				((IEntityServices)this).ForceDetectChanges();
			}
		}


		private void attach_ExemptFringeBenefitEmployeePaymentSummaryField(PReportableEmployeePaymentSummaryField entity)
		{
			SendPropertyChanging();
			entity.ReportablePaymentSummaryField = this;
		}

		private void detach_ExemptFringeBenefitEmployeePaymentSummaryField(PReportableEmployeePaymentSummaryField entity)
		{
			SendPropertyChanging();
			entity.ReportablePaymentSummaryField = null;
		}




	}
}
