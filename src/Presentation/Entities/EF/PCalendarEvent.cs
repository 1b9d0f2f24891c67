/*
 * Holds one row of the CalendarEvent table for Entity Framework Core, with each mapped property
 * raising change notifications when set. Each setter returns early if the value is unchanged.
 * Otherwise it raises PropertyChanging, stores the value, raises PropertyChanged with the property
 * name, and then asks the injected change-detection service to detect changes. The services come
 * from the constructor or SetServices and can be dropped with ClearServices. With no
 * change-detection service set, setters still raise events but skip change detection. CalendarDate
 * also rejects values that SQL datetime cannot store.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.SqlTypes;
using System.Runtime.CompilerServices;
using VALNEVIK.Huxley.API;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using VALNEVIK.Huxley.Utilities.Context;

namespace VALNEVIK.Huxley.Presentation.Entities.EF
{
	/// <summary>
	/// Represents the presentation database Calendar Event entity.
	/// </summary>
	[System.Serializable]
	[Table("CalendarEvent")]
	public class PCalendarEvent : IEFPresentationEntity, IEntity, INotifyPropertyChanging, INotifyPropertyChanged, IEntityServices
	{
		#region Private variables
		/// <summary>
		/// Services are excluded from serialization, so a deserialized instance has them null until
		/// SetServices runs.
		/// </summary>
		[NonSerialized]
		protected ILazyLoader _LazyLoader;
		[NonSerialized]
		protected ILoadInvoker _LoadInvoker;
		[NonSerialized]
		protected IForceDetectChanges _ForceDetectChanges;
		#endregion

		/// <summary>
		/// Shared event arguments used instead of creating new ones every time.
		/// </summary>
		private static readonly PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

		public PCalendarEvent()
		{
		}

		/// <summary>
		/// Leaves _ForceDetectChanges null, so setters skip change detection until SetServices
		/// supplies it.
		/// </summary>
		public PCalendarEvent(ILazyLoader lazyLoader, ILoadInvoker loadInvoker) : this()
		{
			_LazyLoader = lazyLoader;
			_LoadInvoker = loadInvoker;
		}

		#region Private variables
		private int _RecordID;
		private byte[] _ChangeCtr;
		private DateTime _CalendarDate;
		private string _Description;
		private bool _IsDayOfMonthSpecific;
		#endregion

		/// <summary>
		/// Gets or sets the record unique ID.
		/// </summary>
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
					((IEntityServices) this).ForceDetectChanges();
				}
			}
		}

		/// <summary>
		/// Gets or sets the row version used for concurrency checks.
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
				// Arrays compare by reference here, so assigning a new array with identical bytes
				// still counts as a change and raises both events.
				if (_ChangeCtr != value)
				{
					SendPropertyChanging();
					_ChangeCtr = value;
					SendPropertyChanged("ChangeCtr");
					((IEntityServices) this).ForceDetectChanges();
				}
			}
		}

		/// <summary>
		/// Gets or sets the date the event is happening.
		/// </summary>
		[Mapped]
		[Column("CalendarDate", TypeName = "datetime")]
		public DateTime CalendarDate
		{
			get
			{
				return _CalendarDate;
			}
			set
			{
				if(_CalendarDate != value)
				{
					// The check runs only when the value differs from the stored one. For example,
					// a default DateTime (DateTime.MinValue) lies below SqlDateTime.MinValue and
					// throws, unless the field already holds that value.
					if (value < (DateTime) SqlDateTime.MinValue || value > (DateTime) SqlDateTime.MaxValue) //(1/1/1753 - 12/31/9999)
					{
						// Throwing before SendPropertyChanging leaves the field unchanged and
						// raises no events.
						throw new HuxleyDataException(ExceptionCodes.ADO_DateArgumentNotValidSQLDate, "Invalid Date", new object[]{value});
					}
					SendPropertyChanging();
					_CalendarDate = value;
					SendPropertyChanged("CalendarDate");
					((IEntityServices) this).ForceDetectChanges();
				}
			}
		}

		/// <summary>
		/// Gets or sets The event description.
		/// </summary>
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
				// String comparison is by value, so changing null to an empty string counts as a
				// change.
				if (_Description != value)
				{
					SendPropertyChanging();
					_Description = value;
					SendPropertyChanged("Description");
					((IEntityServices) this).ForceDetectChanges();
				}
			}
		}

		/// <summary>
		/// Gets or sets a flag indicating if the day of the month this is on is specific.
		/// </summary>
		[Mapped]
		[Column("IsDayOfMonthSpecific")]
		public bool IsDayOfMonthSpecific
		{
			get
			{
				return _IsDayOfMonthSpecific;
			}
			set
			{
				if (_IsDayOfMonthSpecific != value)
				{
					SendPropertyChanging();
					_IsDayOfMonthSpecific = value;
					SendPropertyChanged("IsDayOfMonthSpecific");
					((IEntityServices) this).ForceDetectChanges();
				}
			}
		}

		/// <summary>
		/// Gets the record unique ID.
		/// </summary>
		/// <returns>The records unique ID</returns>
		int IEntityServices.RealId
		{
			get
			{
				// Reads the backing field directly and returns the same value as RecordID.
				return _RecordID;
			}
		}

		#region INotifyPropertyChanged Members
		[field: NonSerialized]
		public event PropertyChangingEventHandler PropertyChanging;

		[field: NonSerialized]
		public event PropertyChangedEventHandler PropertyChanged;

		protected virtual void SendPropertyChanging()
		{
			// Every property passes the same shared args, so PropertyChanging handlers see an
			// empty PropertyName and cannot tell which property is changing.
			if (PropertyChanging != null) PropertyChanging(this, emptyChangingEventArgs);
		}

		protected virtual void SendPropertyChanged(String propertyName)
		{
			if (PropertyChanged != null)
			{
				PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}

		#endregion

		#region IEntityServices Members

		void IEntityServices.SetServices(Func<ILazyLoader> lazyLoader, Func<ILoadInvoker> loadInvoker, Func<IForceDetectChanges> forceDetectChanges)
		{
			// Each service is filled only while it is null, and its factory is called only in that
			// case. Services already given to the constructor are kept; to replace them, call
			// ClearServices first.
			if(_LazyLoader == null) this._LazyLoader = lazyLoader();
			if(null == _LoadInvoker) this._LoadInvoker = loadInvoker();
			if (null == _ForceDetectChanges) this._ForceDetectChanges = forceDetectChanges();
		}

		void IEntityServices.ClearServices()
		{
			_LazyLoader = null;
			_LoadInvoker = null;
			_ForceDetectChanges = null;
		}

		void IEntityServices.ForceDetectChanges()
		{
			// Does nothing when no change-detection service is set.
			if(null != _ForceDetectChanges) this._ForceDetectChanges.ForceDetectChanges();
		}

		void IEntityServices.ResetEntityId()
		{
			// Writes the field directly, bypassing the setter, so no change events are raised and
			// ForceDetectChanges is not called.
			_RecordID = 0;
		}
		#endregion
	}
}
