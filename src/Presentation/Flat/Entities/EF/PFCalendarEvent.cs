// Do not edit.
using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.SqlTypes;
using System.Linq.Expressions;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.ChangeTracking;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Storage;
using VALNEVIK.Huxley.API;
using VALNEVIK.Huxley.Utilities.Context;

namespace VALNEVIK.Huxley.Presentation.Flat.Entities.EF
{
	[Serializable]
	[Table("CalendarEvent")]
	public class PFCalendarEvent : IEFFlatPresentationEntity, IEntity, INotifyPropertyChanging, INotifyPropertyChanged, IEntityServices
	{
		private int _RecordID;

		private byte[] _ChangeCtr;

		private DateTime _CalendarDate;

		private string _Description;

		private bool _IsDayOfMonthSpecific;

		[NonSerialized]
		protected ILazyLoader _LazyLoader;

		[NonSerialized]
		protected ILoadInvoker _LoadInvoker;

		[NonSerialized]
		protected IForceDetectChanges _ForceDetectChanges;

		public PFCalendarEvent()
		{
		}

		public PFCalendarEvent(ILazyLoader lazyLoader, ILoadInvoker loadInvoker) : this()
		{
			_LazyLoader   = lazyLoader;
			_LoadInvoker  = loadInvoker;
		}

		#region Mapped Properties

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
			get
			{
				return _ChangeCtr;
			}
			set
			{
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
			get
			{
				return _CalendarDate;
			}
			set
			{
				if(_CalendarDate != value)
				{
					if(value < SqlDateTime.MinValue.Value || value > SqlDateTime.MaxValue.Value)
					{
						throw new HuxleyDataException(ExceptionCodes.HE_10012_INVALID_DATETIME_VALUE, "Invalid Date", value);
					}
					SendPropertyChanging();
					_CalendarDate = value;

					SendPropertyChanged("CalendarDate");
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
				if(_Description != value)
				{
					SendPropertyChanging();
					_Description = value;

					SendPropertyChanged("Description");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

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
				if(_IsDayOfMonthSpecific != value)
				{
					SendPropertyChanging();
					_IsDayOfMonthSpecific = value;

					SendPropertyChanged("IsDayOfMonthSpecific");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		#endregion

		#region IEntityServices members

		int IEntityServices.RealId
		{
			get
			{
				return _RecordID;
			}
		}

		#endregion

		#region PropertyChanging/PropertyChanged handlers

		[field: NonSerialized]
		public event PropertyChangingEventHandler PropertyChanging;

		[field: NonSerialized]
		public event PropertyChangedEventHandler PropertyChanged;

		protected virtual void SendPropertyChanging()
		{
			if((PropertyChanging != null))
			{
				PropertyChanging(this, emptyChangingEventArgs);
			}
		}

		protected virtual void SendPropertyChanged(String propertyName)
		{
			if((PropertyChanged != null))
			{
				PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}

		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

		#endregion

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

		void IEntityServices.ClearServices()
		{
			_LazyLoader         = null;
			_LoadInvoker        = null;
			_ForceDetectChanges = null;
		}

		// Force change detection for EF Core to pick up changes.
		void IEntityServices.ForceDetectChanges()
		{
			if (_ForceDetectChanges != null)
			{
				_ForceDetectChanges.ForceDetectChanges();
			}
		}

		void IEntityServices.ResetEntityId()
		{
			this._RecordID = 0;
		}
	}
}
