/*
 * Holds a yearly register header tied to a PActivity and owns a set of PTimeBillingTaskRegister
 * rows. Property setters raise PropertyChanging and PropertyChanged and then ask the injected
 * change detector to rescan. The Activity setter keeps TimeBillingTaskId in step with the activity
 * and moves this header between activities' collections. The child set is a NotifyingHashSet given
 * this object's attach and detach methods as callbacks, which set or clear each child's
 * back-reference and through it the child's foreign key.
 */
using VALNEVIK.Huxley.API;
using VALNEVIK.Huxley.Utilities.Context;
using Microsoft.EntityFrameworkCore.Infrastructure;
using System;
using System.Collections.Generic;
using System.Data.SqlTypes;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.ComponentModel;

namespace VALNEVIK.Huxley.Presentation.Entities.EF
{
	[Table("TimeBillingTaskRegisters")]
    [Serializable()]
    public class PTimeBillingTaskRegisters : IEFPresentationEntity, IEntity, INotifyPropertyChanging, INotifyPropertyChanged, IEntityServices
    {
		private int _RecordID;
		private byte[] _ChangeCtr;
		private int _TimeBillingTaskId;
		private int _Year;

		private PActivity _Activity;
		/// <summary>
		/// Starts as a NotifyingHashSet from the constructor, but the property setter can replace
		/// it with any ICollection.
		/// </summary>
		private ICollection<PTimeBillingTaskRegister> _TimeBillingTaskRegister;
		[NonSerialized()]
		protected ILazyLoader _LazyLoader;
		[NonSerialized()]
		protected ILoadInvoker _LoadInvoker;
		[NonSerialized()]
		protected IForceDetectChanges _ForceDetectChanges;


		public PTimeBillingTaskRegisters()
        {
			_Activity = null;
			// The attach and detach callbacks are bound to this instance, so they always point
			// children back at this header.
			_TimeBillingTaskRegister = new NotifyingHashSet<PTimeBillingTaskRegister>(this, attach_TimeBillingTaskRegister, detach_TimeBillingTaskRegister); 
		}

		public PTimeBillingTaskRegisters(ILazyLoader lazyLoader, ILoadInvoker loadInvoker):this()
		{
			this._LazyLoader = lazyLoader;
			this._LoadInvoker = loadInvoker;
		}


		#region Properties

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
				if (_RecordID != value)
				{
					SendPropertyChanging();
					this._RecordID = value;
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
				if (_ChangeCtr != value)
				{
					SendPropertyChanging();
					this._ChangeCtr = value;
					SendPropertyChanged("ChangeCtr");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		[Mapped]
		[Column("TimeBillingTaskId")]
		public int TimeBillingTaskId
		{
			get
			{
				return _TimeBillingTaskId;
			}
			set
			{
				if (_TimeBillingTaskId != value)
				{
					SendPropertyChanging();
					this._TimeBillingTaskId = value;
					SendPropertyChanged("TimeBillingTaskId");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		[Mapped]
		[Column("Year")]
		public int Year
		{
			get
			{
				return _Year;
			}
			set
			{
				if (_Year != value)
				{
					SendPropertyChanging();
					this._Year = value;
					SendPropertyChanged("Year");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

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
					this._LoadInvoker.Invoke(_Activity);
				}
				return _Activity;
			}
			set
			{
				PActivity value2 = _Activity;
				// Reference comparison through object casts; the same value leaves events and
				// detection untouched.
				if ((object)value2 != (object)value)
				{
					SendPropertyChanging();
					if (value2 != null)
					{
						// Clearing first means a re-entrant call that sets Activity to null on
						// this header sees null already and stops.
						_Activity = null;
						value2.TimeBillingTaskRegisters.Remove(this);
					}
					_Activity = value;
					if (value != null)
					{
						// The key follows the activity's RealId, so an activity whose RecordID is
						// still 0 gives TimeBillingTaskId 0; a null activity also resets it to 0.
						value.TimeBillingTaskRegisters.Add(this);
						_TimeBillingTaskId = ((IEntityServices)value).RealId;
					}
					else
					{
						_TimeBillingTaskId = default(int);
					}
					SendPropertyChanged("Activity");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		[Mapped]
		public ICollection<PTimeBillingTaskRegister> TimeBillingTaskRegister
		{
			get
			{
				// Each read gives the loader a chance to fill the collection by name before the
				// invoker sees it.
				if (this._LazyLoader != null)
				{
					this._LazyLoader.Load(this, "TimeBillingTaskRegister");
				}
				if (this._LoadInvoker != null)
				{
					this._LoadInvoker.Invoke<PTimeBillingTaskRegister>(_TimeBillingTaskRegister);
				}
				return this._TimeBillingTaskRegister;
			}
			set
			{
				// The new collection is stored without PropertyChanging or PropertyChanged; only a
				// NotifyingHashSet receives this entity's services, and any other collection type
				// is kept as passed.
				this._TimeBillingTaskRegister = value;
				var notifyingEntityServices = value as NotifyingHashSet<PTimeBillingTaskRegister>;
				if (notifyingEntityServices != null)
				{
					notifyingEntityServices.InjectEntityServices(this);
				}
				((IEntityServices)this).ForceDetectChanges();
			}
		}

		int IEntityServices.RealId
		{
			get
			{
				return _RecordID;
			}
		}

		#endregion

		#region Event handling
		[field: NonSerialized] 
		public event PropertyChangingEventHandler PropertyChanging;			
		[field: NonSerialized]
		public event PropertyChangedEventHandler PropertyChanged;
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

		protected virtual void SendPropertyChanging() 
		{ 
			if ((PropertyChanging != null)) 
			{
				PropertyChanging(this, emptyChangingEventArgs);
			} 
		}

		protected virtual void SendPropertyChanged(string propertyName)  
		{
			if ((PropertyChanged != null))  
			{
				PropertyChanged(this, new PropertyChangedEventArgs(propertyName)); 
			}
		}
		#endregion

		private void attach_TimeBillingTaskRegister(PTimeBillingTaskRegister entity)
		{
			// Setting the child's navigation runs the child's setter, which records this header's
			// RealId as the child's TimeBillingTaskRegistersId.
			SendPropertyChanging();
			entity.TimeBillingTaskRegisters = this;
		}

		private void detach_TimeBillingTaskRegister(PTimeBillingTaskRegister entity)
		{
			// Clearing the child's navigation resets the child's foreign key to 0.
			SendPropertyChanging();
			entity.TimeBillingTaskRegisters = null;
		}
		/// <summary>
		/// Only empty slots are filled, so services from the constructor are never replaced.
		/// </summary>
		void IEntityServices.SetServices(Func<ILazyLoader> lazyLoader, Func<ILoadInvoker> loadInvoker, Func<IForceDetectChanges> forceDetectChanges)
		{
			if (this._LazyLoader == null)
			{
				this._LazyLoader = lazyLoader();
			}

			if (this._LoadInvoker == null)
			{
				this._LoadInvoker = loadInvoker();
			}

			if (this._ForceDetectChanges == null)
			{
				this._ForceDetectChanges = forceDetectChanges();
			}
		}

		void IEntityServices.ClearServices()
		{
			this._LazyLoader = null;
			this._LoadInvoker = null;
			this._ForceDetectChanges = null;
		}

		void IEntityServices.ForceDetectChanges()
		{
			if (this._ForceDetectChanges != null)
			{
				this._ForceDetectChanges.ForceDetectChanges();
			}
		}

		void IEntityServices.ResetEntityId()
		{
			// Writes the field directly, without events or change detection.
			this._RecordID = 0;
		}

    } // End of Class

} // End of Namespace
