/*
 * Maps a row of the Session table to an Entity Framework entity that records a user id, start and
 * end times and a machine name, and owns collections of PFBusinessEvent and
 * PFBusinessEventTemplate rows. Scalar setters ignore an unchanged value. Otherwise they raise
 * PropertyChanging, store the value, raise PropertyChanged with the property name and forward to
 * the injected change detector. The two date setters first reject values outside the SQL datetime
 * range. Both collections start as NotifyingHashSet instances whose attach and detach callbacks
 * set or clear each child's Session, and their getters pass through the injected lazy loader and
 * load invoker when those are present.
 */
using VALNEVIK.Huxley.Utilities.Context;
using Microsoft.EntityFrameworkCore.Infrastructure;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace VALNEVIK.Huxley.Presentation.Flat.Entities.EF
{
	[Serializable]
	[Table("Session")]
	public class PFSession:IEFFlatPresentationEntity
	{
		#region Private Fields
		#pragma warning disable 649
		private Int32 _RecordID;
		private Byte[] _ChangeCtr;
		private Int32 _UserId;
		private DateTime _StartTime;
		private DateTime _EndTime;
		private String _MachineName;
		private ICollection<PFBusinessEvent> _BusinessEvent;
		private ICollection<PFBusinessEventTemplate> _BusinessEventTemplate;
		#pragma warning restore 649
		#endregion

		#region Properties
		[Mapped]
		[Key]
		[Column("RecordID")]
		public Int32 RecordID 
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

		[Mapped]
		[Timestamp]
		[Column("ChangeCtr")]
		public Byte[] ChangeCtr 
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
					SendPropertyChanged("ChangeCtr");
					((IEntityServices) this).ForceDetectChanges();
				}
			}
		}

		[Mapped]
		[Column("UserId")]
		public Int32 UserId 
		{ 
			get 
			{ 
				return _UserId;
			} 
			set 
			{
				if (_UserId != value) 
				{
					SendPropertyChanging();
					_UserId = value;
					SendPropertyChanged("UserId");
					((IEntityServices) this).ForceDetectChanges();
				}
			}
		}

		[Mapped]
		[Column("StartTime", TypeName = "datetime")]
		public DateTime StartTime 
		{ 
			get 
			{ 
				return _StartTime;
			} 
			set 
			{
				if (_StartTime != value) 
				{
					// The range check runs only when the value differs, and before any event, so a
					// rejected date leaves the field unchanged and raises nothing.
					// default(DateTime) lies below SqlDateTime.MinValue and is refused here,
					// though a new entity's field still holds it.
					if (value < (DateTime)System.Data.SqlTypes.SqlDateTime.MinValue || value > (DateTime)System.Data.SqlTypes.SqlDateTime.MaxValue)
					{
						throw new VALNEVIK.Huxley.API.HuxleyDataException(VALNEVIK.Huxley.API.ExceptionCodes.INVALID_DATE, "Invalid Date", value);
					}

					SendPropertyChanging();
					_StartTime = value;
					SendPropertyChanged("StartTime");
					((IEntityServices) this).ForceDetectChanges();
				}
			}
		}

		[Mapped]
		[Column("EndTime", TypeName = "datetime")]
		public DateTime EndTime 
		{ 
			get 
			{ 
				return _EndTime;
			} 
			set 
			{
				if (_EndTime != value) 
				{
					// Same range rule as StartTime. The value is not compared with StartTime, so
					// an end earlier than the start passes.
					if (value < (DateTime)System.Data.SqlTypes.SqlDateTime.MinValue || value > (DateTime)System.Data.SqlTypes.SqlDateTime.MaxValue)
					{
						throw new VALNEVIK.Huxley.API.HuxleyDataException(VALNEVIK.Huxley.API.ExceptionCodes.INVALID_DATE, "Invalid Date", value);
					}

					SendPropertyChanging();
					_EndTime = value;
					SendPropertyChanged("EndTime");
					((IEntityServices) this).ForceDetectChanges();
				}
			}
		}

		[Mapped]
		[StringLength(50)]
		[Column("MachineName")]
		public String MachineName 
		{ 
			get 
			{ 
				return _MachineName;
			} 
			set 
			{
				// Strings compare by value, so assigning an equal string is ignored. The setter
				// accepts any length; the 50-character limit is declared only through the
				// attribute.
				if (_MachineName != value) 
				{
					SendPropertyChanging();
					_MachineName = value;
					SendPropertyChanged("MachineName");
					((IEntityServices) this).ForceDetectChanges();
				}
			}
		}

		[Mapped]
		public ICollection<PFBusinessEvent> BusinessEvent
		{
			get
			{
				// With services attached, Load fills BusinessEvent before the invoker is handed
				// the field. Without them, the constructor's set, or whatever the setter stored,
				// is returned unchanged.
				if(_LazyLoader != null) _LazyLoader.Load(this, "BusinessEvent");
				if(_LoadInvoker != null) _LoadInvoker.Invoke(_BusinessEvent);
				return _BusinessEvent;
			}
			set
			{
				// Only a NotifyingHashSet gets this entity's services injected, and no property
				// events are raised for the swap.
				_BusinessEvent = value;
				if(value is NotifyingHashSet<PFBusinessEvent> v)
					v.InjectEntityServices(this);

				((IEntityServices) this).ForceDetectChanges();
			}
		}
		[Mapped]
		public ICollection<PFBusinessEventTemplate> BusinessEventTemplate
		{
			get
			{
				if(_LazyLoader != null) _LazyLoader.Load(this, "BusinessEventTemplate");
				if(_LoadInvoker != null) _LoadInvoker.Invoke(_BusinessEventTemplate);
				return _BusinessEventTemplate;
			}
			set
			{
				_BusinessEventTemplate = value;
				if(value is NotifyingHashSet<PFBusinessEventTemplate> v)
					v.InjectEntityServices(this);

				((IEntityServices) this).ForceDetectChanges();
			}
		}
		/// <summary>
		/// Other entities read this explicit member to fill their foreign key, as
		/// PFScheduleAction's navigation setters do with RealId.
		/// </summary>
		Int32 IEntityServices.RealId
		{
			get { return _RecordID; }
		}

		#endregion

		#region IPropertyNotifiers
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

		#pragma warning disable 67
		[field:NonSerialized]
		public event PropertyChangingEventHandler PropertyChanging;
		/// <summary>
		/// Marked NonSerialized, so subscribers are not carried through binary serialization. The
		/// service fields below are skipped the same way and come back null until SetServices runs.
		/// </summary>
		[field:NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;
		#pragma warning restore 67
		
		protected virtual void SendPropertyChanging()
		{
			if (PropertyChanging != null)
			{
				PropertyChanging(this, emptyChangingEventArgs);
			}
		}

		protected virtual void SendPropertyChanged(string propertyName)
		{
			if(PropertyChanged != null)
			{
				PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
		#endregion

		#region LazyLoading Infrastructure
		[NonSerialized]
		protected ILazyLoader _LazyLoader;
		[NonSerialized]
		protected ILoadInvoker _LoadInvoker;
		[NonSerialized]
		protected IForceDetectChanges _ForceDetectChanges;
		#endregion

		#region Constructors
		public PFSession()
		{
			// Each set gets its own attach and detach pair, so adding or removing a child points
			// that child's Session at this entity or clears it.
			_BusinessEvent = new NotifyingHashSet<PFBusinessEvent>(this, attach_BusinessEvent, detach_BusinessEvent);
			_BusinessEventTemplate = new NotifyingHashSet<PFBusinessEventTemplate>(this, attach_BusinessEventTemplate, detach_BusinessEventTemplate);
		}
		
		public PFSession(ILazyLoader lazyLoader, ILoadInvoker loadInvoker):this()
		{
			_LazyLoader = lazyLoader;
			_LoadInvoker = loadInvoker;
		}
		#endregion
        
        #region NotifyingHashSet PropertyChanged Handlers
        private void attach_BusinessEvent(PFBusinessEvent entity)
        {
            // PropertyChanging is raised on the owner before the child's Session is reassigned.
            SendPropertyChanging();
			entity.Session = this;
        }
        private void detach_BusinessEvent(PFBusinessEvent entity)
        {
            SendPropertyChanging();
			entity.Session = null;
        }
        private void attach_BusinessEventTemplate(PFBusinessEventTemplate entity)
        {
            SendPropertyChanging();
			entity.Session = this;
        }
        private void detach_BusinessEventTemplate(PFBusinessEventTemplate entity)
        {
            SendPropertyChanging();
			entity.Session = null;
        }
        #endregion
        
        #region IEntityServices
		
		void IEntityServices.SetServices(Func<ILazyLoader> lazyLoader, Func<ILoadInvoker> loadInvoker, Func<IForceDetectChanges> forceDetectChanges)
        {
			// Services already present, for example from the second constructor, are kept; only
			// missing ones are built from the factories.
			if(_LazyLoader == null) _LazyLoader = lazyLoader.Invoke();
			if(_LoadInvoker == null) _LoadInvoker = loadInvoker.Invoke();
			if(_ForceDetectChanges == null) _ForceDetectChanges = forceDetectChanges.Invoke();
		}

		void IEntityServices.ClearServices()
        {
            // Once cleared, getters return the fields without loading and setters no longer
            // trigger change detection.
            _LazyLoader = null;
			_LoadInvoker = null;
			_ForceDetectChanges = null;
		}

		void IEntityServices.ForceDetectChanges()
        {
			if(_ForceDetectChanges != null) 
				_ForceDetectChanges.ForceDetectChanges();
		}

		void IEntityServices.ResetEntityId()
		{
			_RecordID = 0;
		}
		
		#endregion
	
	}
}
