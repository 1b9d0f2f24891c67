using VALNEVIK.Huxley.Utilities.Context;
using Microsoft.EntityFrameworkCore.Infrastructure;
using System;
using System.Collections.Generic;
using System.Linq;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace VALNEVIK.Huxley.Presentation.Flat.Entities.EF
{
	/// <summary>
	/// Entity for a ScheduleAction row, linking one PFSchedule to one PFAction. Each setter raises
	/// PropertyChanging before the write and PropertyChanged after it, then asks the change tracker
	/// to detect changes.
	/// </summary>
	[Serializable]
	[Table("ScheduleAction")]
	public class PFScheduleAction:IEFFlatPresentationEntity
	{
		#region Private Fields
		#pragma warning disable 649
		private Int32 _RecordID;
		private Byte[] _ChangeCtr;
		private Int32 _ScheduleId;
		private Int32 _ActionId;
		private PFSchedule _Schedule;
		private PFAction _Action;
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
				// Setting the same value raises no events and triggers no change detection.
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
				// Byte arrays compare by reference here, so assigning a new array with the same
				// contents still counts as a change.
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
		[Column("ScheduleId")]
		public Int32 ScheduleId 
		{ 
			get 
			{ 
				return _ScheduleId;
			} 
			set 
			{
				if (_ScheduleId != value) 
				{
					SendPropertyChanging();
					_ScheduleId = value;
					SendPropertyChanged("ScheduleId");
					((IEntityServices) this).ForceDetectChanges();
				}
			}
		}

		[Mapped]
		[Column("ActionId")]
		public Int32 ActionId 
		{ 
			get 
			{ 
				return _ActionId;
			} 
			set 
			{
				if (_ActionId != value) 
				{
					SendPropertyChanging();
					_ActionId = value;
					SendPropertyChanged("ActionId");
					((IEntityServices) this).ForceDetectChanges();
				}
			}
		}

		[Mapped]
		public PFSchedule Schedule
		{
			get 
			{
				if(_LazyLoader != null) _LazyLoader.Load(this, "Schedule");
				if(_LoadInvoker != null) _LoadInvoker.Invoke(_Schedule);
				return _Schedule;
			}
			set 
			{
				// The old parent is detached before the new one is attached, so this line is only
				// ever in one Schedule's ScheduleAction collection.
				var _oldValue = _Schedule;

				// No action if we are setting the same value
				if(ReferenceEquals(_oldValue,value))
					return;

				SendPropertyChanging();

				// If the value is already set, this is an update
				if(_oldValue != null)
				{
					// Set the Schedule to null
					_Schedule = null;

					// Remove this line from the old value
					_oldValue.ScheduleAction.Remove(this);
				}

				// Set the new value
				_Schedule = value;

				// Make sure we're not setting null, for a new line
				if(value != null)
				{
					// Make sure the new line is attached to the new value
					value.ScheduleAction.Add(this);
					// The foreign key is copied from the parent's RecordID. A new parent whose
					// RecordID is still 0 leaves ScheduleId at 0 until it is set again.
					_ScheduleId = ((IEntityServices) value).RealId;
				}
				// If it is null, clear the FK value too
				else
				{
					// A null parent clears the key to 0 so the key and the reference always agree.
					_ScheduleId = 0;
				}

				SendPropertyChanged("Schedule");
				((IEntityServices) this).ForceDetectChanges();
			}
		}
		
		[Mapped]
		public PFAction Action
		{
			get 
			{
				if(_LazyLoader != null) _LazyLoader.Load(this, "Action");
				if(_LoadInvoker != null) _LoadInvoker.Invoke(_Action);
				return _Action;
			}
			set 
			{
				// Same detach-then-attach order as Schedule, using the Action's ScheduleAction
				// collection.
				var _oldValue = _Action;

				// No action if we are setting the same value
				if(ReferenceEquals(_oldValue,value))
					return;

				SendPropertyChanging();

				// If the value is already set, this is an update
				if(_oldValue != null)
				{
					// Set the Action to null
					_Action = null;

					// Remove this line from the old value
					_oldValue.ScheduleAction.Remove(this);
				}

				// Set the new value
				_Action = value;

				// Make sure we're not setting null, for a new line
				if(value != null)
				{
					// Make sure the new line is attached to the new value
					value.ScheduleAction.Add(this);
					_ActionId = ((IEntityServices) value).RealId;
				}
				// If it is null, clear the FK value too
				else
				{
					_ActionId = 0;
				}

				SendPropertyChanged("Action");
				((IEntityServices) this).ForceDetectChanges();
			}
		}

		Int32 IEntityServices.RealId
		{
			get { return _RecordID; }
		}

		#endregion

		#region IPropertyNotifiers
		/// <summary>
		/// One shared instance with an empty property name is sent for every PropertyChanging, so
		/// listeners cannot tell which property is about to change.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

		#pragma warning disable 67
		/// <summary>
		/// Event handlers are excluded from serialization so subscribers are not serialized with
		/// the entity.
		/// </summary>
		[field:NonSerialized]
		public event PropertyChangingEventHandler PropertyChanging;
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
		/// <summary>
		/// Context services are not serialized, so a deserialized entity has no lazy loading or
		/// change forcing until SetServices is called again.
		/// </summary>
		[NonSerialized]
		protected ILazyLoader _LazyLoader;
		[NonSerialized]
		protected ILoadInvoker _LoadInvoker;
		[NonSerialized]
		protected IForceDetectChanges _ForceDetectChanges;
		#endregion

		#region Constructors
		public PFScheduleAction()
		{
			_Schedule = null;
			_Action = null;
		}
		
		public PFScheduleAction(ILazyLoader lazyLoader, ILoadInvoker loadInvoker):this()
		{
			_LazyLoader = lazyLoader;
			_LoadInvoker = loadInvoker;
		}
		#endregion
        
        #region IEntityServices
		
		/// <summary>
		/// Services already set, for example from the constructor, are kept. Only null slots are
		/// filled from the factories.
		/// </summary>
		void IEntityServices.SetServices(Func<ILazyLoader> lazyLoader, Func<ILoadInvoker> loadInvoker, Func<IForceDetectChanges> forceDetectChanges)
        {
			if(_LazyLoader == null) _LazyLoader = lazyLoader.Invoke();
			if(_LoadInvoker == null) _LoadInvoker = loadInvoker.Invoke();
			if(_ForceDetectChanges == null) _ForceDetectChanges = forceDetectChanges.Invoke();
		}

		void IEntityServices.ClearServices()
        {
            _LazyLoader = null;
			_LoadInvoker = null;
			_ForceDetectChanges = null;
		}

		void IEntityServices.ForceDetectChanges()
        {
			if(_ForceDetectChanges != null) 
				_ForceDetectChanges.ForceDetectChanges();
		}

		/// <summary>
		/// Setting the key to 0 directly raises no events and skips change detection.
		/// </summary>
		void IEntityServices.ResetEntityId()
		{
			_RecordID = 0;
		}
		
		#endregion
	
	}
}
