using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Linq;

using Microsoft.EntityFrameworkCore.Infrastructure;

using VALNEVIK.Huxley.Utilities.Context;


namespace VALNEVIK.Huxley.Presentation.Flat.Entities.EF;

/// <summary>
/// Entity class which represents the entity 'PFYearlyActivityHistory'.<br/><br/>
/// </summary>
[Serializable]
[Table("YearlyActivityHistory")]
public class PFYearlyActivityHistory : IEFFlatPresentationEntity, IEntity, INotifyPropertyChanging, INotifyPropertyChanged, IEntityServices
{
	
		/// <summary>
		/// Primary key; its value is also what RealId reports, and ResetEntityId sets it back to 0
		/// so the entity is treated as a new instance.
		/// </summary>
		private int _RecordID;
		private byte[] _ChangeCtr; /* PFYearlyActivityHistory.ChangeCtr (System.Byte[]) */
		private int _Year;
		private int _ActivityId; /* PFYearlyActivityHistory.ActivityId (System.Int32) */
		private PFActivity _Activity;
		private ICollection<PFPeriodicActivityHistory> _PeriodicActivityHistory;
		#region Statically allocated instances
		/// <summary>
		/// One shared instance passed on every PropertyChanging raise, so handlers never learn
		/// which property is changing.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(string.Empty);
		#endregion
		#region Class Member Declarations
		/// <summary>
		/// Services are not serialized; after deserialization they stay null until SetServices
		/// supplies them, and lazy loading and change detection do nothing until then.
		/// </summary>
		[NonSerialized]
		protected ILazyLoader _LazyLoader;
		[NonSerialized]
		protected ILoadInvoker _LoadInvoker;
		[NonSerialized]
		protected IForceDetectChanges _ForceDetectChanges;
		#endregion

		
		/// <summary> Initializes a new instance of the <see cref="PFYearlyActivityHistory"/> class.</summary>
		public PFYearlyActivityHistory()
		{
			this._Activity = null; /* nop for Many-1 relation */
			// Adding to or removing from this set runs the attach/detach handlers, which set or
			// clear the child's back reference.
			_PeriodicActivityHistory = new NotifyingHashSet<PFPeriodicActivityHistory>(this, attach_PeriodicActivityHistory, detach_PeriodicActivityHistory);
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="PFYearlyActivityHistory"/> class using lazy loading.
		/// </summary>
		/// <param name="lazyLoader">Lazy loader dependency.</param>
		/// <param name="loadInvoker">Load invoker dependency.</param>
		public PFYearlyActivityHistory(ILazyLoader lazyLoader, ILoadInvoker loadInvoker)
		:
			this()
		{
			_LazyLoader = lazyLoader;
			_LoadInvoker = loadInvoker;
		}

		#region Class Property Declarations

		[Key]
		[Column("RecordID")]
		[Mapped]
		/// <summary>Gets or sets the value of field RecordID. </summary> /* Member of class PFYearlyActivityHistory */
		public int RecordID
		{
			get { return _RecordID; }
			set
			{
				// Change events and change detection fire only when the value actually differs;
				// assigning the same value is a no-op.
				if(_RecordID != value)
				{
					SendPropertyChanging();
					_RecordID = value;
                    SendPropertyChanged("RecordID");
						((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		[Column("ChangeCtr")]
		[Mapped]
		[Timestamp]
		/// <summary>Gets or sets the value of field ChangeCtr. </summary> /* Member of class PFYearlyActivityHistory */
		public byte[] ChangeCtr
		{
			get { return _ChangeCtr; }
			set
			{
				// This compares array references, not contents, so a new array with equal bytes
				// still counts as a change.
				if(_ChangeCtr != value)
				{
					SendPropertyChanging();
					_ChangeCtr = value;
                    SendPropertyChanged("ChangeCtr");
						((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		[Column("Year")]
		[Mapped]
		/// <summary>Gets or sets the value of field Year. </summary> /* Member of class PFYearlyActivityHistory */
		public int Year
		{
			get { return _Year; }
			set
			{
				if(_Year != value)
				{
					SendPropertyChanging();
					_Year = value;
                    SendPropertyChanged("Year");
						((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		[Column("ActivityId")]
		[Mapped]
		/// <summary>Gets or sets the value of field ActivityId. </summary> /* Member of class PFYearlyActivityHistory */
		public int ActivityId
		{
			get { return _ActivityId; }
			set
			{
				if(_ActivityId != value)
				{
					SendPropertyChanging();
					_ActivityId = value;
                    SendPropertyChanged("ActivityId");
						((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		[Mapped]
		public PFActivity Activity
		{
			get
			{
				// Loading runs on every get, not only the first; with no loader attached it
				// returns whatever is already in the field.
				_LazyLoader?.Load(this, "Activity");

				_LoadInvoker?.Invoke(_Activity);
				return _Activity;
			}
			set
			{
				var currentValue = _Activity;

				// Reference comparison, so reassigning the same parent instance does nothing and
				// avoids re-adding to its collection.
				if(currentValue != value)
				{
					SendPropertyChanging();
					// remove current entity from RelationManager. Will be NOP if not set.
					if(currentValue != null)
					{
						// The field is cleared before removing from the old parent's collection,
						// so any callback that reads the field during Remove sees no parent.
						_Activity = null;
						currentValue.YearlyActivityHistory.Remove(this);
					}
					_Activity = value;
					if(value != null)
					{
						// Adding to the new parent's collection keeps both sides consistent; the
						// foreign key follows from the parent's real id.
						value.YearlyActivityHistory.Add(this);
						// The backing field is written directly, so the ActivityId setter's events
						// are not raised; only the "Activity" change is announced.
						_ActivityId = ((IEntityServices)value).RealId;
					}
					else
					{
						// Clearing the parent sets the foreign key to 0 rather than leaving the
						// old id behind.
						_ActivityId = (int) 0;
					}
					SendPropertyChanged("Activity");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		[Mapped]
		public ICollection<PFPeriodicActivityHistory> PeriodicActivityHistory
		{
			get
			{
				_LazyLoader?.Load(this, "PeriodicActivityHistory");

				_LoadInvoker?.Invoke(_PeriodicActivityHistory);
				return _PeriodicActivityHistory;
			}
			set
			{
				// Whatever collection is assigned replaces the notifying set; only a
				// NotifyingHashSet gets entity services injected, and any other type keeps no
				// attach/detach behavior.
				_PeriodicActivityHistory = value;
				(value as NotifyingHashSet<PFPeriodicActivityHistory>)?.InjectEntityServices(this);
				((IEntityServices)this).ForceDetectChanges();
			}
		}

		#endregion

		#region IEntityServices

		/// <summary>Sets the services used for lazy loading, navigable sets and to enable force detect changes to be called</summary>
		void IEntityServices.SetServices(Func<ILazyLoader> lazyLoader, Func<ILoadInvoker> loadInvoker, Func<IForceDetectChanges> forceDetectChanges)
		{
			// Services are set only when absent, so calling this again never replaces ones already
			// attached; ClearServices must run first to swap them.
			if(_LazyLoader == null) _LazyLoader = lazyLoader();
			if(_LoadInvoker == null) _LoadInvoker = loadInvoker();
			if(_ForceDetectChanges == null) _ForceDetectChanges = forceDetectChanges();
		}

		/// <summary>Clears the services used for lazy loading, navigable sets and for entity change detection.</summary>
		void IEntityServices.ClearServices()
		{
			_LazyLoader = null;
			_LoadInvoker = null;
			_ForceDetectChanges = null;
		}

		/// <summary>Forces the change detection to be run on the tracking services used by the entity, if any tracking services were set.</summary>
		void IEntityServices.ForceDetectChanges()
		{
			_ForceDetectChanges?.ForceDetectChanges();
		}

		/// <summary>Resets the Entity ID for identity field entities, tricking the adapter entity to become a new instance.</summary>
		void IEntityServices.ResetEntityId()
		{
			// The field is written directly, so no change notification or change detection happens
			// here.
			_RecordID = 0;
		}

		/// <summary>Gets the real Id for a PK field value; For PK fields with an identity field property, it returns the identity field, otherwise it returns the field itself.</summary>
		int IEntityServices.RealId
		{
			get
			{
				return _RecordID;
			}
		}

		#endregion
	

		#region Event Notifiers

		/// <summary>Raised when a property value has changed.</summary>
		[field:NonSerialized]
		public event PropertyChangedEventHandler PropertyChanged;
		/// <summary>Raised when a property value is changing.</summary>
		[field:NonSerialized()]
		public event PropertyChangingEventHandler PropertyChanging;
			/// <summary>Raises the PropertyChanging event.</summary>
			protected virtual void SendPropertyChanging()
			{
				if(PropertyChanging != null) { PropertyChanging(this, emptyChangingEventArgs); }
			}
			/// <summary>Raises the PropertyChanged event.</summary>
		    /// <param name="propertyName">The name of the property.</param>
			protected virtual void SendPropertyChanged(String propertyName)
			{
				if(PropertyChanged != null) {PropertyChanged(this, new PropertyChangedEventArgs(propertyName)); }
			}
		#endregion

		#region RelationManager event handlers, attach/detach for m:n relations.

		private void attach_PeriodicActivityHistory(PFPeriodicActivityHistory entity)
		{
			SendPropertyChanging();
			// Setting the child's parent lets its own setter handle the foreign key and the
			// reverse link.
			entity.YearlyActivityHistory = this;
		}
		private void detach_PeriodicActivityHistory(PFPeriodicActivityHistory entity)
		{
			SendPropertyChanging();
			entity.YearlyActivityHistory = null;
		}

    #endregion

}
