/*
 * Maps rows of the EventProperty table, where the Type column tells which typed subclass a row
 * belongs to: 1 Int, 2 String, 3 Float, 4 Bool, 5 DateTime, and 6 for this base class. Each
 * constructor fixes _Type, and the Type setter rejects any different value, so the discriminator
 * cannot be changed through the property. The BusinessEvent setter keeps both sides of the link
 * consistent. It removes this entity from the old event's EventProperty collection, adds it to the
 * new one, and copies the new event's key into BusinessEventId. The other scalar setters follow
 * the usual sequence: equality check, PropertyChanging, store, PropertyChanged and forced change
 * detection.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Xml.Serialization;
using Microsoft.EntityFrameworkCore.Infrastructure;
using VALNEVIK.Huxley.API;
using VALNEVIK.Huxley.Utilities.Context;

namespace VALNEVIK.Huxley.Presentation.Entities.EF
{
	[Table("EventProperty")]
	[Serializable]
	public class PEventProperty : IEFPresentationEntity
	{
	    #region Private storage fields. 
		protected int _RecordID;
		private byte[] _ChangeCtr;
		/// <summary>
		/// Protected so subclass constructors can overwrite the 6 set here with their own code,
		/// bypassing the Type setter that would throw.
		/// </summary>
		protected int _Type;
		private int _BusinessEventId;
		private string _Name;
		private long? _ValueLong;
		private PBusinessEvent _BusinessEvent;
		#endregion

        [NonSerialized] protected ILazyLoader _LazyLoader;
        [NonSerialized] protected ILoadInvoker _LoadInvoker;
        [NonSerialized] protected IForceDetectChanges _ForceDetectChanges;
		
		#region Constructors
		
		/// <summary>
		/// Lists the six discriminator values: 6 for this class and 1 to 5 for the Int, String,
		/// Float, Bool and DateTime subclasses.
		/// </summary>
		[NonSerialized]
        public static IEnumerable<int> PEventProperty_TypeIds = new List<int>() { 
                                                                                 1, 
                                                                                 2, 
                                                                                 3, 
                                                                                 4, 
                                                                                 5, 
                                                                                 6
                                                                                };
		
		// Default constructor.
		public PEventProperty() 
		{
 			_BusinessEvent = null;
			// Subclass constructors run this first and then replace 6 with their own code, so for
			// example a new PEventPropertyInt ends with _Type 1.
			_Type = 6;
		}
		
		public PEventProperty(ILazyLoader lazyLoader, ILoadInvoker loadInvoker) : this()
		{
            _LazyLoader = lazyLoader;
            _LoadInvoker = loadInvoker;
		}
		
		#endregion
		
		#region Public Properties

		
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
				    this.SendPropertyChanging();
                    _RecordID = value;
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
				return _ChangeCtr;
			}
			set
			{
				if (_ChangeCtr != value)
				{
				    this.SendPropertyChanging();
                    _ChangeCtr = value;
                    this.SendPropertyChanged("ChangeCtr");
                    ((IEntityServices)this).ForceDetectChanges();
				}
			}
		}
		
		[Mapped]
		[Column("Type")]
		public int Type
		{
			get
			{
				return _Type;
			}
			set
			{
				// Assigning the current value does nothing, and any other value throws
				// HuxleyDataException: Type = 1 on a PEventPropertyInt is a no-op, while Type = 2
				// throws.
				if (_Type != value)
				{
				    throw new HuxleyDataException(ExceptionCodes.Err_DataError_InvalidDiscriminatorValue, "Invalid Discriminator Value", value);
				}
			}
		}
		
		[Mapped]
		[Column("BusinessEventId")]
		public int BusinessEventId
		{
			get
			{
				return _BusinessEventId;
			}
			set
			{
				if (_BusinessEventId != value)
				{
				    this.SendPropertyChanging();
                    _BusinessEventId = value;
                    this.SendPropertyChanged("BusinessEventId");
                    ((IEntityServices)this).ForceDetectChanges();
				}
			}
		}
		
		[Mapped]
		[StringLength(255)]
		[Column("Name")]
		public string Name
		{
			get
			{
				return _Name;
			}
			set
			{
				if (_Name != value)
				{
				    this.SendPropertyChanging();
                    _Name = value;
                    this.SendPropertyChanged("Name");
                    ((IEntityServices)this).ForceDetectChanges();
				}
			}
		}
		
		[Mapped]
		[Column("ValueLong")]
		public long? ValueLong
		{
			get
			{
				return _ValueLong;
			}
			set
			{
				if (_ValueLong != value)
				{
				    this.SendPropertyChanging();
                    _ValueLong = value;
                    this.SendPropertyChanged("ValueLong");
                    ((IEntityServices)this).ForceDetectChanges();
				}
			}
		}
		
		[Mapped]
		public PBusinessEvent BusinessEvent
		{
			get
			{
				_LazyLoader?.Load(this, nameof(BusinessEvent));
                // Loading happens before the invoker sees the field, so it receives the loaded
                // event when lazy loading is available.
                _LoadInvoker?.Invoke(_BusinessEvent);
				return _BusinessEvent;
			}
			set
			{
			    PBusinessEvent businessEvent = _BusinessEvent;
                if (businessEvent != value)
                {
                    SendPropertyChanging();
                    if (businessEvent != null)
                    {
                        // The field is cleared before this entity is removed from the old
                        // collection, so a reentrant BusinessEvent = null made during that removal
                        // finds nothing to change and returns.
                        _BusinessEvent = null;
                        businessEvent.EventProperty.Remove(this);
                    }

                    // Set before Add for the same reason: a reentrant assignment of the new event
                    // during Add compares equal and returns.
                    _BusinessEvent = value;

                    if (value != null)
                    {
                        value.EventProperty.Add(this);
                        // The foreign key is copied from the new event's RealId at assignment
                        // time; for example an event whose RecordID is 42 gives BusinessEventId
                        // 42.
                        _BusinessEventId = ((IEntityServices) value).RealId;
                    }
                    else
                    {
                        // Clearing the link resets the foreign key to 0.
                        _BusinessEventId = default(int);
                    }

                    SendPropertyChanged("BusinessEvent");
                    ((IEntityServices) this).ForceDetectChanges();
                }
			}
		}
		
		
		int IEntityServices.RealId { get { return _RecordID; } }
		

		#endregion

		#region INotifyPropertyChanged Members
        
        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

	    [field: NonSerialized]
        public event PropertyChangingEventHandler PropertyChanging;
        
		[field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;
        
        protected virtual void SendPropertyChanging()
        {
            if (PropertyChanging != null) {
                PropertyChanging(this, emptyChangingEventArgs);
            }
        }
        
        protected virtual void SendPropertyChanged(String propertyName)
        {
            if (PropertyChanged != null) {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
		#endregion
		

		/// <summary>
		/// Only empty slots are filled, so services from the constructor survive; the factory for a
		/// filled slot is not even called.
		/// </summary>
		void IEntityServices.SetServices(Func<ILazyLoader> lazyLoader, Func<ILoadInvoker> loadInvoker, Func<IForceDetectChanges> forceDetectChanges)
		{
            if (_LazyLoader == null)
                _LazyLoader = lazyLoader();
			
            if (_LoadInvoker == null)
	            _LoadInvoker = loadInvoker();

            if (_ForceDetectChanges == null)
                _ForceDetectChanges = forceDetectChanges();
		}

		void IEntityServices.ClearServices()
		{
			_LazyLoader = null;
            _LoadInvoker = null;
            _ForceDetectChanges = null;
		}

		void IEntityServices.ForceDetectChanges()
		{
			_ForceDetectChanges?.ForceDetectChanges();
		}

		/// <summary>
		/// Zeroes the key directly, leaving BusinessEventId, the link and any events untouched.
		/// </summary>
		void IEntityServices.ResetEntityId()
		{
			_RecordID = default(int);
		}
	}
}
