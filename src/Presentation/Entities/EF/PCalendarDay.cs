/*
 * An Entity Framework Core entity for the CalendarDay table: one date and whether it is a working
 * day. It uses the same change scheme as the other entities: setters skip equal values, raise
 * PropertyChanging and then PropertyChanged, and then ask the injected change detector to run. It
 * has no navigation properties, so the stored lazy loader and load invoker are never called.
 */
using System;
using System.Data.SqlTypes;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using Microsoft.EntityFrameworkCore.Infrastructure;
using VALNEVIK.Huxley.API;
using VALNEVIK.Huxley.Utilities.Context;

namespace VALNEVIK.Huxley.Presentation.Entities.EF
{
	[Serializable]
	[Table("CalendarDay")]
	public class PCalendarDay : IEFPresentationEntity, IEntity, INotifyPropertyChanging, INotifyPropertyChanged, IEntityServices
	{
		int _RecordID;
		byte[] _ChangeCtr;
		DateTime _CalendarDate;
		bool _IsWorkingDay;
		
		public PCalendarDay()
		{
		}

		public PCalendarDay(ILazyLoader lazyLoader, ILoadInvoker loadInvoker) : this()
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
				// An equal value causes no events and no change detection.
				if(_RecordID != value)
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
				// Compared by array reference, so an array with equal contents still counts as a
				// change.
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
		[Column("CalendarDate", TypeName="datetime")]
		public DateTime CalendarDate
		{
			get { return _CalendarDate; }
			set
			{
				if(_CalendarDate != value)
				{
					// Values outside the SqlDateTime range, such as the default DateTime.MinValue,
					// throw before any event is raised.
					if(value < (DateTime)SqlDateTime.MinValue || value > (DateTime)SqlDateTime.MaxValue)
					{
						throw new HuxleyDataException(ExceptionCodes.INVALID_DATE, "Invalid Date", new object[]{value});
					}
					SendPropertyChanging();
					_CalendarDate = value;
					SendPropertyChanged("CalendarDate");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		[Mapped]
		[Column("IsWorkingDay")]
		public bool IsWorkingDay
		{
			get { return _IsWorkingDay; }
			set
			{
				if(_IsWorkingDay != value)
				{
					SendPropertyChanging();
					_IsWorkingDay = value;
					SendPropertyChanged("IsWorkingDay");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		/// <summary>
		/// Returns the key that other entities copy into their foreign-key fields.
		/// </summary>
		int IEntityServices.RealId { get { return RecordID; } }

		
		#region INotifyPropertyChanging Members

		[field:NonSerialized]
		public event PropertyChangingEventHandler PropertyChanging;

		// used to make saving more efficient and to avoid cyclic updates.
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(string.Empty);

		/// <summary>
		/// Always sends the shared args with an empty property name.
		/// </summary>
		protected virtual void SendPropertyChanging() 
		{
			if ((PropertyChanging != null)) 
			{
				PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		#endregion
		
		#region INotifyPropertyChanged, INotifyPropertyChanging Members

		[field:NonSerialized]
		public event PropertyChangedEventHandler PropertyChanged;

		protected virtual void SendPropertyChanged(String propertyName) 
		{
			if ((PropertyChanged != null)) 
			{
				PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}

		#endregion
		
		#region VI Support
		[NonSerialized]
		protected ILazyLoader _LazyLoader;

		[NonSerialized]
		protected ILoadInvoker _LoadInvoker;
		
		[NonSerialized]
		protected IForceDetectChanges _ForceDetectChanges;

		/// <summary>
		/// Only null fields are filled, so services passed to the constructor survive this call.
		/// </summary>
		void IEntityServices.SetServices(System.Func<ILazyLoader> lazyLoader, System.Func<ILoadInvoker> loadInvoker, System.Func<IForceDetectChanges> forceDetectChanges)
		{
			if (_LazyLoader == null) { _LazyLoader = lazyLoader.Invoke(); }
			if (_LoadInvoker == null) { _LoadInvoker = loadInvoker.Invoke(); }
			if (_ForceDetectChanges == null) { _ForceDetectChanges = forceDetectChanges.Invoke(); }
		}
		void IEntityServices.ClearServices()
		{
			_LazyLoader = null;
			_LoadInvoker = null;
			_ForceDetectChanges = null;
		}
		/// <summary>
		/// Does nothing while no change detector is set.
		/// </summary>
		void IEntityServices.ForceDetectChanges()
		{
			_ForceDetectChanges?.ForceDetectChanges();
		}
		/// <summary>
		/// Resets the key to 0 without going through the setter, so no events are raised.
		/// </summary>
		void IEntityServices.ResetEntityId()
		{
			_RecordID = default(int);

		}
		#endregion		
		
	}
}
