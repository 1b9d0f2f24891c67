/*
 * Entity Framework entity for the ReportablePaymentSummaryFieldPayrollCategoryMap table, linking
 * one ReportablePaymentSummaryField to one PFPayrollCategory by two foreign keys, plus a
 * PayrollCategoryType value. Scalar setters skip unchanged values, raise changing and changed
 * events, and force change detection. The two reference setters also move this row between the
 * parents' collections and copy the parent's RealId into the matching key. It is the child that
 * the summary field's attach and detach callbacks assign.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata;
using Microsoft.EntityFrameworkCore.Infrastructure;
using VALNEVIK.Huxley.Utilities.Context;

namespace VALNEVIK.Huxley.Presentation.Flat.Entities.EF
{
	[Serializable]
	[Table("ReportablePaymentSummaryFieldPayrollCategoryMap")]
	public class PFReportablePaymentSummaryFieldPayrollCategoryMap : IEFFlatPresentationEntity
	{
		private int _RecordID;
		private byte[] _ChangeCtr;
		private int _PayrollCategoryType;
		private int _ReportablePaymentSummaryFieldId;
		private int _PayrollCategoryId;
		private PFReportablePaymentSummaryField _ReportablePaymentSummaryField;
		private PFPayrollCategory _PayrollCategory;

		/// <summary>
		/// This entity owns no collections, so the constructor only clears the two references.
		/// </summary>
		public PFReportablePaymentSummaryFieldPayrollCategoryMap()
		{
			_ReportablePaymentSummaryField = null;
			_PayrollCategory = null;
		}

		[NonSerialized]
		protected ILazyLoader _LazyLoader;
		[NonSerialized]
		protected ILoadInvoker _LoadInvoker;
		[NonSerialized]
		protected IForceDetectChanges _ForceDetectChanges;

		/// <summary>
		/// Fills the two loaders; change detection stays null until SetServices.
		/// </summary>
		public PFReportablePaymentSummaryFieldPayrollCategoryMap(ILazyLoader lazyLoader, ILoadInvoker loadInvoker)
			: this()
		{
			_LazyLoader = lazyLoader;
			_LoadInvoker = loadInvoker;
		}

		#region Properties
		[Mapped]
		[Key]
		[Column("RecordID")]
		public int RecordID
		{
			get
			{
				return _RecordID;
			}
			set
			{
				if (_RecordID != value)
				{
					SendPropertyChanging();
					_RecordID = value;
					SendPropertyChanged("RecordID");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		[Mapped]
		[Timestamp]
		[Column("ChangeCtr")]
		public byte[] ChangeCtr
		{
			get
			{
				return _ChangeCtr;
			}
			set
			{
				// Reference comparison of the row-version array: a fresh array with equal bytes
				// still raises events.
				if(_ChangeCtr != value)
				{
					SendPropertyChanging();
					_ChangeCtr = value;
					SendPropertyChanged("ChangeCtr");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		[Mapped]
		[Column("PayrollCategoryType")]
		public int PayrollCategoryType
		{
			get
			{
				return _PayrollCategoryType;
			}
			set
			{
				if (_PayrollCategoryType != value)
				{
					SendPropertyChanging();
					_PayrollCategoryType = value;
					SendPropertyChanged("PayrollCategoryType");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		/// <summary>
		/// The reference setter writes this key's backing field directly, bypassing these events;
		/// setting the id here leaves the loaded reference object unchanged.
		/// </summary>
		[Mapped]
		[Column("ReportablePaymentSummaryFieldId")]
		public int ReportablePaymentSummaryFieldId
		{
			get
			{
				return _ReportablePaymentSummaryFieldId;
			}
			set
			{
				if (_ReportablePaymentSummaryFieldId != value)
				{
					SendPropertyChanging();
					_ReportablePaymentSummaryFieldId = value;
					SendPropertyChanged("ReportablePaymentSummaryFieldId");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		[Mapped]
		[Column("PayrollCategoryId")]
		public int PayrollCategoryId
		{
			get
			{
				return _PayrollCategoryId;
			}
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

		#region Navigation Properties
		[Mapped]
		public PFReportablePaymentSummaryField ReportablePaymentSummaryField
		{
			get
			{
				// Lazy loading runs first so the reference is populated before the load invoker
				// and the caller see it.
				_LazyLoader?.Load(this, nameof(ReportablePaymentSummaryField));
				_LoadInvoker?.Invoke(_ReportablePaymentSummaryField);
				return _ReportablePaymentSummaryField;
			}
			set
			{
				PFReportablePaymentSummaryField current = _ReportablePaymentSummaryField;
				if (!ReferenceEquals(current, value))
				{
					SendPropertyChanging();
					if (current != null)
					{
						// Clearing the field before Remove lets the old parent's detach callback,
						// which assigns null here, find null already stored and return without
						// recursion.
						_ReportablePaymentSummaryField = null;
						current.ReportablePaymentSummaryFieldPayrollCategoryMap.Remove(this);
					}
					// Stored before Add, so if Add fires the parent's attach callback, its
					// reassignment of the same parent stops at the reference check.
					_ReportablePaymentSummaryField = value;
					if (value != null)
					{
						value.ReportablePaymentSummaryFieldPayrollCategoryMap.Add(this);
						// The key mirrors the parent's RecordID, e.g. parent 7 gives 7; clearing
						// the reference resets the key to 0.
						_ReportablePaymentSummaryFieldId = ((IEntityServices)value).RealId;
					}
					else
					{
						_ReportablePaymentSummaryFieldId = 0;
					}
					SendPropertyChanged("ReportablePaymentSummaryField");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		[Mapped]
		public PFPayrollCategory PayrollCategory
		{
			get
			{
				_LazyLoader?.Load(this, nameof(PayrollCategory));
				_LoadInvoker?.Invoke(_PayrollCategory);
				return _PayrollCategory;
			}
			set
			{
				// Same sequence for the payroll category, keeping the category's collection of map
				// rows in step with this reference.
				PFPayrollCategory current = _PayrollCategory;
				if (!ReferenceEquals(current, value))
				{
					SendPropertyChanging();
					if (current != null)
					{
						_PayrollCategory = null;
						current.ReportablePaymentSummaryFieldPayrollCategoryMap.Remove(this);
					}
					_PayrollCategory = value;
					if (value != null)
					{
						value.ReportablePaymentSummaryFieldPayrollCategoryMap.Add(this);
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
		#endregion Navigation Properties
		#endregion Properties

		int IEntityServices.RealId { get => _RecordID; }

		#region INotifyPropertyChanged

		[field: NonSerialized]
		public event PropertyChangingEventHandler PropertyChanging;
		protected virtual void SendPropertyChanging()
		{
			if (PropertyChanging != null)
			{
				// Shared empty-name args: handlers learn a change is coming but not which
				// property.
				PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		private static PropertyChangingEventArgs emptyChangingEventArgs =
			new PropertyChangingEventArgs(string.Empty);

		[field: NonSerialized]
		public event PropertyChangedEventHandler PropertyChanged;
		protected virtual void SendPropertyChanged(string propertyName)
		{
			if (PropertyChanged != null)
			{
				PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
		#endregion

		/// <summary>
		/// Only empty slots are filled, so constructor-supplied loaders are kept.
		/// </summary>
		void IEntityServices.SetServices(Func<ILazyLoader> lazyLoader, Func<ILoadInvoker> loadInvoker, Func<IForceDetectChanges> forceDetectChanges)
		{
			if (_LazyLoader is null)
			{
				_LazyLoader = lazyLoader();
			}
			if (_LoadInvoker is null)
			{
				_LoadInvoker = loadInvoker();
			}
			if (_ForceDetectChanges is null)
			{
				_ForceDetectChanges = forceDetectChanges();
			}
		}

		/// <summary>
		/// After this, getters do no loading and setters force no change detection.
		/// </summary>
		void IEntityServices.ClearServices()
		{
			_LazyLoader = null;
			_LoadInvoker = null;
			_ForceDetectChanges = null;
		}

		void IEntityServices.ForceDetectChanges()
		{
			if (_ForceDetectChanges != null)
			{
				_ForceDetectChanges.ForceDetectChanges();
			}
		}

		/// <summary>
		/// Sets the key to 0 without events or change detection.
		/// </summary>
		void IEntityServices.ResetEntityId()
		{
			_RecordID = 0;
		}
	}
}
