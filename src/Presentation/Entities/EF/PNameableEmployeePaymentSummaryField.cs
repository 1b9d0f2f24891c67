/*
 * Extends the reportable employee payment summary field with a Description and marks each new
 * instance with type 2.
 */
using VALNEVIK.Huxley.Utilities.Context;
using Microsoft.EntityFrameworkCore.Infrastructure;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace VALNEVIK.Huxley.Presentation.Entities.EF
{
	[Serializable]
	public class PNameableEmployeePaymentSummaryField : PReportableEmployeePaymentSummaryField
	{
		public PNameableEmployeePaymentSummaryField()
		{
			// Writes the inherited _Type field with the same value as
			// PNameableEmployeePaymentSummaryField_TypeId.
			_Type = 2;
		}

		public PNameableEmployeePaymentSummaryField(ILazyLoader lazyLoader, ILoadInvoker loadInvoker) : this()
		{
			// Both fields are inherited from the base class.
			_LazyLoader = lazyLoader;
			_LoadInvoker = loadInvoker;
		}

		[Mapped]
		[StringLength(255)]
		[Column("Description")]
		public String Description
		{
			get
			{
				return _Description;
			}
			set
			{
				// [StringLength(255)] is not enforced here; a value of any length is stored and
				// announced.
				if ( _Description != value )
				{
					SendPropertyChanging(); this._Description = value; SendPropertyChanged("Description");((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		#region Internal Fields
		private String _Description;
		#endregion

		[NonSerialized]
		public static Int32 PNameableEmployeePaymentSummaryField_TypeId = 2;
	}
}
