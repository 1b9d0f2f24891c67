/*
 * Maps one row of the BusinessEventLifeTimeEvent table as a change-notifying entity tied to one
 * PBusinessEvent parent. Each scalar setter acts only on a differing value. It raises
 * PropertyChanging, stores the field, raises PropertyChanged with the property name, then requests
 * change detection from the injected service. The BusinessEvent navigation keeps the parent's
 * collection and the BusinessEventId key in step with itself. While the services are null, reads
 * return the stored field as is and setters request no change detection.
 */
using VALNEVIK.Huxley.API;
using VALNEVIK.Huxley.Utilities.Context;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data.SqlTypes;
using System.Linq;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore;

namespace VALNEVIK.Huxley.Presentation.Entities.EF {
	[Serializable]
	[Table("BusinessEventLifeTimeEvent")]	
	public class PBusinessEventLifeTimeEvent : IEFPresentationEntity, IEntity, INotifyPropertyChanging, INotifyPropertyChanged, IEntityServices
	{		
		#region Private Fields

		private Int32 _RecordID;
		private Byte[] _ChangeCtr;
		private Int32 _BusinessEventId;
		private String _Type;
		private DateTime _OccurredAt;
		private String _Content;
		private PBusinessEvent _BusinessEvent;
		#endregion	
		
		/// <summary>
		/// Shared args with an empty property name, so PropertyChanging raised here never names the
		/// property being changed.
		/// </summary>
		static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		//ORM SUPPORT BEGIN

		/*NonSerialized attackes from having net serialzation attempt to send lazy loaders accross network or session boundaries*/
		[NonSerialized]
		protected ILazyLoader _LazyLoader;
		[NonSerialized]
		protected ILoadInvoker _LoadInvoker;
		[NonSerialized]
		protected IForceDetectChanges _ForceDetectChanges;

        #region Constructors

        public PBusinessEventLifeTimeEvent() : base()
        {
			
		BusinessEvent = null;
			
	    }
		
		/// <summary>
		/// Only the loader and invoker are stored; the change-detection service stays null until
		/// SetServices fills it.
		/// </summary>
		public PBusinessEventLifeTimeEvent(ILazyLoader lazyLoader, ILoadInvoker loadInvoker) : this()
        {
			_LazyLoader = lazyLoader;
			_LoadInvoker = loadInvoker;
        }
		#endregion
		
		[Mapped]
		[Key]		[Column("RecordID")]
		public Int32 RecordID
		{
			get { return _RecordID; }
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
		[Timestamp]		[Column("ChangeCtr")]
		public Byte[] ChangeCtr
		{
			get { return _ChangeCtr; }
			set
			{
				// Byte arrays compare by reference here, so a new array with identical bytes still
				// counts as a change and raises both events.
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
		[Column("BusinessEventId")]
		public Int32 BusinessEventId
		{
			get { return _BusinessEventId; }
			set
			{
				if(_BusinessEventId != value)
				{
					SendPropertyChanging();
					_BusinessEventId = value;
					SendPropertyChanged("BusinessEventId");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}
		
		[Mapped]
		[StringLength(50)]		[Column("Type")]
		public String Type
		{
			get { return _Type; }
			set
			{
				if(_Type != value)
				{
					SendPropertyChanging();
					_Type = value;
					SendPropertyChanged("Type");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}
		
		[Mapped]
		[Column("OccurredAt", TypeName = "datetime")]
		public DateTime OccurredAt
		{
			get { return _OccurredAt; }
			set
			{
				if(_OccurredAt != value)
				{
					// Rejects dates outside the SQL Server datetime range (1753-01-01 to
					// 9999-12-31) before any event fires. The check runs only for a differing
					// value: a fresh entity holds default(DateTime), so assigning
					// DateTime.MinValue to it is skipped as equal.
					if (value < SqlDateTime.MinValue.Value || value > SqlDateTime.MaxValue.Value) {throw new HuxleyDataException(ExceptionCodes.DataValidationError, "Invalid Date", value);}
					SendPropertyChanging();
					_OccurredAt = value;
					SendPropertyChanged("OccurredAt");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}
		
		[Mapped]
		[StringLength(4000)]		[Column("Content")]
		public String Content
		{
			get { return _Content; }
			set
			{
				if(_Content != value)
				{
					SendPropertyChanging();
					_Content = value;
					SendPropertyChanged("Content");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		
		/// <summary>
		/// The read lets the lazy loader fill the field, then passes it to the load invoker. The
		/// write clears the field before removing this entity from the old parent's collection, so
		/// a callback into this setter with null finds no change and returns. The new parent's
		/// RealId is copied straight into the key field, without BusinessEventId's own events.
		/// Clearing the parent sets the key to 0.
		/// </summary>
		[Mapped]		public PBusinessEvent BusinessEvent{			get {				_LazyLoader?.Load(this, "BusinessEvent");
				_LoadInvoker?.Invoke(_BusinessEvent);				return _BusinessEvent;			}			set
			{				var previousValue = _BusinessEvent;				if (previousValue != value)				{					SendPropertyChanging();					if (previousValue != null)					{						_BusinessEvent = null;												previousValue.BusinessEventLifeTimeEvent.Remove(this);					}					_BusinessEvent = value;					if (value != null)					{						value.BusinessEventLifeTimeEvent.Add(this);						_BusinessEventId = ((IEntityServices)value).RealId;					}					else					{						_BusinessEventId = 0;					}					SendPropertyChanged("BusinessEvent");					((IEntityServices)this).ForceDetectChanges();				}			}		} 
		#region IHuxEntityState Members
		// not NotMapped because the ORM needs to see it
		Int32 IEntityServices.RealId
		{
			get
			{
				return _RecordID;
			}
		}

		#endregion

		#region INotifyPropertyChanging, INotifyPropertyChanged Members

		// Placed on dependant entities when the relationship changes on parent
		[field: NonSerialized]
		public event PropertyChangingEventHandler PropertyChanging;

		// Placed on root entities when any tracked value changes
		[field: NonSerialized]
		public event PropertyChangedEventHandler PropertyChanged;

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

		#endregion
		
		#region IHuxEntityServices Members
		/// <summary>
		/// Fills only services that are still null, calling a factory just for a missing slot, so
		/// services given to the constructor are kept.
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
		/// Afterwards navigation reads skip loading and setters skip change detection.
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
		/// Zeroes the key field directly, with no events and no change-detection request.
		/// </summary>
		void IEntityServices.ResetEntityId()
		{
			this._RecordID = 0;
		}
		#endregion
	}
}
