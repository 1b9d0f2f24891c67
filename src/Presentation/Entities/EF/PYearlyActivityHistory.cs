/*
 * Maps one row of the YearlyActivityHistory table, one year of history for an activity, keyed by
 * RecordID and guarded by a ChangeCtr timestamp. The class raises its own change notifications. It
 * also holds the lazy loader, load invoker and change-detection service that the navigation
 * properties and setters use. Setting Activity moves this row between activities'
 * YearlyActivityHistory collections and copies the activity's id into ActivityId. Attach and
 * detach callbacks on PeriodicActivityHistory keep each child's back reference in step. Services
 * come from the lazy-loading constructor or SetServices and are dropped by ClearServices.
 */
namespace VALNEVIK.Huxley.Presentation.Entities.EF
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Data.SqlTypes;
    using System.Diagnostics;

    using Microsoft.EntityFrameworkCore.Infrastructure;

    using VALNEVIK.Huxley.API;
    using VALNEVIK.Huxley.API.Core;
    using VALNEVIK.Huxley.Presentation.API;
    using VALNEVIK.Huxley.Utilities.Context;
    /// <summary>
    /// An activity history for a year.
    /// <para>Source: YearlyActivityHistory</para>
    /// </summary>
    [Serializable]
    [System.ComponentModel.DataAnnotations.Schema.Table("YearlyActivityHistory")]
    public class PYearlyActivityHistory : IEFPresentationEntity, IEntity, INotifyPropertyChanging, INotifyPropertyChanged, IEntityServices
    {
    	/// <summary>
    	/// Key value; returned as RealId and zeroed by ResetEntityId.
    	/// </summary>
    	private int _RecordID;
    	private byte[] _ChangeCtr;
    	private int _ActivityId;
    	private int _Year;
    	private PActivity _Activity;
    	private ICollection<PPeriodicActivityHistory> _PeriodicActivityHistory;
    	/// <summary>
    	/// Marking the event's backing field NonSerialized keeps subscribed handlers out of a
    	/// serialized entity.
    	/// </summary>
    	[field: NonSerialized]
		public event System.ComponentModel.PropertyChangingEventHandler PropertyChanging;

		[field: NonSerialized]
		public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
		public PYearlyActivityHistory() 
        {
            this._Activity = null;
            // The collection gets this entity as owner with attach and detach callbacks, so adding
            // a child through it sets the child's YearlyActivityHistory.
            this._PeriodicActivityHistory = new VALNEVIK.Huxley.Utilities.Context.NotifyingHashSet<PPeriodicActivityHistory>(this, attach_PeriodicActivityHistory, detach_PeriodicActivityHistory);
        }

        /// <summary>
        /// Sets only the loader and invoker; change detection stays inert until SetServices
        /// supplies that service.
        /// </summary>
        public PYearlyActivityHistory(ILazyLoader lazyLoader, VALNEVIK.Huxley.Utilities.Context.ILoadInvoker loadInvoker) : this()
        {
            this._LazyLoader = lazyLoader;
            this._LoadInvoker = loadInvoker;
        }

		/// <summary>
		/// Primary Key
		/// </summary>
		[System.ComponentModel.DataAnnotations.Key]
		[Mapped]
		[System.ComponentModel.DataAnnotations.Schema.Column("RecordID")]
		public int RecordID
		{
			get
			{
				return this._RecordID;
			}
			set
			{
				if (this._RecordID != value)
				{
					this.SendPropertyChanging();
					this._RecordID = value;
					this.SendPropertyChanged("RecordID");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}
    	
		/// <summary>
		/// Optimistic Concurrency Timestamp
		/// </summary>
		[System.ComponentModel.DataAnnotations.Timestamp]
		[Mapped]
		[System.ComponentModel.DataAnnotations.Schema.Column("ChangeCtr")]
		public byte[] ChangeCtr
		{
			get
			{
				return this._ChangeCtr;
			}
			set
			{
				// Compares array references, not contents, so assigning a new array with identical
				// bytes still counts as a change.
				if (this._ChangeCtr != value)
				{
					this.SendPropertyChanging();
					this._ChangeCtr = value;
					this.SendPropertyChanged("ChangeCtr");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}
    	
		[Mapped]
		[System.ComponentModel.DataAnnotations.Schema.Column("ActivityId")]
		public int ActivityId
		{
			get
			{
				return this._ActivityId;
			}
			set
			{
				if (this._ActivityId != value)
				{
					this.SendPropertyChanging();
					this._ActivityId = value;
					this.SendPropertyChanged("ActivityId");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}
    	
		[Mapped]
		[System.ComponentModel.DataAnnotations.Schema.Column("Year")]
		public int Year
		{
			get
			{
				return this._Year;
			}
			set
			{
				if (this._Year != value)
				{
					this.SendPropertyChanging();
					this._Year = value;
					this.SendPropertyChanged("Year");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}
    	
		/// <summary>
		/// stores parent if the activity history, which can vary by year due to file split
		/// </summary>
		[Mapped]
		public PActivity Activity
		{
			get
			{
				if (this._LazyLoader != null)
				{
					this._LazyLoader.Load(this, "Activity");
				}
				if (this._LoadInvoker != null)
				{
					this._LoadInvoker.Invoke((object)this._Activity);
				}
				return this._Activity;
			}
			set
			{
				var previousValue = this._Activity;
				if (previousValue != value)
				{
					this.SendPropertyChanging();
					if (previousValue != null)
					{
						// The field is cleared before Remove, so any callback into this setter
						// during removal sees no change and returns.
						this._Activity = null;
						previousValue.YearlyActivityHistory.Remove(this);
					}
					this._Activity = value;
					if (value != null)
					{
						value.YearlyActivityHistory.Add(this);
						// ActivityId is copied from the activity's RealId directly into the field,
						// raising no ActivityId event; clearing Activity sets it to 0.
						this._ActivityId = ((IEntityServices)value).RealId;
			    }
			    else
			    {
						this._ActivityId = 0;
			        }
					this.SendPropertyChanged("Activity");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}
    	
		[Mapped]
		public ICollection<PPeriodicActivityHistory> PeriodicActivityHistory
		{
			get
			{
				if (this._LazyLoader != null)
				{
					this._LazyLoader.Load(this, "PeriodicActivityHistory");
				}
				if (this._LoadInvoker != null)
				{
					this._LoadInvoker.Invoke(this._PeriodicActivityHistory);
				}
				return this._PeriodicActivityHistory;
			}
			set
			{
				// No change events are raised here; only a NotifyingHashSet value gets this entity
				// injected as its services.
				this._PeriodicActivityHistory = value;
				(value as VALNEVIK.Huxley.Utilities.Context.NotifyingHashSet<PPeriodicActivityHistory>)?.InjectEntityServices(this);
				((IEntityServices)this).ForceDetectChanges();
			}
		}

		/// <summary>
		/// One shared instance with no property name is reused for every changing event.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

		protected virtual void SendPropertyChanging()
		{
			// Copying the delegate to a local before the null check keeps an unsubscribe between
			// the check and the call from causing a null invocation.
			var handler = this.PropertyChanging;
			if (handler != null) 
			{
				handler(this, emptyChangingEventArgs);
			}
		}

		protected virtual void SendPropertyChanged(String propertyName)
		{
			var handler = this.PropertyChanged;
			if (handler != null) 
			{
				handler(this, new PropertyChangedEventArgs(propertyName));
			}
		}

    	/// <summary>
    	/// Not serialized, so a deserialized entity has no services until SetServices runs.
    	/// </summary>
    	[NonSerialized]
    	protected ILazyLoader _LazyLoader;

		[NonSerialized]
		protected ILoadInvoker _LoadInvoker;

		[NonSerialized]
		protected IForceDetectChanges _ForceDetectChanges;

    	// Custom code for association PeriodicActivityHistory

        private void attach_PeriodicActivityHistory(PPeriodicActivityHistory entity)
        {
            // Raises changing, then makes this history the added child's YearlyActivityHistory.
            this.SendPropertyChanging();
            entity.YearlyActivityHistory = this;
        }

        private void detach_PeriodicActivityHistory(PPeriodicActivityHistory entity)
        {
            // On removal the child's YearlyActivityHistory is set to null.
            this.SendPropertyChanging();
            entity.YearlyActivityHistory = null;
        }

		int IEntityServices.RealId
		{
			get { return this._RecordID; }
		}

		/// <summary>
		/// Each factory is called only when its service is still null, so services already given
		/// through the constructor are kept.
		/// </summary>
		void IEntityServices.SetServices(Func<ILazyLoader> lazyLoader, Func<ILoadInvoker> loadInvoker, Func<IForceDetectChanges> forceDetectChanges)
		{
			if (this._LazyLoader == null)
			{
				this._LazyLoader = lazyLoader();
			}
			if(this._LoadInvoker == null)
			{
				this._LoadInvoker = loadInvoker();
			}
			if (this._ForceDetectChanges == null)
			{
				this._ForceDetectChanges = forceDetectChanges();
			}
		}

		/// <summary>
		/// After this, navigation getters return their fields without loading, and
		/// ForceDetectChanges does nothing.
		/// </summary>
		void IEntityServices.ClearServices()
		{
			this._LazyLoader = null;
			this._LoadInvoker = null;
			this._ForceDetectChanges = null;
		}

		/// <summary>
		/// Does nothing when no change-detection service has been set.
		/// </summary>
		void IEntityServices.ForceDetectChanges()
		{
			if (this._ForceDetectChanges != null)
			{
				this._ForceDetectChanges.ForceDetectChanges();
			}
		}

		/// <summary>
		/// Zeroes the key field directly, with no notifications and no forced change detection.
		/// </summary>
		void IEntityServices.ResetEntityId()
		{
			this._RecordID = 0;
		}
    }
    

}
