using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using Microsoft.EntityFrameworkCore.Infrastructure;
using VALNEVIK.Huxley.API;
using VALNEVIK.Huxley.Utilities.Context;

namespace VALNEVIK.Huxley.Presentation.Flat.Entities.EF
{
	/// <summary>
	/// Entity <see cref="PFReportableEmployeePaymentSummaryField"/> class, representing the database table <see cref="ReportableEmployeePaymentSummaryField"/>, used by EF model <see cref="PresentationFlatEntitiesEFModel"/>.
	/// </summary>
	[Serializable]
	[Table(@"ReportableEmployeePaymentSummaryField")]
	public class PFReportableEmployeePaymentSummaryField : IEFFlatPresentationEntity, IEntity, INotifyPropertyChanging, INotifyPropertyChanged, IEntityServices
	{
		int _RecordID;
		byte[] _ChangeCtr;
		int _Type;
		/// <summary>
		/// The two amounts are validated against the database column size in their setters. No
		/// other field here is range checked.
		/// </summary>
		decimal _GeneratedAmount;
		decimal _Amount;
		int _LineNumber;
		string _Description;
		int _EmployeePaymentSummaryId;
		int? _ReportablePaymentSummaryFieldId;
		PFEmployeePaymentSummary _EmployeePaymentSummary;
		PFReportablePaymentSummaryField _ReportablePaymentSummaryField;

		// Lazy Loader Service
		[NonSerialized]
		protected ILazyLoader _LazyLoader;

		// Eager Loader Service
		[NonSerialized]
		protected ILoadInvoker _LoadInvoker;

		// Force Detect Changes Service
		[NonSerialized]
		protected IForceDetectChanges _ForceDetectChanges;

		/// <summary>
		/// Parameterless constructor is required for POCO and DbContext.
		/// </summary>
		public PFReportableEmployeePaymentSummaryField()
		{
			// A new field starts with neither parent linked: EmployeePaymentSummaryId is 0 and
			// ReportablePaymentSummaryFieldId is null.
			_EmployeePaymentSummary = null;
			_ReportablePaymentSummaryField = null;
		}

		/// <summary>
		/// Constructor supporting lazy loading and eager loading.
		/// </summary>
		public PFReportableEmployeePaymentSummaryField(ILazyLoader lazyLoader, ILoadInvoker loadInvoker)
			: this()
		{
			_LazyLoader = lazyLoader;
			_LoadInvoker = loadInvoker;
		}

		/// <summary>
		/// Implements property <see cref="RecordID"/> column <b>RecordID</b> of type <b>Int32</b>.
		/// </summary>
		[Mapped]
		[Key]
		[Column(@"RecordID")]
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
					SendPropertyChanged(@"RecordID");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		/// <summary>
		/// Implements property <see cref="ChangeCtr"/> column <b>ChangeCtr</b> of type <b>Byte[]</b>.
		/// </summary>
		[Mapped]
		[Timestamp]
		[Column(@"ChangeCtr")]
		public byte[] ChangeCtr
		{
			get
			{
				return _ChangeCtr;
			}
			set
			{
				if (_ChangeCtr != value)
				{
					SendPropertyChanging();
					_ChangeCtr = value;
					SendPropertyChanged(@"ChangeCtr");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		/// <summary>
		/// Implements property <see cref="Type"/> column <b>Type</b> of type <b>Int32</b>.
		/// </summary>
		[Mapped]
		[Column(@"Type")]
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
					SendPropertyChanged(@"Type");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		/// <summary>
		/// Implements property <see cref="GeneratedAmount"/> column <b>GeneratedAmount</b> of type <b>Decimal</b>.
		/// </summary>
		[Mapped]
		[Column(@"GeneratedAmount")]
		public decimal GeneratedAmount
		{
			get
			{
				return _GeneratedAmount;
			}
			set
			{
				if (_GeneratedAmount != value)
				{
					try
					{
						// The value must fit decimal(19,6), which allows at most 13 digits before
						// the point. For example, 9,999,999,999,999.5 fits, but 10,000,000,000,000
						// throws. The converted result is discarded, and the value stored is the
						// one passed in.
						System.Data.SqlTypes.SqlDecimal.ConvertToPrecScale(new System.Data.SqlTypes.SqlDecimal(value), 19, 6);
					}
					catch (Exception ex)
					{
						// Any conversion failure becomes a HuxleyDataException with the
						// decimal-overflow code.
						throw new HuxleyDataException(ExceptionCodes.DatabaseDecimalOverflow, ex);
					}
					// Validation runs before any notification, so a rejected value leaves the
					// field unchanged and raises no events.
					SendPropertyChanging();
					_GeneratedAmount = value;
					SendPropertyChanged(@"GeneratedAmount");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		/// <summary>
		/// Implements property <see cref="Amount"/> column <b>Amount</b> of type <b>Decimal</b>.
		/// </summary>
		[Mapped]
		[Column(@"Amount")]
		public decimal Amount
		{
			get
			{
				return _Amount;
			}
			set
			{
				if (_Amount != value)
				{
					try
					{
						// The same decimal(19,6) check as GeneratedAmount. An amount of 10^13 or
						// more, in either sign, is rejected before anything changes.
						System.Data.SqlTypes.SqlDecimal.ConvertToPrecScale(new System.Data.SqlTypes.SqlDecimal(value), 19, 6);
					}
					catch (Exception ex)
					{
						throw new HuxleyDataException(ExceptionCodes.DatabaseDecimalOverflow, ex);
					}
					// This is reached only after the range check passes.
					SendPropertyChanging();
					_Amount = value;
					SendPropertyChanged(@"Amount");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		/// <summary>
		/// Implements property <see cref="LineNumber"/> column <b>LineNumber</b> of type <b>Int32</b>.
		/// </summary>
		[Mapped]
		[Column(@"LineNumber")]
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
					SendPropertyChanged(@"LineNumber");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		/// <summary>
		/// Implements property <see cref="Description"/> column <b>Description</b> of type <b>String</b>.
		/// </summary>
		[Mapped]
		[StringLength(255)]
		[Column(@"Description")]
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
					SendPropertyChanged(@"Description");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		/// <summary>
		/// Implements property <see cref="EmployeePaymentSummaryId"/> column <b>EmployeePaymentSummaryId</b> of type <b>Int32</b>.
		/// </summary>
		[Mapped]
		[Column(@"EmployeePaymentSummaryId")]
		public int EmployeePaymentSummaryId
		{
			get
			{
				return _EmployeePaymentSummaryId;
			}
			set
			{
				// Changing the id alone does not move the entity between parents' collections, and
				// it does not reset the EmployeePaymentSummary navigation.
				if (_EmployeePaymentSummaryId != value)
				{
					SendPropertyChanging();
					_EmployeePaymentSummaryId = value;
					SendPropertyChanged(@"EmployeePaymentSummaryId");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		/// <summary>
		/// Implements property <see cref="ReportablePaymentSummaryFieldId"/> column <b>ReportablePaymentSummaryFieldId</b> of type <b>Int32</b>.
		/// </summary>
		[Mapped]
		[Column(@"ReportablePaymentSummaryFieldId")]
		public int? ReportablePaymentSummaryFieldId
		{
			get
			{
				return _ReportablePaymentSummaryFieldId;
			}
			set
			{
				// Null means no linked field. This matches the navigation setter, which writes
				// null when the link is cleared.
				if (_ReportablePaymentSummaryFieldId != value)
				{
					SendPropertyChanging();
					_ReportablePaymentSummaryFieldId = value;
					SendPropertyChanged(@"ReportablePaymentSummaryFieldId");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		/// <summary>
		/// Property <see cref="EmployeePaymentSummary"/> represented by EF navigation <b>Employeepaymentsummary_Reportableemployeepaymentsummaryfield</b> which is a (1:m) relation towards <see cref="PFEmployeePaymentSummary"/> model class.<br/>
		/// Opposite navigation <see cref="PFEmployeePaymentSummary.ReportableEmployeePaymentSummaryField"/> exists.<br/>
		/// Loading pattern: <b>Lazy</b>.<br/>
		/// Delete reaction: <b>Cascade</b>. (When deleting the opposite of this <see cref="PFReportableEmployeePaymentSummaryField"/> through <see cref="PFEmployeePaymentSummary.ReportableEmployeePaymentSummaryField"/>, all referring <see cref="PFReportableEmployeePaymentSummaryField"/> will also be deleted.)
		/// </summary>
		[Mapped]
		public PFEmployeePaymentSummary EmployeePaymentSummary
		{
			get
			{
				if (_LazyLoader != null)
					_LazyLoader.Load(this, @"EmployeePaymentSummary");
				if (_LoadInvoker != null)
					_LoadInvoker.Invoke(_EmployeePaymentSummary);
				return _EmployeePaymentSummary;
			}
			set
			{
				// Same order as the other link setters. The old parent's collection is updated
				// first, then the new parent's, then the id is copied.
				PFEmployeePaymentSummary oldValue = _EmployeePaymentSummary;
				if (oldValue != value)
				{
					SendPropertyChanging();
					if (oldValue != null)
					{
						// Clearing the field before Remove means that, if the parent's collection
						// sets this navigation back to null, the setter finds no change.
						_EmployeePaymentSummary = null;
						oldValue.ReportableEmployeePaymentSummaryField.Remove(this);
					}
					// Storing the new parent before Add means a collection callback that sets this
					// navigation again finds no change.
					_EmployeePaymentSummary = value;
					if (value != null)
					{
						value.ReportableEmployeePaymentSummaryField.Add(this);
						// The id is copied from the parent's RecordID at link time. An unsaved
						// parent gives 0.
						_EmployeePaymentSummaryId = ((IEntityServices)value).RealId;
					}
					else
					{
						// EmployeePaymentSummaryId is a non-nullable int, so unlinking writes 0.
						_EmployeePaymentSummaryId = 0;
					}
					SendPropertyChanged(@"EmployeePaymentSummary");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		/// <summary>
		/// Property <see cref="ReportablePaymentSummaryField"/> represented by EF navigation <b>Reportablepaymentsummaryfield_Reportableemployeepaymentsummaryfield</b> which is a (1:m) relation towards <see cref="PFReportablePaymentSummaryField"/> model class.<br/>
		/// Opposite navigation <see cref="PFReportablePaymentSummaryField.ReportableEmployeePaymentSummaryField"/> exists.<br/>
		/// Loading pattern: <b>Lazy</b>.<br/>
		/// Delete reaction: <b>Cascade</b>. (When deleting the opposite of this <see cref="PFReportableEmployeePaymentSummaryField"/> through <see cref="PFReportablePaymentSummaryField.ReportableEmployeePaymentSummaryField"/>, all referring <see cref="PFReportableEmployeePaymentSummaryField"/> will also be deleted.)
		/// </summary>
		[Mapped]
		public PFReportablePaymentSummaryField ReportablePaymentSummaryField
		{
			get
			{
				if (_LazyLoader != null)
					_LazyLoader.Load(this, @"ReportablePaymentSummaryField");
				if (_LoadInvoker != null)
					_LoadInvoker.Invoke(_ReportablePaymentSummaryField);
				return _ReportablePaymentSummaryField;
			}
			set
			{
				// Same link order as EmployeePaymentSummary. The old side is detached first, then
				// the new side is attached, then the id is copied.
				PFReportablePaymentSummaryField oldValue = _ReportablePaymentSummaryField;
				if (oldValue != value)
				{
					SendPropertyChanging();
					if (oldValue != null)
					{
						_ReportablePaymentSummaryField = null;
						oldValue.ReportableEmployeePaymentSummaryField.Remove(this);
					}
					_ReportablePaymentSummaryField = value;
					if (value != null)
					{
						value.ReportableEmployeePaymentSummaryField.Add(this);
						// The id is copied at link time. If the parent is unsaved, the id is 0
						// rather than null.
						_ReportablePaymentSummaryFieldId = ((IEntityServices)value).RealId;
					}
					else
					{
						// The foreign key is nullable, so unlinking writes null, unlike
						// EmployeePaymentSummaryId, which drops to 0.
						_ReportablePaymentSummaryFieldId = null;
					}
					SendPropertyChanged(@"ReportablePaymentSummaryField");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		#region IEntityServices Implementation

		int IEntityServices.RealId
		{
			get
			{
				return _RecordID;
			}
		}

		#region PropertyChanging aspect

		[NonSerialized]
		static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(string.Empty);
		
		/// <summary>
		/// Event implementing <see cref="INotifyPropertyChanging"/>.
		/// </summary>
		[field: NonSerialized]
		public event PropertyChangingEventHandler PropertyChanging;
		
		/// <summary>
		/// Event handler for implementing <see cref="INotifyPropertyChanging"/>.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			if (PropertyChanging != null)
			{
				PropertyChanging(this, emptyChangingEventArgs);
			}
		}

		#endregion PropertyChanging aspect
		#region PropertyChanged incl. ForceDetectChanges aspect

		/// <summary>
		/// Event implementing <see cref="INotifyPropertyChanged"/>.
		/// </summary>
		[field: NonSerialized]
		public event PropertyChangedEventHandler PropertyChanged;
		
		/// <summary>
		/// Event handler for implementing <see cref="INotifyPropertyChanged"/>.
		/// </summary>
		protected virtual void SendPropertyChanged(string propertyName)
		{
			if (PropertyChanged != null)
			{
				PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}

		#endregion PropertyChanging incl. ForceDetectChanges aspect

		#region SetServices aspect
		
		/// <summary>
		/// Only null slots are filled. Constructor-supplied loaders stay, and their factories are
		/// not called.
		/// </summary>
		void IEntityServices.SetServices(Func<ILazyLoader> lazyLoader, Func<ILoadInvoker> loadInvoker, Func<IForceDetectChanges> forceDetectChanges)
		{
			// Lazy Loader
			if (_LazyLoader == null)
				_LazyLoader = lazyLoader();

			// Eager Loader
			if (_LoadInvoker == null)
				_LoadInvoker = loadInvoker();

			// Force Detect Changes
			if (_ForceDetectChanges == null)
				_ForceDetectChanges = forceDetectChanges();
		}

		void IEntityServices.ClearServices()
		{
			_LazyLoader = null;
			_LoadInvoker = null;
			_ForceDetectChanges = null;
		}

		void IEntityServices.ForceDetectChanges()
		{
			if (_ForceDetectChanges != null)
				_ForceDetectChanges.ForceDetectChanges();
		}

		/// <summary>
		/// Writes the field directly, so no change events fire and no change detection is forced.
		/// </summary>
		void IEntityServices.ResetEntityId()
		{
			_RecordID = 0;
		}

		#endregion SetServices aspect

		#endregion IEntityServices Implementation

	}
}
