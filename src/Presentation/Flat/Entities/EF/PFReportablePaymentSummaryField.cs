/*
 * Entity Framework entity for the ReportablePaymentSummaryField table: a field's name,
 * descriptions, type and line number, a foreign key to a data template, and two child collections.
 * Every scalar setter skips unchanged values, raises PropertyChanging, stores the value, raises
 * PropertyChanged, then forces change detection. The template reference and the child collections
 * are kept in step from both sides, through the reference setter and through attach and detach
 * callbacks. Loader and change-detection services come from the constructor or SetServices and are
 * dropped by ClearServices.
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
	/// <summary>
	/// The service fields and event fields are non-serialized, so a deserialized copy has no
	/// loaders or listeners until SetServices runs.
	/// </summary>
	[Serializable]
	[Table("ReportablePaymentSummaryField")]
	public class PFReportablePaymentSummaryField : IEFFlatPresentationEntity
	{
		private int _RecordID;
		private byte[] _ChangeCtr;
		private int _Type;
		private string _Name;
		private string _GeneratedDescription;
		private int _LineNumber;
		private string _Description;
		private int _ElectronicReportingSpecificationDataTemplateId;
		private PFElectronicReportingSpecificationDataTemplate _ElectronicReportingSpecificationDataTemplate;
		private ICollection<PFReportablePaymentSummaryFieldPayrollCategoryMap> _ReportablePaymentSummaryFieldPayrollCategoryMap;
		private ICollection<PFReportableEmployeePaymentSummaryField> _ReportableEmployeePaymentSummaryField;

		public PFReportablePaymentSummaryField()
		{
			_ElectronicReportingSpecificationDataTemplate = null;
			// Each collection gets this owner plus the attach and detach methods below as
			// callbacks; those callbacks set the child's back-reference, whose setter then fills
			// the child's foreign key.
			_ReportablePaymentSummaryFieldPayrollCategoryMap =
				new Utilities.Context.NotifyingHashSet<PFReportablePaymentSummaryFieldPayrollCategoryMap>(this, attach_ReportablePaymentSummaryFieldPayrollCategoryMap, detach_ReportablePaymentSummaryFieldPayrollCategoryMap);
			_ReportableEmployeePaymentSummaryField = new Utilities.Context.NotifyingHashSet<PFReportableEmployeePaymentSummaryField>(this, attach_ReportableEmployeePaymentSummaryField, detach_ReportableEmployeePaymentSummaryField);
		}

		/// <summary>
		/// While these are null, navigation getters just return the backing field and setters skip
		/// forced change detection.
		/// </summary>
		[NonSerialized]
		protected ILazyLoader _LazyLoader;
		[NonSerialized]
		protected ILoadInvoker _LoadInvoker;
		[NonSerialized]
		protected IForceDetectChanges _ForceDetectChanges;

		/// <summary>
		/// Sets only the two loaders; change detection stays null until SetServices, which keeps
		/// these non-null values.
		/// </summary>
		public PFReportablePaymentSummaryField(ILazyLoader lazyLoader, ILoadInvoker loadInvoker)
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
				// Assigning the current value raises no events and forces no change detection.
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
				// The byte array is compared by reference, so a new array with identical bytes
				// still counts as a change.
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
		[Column("Type")]
		public int Type
		{
			get
			{
				return _Type;
			}
			set
			{
				if (_Type != value)
				{
					SendPropertyChanging();
					_Type = value;
					SendPropertyChanged("Type");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		[Mapped]
		[StringLength(255)]
		[Column("Name")]
		public string Name
		{
			get
			{
				return _Name;
			}
			set
			{
				if (_Name != value)
				{
					SendPropertyChanging();
					_Name = value;
					SendPropertyChanged("Name");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		[Mapped]
		[StringLength(255)]
		[Column("GeneratedDescription")]
		public string GeneratedDescription
		{
			get
			{
				return _GeneratedDescription;
			}
			set
			{
				if (_GeneratedDescription != value)
				{
					SendPropertyChanging();
					_GeneratedDescription = value;
					SendPropertyChanged("GeneratedDescription");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		[Mapped]
		[Column("LineNumber")]
		public int LineNumber
		{
			get
			{
				return _LineNumber;
			}
			set
			{
				if (_LineNumber != value)
				{
					SendPropertyChanging();
					_LineNumber = value;
					SendPropertyChanged("LineNumber");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		[Mapped]
		[StringLength(255)]
		[Column("Description")]
		public string Description
		{
			get
			{
				return _Description;
			}
			set
			{
				if (_Description != value)
				{
					SendPropertyChanging();
					_Description = value;
					SendPropertyChanged("Description");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		/// <summary>
		/// The template reference setter writes the backing field directly, so changing the
		/// reference raises no separate event for this id.
		/// </summary>
		[Mapped]
		[Column("ElectronicReportingSpecificationDataTemplateId")]
		public int ElectronicReportingSpecificationDataTemplateId
		{
			get
			{
				return _ElectronicReportingSpecificationDataTemplateId;
			}
			set
			{
				if (_ElectronicReportingSpecificationDataTemplateId != value)
				{
					SendPropertyChanging();
					_ElectronicReportingSpecificationDataTemplateId = value;
					SendPropertyChanged("ElectronicReportingSpecificationDataTemplateId");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		#region Navigation Properties
		[Mapped]
		public PFElectronicReportingSpecificationDataTemplate ElectronicReportingSpecificationDataTemplate
		{
			get
			{
				// The lazy loader fills the reference if needed, then the load invoker sees the
				// field before it is returned.
				_LazyLoader?.Load(this, nameof(ElectronicReportingSpecificationDataTemplate));
				_LoadInvoker?.Invoke(_ElectronicReportingSpecificationDataTemplate);
				return _ElectronicReportingSpecificationDataTemplate;
			}
			set
			{
				PFElectronicReportingSpecificationDataTemplate current = _ElectronicReportingSpecificationDataTemplate;
				if (!ReferenceEquals(current, value))
				{
					SendPropertyChanging();
					if (current != null)
					{
						// The field is cleared before Remove so that, if a detach callback assigns
						// null back to this property, the reference check finds null already
						// stored and returns.
						_ElectronicReportingSpecificationDataTemplate = null;
						current.ReportablePaymentSummaryField.Remove(this);
					}
					// Stored before Add, so an attach callback assigning this same template again
					// stops at the reference check.
					_ElectronicReportingSpecificationDataTemplate = value;
					if (value != null)
					{
						value.ReportablePaymentSummaryField.Add(this);
						// The key copies the template's RecordID through RealId, e.g. RecordID 42
						// gives 42; a template with RecordID 0 gives the same 0 as clearing the
						// reference.
						_ElectronicReportingSpecificationDataTemplateId = ((IEntityServices)value).RealId;
					}
					else
					{
						_ElectronicReportingSpecificationDataTemplateId = 0;
					}
					SendPropertyChanged("ElectronicReportingSpecificationDataTemplate");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		[Mapped]
		public ICollection<PFReportablePaymentSummaryFieldPayrollCategoryMap> ReportablePaymentSummaryFieldPayrollCategoryMap
		{
			get
			{
				_LazyLoader?.Load(this, nameof(ReportablePaymentSummaryFieldPayrollCategoryMap));
				_LoadInvoker?.Invoke(_ReportablePaymentSummaryFieldPayrollCategoryMap);
				return _ReportablePaymentSummaryFieldPayrollCategoryMap;
			}
			set
			{
				// A NotifyingHashSet is handed this entity through InjectEntityServices, while any
				// other ICollection is stored without callbacks. This setter raises neither
				// changing nor changed events.
				_ReportablePaymentSummaryFieldPayrollCategoryMap = value;
				(value as Utilities.Context.NotifyingHashSet<PFReportablePaymentSummaryFieldPayrollCategoryMap>)?.InjectEntityServices(this);
				((IEntityServices)this).ForceDetectChanges();
			}
		}

		[Mapped]
		public ICollection<PFReportableEmployeePaymentSummaryField> ReportableEmployeePaymentSummaryField
		{
			get
			{
				_LazyLoader?.Load(this, nameof(ReportableEmployeePaymentSummaryField));
				_LoadInvoker?.Invoke(_ReportableEmployeePaymentSummaryField);
				return _ReportableEmployeePaymentSummaryField;
			}
			set
			{
				_ReportableEmployeePaymentSummaryField = value;
				(value as Utilities.Context.NotifyingHashSet<PFReportableEmployeePaymentSummaryField>)?.InjectEntityServices(this);
				((IEntityServices)this).ForceDetectChanges();
			}
		}
		#endregion Navigation Properties
		#endregion Properties

		/// <summary>
		/// Other entities' reference setters read this value and copy it into their foreign-key
		/// fields.
		/// </summary>
		int IEntityServices.RealId { get => _RecordID; }

		#region INotifyPropertyChanged

		[field: NonSerialized]
		public event PropertyChangingEventHandler PropertyChanging;
		/// <summary>
		/// Every changing notification shares one static args object with an empty property name,
		/// so handlers cannot tell which property is changing.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			if (PropertyChanging != null)
			{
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

		/// <summary>
		/// Attach callback: raises this entity's changing event, then points the child here, so the
		/// child's setter copies this RecordID into its key.
		/// </summary>
		private void attach_ReportablePaymentSummaryFieldPayrollCategoryMap(PFReportablePaymentSummaryFieldPayrollCategoryMap entity)
		{
			SendPropertyChanging();
			entity.ReportablePaymentSummaryField = this;
		}

		/// <summary>
		/// Detach callback: the child's setter then resets its ReportablePaymentSummaryFieldId to
		/// 0.
		/// </summary>
		private void detach_ReportablePaymentSummaryFieldPayrollCategoryMap(PFReportablePaymentSummaryFieldPayrollCategoryMap entity)
		{
			SendPropertyChanging();
			entity.ReportablePaymentSummaryField = null;
		}

		private void attach_ReportableEmployeePaymentSummaryField(PFReportableEmployeePaymentSummaryField entity)
		{
			SendPropertyChanging();
			entity.ReportablePaymentSummaryField = this;
		}

		private void detach_ReportableEmployeePaymentSummaryField(PFReportableEmployeePaymentSummaryField entity)
		{
			SendPropertyChanging();
			entity.ReportablePaymentSummaryField = null;
		}
		#endregion

		/// <summary>
		/// Only null slots are filled, so loaders given to the constructor survive and a factory is
		/// called only when its slot is empty.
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
		/// Afterwards getters are plain field reads and setters force no change detection.
		/// </summary>
		void IEntityServices.ClearServices()
		{
			_LazyLoader = null;
			_LoadInvoker = null;
			_ForceDetectChanges = null;
		}

		/// <summary>
		/// Does nothing without a service, so setters can call it unconditionally.
		/// </summary>
		void IEntityServices.ForceDetectChanges()
		{
			if (_ForceDetectChanges != null)
			{
				_ForceDetectChanges.ForceDetectChanges();
			}
		}

		/// <summary>
		/// Zeroes the key directly, with no events and no forced change detection.
		/// </summary>
		void IEntityServices.ResetEntityId()
		{
			_RecordID = 0;
		}
	}
}
