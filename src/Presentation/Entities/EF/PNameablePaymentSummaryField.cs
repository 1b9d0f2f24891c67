/*
 * Extends the standard payment summary field with a Description and a one-to-many set of nameable
 * employee fields. The set is a NotifyingHashSet given the attach and detach callbacks below.
 * Adding an employee field points its ReportablePaymentSummaryField at this object, and removing
 * it clears that reference.
 */
using VALNEVIK.Huxley.Utilities.Context;
using Microsoft.EntityFrameworkCore.Infrastructure;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace VALNEVIK.Huxley.Presentation.Entities.EF
{
	[Serializable]
	public class PNameablePaymentSummaryField : PStandardPaymentSummaryField
	{
		public PNameablePaymentSummaryField()
		{
			// The set is created here, so a new instance never has a null collection, and it is
			// handed the two callbacks that keep each child's parent reference in step.
			_NameableEmployeePaymentSummaryField = new NotifyingHashSet<PNameableEmployeePaymentSummaryField>(this, attach_NameableEmployeePaymentSummaryField, detach_NameableEmployeePaymentSummaryField);
			_Type = 2;
		}

		public PNameablePaymentSummaryField(ILazyLoader lazyLoader, ILoadInvoker loadInvoker) : this()
		{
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
				if ( _Description != value )
				{
					SendPropertyChanging(); this._Description = value; SendPropertyChanged("Description");((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		/// <summary>
		/// One to many navigation property
		/// </summary>
		[Mapped]
		public ICollection<PNameableEmployeePaymentSummaryField> NameableEmployeePaymentSummaryField
		{
			get
			{
				if(_LazyLoader != null) _LazyLoader.Load(this, "NameableEmployeePaymentSummaryField");
				if (_LoadInvoker != null) _LoadInvoker.Invoke(_NameableEmployeePaymentSummaryField);
				return _NameableEmployeePaymentSummaryField;
			}
			set
			{
				// A replacement set gets this entity's services only if it is a NotifyingHashSet;
				// any other ICollection is stored as is. No PropertyChanging or PropertyChanged
				// event is raised for the swap.
				_NameableEmployeePaymentSummaryField = value;
				(value as NotifyingHashSet<PNameableEmployeePaymentSummaryField>)?.InjectEntityServices(this as IEntityServices);
				((IEntityServices)this).ForceDetectChanges();
			}
		}

		#region Internal Fields
		private String _Description;
		#endregion

		#region Navigation Properties
		private ICollection<PNameableEmployeePaymentSummaryField> _NameableEmployeePaymentSummaryField;
		#endregion

		/// <summary>
		/// The parameter uses the base employee field type, so the callback sets the inherited
		/// ReportablePaymentSummaryField reference after this parent raises PropertyChanging.
		/// </summary>
		private void attach_NameableEmployeePaymentSummaryField(PReportableEmployeePaymentSummaryField entity)
		{
			SendPropertyChanging();
			entity.ReportablePaymentSummaryField = this;
		}

		private void detach_NameableEmployeePaymentSummaryField(PReportableEmployeePaymentSummaryField entity)
		{
			SendPropertyChanging();
			// A field removed from the set is left with no parent reference.
			entity.ReportablePaymentSummaryField = null;
		}

		/// <summary>
		/// Holds the same value 2 that the constructor writes into _Type.
		/// </summary>
		[NonSerialized]
		public static Int32 PNameablePaymentSummaryField_TypeId = 2;
	}
}
