/*
 * Entity Framework Core entity for one row of EmployeePaymentTemplateLineJobAllocation, which
 * links a payment template line to a job with an optional amount. Every setter follows one
 * sequence: it skips unchanged values, raises PropertyChanging, stores the value, raises
 * PropertyChanged, then asks the attached change-detection service to rescan. The two navigation
 * getters first let the EF Core lazy loader fill the reference. The navigation setters keep the
 * foreign-key ids and the related objects' back-collections in step. Services arrive through
 * IEntityServices.SetServices and are dropped by ClearServices; until then, loading and change
 * detection do nothing.
 */
using VALNEVIK.Huxley.Utilities.Context;
using Microsoft.EntityFrameworkCore.Infrastructure;
using VALNEVIK.Huxley.API;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
#pragma warning disable 1591

namespace VALNEVIK.Huxley.Presentation.Entities.EF
{
	[Serializable]
	[Table("EmployeePaymentTemplateLineJobAllocation")]
	public class PEmployeePaymentTemplateLineJobAllocation : IEFPresentationEntity
	{
		#region Variables

		private int _RecordID;
		private byte[] _ChangeCtr;
		private int _EmployeePaymentTemplateLineId;
		private int _JobId;
		/// <summary>
		/// Null means no amount; a non-null value must fit decimal(19,6), which the Amount setter
		/// checks before storing.
		/// </summary>
		private decimal? _Amount;

		private PEmployeePaymentTemplateFinancialLine _EmployeePaymentTemplateLine;
		private PJob _Job;
		[NonSerialized]
		protected ILazyLoader _LazyLoader;
		[NonSerialized]
		protected ILoadInvoker _LoadInvoker;
		[NonSerialized]
		protected IForceDetectChanges _ForceDetectChanges;
		#endregion

		#region Constructors

		/// <summary>
		/// Leaves all three service fields null, so navigation getters just return their current
		/// fields until services are supplied.
		/// </summary>
		public PEmployeePaymentTemplateLineJobAllocation() 
		{
			_EmployeePaymentTemplateLine = null;
			_Job = null;
		}
		
		/// <summary>
		/// EF Core can inject its lazy loader through this constructor; _ForceDetectChanges stays
		/// null until SetServices runs.
		/// </summary>
		public PEmployeePaymentTemplateLineJobAllocation(ILazyLoader lazyLoader, ILoadInvoker loadInvoker)
			: this()
		{
			_LazyLoader = lazyLoader;
			_LoadInvoker = loadInvoker;
		}
		#endregion

		#region Public Properties

		[Mapped]
		[Key]
		[Column("RecordID")]
		public int RecordID 
		{ 
			get { return _RecordID; }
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
			get { return _ChangeCtr; }
			set
			{
				// This compares array references, so assigning a new array with identical bytes
				// still counts as a change and raises both events.
				if (_ChangeCtr != value) 
				{
					SendPropertyChanging();
					_ChangeCtr = value;
					SendPropertyChanged("ChangeCtr");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}
		
		[Mapped]
		[Column("EmployeePaymentTemplateLineId")]
		public int EmployeePaymentTemplateLineId 
		{ 
			get { return _EmployeePaymentTemplateLineId; }
			set
			{
				if (_EmployeePaymentTemplateLineId != value) 
				{
					SendPropertyChanging();
					_EmployeePaymentTemplateLineId = value;
					SendPropertyChanged("EmployeePaymentTemplateLineId");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}
		
		[Mapped]
		[Column("JobId")]
		public int JobId 
		{ 
			get { return _JobId; }
			set
			{
				if (_JobId != value) 
				{
					SendPropertyChanging();
					_JobId = value;
					SendPropertyChanged("JobId");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}
		
		[Mapped]
		[Column("Amount")]
		public decimal? Amount 
		{ 
			get { return _Amount; }
			set
			{
				if (_Amount != value) 
				{
					// A null amount skips the range check and is stored directly.
					if (value != null)
					{
						try
						{
							// Sending a value to SqlDecimal will throw an error if the 
							// value cannot be coerced in to the relevant precision
							System.Data.SqlTypes.SqlDecimal.ConvertToPrecScale(new System.Data.SqlTypes.SqlDecimal((decimal)value), 19, 6);
						}
						catch (Exception ex)
						{
							// Any failure in the check is rethrown as a HuxleyDataException with
							// the numeric conversion code, and the old amount stays because
							// nothing has been assigned yet. Precision 19 with scale 6 leaves 13
							// digits before the point: 9999999999999.5 passes, 10000000000000
							// throws.
							throw new HuxleyDataException(ExceptionCodes.Data_NumericConversionError, ex);
						}
					}

					SendPropertyChanging();
					// The caller's decimal is stored unchanged; the converted SqlDecimal is only a
					// check and its result is discarded.
					_Amount = value;
					SendPropertyChanged("Amount");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}
		
		[Mapped]
		public PEmployeePaymentTemplateFinancialLine EmployeePaymentTemplateLine
		{
			get
			{
				// Lets EF Core load the navigation if needed; Invoke then gets whatever the field
				// holds afterwards, which can still be null.
				_LazyLoader?.Load(this, "EmployeePaymentTemplateLine");
				_LoadInvoker?.Invoke(_EmployeePaymentTemplateLine);
				return _EmployeePaymentTemplateLine;
			}
			set
			{
				// Reference equality, so assigning the same object again raises no events and
				// touches nothing.
				var item = _EmployeePaymentTemplateLine;
				if (!object.ReferenceEquals(item, value))
				{
					SendPropertyChanging();
					if (item != null)
					{
						// The field is cleared before the old line's collection is touched, so
						// anything reached through Remove already sees this allocation detached.
						this._EmployeePaymentTemplateLine = null;
						item.EmployeePaymentTemplateLineJobAllocation.Remove(this);
					}
					this._EmployeePaymentTemplateLine = value;
					if (value != null)
					{
					    value.EmployeePaymentTemplateLineJobAllocation.Add(this);
						// The foreign key copies the new line's RealId; a line whose RecordID is
						// still 0 leaves the id at 0.
						_EmployeePaymentTemplateLineId = ((IEntityServices)value).RealId;
					}
					else
					{
						// Clearing the navigation sets the non-nullable id to 0, not null.
						_EmployeePaymentTemplateLineId = 0;
					}
					SendPropertyChanged("EmployeePaymentTemplateLine");
                    ((IEntityServices)this).ForceDetectChanges();
                }
			}
		}
		
		/// <summary>
		/// Same load, detach, attach and id-sync steps as EmployeePaymentTemplateLine, keeping
		/// JobId and the job's allocation collection in step.
		/// </summary>
		[Mapped]
		public PJob Job
		{
			get
			{
				_LazyLoader?.Load(this, "Job");
				_LoadInvoker?.Invoke(_Job);
				return _Job;
			}
			set
			{
				var item = _Job;
				if (!object.ReferenceEquals(item, value))
				{
					SendPropertyChanging();
					if (item != null)
					{
						this._Job = null;
						item.EmployeePaymentTemplateLineJobAllocation.Remove(this);
					}
					this._Job = value;
					if (value != null)
					{
					    value.EmployeePaymentTemplateLineJobAllocation.Add(this);
						_JobId = ((IEntityServices)value).RealId;
					}
					else
					{
						_JobId = 0;
					}
					SendPropertyChanged("Job");
                    ((IEntityServices)this).ForceDetectChanges();
                }
			}
		}
		
		#endregion

        #region Interfaces
        /// <summary>
        /// Other entities' navigation setters read this to fill their foreign key when this
        /// allocation is assigned to them.
        /// </summary>
        int IEntityServices.RealId
        {
            get { return _RecordID; }
        }
        #endregion

        #region Events

        /// <summary>
        /// Handlers are excluded from serialization, so a deserialized copy starts with no
        /// subscribers.
        /// </summary>
        [field: NonSerialized]
		public event PropertyChangingEventHandler PropertyChanging;
		[field: NonSerialized]
		public event PropertyChangedEventHandler PropertyChanged;

		/// <summary>
		/// One shared argument with an empty name, so PropertyChanging never says which property is
		/// about to change.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		protected virtual void SendPropertyChanging()
		{
			if (PropertyChanging != null)
			{
				PropertyChanging(this, emptyChangingEventArgs);
			}
		}

		protected virtual void SendPropertyChanged(String propertyName)
		{
			if (PropertyChanged != null)
			{
				PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
		
		/// <summary>
		/// Fills only empty slots and calls each factory only then, so a loader given to the
		/// constructor is kept.
		/// </summary>
		void IEntityServices.SetServices(Func<ILazyLoader> lazyLoader, Func<ILoadInvoker> loadInvoker, Func<IForceDetectChanges> forceDetectChanges)
		{
			if (_LazyLoader == null)
			{
				_LazyLoader = lazyLoader();
			}
			if (_LoadInvoker == null)
			{
				_LoadInvoker = loadInvoker();
			}
			if (_ForceDetectChanges == null)
			{
				_ForceDetectChanges = forceDetectChanges();
			}
		}

		/// <summary>
		/// After this, getters stop loading and setters stop triggering change detection; stored
		/// values and fields are untouched.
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
		/// Writes the field directly, so unlike the RecordID setter it raises no events and skips
		/// change detection.
		/// </summary>
		void IEntityServices.ResetEntityId()
		{
			_RecordID = 0;
		}
        #endregion
	}
}
