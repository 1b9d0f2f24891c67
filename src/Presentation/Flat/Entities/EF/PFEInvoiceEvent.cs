/*
 * Maps one row of the EInvoiceEvent table for Entity Framework Core as a change-notifying object
 * that belongs to one PFBusinessEvent. Each setter skips equal values, raises PropertyChanging,
 * stores the value, raises PropertyChanged and then requests change detection. The BusinessEvent
 * setter updates the BusinessEventId key and moves this object between the parents' EInvoiceEvent
 * collections. Loading and change detection depend on the services supplied by the constructor or
 * SetServices.
 */
#pragma warning disable CS0108
namespace VALNEVIK.Huxley.Presentation.Flat.Entities.EF
{
	using System;
	using System.Collections.Generic;
	using System.ComponentModel;
	using System.ComponentModel.DataAnnotations;
	using System.ComponentModel.DataAnnotations.Schema;
	using Huxley.API;
	using Microsoft.EntityFrameworkCore;
	using Microsoft.EntityFrameworkCore.Infrastructure;
	using Utilities.Context;

	[Serializable]
	[Table("EInvoiceEvent")]
	public class PFEInvoiceEvent : IEFFlatPresentationEntity, IEntityServices
	{
		/// <summary>
		/// Reused for every PropertyChanging raise; only PropertyChanged carries the property name.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

		private int _RecordID;
		private byte[] _ChangeCtr;
		private DateTime _DateOccurred;
		private string _APPDevKey;
		private string _StatusCode;
		private string _ResponseCode;
		private string _ResponseReason;
		private int _BusinessEventId;
		private PFBusinessEvent _BusinessEvent;


		[NonSerialized]
		protected ILazyLoader _LazyLoader;
		
		[NonSerialized]
		protected ILoadInvoker _LoadInvoker;

		[NonSerialized]
		protected IForceDetectChanges _ForceDetectChanges;

		[field: NonSerialized]
		public event PropertyChangingEventHandler PropertyChanging;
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

		public PFEInvoiceEvent()
		{
			this._BusinessEvent = null;
		}
		
		public PFEInvoiceEvent(ILazyLoader lazyLoader, ILoadInvoker loadInvoker) : this()
		{
			this._LazyLoader = lazyLoader;
			this._LoadInvoker = loadInvoker;
		}
		
		/// <summary>
		/// Keeps any service already present, such as one set by the constructor, and calls a
		/// factory only for a slot that is still null.
		/// </summary>
		void IEntityServices.SetServices(Func<ILazyLoader> lazyLoader, Func<ILoadInvoker> loadInvoker,
			Func<IForceDetectChanges> forceDetectChanges)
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
			this._LazyLoader = null;
			this._LoadInvoker = null;
			this._ForceDetectChanges = null;
		}

		/// <summary>
		/// Setters call this through the interface cast; it forwards only when a detector is
		/// present. Before SetServices or after ClearServices, setters just raise their events.
		/// </summary>
		void IEntityServices.ForceDetectChanges()
		{
			if (_ForceDetectChanges != null)
			{
				_ForceDetectChanges.ForceDetectChanges();
			}
		}

		[Mapped]
		[Key]
		[Column("RecordID")]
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

		[Mapped]
		[Timestamp]
		[Column("ChangeCtr")]
		public byte[] ChangeCtr
		{
			get
			{
				return this._ChangeCtr;
			}
			set
			{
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
		[Column("DateOccurred", TypeName = "datetime")]
		public DateTime DateOccurred
		{
			get
			{
				return this._DateOccurred;
			}
			set
			{
				if (this._DateOccurred != value)
				{
					// DateTime cannot be null, so a new object starts with DateTime.MinValue.
					// Assigning DateTime.MinValue again is equal to the field and returns before
					// this check. Any assigned value below SqlDateTime.MinValue, or above its
					// MaxValue, throws and leaves the field unchanged.
					if (value < System.Data.SqlTypes.SqlDateTime.MinValue.Value || value > System.Data.SqlTypes.SqlDateTime.MaxValue.Value)
					{
						throw new HuxleyDataException(ExceptionCodes.InvalidDate, "Invalid Date", value);
					}
					this.SendPropertyChanging();
					this._DateOccurred = value;
					this.SendPropertyChanged("DateOccurred");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		[Mapped]
		[StringLength(255)]
		[Column("APPDevKey")]
		public string APPDevKey
		{
			get
			{
				return this._APPDevKey;
			}
			set
			{
				if (this._APPDevKey != value)
				{
					this.SendPropertyChanging();
					this._APPDevKey = value;
					this.SendPropertyChanged("APPDevKey");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		[Mapped]
		[StringLength(255)]
		[Column("StatusCode")]
		public string StatusCode
		{
			get
			{
				return this._StatusCode;
			}
			set
			{
				if (this._StatusCode != value)
				{
					this.SendPropertyChanging();
					this._StatusCode = value;
					this.SendPropertyChanged("StatusCode");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		[Mapped]
		[StringLength(255)]
		[Column("ResponseCode")]
		public string ResponseCode
		{
			get
			{
				return this._ResponseCode;
			}
			set
			{
				if (this._ResponseCode != value)
				{
					this.SendPropertyChanging();
					this._ResponseCode = value;
					this.SendPropertyChanged("ResponseCode");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		[Mapped]
		[StringLength(2000)]
		[Column("ResponseReason")]
		public string ResponseReason
		{
			get
			{
				return this._ResponseReason;
			}
			set
			{
				if (this._ResponseReason != value)
				{
					this.SendPropertyChanging();
					this._ResponseReason = value;
					this.SendPropertyChanged("ResponseReason");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		[Mapped]
		[Column("BusinessEventId")]
		public int BusinessEventId
		{
			get
			{
				return this._BusinessEventId;
			}
			set
			{
				if (this._BusinessEventId != value)
				{
					this.SendPropertyChanging();
					this._BusinessEventId = value;
					this.SendPropertyChanged("BusinessEventId");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		[Mapped]
		public PFBusinessEvent BusinessEvent
		{
			get
			{
				// Loads the BusinessEvent navigation when a lazy loader is set, hands the current
				// field to the load invoker, then returns the field; without services nothing is
				// loaded.
				if (this._LazyLoader != null)
				{
					this._LazyLoader.Load(this, "BusinessEvent");
				}

				if (_LoadInvoker != null)
				{
					_LoadInvoker.Invoke(this._BusinessEvent);
				}

				return this._BusinessEvent;
			}
			set
			{
				var oldValue = this._BusinessEvent;
				if (oldValue != value)
				{
					this.SendPropertyChanging();
					if (oldValue != null)
					{
						// Clearing the field before Remove means a callback that sets
						// BusinessEvent to null finds both values null and returns at once.
						this._BusinessEvent = null;
						oldValue.EInvoiceEvent.Remove(this);
					}
					this._BusinessEvent = value;
					if (value != null)
					{
						// After the add, the key is copied from the parent's RealId; an unsaved
						// parent with RecordID 0 yields BusinessEventId 0.
						value.EInvoiceEvent.Add(this);
						this._BusinessEventId = ((IEntityServices)value).RealId;
					}
					else
					{
						// Detaching zeroes the key without a BusinessEventId event; only the
						// BusinessEvent notification below fires.
						this._BusinessEventId = default(int);
					}
					this.SendPropertyChanged("BusinessEvent");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		int IEntityServices.RealId
		{
			get
			{
				return this._RecordID;
			}
		}

		/// <summary>
		/// Clears the key silently, with no events and no change-detection request.
		/// </summary>
		void IEntityServices.ResetEntityId()
		{
			this._RecordID = default(int);
		}
	}
}
#pragma warning restore CS0108
