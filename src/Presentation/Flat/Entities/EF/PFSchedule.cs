/*
 * Maps one row of the Schedule table for Entity Framework Core, together with its collection of
 * PFScheduleAction children, and reports edits to listeners. Scalar setters skip unchanged values.
 * Otherwise they raise PropertyChanging, store the value, raise PropertyChanged with the property
 * name, and then trigger the injected change-detection service. Date setters first reject values
 * outside the SqlDateTime range by throwing HuxleyDataException. The child collection is a
 * NotifyingHashSet wired to attach_ScheduleAction and detach_ScheduleAction, and its getter runs
 * the lazy loader and the load invoker before returning it.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Collections;
using VALNEVIK.Huxley.API;
using VALNEVIK.Huxley.DataAccessLayer;
using VALNEVIK.Huxley.Utilities;
using VALNEVIK.Huxley.Utilities.Context;
using Microsoft.EntityFrameworkCore.Infrastructure;

namespace VALNEVIK.Huxley.Presentation.Flat.Entities.EF
{
	[Serializable]
	[Table("Schedule")]
	public class PFSchedule : IEFFlatPresentationEntity, IEntity, INotifyPropertyChanging, INotifyPropertyChanged, IEntityServices
	{
		#region Private fields

		private int _RecordID;
		private byte[] _ChangeCtr;
		private int _Type;
		private string _Name;
		private DateTime _NextDue;
		private DateTime? _NextDue2;
		private DateTime _CreationDate;
		private short? _Frequency;
		private DateTime? _LastDue;
		private DateTime? _StartDate;
		private DateTime? _EndDate;
		private int? _Recurrence;
		private int? _Times;
		private int? _RemainingTimes;
		private DateTime? _StartDate2;
		private int? _SubPeriodFrequency;
		private int? _SubPeriod;
		private DateTime? _SubPeriodNextDue;
		/// <summary>
		/// Created in the parameterless constructor, so it is non-null until a caller assigns null
		/// through the ScheduleAction setter.
		/// </summary>
		private ICollection<PFScheduleAction> _ScheduleAction;
		[NonSerialized]
		protected ILazyLoader _LazyLoader;
		[NonSerialized]
		protected ILoadInvoker _LoadInvoker;
		[NonSerialized]
		protected IForceDetectChanges _ForceDetectChanges;

		#endregion Private fields

		#region Constructors

		public PFSchedule() : base()
		{
			// Both constructors pass through here, so every new instance starts with an empty set
			// that holds this entity and both association callbacks.
			_ScheduleAction = new NotifyingHashSet<PFScheduleAction>(this, attach_ScheduleAction, detach_ScheduleAction);		
		}
		
		/// <summary>
		/// Leaves _ForceDetectChanges null, so setters skip change detection until SetServices
		/// supplies it.
		/// </summary>
		public PFSchedule(ILazyLoader lazyLoader, ILoadInvoker loadInvoker) : this()
		{
			this._LazyLoader = lazyLoader;
			this._LoadInvoker = loadInvoker;
		}
		
		#endregion Constructors

		#region Public properties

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
					// Order matters: listeners see PropertyChanging before the field moves and
					// PropertyChanged after it, and detection runs last so that it observes the
					// new value.
					SendPropertyChanging();				
					_RecordID = value;
					SendPropertyChanged("RecordID");
					((IEntityServices)this).ForceDetectChanges();		
				}
			}
		}

		/// <summary>
		/// [Timestamp] makes EF Core treat this column as a row version for concurrency checks.
		/// </summary>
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
				// This compares array references, not contents, so a new array with identical
				// bytes still counts as a change and fires the events.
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

		/// <summary>
		/// A freshly constructed instance holds default(DateTime) here, which lies below
		/// SqlDateTime.MinValue. The getter returns it unchecked; only assignment validates.
		/// </summary>
		[Mapped]
		[Column("NextDue", TypeName = "datetime")]
		public DateTime NextDue
		{
			get
			{
				return _NextDue;
			}
			set
			{
				if (_NextDue != value)
				{
					// For example, assigning default(DateTime) throws here because it is below
					// SqlDateTime.MinValue. The check runs only for a differing value and before
					// any event, so a rejected value leaves the field and the listeners untouched.
					if (value < (DateTime)System.Data.SqlTypes.SqlDateTime.MinValue || value > (DateTime)System.Data.SqlTypes.SqlDateTime.MaxValue)
					{
						throw new HuxleyDataException(ExceptionCodes.InvalidDate, "Invalid Date", value);
					}
					SendPropertyChanging();				
					_NextDue = value;
					SendPropertyChanged("NextDue");
					((IEntityServices)this).ForceDetectChanges();		
				}
			}
		}

		[Mapped]
		[Column("NextDue2", TypeName = "datetime")]
		public DateTime? NextDue2
		{
			get
			{
				return _NextDue2;
			}
			set
			{
				if (_NextDue2 != value)
				{
					// Null skips the range check and is stored like any other change; only
					// non-null values must fall inside the SqlDateTime range.
					if (value != null)
					{
						if (value < (DateTime)System.Data.SqlTypes.SqlDateTime.MinValue || value > (DateTime)System.Data.SqlTypes.SqlDateTime.MaxValue)
						{
							throw new HuxleyDataException(ExceptionCodes.InvalidDate, "Invalid Date", value);
						}
					}
					SendPropertyChanging();				
					_NextDue2 = value;
					SendPropertyChanged("NextDue2");
					((IEntityServices)this).ForceDetectChanges();		
				}
			}
		}

		[Mapped]
		[Column("CreationDate", TypeName = "datetime")]
		public DateTime CreationDate
		{
			get
			{
				return _CreationDate;
			}
			set
			{
				if (_CreationDate != value)
				{
					if (value < (DateTime)System.Data.SqlTypes.SqlDateTime.MinValue || value > (DateTime)System.Data.SqlTypes.SqlDateTime.MaxValue)
					{
						throw new HuxleyDataException(ExceptionCodes.InvalidDate, "Invalid Date", value);
					}
					SendPropertyChanging();				
					_CreationDate = value;
					SendPropertyChanged("CreationDate");
					((IEntityServices)this).ForceDetectChanges();		
				}
			}
		}

		[Mapped]
		[Column("Frequency")]
		public short? Frequency
		{
			get
			{
				return _Frequency;
			}
			set
			{
				// The lifted comparison treats null and 0 as different, so switching between them
				// raises the events and triggers detection.
				if (_Frequency != value)
				{
					SendPropertyChanging();				
					_Frequency = value;
					SendPropertyChanged("Frequency");
					((IEntityServices)this).ForceDetectChanges();		
				}
			}
		}

		[Mapped]
		[Column("LastDue", TypeName = "datetime")]
		public DateTime? LastDue
		{
			get
			{
				return _LastDue;
			}
			set
			{
				if (_LastDue != value)
				{
					if (value != null)
					{
						if (value < (DateTime)System.Data.SqlTypes.SqlDateTime.MinValue || value > (DateTime)System.Data.SqlTypes.SqlDateTime.MaxValue)
						{
							throw new HuxleyDataException(ExceptionCodes.InvalidDate, "Invalid Date", value);
						}
					}
					SendPropertyChanging();				
					_LastDue = value;
					SendPropertyChanged("LastDue");
					((IEntityServices)this).ForceDetectChanges();		
				}
			}
		}

		[Mapped]
		[Column("StartDate", TypeName = "datetime")]
		public DateTime? StartDate
		{
			get
			{
				return _StartDate;
			}
			set
			{
				if (_StartDate != value)
				{
					if (value != null)
					{
						if (value < (DateTime)System.Data.SqlTypes.SqlDateTime.MinValue || value > (DateTime)System.Data.SqlTypes.SqlDateTime.MaxValue)
						{
							throw new HuxleyDataException(ExceptionCodes.InvalidDate, "Invalid Date", value);
						}
					}
					SendPropertyChanging();				
					_StartDate = value;
					SendPropertyChanged("StartDate");
					((IEntityServices)this).ForceDetectChanges();		
				}
			}
		}

		[Mapped]
		[Column("EndDate", TypeName = "datetime")]
		public DateTime? EndDate
		{
			get
			{
				return _EndDate;
			}
			set
			{
				if (_EndDate != value)
				{
					if (value != null)
					{
						if (value < (DateTime)System.Data.SqlTypes.SqlDateTime.MinValue || value > (DateTime)System.Data.SqlTypes.SqlDateTime.MaxValue)
						{
							throw new HuxleyDataException(ExceptionCodes.InvalidDate, "Invalid Date", value);
						}
					}
					SendPropertyChanging();				
					_EndDate = value;
					SendPropertyChanged("EndDate");
					((IEntityServices)this).ForceDetectChanges();		
				}
			}
		}

		[Mapped]
		[Column("Recurrence")]
		public int? Recurrence
		{
			get
			{
				return _Recurrence;
			}
			set
			{
				if (_Recurrence != value)
				{
					SendPropertyChanging();				
					_Recurrence = value;
					SendPropertyChanged("Recurrence");
					((IEntityServices)this).ForceDetectChanges();		
				}
			}
		}

		[Mapped]
		[Column("Times")]
		public int? Times
		{
			get
			{
				return _Times;
			}
			set
			{
				if (_Times != value)
				{
					SendPropertyChanging();				
					_Times = value;
					SendPropertyChanged("Times");
					((IEntityServices)this).ForceDetectChanges();		
				}
			}
		}

		[Mapped]
		[Column("RemainingTimes")]
		public int? RemainingTimes
		{
			get
			{
				return _RemainingTimes;
			}
			set
			{
				if (_RemainingTimes != value)
				{
					SendPropertyChanging();				
					_RemainingTimes = value;
					SendPropertyChanged("RemainingTimes");
					((IEntityServices)this).ForceDetectChanges();		
				}
			}
		}

		[Mapped]
		[Column("StartDate2", TypeName = "datetime")]
		public DateTime? StartDate2
		{
			get
			{
				return _StartDate2;
			}
			set
			{
				if (_StartDate2 != value)
				{
					if (value != null)
					{
						if (value < (DateTime)System.Data.SqlTypes.SqlDateTime.MinValue || value > (DateTime)System.Data.SqlTypes.SqlDateTime.MaxValue)
						{
							throw new HuxleyDataException(ExceptionCodes.InvalidDate, "Invalid Date", value);
						}
					}
					SendPropertyChanging();				
					_StartDate2 = value;
					SendPropertyChanged("StartDate2");
					((IEntityServices)this).ForceDetectChanges();		
				}
			}
		}

		[Mapped]
		[Column("SubPeriodFrequency")]
		public int? SubPeriodFrequency
		{
			get
			{
				return _SubPeriodFrequency;
			}
			set
			{
				if (_SubPeriodFrequency != value)
				{
					SendPropertyChanging();				
					_SubPeriodFrequency = value;
					SendPropertyChanged("SubPeriodFrequency");
					((IEntityServices)this).ForceDetectChanges();		
				}
			}
		}

		[Mapped]
		[Column("SubPeriod")]
		public int? SubPeriod
		{
			get
			{
				return _SubPeriod;
			}
			set
			{
				if (_SubPeriod != value)
				{
					SendPropertyChanging();				
					_SubPeriod = value;
					SendPropertyChanged("SubPeriod");
					((IEntityServices)this).ForceDetectChanges();		
				}
			}
		}

		[Mapped]
		[Column("SubPeriodNextDue", TypeName = "datetime")]
		public DateTime? SubPeriodNextDue
		{
			get
			{
				return _SubPeriodNextDue;
			}
			set
			{
				if (_SubPeriodNextDue != value)
				{
					if (value != null)
					{
						if (value < (DateTime)System.Data.SqlTypes.SqlDateTime.MinValue || value > (DateTime)System.Data.SqlTypes.SqlDateTime.MaxValue)
						{
							throw new HuxleyDataException(ExceptionCodes.InvalidDate, "Invalid Date", value);
						}
					}
					SendPropertyChanging();				
					_SubPeriodNextDue = value;
					SendPropertyChanged("SubPeriodNextDue");
					((IEntityServices)this).ForceDetectChanges();		
				}
			}
		}

		[Mapped]
		public ICollection<PFScheduleAction> ScheduleAction
		{
			// On each read, the getter asks the lazy loader to load the ScheduleAction navigation,
			// then passes the set to the load invoker, then returns it. With both services absent,
			// as after ClearServices or deserialization, it returns the set as held.
			get
			{
				if (_LazyLoader != null)
				{
					_LazyLoader.Load(this, "ScheduleAction");
				}
				if (_LoadInvoker != null)
				{
					_LoadInvoker.Invoke(_ScheduleAction);
				}
				return _ScheduleAction;
			}
			// Unlike the scalar setters, this has no equality check and raises no property events,
			// yet it always triggers change detection. Only a NotifyingHashSet gets this entity's
			// services injected; any other ICollection, or null, is stored as given and later
			// returned by the getter.
			set
			{
				_ScheduleAction = value;
				if (value is NotifyingHashSet<PFScheduleAction>)
				{
					((NotifyingHashSet<PFScheduleAction>)value).InjectEntityServices(this);
				}
				((IEntityServices)this).ForceDetectChanges();					
			}
		}

		#endregion Public properties

		/// <summary>
		/// Reads the field directly, so it matches RecordID and becomes 0 after ResetEntityId.
		/// </summary>
		int IEntityServices.RealId
		{
			get
			{
				return _RecordID;
			}
		}

		#region Events

		[field: NonSerialized]
		public event PropertyChangingEventHandler PropertyChanging;

		[field: NonSerialized]
		public event PropertyChangedEventHandler PropertyChanged;

		/// <summary>
		/// One shared instance that names no property, so PropertyChanging listeners cannot tell
		/// which property is about to change.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		protected virtual void SendPropertyChanging()
		{
			if ((PropertyChanging != null))
			{
				PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		protected virtual void SendPropertyChanged(string propertyName)
		{
			if ((PropertyChanged != null))
			{
				PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}

		#endregion Events

		#region Associations

		/// <summary>
		/// Handed to the child set as its attach callback. It raises PropertyChanging and points
		/// the child's Schedule at this schedule, with no PropertyChanged or change detection here.
		/// </summary>
		private void attach_ScheduleAction(PFScheduleAction entity)
        {
            this.SendPropertyChanging();
            entity.Schedule = this;
        }

        /// <summary>
        /// The detach counterpart: raises PropertyChanging and sets the child's Schedule to null.
        /// </summary>
        private void detach_ScheduleAction(PFScheduleAction entity)
        {
            this.SendPropertyChanging();
            entity.Schedule = null;
        }

		#endregion Associations

		#region Services synchronization methods

		/// <summary>
		/// Fills only the slots that are still null, invoking a factory only for such a slot. A
		/// second call keeps the services set first, including those from the two-argument
		/// constructor.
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
		/// After this, ForceDetectChanges does nothing, and the ScheduleAction getter skips both
		/// loading steps.
		/// </summary>
		void IEntityServices.ClearServices()
		{
			_LazyLoader = null;
			_LoadInvoker = null;
			_ForceDetectChanges = null;
		}
		
		void IEntityServices.ForceDetectChanges()
		{
			if(_ForceDetectChanges != null)
			{
				_ForceDetectChanges.ForceDetectChanges();
			}
		}

		/// <summary>
		/// Writes the field directly, so unlike the RecordID setter it raises no events and
		/// triggers no change detection.
		/// </summary>
		void IEntityServices.ResetEntityId()
		{
			_RecordID = 0;
		}
		
		#endregion Services synchronization methods
	}
}
