/*
 * Represents one row linking a reportable payment summary field to a payroll category as an Entity
 * Framework Core entity, holding both foreign keys, a category type value and the two navigation
 * objects. Each scalar setter does nothing when the value is unchanged; otherwise it raises
 * PropertyChanging, stores the value, raises PropertyChanged and asks the injected change detector
 * to run. Navigation getters let the lazy loader and load invoker act before returning the field.
 * Navigation setters copy the target's RealId into the matching key field.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using VALNEVIK.Huxley.Utilities.Context;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;



namespace VALNEVIK.Huxley.Presentation.Entities.EF
{
	[Serializable()]
	[Table("ReportablePaymentSummaryFieldPayrollCategoryMap")]
	public class PReportablePaymentSummaryFieldPayrollCategoryMap : IEFPresentationEntity
	{
		/// <summary>
		/// Primary key; it is also what IEntityServices.RealId returns for this row.
		/// </summary>
		private Int32 _RecordID;
		private Byte[] _ChangeCtr;
		private Int32 _ReportablePaymentSummaryFieldId;
		private Int32 _PayrollCategoryId;
		private Int32 _PayrollCategoryType;
		private PPayrollCategory _PayrollCategory;
		private PReportablePaymentSummaryField _ReportablePaymentSummaryField;

		/// <summary>
		/// The services are NonSerialized, so a deserialized instance has none until SetServices
		/// supplies them; while they are null, the getters and setters skip every call made through
		/// them.
		/// </summary>
		[NonSerialized]
		protected ILazyLoader _LazyLoader;

		[NonSerialized]
		protected ILoadInvoker _LoadInvoker;

		[NonSerialized]
		protected IForceDetectChanges _ForceDetectChanges;

		public PReportablePaymentSummaryFieldPayrollCategoryMap()
		{
			this._PayrollCategory = null;

			this._ReportablePaymentSummaryField = null;
		}

		/// <summary>
		/// Chains to the parameterless constructor first, so the navigation fields are initialised
		/// before the services are stored. The change-detection service is not taken here and stays
		/// null until SetServices runs.
		/// </summary>
		public PReportablePaymentSummaryFieldPayrollCategoryMap(
			ILazyLoader lazyLoader,
			ILoadInvoker loadInvoker) : this()
		{
			_LazyLoader = lazyLoader;

			_LoadInvoker = loadInvoker;
		}

		[Mapped()]
		[Key()]
		[Column("RecordID")]
		public Int32 RecordID
		{
			get { return _RecordID; }
			set
			{
				if (_RecordID != value)
				{
					SendPropertyChanging(); _RecordID = value; SendPropertyChanged("RecordID");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		/// <summary>
		/// Timestamp makes EF Core treat this column as a concurrency token that it reads back from
		/// the database.
		/// </summary>
		[Mapped()]
		[Timestamp()]
		[Column("ChangeCtr")]
		public Byte[] ChangeCtr
		{
			get { return _ChangeCtr; }
			set
			{
				if (_ChangeCtr != value)
				{
					SendPropertyChanging(); _ChangeCtr = value; SendPropertyChanged("ChangeCtr");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		[Mapped()]
				[Column("ReportablePaymentSummaryFieldId")]
				public Int32 ReportablePaymentSummaryFieldId
		{
			get { return _ReportablePaymentSummaryFieldId; }
			set
			{
				if (_ReportablePaymentSummaryFieldId != value)
				{
					SendPropertyChanging(); _ReportablePaymentSummaryFieldId = value; SendPropertyChanged("ReportablePaymentSummaryFieldId");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		[Mapped()]
				[Column("PayrollCategoryId")]
				public Int32 PayrollCategoryId
		{
			get { return _PayrollCategoryId; }
			set
			{
				if (_PayrollCategoryId != value)
				{
					SendPropertyChanging(); _PayrollCategoryId = value; SendPropertyChanged("PayrollCategoryId");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		[Mapped()]
				[Column("PayrollCategoryType")]
				public Int32 PayrollCategoryType
		{
			get { return _PayrollCategoryType; }
			set
			{
				if (_PayrollCategoryType != value)
				{
					SendPropertyChanging(); _PayrollCategoryType = value; SendPropertyChanged("PayrollCategoryType");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		[Mapped()]
		public PPayrollCategory PayrollCategory
		{
			get
			{
				// Loading runs before the field is read, so the returned reference reflects
				// whatever the lazy loader filled in. With no loader, the raw field is returned
				// and may be null.
				_LazyLoader?.Load(this, "PayrollCategory");

				_LoadInvoker?.Invoke(_PayrollCategory);

				return _PayrollCategory;
			}
			set
			{
				if (!ReferenceEquals(_PayrollCategory, value))
				{
					SendPropertyChanging(); _PayrollCategory = value; SendPropertyChanged("PayrollCategory");

					// The key field is written directly, so no separate PayrollCategoryId
					// notification is raised. For example, a category whose RealId is 12 makes
					// PayrollCategoryId 12, and null makes it 0.
					if ((value) != null)
					{
						_PayrollCategoryId = ((((IEntityServices)(value)).RealId));
					}
					else
					{
						_PayrollCategoryId = 0;
					}
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		[Mapped()]
		public PReportablePaymentSummaryField ReportablePaymentSummaryField
		{
			get
			{
				_LazyLoader?.Load(this, "ReportablePaymentSummaryField");

				_LoadInvoker?.Invoke(_ReportablePaymentSummaryField);

				return _ReportablePaymentSummaryField;
			}
			set
			{
				// Unlike PayrollCategory, this setter also keeps the owner's map collection in
				// step: the old owner loses this row and the new owner gains it.
				PReportablePaymentSummaryField oldItem = _ReportablePaymentSummaryField;
				if (!ReferenceEquals(oldItem, value))
				{
					SendPropertyChanging();

					if (oldItem != null)
					{
						// The field is cleared before Remove so that, if the removal calls back
						// into this setter with null, ReferenceEquals finds no change and the
						// nested call returns instead of recursing.
						_ReportablePaymentSummaryField = null;
						oldItem.ReportablePaymentSummaryFieldPayrollCategoryMap.Remove(this);
					}
					_ReportablePaymentSummaryField = value;

					if ((value) != null)
					{
						// Add runs after the field already holds value, so a callback that sets
						// this property back to value is a no-op.
						value.ReportablePaymentSummaryFieldPayrollCategoryMap.Add(this);

						_ReportablePaymentSummaryFieldId = ((((IEntityServices)(value)).RealId));
					}
					else
					{
						_ReportablePaymentSummaryFieldId = 0;
					}

					// PropertyChanged is raised only after both the navigation field and its key
					// are updated.
					SendPropertyChanged("ReportablePaymentSummaryField");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		/// <summary>
		/// The key that related rows copy into their foreign keys; for a row not yet given a
		/// RecordID, this is the default 0.
		/// </summary>
		int IEntityServices.RealId { get { return _RecordID; } }

		#region INotifyPropertyChanging Members

		[field: NonSerialized()]
		public event PropertyChangingEventHandler PropertyChanging;

		/// <summary>
		/// One shared args object with an empty property name is reused for every PropertyChanging
		/// event, so listeners learn that something is changing but not which property.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

		protected virtual void SendPropertyChanging()
		{
			if (PropertyChanging != null)
			{
				PropertyChanging(this, emptyChangingEventArgs);
			}
		}

		#endregion

		#region INotifyPropertyChanged Members

		[field: NonSerialized()]
		public event PropertyChangedEventHandler PropertyChanged;

		protected virtual void SendPropertyChanged(String propertyName)
		{
			if (PropertyChanged != null)
			{
				PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}

		#endregion

		#region IEntityServices Members

		/// <summary>
		/// ??= keeps any service already set, for instance by the constructor, and calls a factory
		/// only when its field is null.
		/// </summary>
		void IEntityServices.SetServices(
			Func<ILazyLoader> lazyLoader,
			Func<ILoadInvoker> loadInvoker,
			Func<IForceDetectChanges> forceDetectChanges)
		{
			_LazyLoader ??= lazyLoader();

			_LoadInvoker ??= loadInvoker();

			_ForceDetectChanges ??= forceDetectChanges();
		}

		/// <summary>
		/// Afterwards, getters return their fields without loading and setters no longer trigger
		/// change detection.
		/// </summary>
		void IEntityServices.ClearServices()
		{
			_LazyLoader = null;

			_LoadInvoker = null;

			_ForceDetectChanges = null;
		}

		void IEntityServices.ForceDetectChanges()
		{
			_ForceDetectChanges?.ForceDetectChanges();
		}

		/// <summary>
		/// Writes the field directly, so no notifications are raised and ForceDetectChanges is not
		/// called.
		/// </summary>
		void IEntityServices.ResetEntityId()
		{
			_RecordID = 0;
		}

		#endregion
	}
}
