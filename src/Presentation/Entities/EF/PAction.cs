/*
 * Maps a row of the Action table to an Entity Framework entity with the same setter pipeline of
 * events, hooks and forced change detection as the other entities, plus a lazily loaded User
 * reference and a ScheduleAction collection. Type is a fixed discriminator: the constructor sets
 * it and the public setter refuses any other value. Assigning User also writes the UserId foreign
 * key, and adding or removing ScheduleAction items calls back into attach and detach methods that
 * set each item's Action.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.SqlTypes;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using VALNEVIK.Huxley.Utilities.Context;


namespace VALNEVIK.Huxley.Presentation.Entities.EF
{
	[Serializable()]
	[Table("Action")]
	public partial class PAction : IEFPresentationEntity
	{
	
	    /// <summary>
		/// A static list of all the ids of the Descendant classes of Action.
		/// </summary>
		[NonSerialized]
		public static IEnumerable<int> PAction_TypeIds = new List<int>{ 1, 2, 3, 4, 5, 6, 7, 8, 9, 10, 11, 12, 13, 14, 15, 16, 17, 18, 19, 20, 21, 22 };
		#region Private Fields
		protected int _RecordID;
		private byte[] _ChangeCtr;
		/// <summary>
		/// Protected so subclasses can set the discriminator directly, since the Type setter
		/// accepts no new value.
		/// </summary>
		protected short _Type;
		private string _Description;
		private bool _NotifyUser;
		private int? _UserId;
		
		private PUser _User;
		private ICollection<PScheduleAction> _ScheduleAction;
		#endregion



		#region Extensibility Method Declarations
		partial void OnRecordIDChanging(int value);
		partial void OnRecordIDChanged();
		partial void OnChangeCtrChanging(byte[] value);
		partial void OnChangeCtrChanged();
		partial void OnTypeChanging(short value);
		partial void OnTypeChanged();
		partial void OnDescriptionChanging(string value);
		partial void OnDescriptionChanged();
		partial void OnNotifyUserChanging(bool value);
		partial void OnNotifyUserChanged();
		partial void OnUserIdChanging(int? value);
		partial void OnUserIdChanged();
		#endregion

		    
		#region Constructors

		/// <summary>
		/// Creates the ScheduleAction set with this entity and the attach and detach callbacks, and
		/// sets the discriminator to 21 for a plain PAction.
		/// </summary>
		public PAction()
		{
			_User = null;
			_ScheduleAction = new NotifyingHashSet<PScheduleAction>(this, attach_ScheduleAction, detach_ScheduleAction);
			_Type = 21;
		}
		
		public PAction(ILazyLoader lazyLoader, ILoadInvoker loadInvoker)
			: this()
		{
			_LazyLoader = lazyLoader;
			_LoadInvoker = loadInvoker;
		}
		#endregion
		
		
		#region Persistent DB-Mapped Properties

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
                    OnRecordIDChanging(value);
						_RecordID = value;
                    OnRecordIDChanged();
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
		        if (_ChangeCtr != value)
		        {
		            SendPropertyChanging();
                    OnChangeCtrChanging(value);
						_ChangeCtr = value;
                    OnChangeCtrChanged();
                    SendPropertyChanged("ChangeCtr");
                    ((IEntityServices)this).ForceDetectChanges();
		        }
		    }
		}

		[Mapped]
		[Column("Type")]
		public short Type
		{
		    get { return _Type; }
		    set
		    {
		        // Any value different from the stored discriminator throws HuxleyDataException;
		        // assigning the same value does nothing and raises no events.
		        if (_Type != value)
		        {
		            throw new Huxley.API.HuxleyDataException(Huxley.API.ExceptionCodes.HY_10010_InvalidDiscriminatorValue, "Invalid Discriminator Value", value);
		        }
		    }
		}

		[Mapped]
		[StringLength(255)]
		[Column("Description")]
		public string Description
		{
		    get { return _Description; }
		    set
		    {
		        if (_Description != value)
		        {
		            SendPropertyChanging();
                    OnDescriptionChanging(value);
						_Description = value;
                    OnDescriptionChanged();
                    SendPropertyChanged("Description");
                    ((IEntityServices)this).ForceDetectChanges();
		        }
		    }
		}

		[Mapped]
		[Column("NotifyUser")]
		public bool NotifyUser
		{
		    get { return _NotifyUser; }
		    set
		    {
		        if (_NotifyUser != value)
		        {
		            SendPropertyChanging();
                    OnNotifyUserChanging(value);
						_NotifyUser = value;
                    OnNotifyUserChanged();
                    SendPropertyChanged("NotifyUser");
                    ((IEntityServices)this).ForceDetectChanges();
		        }
		    }
		}

		[Mapped]
		[Column("UserId")]
		public int? UserId
		{
		    get { return _UserId; }
		    set
		    {
		        if (_UserId != value)
		        {
		            SendPropertyChanging();
                    OnUserIdChanging(value);
						_UserId = value;
                    OnUserIdChanged();
                    SendPropertyChanged("UserId");
                    ((IEntityServices)this).ForceDetectChanges();
		        }
		    }
		}
		#endregion
			
		#region Persistent DB-Mapped Entity Properties
		
		[Mapped]
		public PUser User
		{
		    get
		    {
                // Each read asks the lazy loader to load the User navigation, then passes the
                // current reference to the load invoker; both steps are skipped when their service
                // is null.
                if(_LazyLoader != null) _LazyLoader.Load(this, "User");
                if(_LoadInvoker != null) _LoadInvoker.Invoke(_User);
		        return _User;
            }
		    set
		    {
		        // Compares references, so assigning a different instance that represents the same
		        // user still counts as a change.
		        if (!ReferenceEquals(_User, value))
		        {
		            SendPropertyChanging();
					_User = value;               
                    SendPropertyChanged("User");

					// Writes the backing field rather than the UserId property, so no UserId
					// events or hooks fire. The key comes from the user's RealId; a user whose
					// RealId reports 0 gives a UserId of 0, not null. Setting UserId alone never
					// updates _User.
					if(value != null)
						_UserId = ((IEntityServices)value).RealId;
					else
						_UserId = null;

					((IEntityServices)this).ForceDetectChanges();
		        }
			}
		}
		[Mapped]
		public ICollection<PScheduleAction> ScheduleAction
		{
		    get
		    {
		        if(_LazyLoader != null) _LazyLoader.Load(this, "ScheduleAction");
		        if(_LoadInvoker != null) _LoadInvoker.Invoke(_ScheduleAction);
		        return _ScheduleAction;
            }
		    set
		    {
		        // Replaces the collection without an equality check or change events; only a
		        // NotifyingHashSet gets this entity's services injected, while other collection
		        // types are stored as they are.
		        _ScheduleAction = value;
		        (value as NotifyingHashSet<PScheduleAction>)?.InjectEntityServices(this);
                ((IEntityServices)this).ForceDetectChanges();
			}
		}
		#endregion
		
		
		#region INotifyPropertyChanged Members

		[field: NonSerialized()]
		public event PropertyChangingEventHandler PropertyChanging;

		[field: NonSerialized()]
		public event PropertyChangedEventHandler PropertyChanged;

		protected virtual void SendPropertyChanging()
		{
		    if (PropertyChanging != null)
		        PropertyChanging(this, emptyChangingEventArgs);
		}
		
		protected virtual void SendPropertyChanged(String propertyName)
		{
		    if (PropertyChanged != null)
		        PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
		}
		#endregion
	    int IEntityServices.RealId
	    {
	        get { return _RecordID; }
	    }
	
		#region Foreign Key Fixup Methods

        /// <summary>
        /// Raises PropertyChanging on this entity, then points the added item back to this action
        /// through its Action property.
        /// </summary>
        private void attach_ScheduleAction(PScheduleAction entity)
		{			SendPropertyChanging();
			entity.Action = this;			
		}
		/// <summary>
		/// Clears the removed item's Action reference so it no longer points to this action.
		/// </summary>
		private void detach_ScheduleAction(PScheduleAction entity)
		{			SendPropertyChanging();
			entity.Action = null;		}
		#endregion


		#region Lazy-Load Services
        [NonSerialized]
        protected ILazyLoader _LazyLoader;
		[NonSerialized]
		protected ILoadInvoker _LoadInvoker;
		[NonSerialized]
		protected IForceDetectChanges _ForceDetectChanges;

        /// <summary>
        /// As in the other entities, only fields still null are filled, so a loader passed to the
        /// constructor is never replaced.
        /// </summary>
        void IEntityServices.SetServices(Func<ILazyLoader> lazyLoader, Func<ILoadInvoker> loadInvoker, Func<IForceDetectChanges> forceDetectChanges)
		{
			// only allow setting once, so it can never be changed
			if (_LazyLoader == null) _LazyLoader = lazyLoader();
		    if (_LoadInvoker == null) _LoadInvoker = loadInvoker();
		    if (_ForceDetectChanges == null) _ForceDetectChanges = forceDetectChanges();
		}

		void IEntityServices.ClearServices()
		{
		    _LazyLoader = null;
		    _LoadInvoker = null;
		    _ForceDetectChanges = null;
		}

		void IEntityServices.ForceDetectChanges()
		{
			if(_ForceDetectChanges != null) _ForceDetectChanges.ForceDetectChanges();
		}

		/// <summary>
		/// Zeroes the key directly; a User later assigned to another entity would read 0 through
		/// this entity's RealId.
		/// </summary>
		void IEntityServices.ResetEntityId()
		{
			_RecordID = 0;
		}
		
		private static System.ComponentModel.PropertyChangingEventArgs emptyChangingEventArgs = new System.ComponentModel.PropertyChangingEventArgs(String.Empty);
		#endregion

	}
}
