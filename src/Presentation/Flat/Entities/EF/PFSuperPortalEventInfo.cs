using VALNEVIK.Huxley.Utilities.Context;
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;

namespace VALNEVIK.Huxley.Presentation.Flat.Entities.EF
{
	/// <summary>
	/// Definition for PFSuperPortalEventInfo Class
	/// </summary>
	[Serializable, Table("SuperPortalEventInfo")]
	public class PFSuperPortalEventInfo : IEFFlatPresentationEntity		
	{

		
#region Private Member Declarations

		// ----- persistent fields -----
		private int _RecordID;
		private byte[] _ChangeCtr;
		private string _SuperBatchId;
		private string _Status;
		private int _StatusCode;
		private int _EmployeeCount;
		private int _BusinessEventId;

		// ----- relationship fields -----
		private VALNEVIK.Huxley.Presentation.Flat.Entities.EF.PFBusinessEvent _BusinessEvent;
		private ICollection<VALNEVIK.Huxley.Presentation.Flat.Entities.EF.PFSuperPortalEventLineInfo> _SuperPortalEventLineInfo;

#endregion
		
#region Standard EntityClass code

		/// <summary>
		/// Initializes a new instance of the PFSuperPortalEventInfo class.
		/// </summary>
		public PFSuperPortalEventInfo()
		{

			this._BusinessEvent = null;
			// The collection calls attach or detach whenever a line is added or removed, which
			// keeps each line's SuperPortalEventInfo in step with membership of this set.
			this._SuperPortalEventLineInfo = new NotifyingHashSet<VALNEVIK.Huxley.Presentation.Flat.Entities.EF.PFSuperPortalEventLineInfo>(this, attach_SuperPortalEventLineInfo, detach_SuperPortalEventLineInfo);
		}

		/// <summary>
		/// Initializes a new instance of the PFSuperPortalEventInfo class.
		/// </summary>
		/// <param name="lazyLoader">Lazy loader instance.</param>
		/// <param name="loadInvoker">Invoker instance for tracking loading behaviours.</param>
		public PFSuperPortalEventInfo(ILazyLoader lazyLoader, ILoadInvoker loadInvoker) : this()
		{
			_LazyLoader = lazyLoader;
			_LoadInvoker = loadInvoker;
		}

		/// <summary>
		/// One shared instance serves every property, because SendPropertyChanging never names the
		/// property; subscribers cannot tell which member is about to change.
		/// </summary>
		private static System.ComponentModel.PropertyChangingEventArgs emptyChangingEventArgs = new System.ComponentModel.PropertyChangingEventArgs(String.Empty);

		/// <summary>
		/// Raised when a property on this object is undergoing a change.
		/// </summary>
		[field: NonSerialized]
		public event System.ComponentModel.PropertyChangingEventHandler PropertyChanging;

		/// <summary>
		/// Raised when a property on this object has been changed.
		/// </summary>
		[field: NonSerialized]
		public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
		
		/// <summary>
		/// Sends a notification to the subscribers of the PropertyChanging event that the property denoted by the
		/// provided property name is undergoing a change.
		/// </summary>		
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{				
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		/// <summary>
		/// Sends a notification to the subscribers of the PropertyChanged event that the property denoted by the
		/// provided property name has been changed.
		/// </summary>
		/// <param name="propertyName">Name of the property.</param>		
		protected virtual void SendPropertyChanged(string propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				this.PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
			}
		}

#endregion
	
#region Default I/O Method code(Persistence Ignorant Version)

		private void attach_SuperPortalEventLineInfo(PFSuperPortalEventLineInfo entity)
		{
			SendPropertyChanging();
			// This sets the line's back-reference through its property setter, which also updates
			// the line's SuperPortalEventInfoId from this record's RecordID.
			entity.SuperPortalEventInfo = this;
		}
		private void detach_SuperPortalEventLineInfo(PFSuperPortalEventLineInfo entity)
		{
			SendPropertyChanging();
			// Setting the line's property to null also sets its SuperPortalEventInfoId to 0.
			entity.SuperPortalEventInfo = null;
		}

#endregion		

#region Property Definitions

		/// <summary>
		/// Gets or sets the RecordID value.
		/// </summary>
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
					this._RecordID = value;
					SendPropertyChanged("RecordID");

				    // The same pattern repeats in every scalar setter. Nothing is raised when the
				    // value is unchanged, and a DetectChanges request is made only after services
				    // have been injected.
				    _ForceDetectChanges?.ForceDetectChanges();
				}
			}				
		}

		/// <summary>
		/// Gets or sets the ChangeCtr value.
		/// </summary>
		[Mapped]
		[Timestamp]
        [Column("ChangeCtr")]
		public byte[] ChangeCtr
		{
			get { return _ChangeCtr; }
			set
			{
				// Byte arrays are compared by reference, so an array with the same contents as the
				// current one still counts as a change and raises notifications.
				if (_ChangeCtr != value)
				{					
					SendPropertyChanging();
					this._ChangeCtr = value;
					SendPropertyChanged("ChangeCtr");

				    _ForceDetectChanges?.ForceDetectChanges();
				}
			}				
		}

		/// <summary>
		/// Gets or sets the SuperBatchId value.
		/// </summary>
		[Mapped]
		[StringLength(4000)]
        [Column("SuperBatchId")]
		public string SuperBatchId
		{
			get { return _SuperBatchId; }
			set
			{
				if (_SuperBatchId != value)
				{					
					SendPropertyChanging();
					this._SuperBatchId = value;
					SendPropertyChanged("SuperBatchId");

				    _ForceDetectChanges?.ForceDetectChanges();
				}
			}				
		}

		/// <summary>
		/// Gets or sets the Status value.
		/// </summary>
		[Mapped]
		[StringLength(4000)]
        [Column("Status")]
		public string Status
		{
			get { return _Status; }
			set
			{
				if (_Status != value)
				{					
					SendPropertyChanging();
					this._Status = value;
					SendPropertyChanged("Status");

				    _ForceDetectChanges?.ForceDetectChanges();
				}
			}				
		}

		/// <summary>
		/// Gets or sets the StatusCode value.
		/// </summary>
		[Mapped]
        [Column("StatusCode")]
		public int StatusCode
		{
			get { return _StatusCode; }
			set
			{
				if (_StatusCode != value)
				{					
					SendPropertyChanging();
					this._StatusCode = value;
					SendPropertyChanged("StatusCode");

				    _ForceDetectChanges?.ForceDetectChanges();
				}
			}				
		}

		/// <summary>
		/// Gets or sets the EmployeeCount value.
		/// </summary>
		[Mapped]
        [Column("EmployeeCount")]
		public int EmployeeCount
		{
			get { return _EmployeeCount; }
			set
			{
				if (_EmployeeCount != value)
				{					
					SendPropertyChanging();
					this._EmployeeCount = value;
					SendPropertyChanged("EmployeeCount");

				    _ForceDetectChanges?.ForceDetectChanges();
				}
			}				
		}

		/// <summary>
		/// Gets or sets the BusinessEventId value.
		/// </summary>
		[Mapped]
        [Column("BusinessEventId")]
		public int BusinessEventId
		{
			get { return _BusinessEventId; }
			set
			{
				if (_BusinessEventId != value)
				{					
					SendPropertyChanging();
					this._BusinessEventId = value;
					SendPropertyChanged("BusinessEventId");

				    _ForceDetectChanges?.ForceDetectChanges();
				}
			}				
		}

		/// <summary>
		/// Gets or sets the BusinessEvent value.
		/// </summary>
		[Mapped]
		public VALNEVIK.Huxley.Presentation.Flat.Entities.EF.PFBusinessEvent BusinessEvent
		{
			get
			{				_LazyLoader?.Load(this, "BusinessEvent");
				_LoadInvoker?.Invoke(_BusinessEvent);
				return _BusinessEvent;
			}
			set
			{
				var previousValue = this._BusinessEvent;
				if (!Object.ReferenceEquals(previousValue, value))
				{
					SendPropertyChanging();
					if (previousValue != null)
					{
						this._BusinessEvent = null; 
						// The back-reference is cleared before removing this entity from the old
						// event's collection. If that collection's detach callback sets this
						// property to null, the setter then sees null equal to null and returns at
						// once rather than recursing.
						previousValue.SuperPortalEventInfo.Remove(this);
					}

					this._BusinessEvent = value;
					if (value != null)
					{
						// Adding to the new event's collection can call back into this setter.
						// Because the field already holds the new value, the reference check stops
						// a second pass.
						value.SuperPortalEventInfo.Add(this);
						// The foreign key is copied from the related entity's RealId, its
						// RecordID. If that entity has not been saved yet, this copies 0, and the
						// key stays 0 until something sets it again.
						this._BusinessEventId = ((IEntityServices)value).RealId;
					}	
					else
					{
						// Clearing the navigation also sets the foreign key to 0, so a detached
						// record keeps no stale link to its former business event.
						this._BusinessEventId = 0;
					}
					SendPropertyChanged("BusinessEvent");

				    _ForceDetectChanges?.ForceDetectChanges();
				}
			}
		}

		/// <summary>
		/// Gets or sets the SuperPortalEventLineInfo value.
		/// </summary>
		[Mapped]
		public ICollection<VALNEVIK.Huxley.Presentation.Flat.Entities.EF.PFSuperPortalEventLineInfo> SuperPortalEventLineInfo
		{
			get
			{				_LazyLoader?.Load(this, "SuperPortalEventLineInfo");
				_LoadInvoker?.Invoke(_SuperPortalEventLineInfo);
				return _SuperPortalEventLineInfo;
			}
			set
			{
				// A replacement collection is stored without running attach or detach for its
				// members, so back-references on the lines are not updated here. Only a
				// NotifyingHashSet gets entity services injected; any other ICollection is kept as
				// given.
				this._SuperPortalEventLineInfo = value;
			    (value as NotifyingHashSet<VALNEVIK.Huxley.Presentation.Flat.Entities.EF.PFSuperPortalEventLineInfo>)?.InjectEntityServices(this);
			    _ForceDetectChanges?.ForceDetectChanges();
			}
		}

		int IEntityServices.RealId
		{
			get { return _RecordID; }
		}

#endregion
		
#region "Misc Extension, Services, and Infrastructure Injection"

		// ReSharper disable once InconsistentNaming
		[NonSerialized]
		protected ILazyLoader _LazyLoader;  // if not null, we have "lazily loading" support.
		// ReSharper disable once InconsistentNaming
		[NonSerialized]
		protected ILoadInvoker _LoadInvoker;// if not null, provides centralised post-load behaviour on read operation.
		// ReSharper disable once InconsistentNaming
		[NonSerialized]
		protected IForceDetectChanges _ForceDetectChanges; // if not null, provides ability to force DetectChanges on next call.

		/// <summary>
		/// Initialize the entity with support services such as "lazy loading" ability.
		/// </summary>
		/// <param name="lazyLoader">Lazy-loader support.</param>
		/// <param name="loadInvoker">Invoker instance for tracking loading behaviours.</param>
        /// <param name="forceDetectChanges">Invoker instance that forces DetectChanges on its next call.</param>
	    void IEntityServices.SetServices(Func<ILazyLoader> lazyLoader,Func<ILoadInvoker> loadInvoker,Func<IForceDetectChanges> forceDetectChanges)
	    {
	        // Each service is filled only when it is still null. Services passed to the
	        // constructor or injected earlier are kept, and a factory is not called for a slot
	        // that is already set.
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
        ///  Clear the services of the entity
        /// </summary>
        void IEntityServices.ClearServices()
	    {
	        // The services are not serialized, so an instance that has been deserialized or
	        // cleared has no lazy loading. Its navigation getters then return only what is already
	        // in the fields.
	        _LazyLoader = null;
	        _LoadInvoker = null;
	        _ForceDetectChanges = null;
	    }

        /// <summary>
        /// Forces DetecthChanges() to be invoked on the Qp's next call to use it.
        /// </summary>
        void IEntityServices.ForceDetectChanges()
	    {
	        _ForceDetectChanges?.ForceDetectChanges();
	    }

		/// <summary>
		/// Resets the real id of the entity back to its default
		/// </summary>
		void IEntityServices.ResetEntityId()
		{
			// emulate what default(int) gives you.
			_RecordID = 0;
		}

#endregion
		
	}
}
