/*
 * Entity Framework Core entity for one row of EmployeePaymentTemplateTimeAllocation, tying a
 * payment template to hours paid from an optional timesheet entry and an optional activity slip.
 * Each setter skips unchanged values, raises PropertyChanging, stores, raises PropertyChanged and
 * then requests change detection. The three navigation getters first let the EF Core lazy loader
 * fill the field. The navigation setters move this allocation between the related objects'
 * collections and keep the matching id in step. Services arrive through
 * IEntityServices.SetServices and are removed by ClearServices; without them, loading and change
 * detection are skipped.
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
	[Table("EmployeePaymentTemplateTimeAllocation")]
	public class PEmployeePaymentTemplateTimeAllocation : IEFPresentationEntity
	{
		#region Variables

		private int _RecordID;
		private byte[] _ChangeCtr;
		private int _EmployeePaymentTemplateId;
		/// <summary>
		/// Nullable because the timesheet link is optional; it is set by the TimesheetEntry
		/// navigation, whose spelling differs from this id's.
		/// </summary>
		private int? _TimeSheetId;
		/// <summary>
		/// Nullable like TimeSheetId; clearing ActivitySlip sets it back to null, not 0.
		/// </summary>
		private int? _ActivitySlipId;
		/// <summary>
		/// Not nullable, so every change goes through the decimal(19,6) check in the HoursPaid
		/// setter.
		/// </summary>
		private decimal _HoursPaid;

		private PActivitySlip _ActivitySlip;
		private PEmployeePaymentTemplate _EmployeePaymentTemplate;
		private PTimesheetEntry _TimesheetEntry;
		[NonSerialized]
		protected ILazyLoader _LazyLoader;
		[NonSerialized]
		protected ILoadInvoker _LoadInvoker;
		[NonSerialized]
		protected IForceDetectChanges _ForceDetectChanges;
		#endregion

		#region Constructors

		/// <summary>
		/// All services stay null here, so getters return the raw fields and setters trigger no
		/// change detection until SetServices runs.
		/// </summary>
		public PEmployeePaymentTemplateTimeAllocation() 
		{
			_ActivitySlip = null;
			_EmployeePaymentTemplate = null;
			_TimesheetEntry = null;
		}
		
		/// <summary>
		/// EF Core can pass its lazy loader here; _ForceDetectChanges is set only by SetServices.
		/// </summary>
		public PEmployeePaymentTemplateTimeAllocation(ILazyLoader lazyLoader, ILoadInvoker loadInvoker)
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
				// Array reference comparison: a fresh array with the same bytes is still treated
				// as a change.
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
		[Column("EmployeePaymentTemplateId")]
		public int EmployeePaymentTemplateId 
		{ 
			get { return _EmployeePaymentTemplateId; }
			set
			{
				if (_EmployeePaymentTemplateId != value) 
				{
					SendPropertyChanging();
					_EmployeePaymentTemplateId = value;
					SendPropertyChanged("EmployeePaymentTemplateId");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}
		
		[Mapped]
		[Column("TimeSheetId")]
		public int? TimeSheetId 
		{ 
			get { return _TimeSheetId; }
			set
			{
				if (_TimeSheetId != value) 
				{
					SendPropertyChanging();
					_TimeSheetId = value;
					SendPropertyChanged("TimeSheetId");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}
		
		[Mapped]
		[Column("ActivitySlipId")]
		public int? ActivitySlipId 
		{ 
			get { return _ActivitySlipId; }
			set
			{
				if (_ActivitySlipId != value) 
				{
					SendPropertyChanging();
					_ActivitySlipId = value;
					SendPropertyChanged("ActivitySlipId");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}
		
		[Mapped]
		[Column("HoursPaid")]
		public decimal HoursPaid 
		{ 
			get { return _HoursPaid; }
			set
			{
				if (_HoursPaid != value) 
				{
					// Unlike Amount in the job allocation, there is no null case, so the range
					// check runs on every changed value, including 0.
					try
					{
						// Sending a value to SqlDecimal will throw an error if the 
						// value cannot be coerced in to the relevant precision
						System.Data.SqlTypes.SqlDecimal.ConvertToPrecScale(new System.Data.SqlTypes.SqlDecimal((decimal)value), 19, 6);
					}
					catch (Exception ex)
					{
						// Any exception from the check becomes a HuxleyDataException with the
						// numeric conversion code before anything is stored. Up to 13 digits fit
						// before the point, so 1000000000000.25 hours passes and 10000000000000
						// throws.
						throw new HuxleyDataException(ExceptionCodes.Data_NumericConversionError, ex);
					}

					SendPropertyChanging();
					// The original decimal is kept; the SqlDecimal conversion only tests that the
					// value fits.
					_HoursPaid = value;
					SendPropertyChanged("HoursPaid");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}
		
		[Mapped]
		public PActivitySlip ActivitySlip
		{
			get
			{
				// The lazy loader may fill the field first; Invoke then receives the field as it
				// stands, possibly null.
				_LazyLoader?.Load(this, "ActivitySlip");
				_LoadInvoker?.Invoke(_ActivitySlip);
				return _ActivitySlip;
			}
			set
			{
				var item = _ActivitySlip;
				// Only a different object reference counts as a change; reassigning the same slip
				// does nothing.
				if (!object.ReferenceEquals(item, value))
				{
					SendPropertyChanging();
					if (item != null)
					{
						// The field is nulled before Remove so that code reached through the old
						// slip's collection sees this allocation detached.
						this._ActivitySlip = null;
						item.EmployeePaymentTemplateTimeAllocation.Remove(this);
					}
					this._ActivitySlip = value;
					if (value != null)
					{
					    value.EmployeePaymentTemplateTimeAllocation.Add(this);
						// The id copies the slip's RealId, so a slip whose RecordID is still 0
						// gives an id of 0, not null.
						_ActivitySlipId = ((IEntityServices)value).RealId;
					}
					else
					{
						// Clearing the slip sets the nullable id to null.
						_ActivitySlipId = null;
					}
					SendPropertyChanged("ActivitySlip");
                    ((IEntityServices)this).ForceDetectChanges();
                }
			}
		}
		
		[Mapped]
		public PEmployeePaymentTemplate EmployeePaymentTemplate
		{
			get
			{
				_LazyLoader?.Load(this, "EmployeePaymentTemplate");
				_LoadInvoker?.Invoke(_EmployeePaymentTemplate);
				return _EmployeePaymentTemplate;
			}
			set
			{
				// Same detach and attach steps as ActivitySlip, against the template's allocation
				// collection.
				var item = _EmployeePaymentTemplate;
				if (!object.ReferenceEquals(item, value))
				{
					SendPropertyChanging();
					if (item != null)
					{
						this._EmployeePaymentTemplate = null;
						item.EmployeePaymentTemplateTimeAllocation.Remove(this);
					}
					this._EmployeePaymentTemplate = value;
					if (value != null)
					{
					    value.EmployeePaymentTemplateTimeAllocation.Add(this);
						_EmployeePaymentTemplateId = ((IEntityServices)value).RealId;
					}
					else
					{
						// EmployeePaymentTemplateId is not nullable, so removing the template sets
						// it to 0.
						_EmployeePaymentTemplateId = 0;
					}
					SendPropertyChanged("EmployeePaymentTemplate");
                    ((IEntityServices)this).ForceDetectChanges();
                }
			}
		}
		
		[Mapped]
		public PTimesheetEntry TimesheetEntry
		{
			get
			{
				_LazyLoader?.Load(this, "TimesheetEntry");
				_LoadInvoker?.Invoke(_TimesheetEntry);
				return _TimesheetEntry;
			}
			set
			{
				var item = _TimesheetEntry;
				if (!object.ReferenceEquals(item, value))
				{
					SendPropertyChanging();
					if (item != null)
					{
						this._TimesheetEntry = null;
						item.EmployeePaymentTemplateTimeAllocation.Remove(this);
					}
					this._TimesheetEntry = value;
					if (value != null)
					{
					    value.EmployeePaymentTemplateTimeAllocation.Add(this);
						// This navigation writes TimeSheetId, the id with the differing spelling;
						// a null entry sets it back to null.
						_TimeSheetId = ((IEntityServices)value).RealId;
					}
					else
					{
						_TimeSheetId = null;
					}
					SendPropertyChanged("TimesheetEntry");
                    ((IEntityServices)this).ForceDetectChanges();
                }
			}
		}
		
		#endregion

        #region Interfaces
        /// <summary>
        /// Other entities read this when this allocation is assigned to one of their navigations,
        /// to fill their foreign key.
        /// </summary>
        int IEntityServices.RealId
        {
            get { return _RecordID; }
        }
        #endregion

        #region Events

        /// <summary>
        /// Subscribers are left out of serialization, so a deserialized copy has no handlers
        /// attached.
        /// </summary>
        [field: NonSerialized]
		public event PropertyChangingEventHandler PropertyChanging;
		[field: NonSerialized]
		public event PropertyChangedEventHandler PropertyChanged;

		/// <summary>
		/// One shared instance with an empty name, so PropertyChanging handlers are not told which
		/// property is changing.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		protected virtual void SendPropertyChanging()
		{
			if (PropertyChanging != null)
			{
				PropertyChanging(this, emptyChangingEventArgs);
			}
		}

		/// <summary>
		/// A new argument is built on each call so handlers receive the changed property's name.
		/// </summary>
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if (PropertyChanged != null)
			{
				PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
		
		/// <summary>
		/// Only empty slots are filled and each factory runs only then, so loaders from the
		/// constructor survive.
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
		/// Afterwards getters stop loading and change detection stops; stored values remain.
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
		/// Sets the id field directly, bypassing events and change detection, unlike the RecordID
		/// setter.
		/// </summary>
		void IEntityServices.ResetEntityId()
		{
			_RecordID = 0;
		}
        #endregion
	}
}
