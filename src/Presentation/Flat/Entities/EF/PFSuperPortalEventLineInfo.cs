using VALNEVIK.Huxley.Utilities.Context;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using System.ComponentModel.DataAnnotations.Schema;

namespace VALNEVIK.Huxley.Presentation.Flat.Entities.EF
{
	/// <summary>
	/// Definition for PFSuperPortalEventLineInfo Class
	/// </summary>
	[Serializable, Table("SuperPortalEventLineInfo")]
	public class PFSuperPortalEventLineInfo : IEFFlatPresentationEntity		
	{

		
#region Private Member Declarations

		// ----- persistent fields -----
		private int _RecordID;
		private byte[] _ChangeCtr;
		private string _SuperBatchLineId;
		private string _Status;
		private int _StatusCode;
		private int _BusinessEventLineId;
		private int _SuperPortalEventInfoId;

		// ----- relationship fields -----
		private VALNEVIK.Huxley.Presentation.Flat.Entities.EF.PFBusinessEventLine _BusinessEventLine;
		private VALNEVIK.Huxley.Presentation.Flat.Entities.EF.PFSuperPortalEventInfo _SuperPortalEventInfo;

#endregion
		
#region Standard EntityClass code

		/// <summary>
		/// Initializes a new instance of the PFSuperPortalEventLineInfo class.
		/// </summary>
		public PFSuperPortalEventLineInfo()
		{

			this._BusinessEventLine = null;
			this._SuperPortalEventInfo = null;
		}

		/// <summary>
		/// Initializes a new instance of the PFSuperPortalEventLineInfo class.
		/// </summary>
		/// <param name="lazyLoader">Lazy loader instance.</param>
		/// <param name="loadInvoker">Invoker instance for tracking loading behaviours.</param>
		public PFSuperPortalEventLineInfo(ILazyLoader lazyLoader, ILoadInvoker loadInvoker) : this()
		{
			_LazyLoader = lazyLoader;
			_LoadInvoker = loadInvoker;
		}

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

				    // Notifications and DetectChanges requests happen only on a real change, and
				    // the request only once services have been injected.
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
				// Reference comparison means a new array with the same bytes still raises change
				// events and a DetectChanges request.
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
		/// Gets or sets the SuperBatchLineId value.
		/// </summary>
		[Mapped]
		[StringLength(4000)]
        [Column("SuperBatchLineId")]
		public string SuperBatchLineId
		{
			get { return _SuperBatchLineId; }
			set
			{
				if (_SuperBatchLineId != value)
				{					
					SendPropertyChanging();
					this._SuperBatchLineId = value;
					SendPropertyChanged("SuperBatchLineId");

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
		/// Gets or sets the BusinessEventLineId value.
		/// </summary>
		[Mapped]
        [Column("BusinessEventLineId")]
		public int BusinessEventLineId
		{
			get { return _BusinessEventLineId; }
			set
			{
				if (_BusinessEventLineId != value)
				{					
					SendPropertyChanging();
					this._BusinessEventLineId = value;
					SendPropertyChanged("BusinessEventLineId");

				    _ForceDetectChanges?.ForceDetectChanges();
				}
			}				
		}

		/// <summary>
		/// Gets or sets the SuperPortalEventInfoId value.
		/// </summary>
		[Mapped]
        [Column("SuperPortalEventInfoId")]
		public int SuperPortalEventInfoId
		{
			get { return _SuperPortalEventInfoId; }
			set
			{
				if (_SuperPortalEventInfoId != value)
				{					
					SendPropertyChanging();
					this._SuperPortalEventInfoId = value;
					SendPropertyChanged("SuperPortalEventInfoId");

				    _ForceDetectChanges?.ForceDetectChanges();
				}
			}				
		}

		/// <summary>
		/// Gets or sets the BusinessEventLine value.
		/// </summary>
		[Mapped]
		public VALNEVIK.Huxley.Presentation.Flat.Entities.EF.PFBusinessEventLine BusinessEventLine
		{
			get
			{				_LazyLoader?.Load(this, "BusinessEventLine");
				_LoadInvoker?.Invoke(_BusinessEventLine);
				return _BusinessEventLine;
			}
			set
			{
				var previousValue = this._BusinessEventLine;
				if (!Object.ReferenceEquals(previousValue, value))
				{
					SendPropertyChanging();
					if (previousValue != null)
					{
						this._BusinessEventLine = null; 
						// The field is cleared before the removal so that any callback from the
						// old business event line's collection sees null and stops at the
						// reference check.
						previousValue.SuperPortalEventLineInfo.Remove(this);
					}

					this._BusinessEventLine = value;
					if (value != null)
					{
						// The field is set before adding to the new owner's collection, so an
						// attach callback that assigns this property again returns without doing
						// anything.
						value.SuperPortalEventLineInfo.Add(this);
						// The foreign key is taken from the business event line's RecordID, and is
						// 0 if that line is not yet saved. Removing the line sets the key to 0.
						this._BusinessEventLineId = ((IEntityServices)value).RealId;
					}	
					else
					{
						this._BusinessEventLineId = 0;
					}
					SendPropertyChanged("BusinessEventLine");

				    _ForceDetectChanges?.ForceDetectChanges();
				}
			}
		}

		/// <summary>
		/// Gets or sets the SuperPortalEventInfo value.
		/// </summary>
		[Mapped]
		public VALNEVIK.Huxley.Presentation.Flat.Entities.EF.PFSuperPortalEventInfo SuperPortalEventInfo
		{
			get
			{				_LazyLoader?.Load(this, "SuperPortalEventInfo");
				_LoadInvoker?.Invoke(_SuperPortalEventInfo);
				return _SuperPortalEventInfo;
			}
			set
			{
				var previousValue = this._SuperPortalEventInfo;
				if (!Object.ReferenceEquals(previousValue, value))
				{
					SendPropertyChanging();
					if (previousValue != null)
					{
						this._SuperPortalEventInfo = null; 
						// The old parent is unlinked first. Its NotifyingHashSet detach callback
						// sets this property to null, which now matches the cleared field and so
						// returns at once.
						previousValue.SuperPortalEventLineInfo.Remove(this);
					}

					this._SuperPortalEventInfo = value;
					if (value != null)
					{
						// Adding to the parent's NotifyingHashSet runs its attach callback, which
						// assigns this same parent again. That assignment is a no-op because the
						// field already holds it.
						value.SuperPortalEventLineInfo.Add(this);
						// SuperPortalEventInfoId follows the parent's RecordID and is 0 while the
						// parent is unsaved. Setting the key directly does not change this
						// navigation.
						this._SuperPortalEventInfoId = ((IEntityServices)value).RealId;
					}	
					else
					{
						// Detaching from a parent leaves the foreign key at 0.
						this._SuperPortalEventInfoId = 0;
					}
					SendPropertyChanged("SuperPortalEventInfo");

				    _ForceDetectChanges?.ForceDetectChanges();
				}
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
	        // Only empty service slots are filled, so constructor-supplied services are kept and
	        // their factories are never called.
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
	        // Services are not serialized, so after clearing or deserialization the getters return
	        // only what is already loaded.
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
