/*
 * Maps one row of the EmployeePaymentEventTimeAllocation table as an Entity Framework entity that
 * announces every property change and then forces change detection through an injected service.
 * Scalar setters work in a fixed order: compare, raise changing, assign, raise changed, force
 * detection. The three reference properties lazy-load when read. When written, they move this
 * object between the parents' EmployeePaymentEventTimeAllocation collections and copy the parent's
 * RealId into the matching foreign-key field. The loader, load invoker and change detector arrive
 * through the constructor or SetServices, and ClearServices drops them again.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.SqlTypes;
using Microsoft.EntityFrameworkCore.Infrastructure;
using VALNEVIK.Huxley.API;
using VALNEVIK.Huxley.Utilities.Context;

namespace VALNEVIK.Huxley.Presentation.Flat.Entities.EF
{
	/// <summary>
	/// There are no comments for PFEmployeePaymentEventTimeAllocation in the schema.
	/// </summary>
	[Serializable]
	[Table("EmployeePaymentEventTimeAllocation")]
	public class PFEmployeePaymentEventTimeAllocation : IEFFlatPresentationEntity, IEntity, INotifyPropertyChanging, INotifyPropertyChanged, IEntityServices
	{
		/// <summary>
		/// Shared by every instance; its empty property name means PropertyChanging listeners are
		/// never told which property is about to change.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(string.Empty);

		private int _RecordID;
		private byte[] _ChangeCtr;
		private decimal _HoursPaid;
		private int _EmployeePaymentEventId;
		private int? _TimeSheetId;
		private int? _ActivitySlipId;
		private PFBusinessEvent _BusinessEvent;
		private PFTimesheetEntry _TimesheetEntry;
		private PFActivitySlip _ActivitySlip;

		/// <summary>
		/// These service fields are skipped by binary serialization, so after deserialization lazy
		/// loading and forced detection do nothing until SetServices fills them.
		/// </summary>
		[NonSerialized]
		protected ILazyLoader _LazyLoader;
		[NonSerialized]
		protected ILoadInvoker _LoadInvoker;
		[NonSerialized]
		protected IForceDetectChanges _ForceDetectChanges;

		public PFEmployeePaymentEventTimeAllocation()
		{
			_BusinessEvent = null;
			_TimesheetEntry = null;
			_ActivitySlip = null;
		}

		/// <summary>
		/// Runs the parameterless constructor first; _ForceDetectChanges stays null until
		/// SetServices supplies it.
		/// </summary>
		public PFEmployeePaymentEventTimeAllocation(ILazyLoader lazyLoader, ILoadInvoker loadInvoker) : this()
		{
			_LazyLoader = lazyLoader;
			_LoadInvoker = loadInvoker;
		}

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
				// Array != compares references, so a new array with identical bytes still counts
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
		[Column("HoursPaid")]
		public decimal HoursPaid
		{
			get { return _HoursPaid; }
			set
			{
				if (_HoursPaid != value)
				{
					// The check runs before any event or assignment, so a rejected value leaves
					// the field untouched and raises nothing. The converted result is discarded
					// and the value as given is stored; only fitting precision 19, scale 6
					// matters. That leaves 13 digits before the point, so 12345678901234 fails and
					// surfaces as HuxleyDataException with ValueOutOfRange.
					try
					{
						SqlDecimal.ConvertToPrecScale(new SqlDecimal(value), 19, 6);
					}
					catch (Exception ex)
					{
						throw new HuxleyDataException(ExceptionCodes.ValueOutOfRange, ex);
					}
					SendPropertyChanging();
					_HoursPaid = value;
					SendPropertyChanged("HoursPaid");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		[Mapped]
		[Column("EmployeePaymentEventId")]
		public int EmployeePaymentEventId
		{
			get { return _EmployeePaymentEventId; }
			set
			{
				if (_EmployeePaymentEventId != value)
				{
					SendPropertyChanging();
					_EmployeePaymentEventId = value;
					SendPropertyChanged("EmployeePaymentEventId");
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
		public PFBusinessEvent BusinessEvent
		{
			get
			{
				// Loads the navigation by name before the field is read; with no loader the getter
				// returns whatever the field already holds.
				_LazyLoader?.Load(this, "BusinessEvent");
				_LoadInvoker?.Invoke(_BusinessEvent);
				return _BusinessEvent;
			}
			set
			{
				PFBusinessEvent previous = _BusinessEvent;
				// Reference comparison turns a re-entrant call with the current parent into a
				// no-op, which ends the two-way update.
				if (!ReferenceEquals(previous, value))
				{
					SendPropertyChanging();
					if (previous != null)
					{
						// Clearing the field before Remove means a callback from that collection
						// setting this property to null finds nothing to change, as the detach
						// callback in PFEmployeePaymentSummary would.
						_BusinessEvent = null;
						previous.EmployeePaymentEventTimeAllocation.Remove(this);
					}
					_BusinessEvent = value;
					if (value != null)
					{
						value.EmployeePaymentEventTimeAllocation.Add(this);
						// Written to the field directly, so no PropertyChanged fires for
						// EmployeePaymentEventId; a parent with RealId 42 leaves it at 42.
						_EmployeePaymentEventId = ((IEntityServices)value).RealId;
					}
					else
					{
						// The key is a plain int, so detaching falls back to 0 rather than null.
						_EmployeePaymentEventId = 0;
					}
					SendPropertyChanged("BusinessEvent");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		[Mapped]
		public PFTimesheetEntry TimesheetEntry
		{
			get
			{
				_LazyLoader?.Load(this, "TimesheetEntry");
				_LoadInvoker?.Invoke(_TimesheetEntry);
				return _TimesheetEntry;
			}
			set
			{
				PFTimesheetEntry previous = _TimesheetEntry;
				if (!ReferenceEquals(previous, value))
				{
					SendPropertyChanging();
					if (previous != null)
					{
						_TimesheetEntry = null;
						previous.EmployeePaymentEventTimeAllocation.Remove(this);
					}
					_TimesheetEntry = value;
					if (value != null)
					{
						value.EmployeePaymentEventTimeAllocation.Add(this);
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

		[Mapped]
		public PFActivitySlip ActivitySlip
		{
			get
			{
				_LazyLoader?.Load(this, "ActivitySlip");
				_LoadInvoker?.Invoke(_ActivitySlip);
				return _ActivitySlip;
			}
			set
			{
				PFActivitySlip previous = _ActivitySlip;
				if (!ReferenceEquals(previous, value))
				{
					SendPropertyChanging();
					if (previous != null)
					{
						_ActivitySlip = null;
						previous.EmployeePaymentEventTimeAllocation.Remove(this);
					}
					_ActivitySlip = value;
					if (value != null)
					{
						value.EmployeePaymentEventTimeAllocation.Add(this);
						_ActivitySlipId = ((IEntityServices)value).RealId;
					}
					else
					{
						_ActivitySlipId = null;
					}
					SendPropertyChanged("ActivitySlip");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		/// <summary>
		/// Source of the key that the navigation setters copy out of parent objects.
		/// </summary>
		int IEntityServices.RealId
		{
			get { return _RecordID; }
		}

		[field: NonSerialized]
		public event PropertyChangingEventHandler PropertyChanging;

		[field: NonSerialized]
		public event PropertyChangedEventHandler PropertyChanged;

		protected virtual void SendPropertyChanging()
		{
			PropertyChanging?.Invoke(this, emptyChangingEventArgs);
		}

		protected virtual void SendPropertyChanged(string propertyName)
		{
			PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
		}

		/// <summary>
		/// Fills only services that are still null, so constructor-supplied ones survive and each
		/// factory runs only when needed.
		/// </summary>
		void IEntityServices.SetServices(Func<ILazyLoader> lazyLoader, Func<ILoadInvoker> loadInvoker, Func<IForceDetectChanges> forceDetectChanges)
		{
			if (_LazyLoader == null)
				_LazyLoader = lazyLoader();
			if (_LoadInvoker == null)
				_LoadInvoker = loadInvoker();
			if (_ForceDetectChanges == null)
				_ForceDetectChanges = forceDetectChanges();
		}

		/// <summary>
		/// Afterwards getters stop lazy-loading and setters stop forcing detection, though both
		/// events still fire.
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
		/// Writes the field directly, so unlike the RecordID setter it raises no events and forces
		/// no detection.
		/// </summary>
		void IEntityServices.ResetEntityId()
		{
			_RecordID = 0;
		}
	}
}
