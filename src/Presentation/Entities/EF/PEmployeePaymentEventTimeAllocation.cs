using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.Data.SqlTypes;
using System.Data.Common;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using VALNEVIK.Huxley.Utilities;
using VALNEVIK.Huxley.Utilities.Context;
using VALNEVIK.Huxley.API;

namespace VALNEVIK.Huxley.Presentation.Entities.EF
{
	/// <summary>
	/// Entity type for the &quot;EmployeePaymentEventTimeAllocation&quot; table.
	/// </summary>
	[Table("EmployeePaymentEventTimeAllocation")]
	[Serializable]
	public class PEmployeePaymentEventTimeAllocation : VALNEVIK.Huxley.Utilities.Context.IEFPresentationEntity, VALNEVIK.Huxley.Utilities.Context.IEntity, INotifyPropertyChanging, INotifyPropertyChanged, VALNEVIK.Huxley.Utilities.Context.IEntityServices
	{
		#region Constructors
		/// <summary>
		/// <see cref="PEmployeePaymentEventTimeAllocation" /> constructor
		/// </summary>
		public PEmployeePaymentEventTimeAllocation()
			: base()
		{
			// All three references start null; EmployeePaymentEventId is 0 and TimeSheetId and
			// ActivitySlipId are null until set.
			_ActivitySlip = null;
			_BusinessEvent = null;
			_TimesheetEntry = null;
		}

		/// <summary>
		/// <see cref="PEmployeePaymentEventTimeAllocation"/> constructor
		/// Called by the Entity Framework.
		/// </summary>
		public PEmployeePaymentEventTimeAllocation(ILazyLoader lazyLoader, ILoadInvoker loadInvoker) : this()
		{
			// Services passed in here are kept, because SetServices only fills slots that are
			// still null.
			_LazyLoader = lazyLoader;
			_LoadInvoker = loadInvoker;
		}
		#endregion
		#region Implementation of IEnlistedObject
		/// <summary>
		/// Other entities take their foreign key values from RealId when this record is assigned to
		/// them.
		/// </summary>
		int VALNEVIK.Huxley.Utilities.Context.IEntityServices.RealId
		{
			get
			{
				return _RecordID;
			}
		}
		#endregion
		#region Property Getters and Setters
		/// <summary>
		/// Sets the primary key field value
		/// </summary>
		private int _RecordID;
		/// <summary>
		/// Gets or sets the primary key field value
		/// </summary>
		/// <value>The value for <see cref="PEmployeePaymentEventTimeAllocation"/>.<c>RecordID</c> service property</value>
		/// <remarks>This service property is stored in column &quot;RecordID&quot;.</remarks>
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
					((VALNEVIK.Huxley.Utilities.Context.IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		/// <summary>
		/// Sets the timestamp field value
		/// </summary>
		private byte[] _ChangeCtr;
		/// <summary>
		/// Gets or sets the timestamp field value
		/// </summary>
		/// <value>The value for <see cref="PEmployeePaymentEventTimeAllocation"/>.<c>ChangeCtr</c> service property</value>
		/// <remarks>This service property is stored in column &quot;ChangeCtr&quot;.</remarks>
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
				// This compares array references, not contents, so an equal copy in a new array
				// still counts as a change.
				if (_ChangeCtr != value)
				{
					SendPropertyChanging();
					_ChangeCtr = value;
					SendPropertyChanged("ChangeCtr");
					((VALNEVIK.Huxley.Utilities.Context.IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		/// <summary>
		/// Sets the employeepaymenteventid service property value
		/// </summary>
		private int _EmployeePaymentEventId;
		/// <summary>
		/// Gets or sets the employeepaymenteventid service property value
		/// </summary>
		/// <value>The value for <see cref="PEmployeePaymentEventTimeAllocation"/>.<c>EmployeePaymentEventId</c> service property</value>
		/// <remarks>This service property is stored in column &quot;EmployeePaymentEventId&quot;.</remarks>
		[Mapped]
		[Column("EmployeePaymentEventId")]
		public int EmployeePaymentEventId
		{
			get
			{
				return _EmployeePaymentEventId;
			}
			set
			{
				if (_EmployeePaymentEventId != value)
				{
					SendPropertyChanging();
					_EmployeePaymentEventId = value;
					SendPropertyChanged("EmployeePaymentEventId");
					((VALNEVIK.Huxley.Utilities.Context.IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		/// <summary>
		/// Sets the timesheetid service property value
		/// </summary>
		private int? _TimeSheetId;
		/// <summary>
		/// Gets or sets the timesheetid service property value
		/// </summary>
		/// <value>The value for <see cref="PEmployeePaymentEventTimeAllocation"/>.<c>TimeSheetId</c> service property</value>
		/// <remarks>This service property is stored in column &quot;TimeSheetId&quot;.</remarks>
		[Mapped]
		[Column("TimeSheetId")]
		public int? TimeSheetId
		{
			get
			{
				return _TimeSheetId;
			}
			set
			{
				// Nullable.Equals treats two nulls as equal and a null against a value as
				// different, so going from null to 0 counts as a change.
				if (Nullable.Equals(_TimeSheetId, value) != true)
				{
					SendPropertyChanging();
					_TimeSheetId = value;
					SendPropertyChanged("TimeSheetId");
					((VALNEVIK.Huxley.Utilities.Context.IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		/// <summary>
		/// Sets the activityslipid service property value
		/// </summary>
		private int? _ActivitySlipId;
		/// <summary>
		/// Gets or sets the activityslipid service property value
		/// </summary>
		/// <value>The value for <see cref="PEmployeePaymentEventTimeAllocation"/>.<c>ActivitySlipId</c> service property</value>
		/// <remarks>This service property is stored in column &quot;ActivitySlipId&quot;.</remarks>
		[Mapped]
		[Column("ActivitySlipId")]
		public int? ActivitySlipId
		{
			get
			{
				return _ActivitySlipId;
			}
			set
			{
				if (Nullable.Equals(_ActivitySlipId, value) != true)
				{
					SendPropertyChanging();
					_ActivitySlipId = value;
					SendPropertyChanged("ActivitySlipId");
					((VALNEVIK.Huxley.Utilities.Context.IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		private decimal _HoursPaid;
		/// <summary>
		/// Gets or sets the hourspaid service property value
		/// </summary>
		/// <value>The value for <see cref="PEmployeePaymentEventTimeAllocation"/>.<c>HoursPaid</c> service property</value>
		/// <exception cref="VALNEVIK.Huxley.API.HuxleyDataException">is thrown when the supplied value is not able to be stored in the backing field instance.</exception>
		/// <remarks>This service property is stored in column &quot;HoursPaid&quot;.</remarks>
		[Mapped]
		[Column("HoursPaid")]
		public decimal HoursPaid
		{
			get
			{
				return _HoursPaid;
			}
			set
			{
				if (_HoursPaid != value)
				{
					try
					{
						// The value is checked against the column's precision 19 and scale 6,
						// which allows 13 digits before the decimal point. Anything that cannot be
						// converted throws HuxleyDataException before any change event fires, so
						// the field keeps its old value.
						System.Data.SqlTypes.SqlDecimal.ConvertToPrecScale(new System.Data.SqlTypes.SqlDecimal(value), 19, 6);
					}
					catch (Exception ex)
					{
						throw new VALNEVIK.Huxley.API.HuxleyDataException(VALNEVIK.Huxley.API.ExceptionCodes.PropertyTooBigForTargetColumn, ex);
					}

					SendPropertyChanging();
					_HoursPaid = value;
					SendPropertyChanged("HoursPaid");
					((VALNEVIK.Huxley.Utilities.Context.IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		/// <summary>
		/// Retrieves the related <see cref="PActivitySlip"/> instance via the &quot;ActivitySlip&quot; relationship.
		/// May cause data access.
		/// </summary>
		[Mapped]
		public PActivitySlip ActivitySlip
		{
			get
			{
				_LazyLoader?.Load(this, nameof(ActivitySlip));
				_LoadInvoker?.Invoke(_ActivitySlip);
				return _ActivitySlip;
			}
			set
			{
				// The same relink pattern is used for all three references. The old slip is
				// captured first, so this allocation can be taken out of that slip's collection.
				var previousValue = _ActivitySlip;
				if (previousValue != value)
				{
					SendPropertyChanging();
					if (previousValue != null)
					{
						// The field is cleared before Remove so that any callback raised by the
						// old slip's collection does not see this slip as still current.
						_ActivitySlip = null;
						previousValue.EmployeePaymentEventTimeAllocation.Remove(this);
					}

					_ActivitySlip = value;
					if (value != null)
					{
						value.EmployeePaymentEventTimeAllocation.Add(this);
						_ActivitySlipId = (value as IEntityServices).RealId;
					}
					else
					{
						// A cleared slip leaves ActivitySlipId null, which is allowed because the
						// column is nullable.
						_ActivitySlipId = default(int?);
					}

					SendPropertyChanged("ActivitySlip");
					((VALNEVIK.Huxley.Utilities.Context.IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		/// <summary>
		/// Retrieves the related <see cref="PEmployeePaymentEvent"/> instance via the &quot;BusinessEvent&quot; relationship.
		/// May cause data access.
		/// </summary>
		[Mapped]
		public PEmployeePaymentEvent BusinessEvent
		{
			get
			{
				_LazyLoader?.Load(this, nameof(BusinessEvent));
				_LoadInvoker?.Invoke(_BusinessEvent);
				return _BusinessEvent;
			}
			set
			{
				var previousValue = _BusinessEvent;
				if (previousValue != value)
				{
					SendPropertyChanging();
					if (previousValue != null)
					{
						_BusinessEvent = null;
						previousValue.EmployeePaymentEventTimeAllocation.Remove(this);
					}

					_BusinessEvent = value;
					if (value != null)
					{
						value.EmployeePaymentEventTimeAllocation.Add(this);
						// The event key comes from the event's RealId, and clearing the event
						// writes 0 because EmployeePaymentEventId is non-nullable.
						_EmployeePaymentEventId = (value as IEntityServices).RealId;
					}
					else
					{
						_EmployeePaymentEventId = default(int);
					}

					SendPropertyChanged("BusinessEvent");
					((VALNEVIK.Huxley.Utilities.Context.IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		/// <summary>
		/// Retrieves the related <see cref="PTimesheetEntry"/> instance via the &quot;TimesheetEntry&quot; relationship.
		/// May cause data access.
		/// </summary>
		[Mapped]
		public PTimesheetEntry TimesheetEntry
		{
			get
			{
				_LazyLoader?.Load(this, nameof(TimesheetEntry));
				_LoadInvoker?.Invoke(_TimesheetEntry);
				return _TimesheetEntry;
			}
			set
			{
				var previousValue = _TimesheetEntry;
				if (previousValue != value)
				{
					SendPropertyChanging();
					if (previousValue != null)
					{
						_TimesheetEntry = null;
						previousValue.EmployeePaymentEventTimeAllocation.Remove(this);
					}

					_TimesheetEntry = value;
					if (value != null)
					{
						value.EmployeePaymentEventTimeAllocation.Add(this);
						// TimeSheetId is filled from the timesheet entry's RealId, and clearing
						// the entry sets TimeSheetId back to null.
						_TimeSheetId = (value as IEntityServices).RealId;
					}
					else
					{
						_TimeSheetId = default(int?);
					}

					SendPropertyChanged("TimesheetEntry");
					((VALNEVIK.Huxley.Utilities.Context.IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		private PActivitySlip _ActivitySlip;

		private PEmployeePaymentEvent _BusinessEvent;

		private PTimesheetEntry _TimesheetEntry;

		#endregion

		#region INotifyPropertyChanging & INotifyPropertyChanged members
		/// <summary>
		/// Occurs when a property is changing
		/// </summary>
		[field: NonSerialized]
		public event PropertyChangingEventHandler PropertyChanging;

		/// <summary>
		/// Occurs when a property is changed
		/// </summary>
		[field: NonSerialized]
		public event PropertyChangedEventHandler PropertyChanged;

		/// <summary>
		/// One shared event args object with an empty property name serves every PropertyChanging
		/// call, so listeners cannot tell which property is about to change.
		/// </summary>
		private static System.ComponentModel.PropertyChangingEventArgs emptyChangingEventArgs = new global::System.ComponentModel.PropertyChangingEventArgs(String.Empty);

		/// <summary>
		/// Raises the <see cref="PropertyChanging"/> event
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			if ((PropertyChanging != null))
			{
				PropertyChanging(this, emptyChangingEventArgs);
			}
		}

		/// <summary>
		/// Raises the <see cref="PropertyChanged"/> event
		/// </summary>
		/// <param name="propertyName">Name of the property that changed.</param>
		protected virtual void SendPropertyChanged(string propertyName)
		{
			if ((PropertyChanged != null))
			{
				// A new event args object is made on every call because each one carries a
				// different property name.
				PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
		#endregion

		#region Deferred loading
		/// <summary>
		/// The loaders and change detector are marked NonSerialized, so a deserialized copy has
		/// none of them until SetServices is called again.
		/// </summary>
		[NonSerialized]
		protected ILazyLoader _LazyLoader;

		[NonSerialized]
		protected ILoadInvoker _LoadInvoker;

		[NonSerialized]
		protected IForceDetectChanges _ForceDetectChanges;

		/// <summary>
		/// Each factory is called only when its slot is empty, so services already in place, such
		/// as those from the constructor, are kept.
		/// </summary>
		void VALNEVIK.Huxley.Utilities.Context.IEntityServices.SetServices(Func<Microsoft.EntityFrameworkCore.Infrastructure.ILazyLoader> lazyLoader, Func<ILoadInvoker> loadInvoker, Func<IForceDetectChanges> forceDetectChanges)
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
		/// Once the services are cleared, navigation getters no longer load related data and
		/// setters no longer force change detection.
		/// </summary>
		void VALNEVIK.Huxley.Utilities.Context.IEntityServices.ClearServices()
		{
			_LazyLoader = null;
			_LoadInvoker = null;
			_ForceDetectChanges = null;
		}

		/// <summary>
		/// Does nothing when no change detector is attached, so property setters still work on an
		/// entity that is detached from any context.
		/// </summary>
		void VALNEVIK.Huxley.Utilities.Context.IEntityServices.ForceDetectChanges()
		{
			if ((_ForceDetectChanges != null))
			{
				_ForceDetectChanges.ForceDetectChanges();
			}
		}

		/// <summary>
		/// Only the key is reset; the references and foreign key ids stay as they are, and
		/// ChangeCtr keeps its value.
		/// </summary>
		void VALNEVIK.Huxley.Utilities.Context.IEntityServices.ResetEntityId()
		{
			_RecordID = default(int);
		}
		#endregion
	}
}
