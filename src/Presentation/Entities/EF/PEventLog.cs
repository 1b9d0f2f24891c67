/*
 * Maps one row of the EventLog table to a flat entity: a key, a row-version counter, one date and
 * six text columns, with no navigation properties. Each setter returns early when the value is
 * unchanged. Otherwise it raises PropertyChanging, stores the value, raises PropertyChanged and
 * forces change detection through the injected service; EventDate is range-checked before anything
 * changes. The injected services live in non-serialized fields that SetServices fills only where
 * empty and ClearServices empties; no member here reads the lazy loader or load invoker.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Xml.Serialization;
using Microsoft.EntityFrameworkCore.Infrastructure;
using VALNEVIK.Huxley.API;
using VALNEVIK.Huxley.Utilities.Context;

namespace VALNEVIK.Huxley.Presentation.Entities.EF
{
	[Table("EventLog")]
	[Serializable]
	public class PEventLog : IEFPresentationEntity
	{
	    #region Private storage fields. 
		private int _RecordID;
		private byte[] _ChangeCtr;
		private string _EntityType;
		private string _EntityId;
		private DateTime _EventDate;
		private string _EventType;
		private string _EventDescription;
		private string _EventMetadata;
		private string _LinkedEntity;
		#endregion

        /// <summary>
        /// Marked [NonSerialized], so an entity restored by serialization carries no services and
        /// its setters skip change detection until SetServices runs.
        /// </summary>
        [NonSerialized] protected ILazyLoader _LazyLoader;
        [NonSerialized] protected ILoadInvoker _LoadInvoker;
        [NonSerialized] protected IForceDetectChanges _ForceDetectChanges;
		
		#region Constructors
		
		
		// Default constructor.
		public PEventLog() 
		{
		}
		
		/// <summary>
		/// Runs the default constructor first; the change-detection service is not taken here, so
		/// setters called right after this skip change detection.
		/// </summary>
		public PEventLog(ILazyLoader lazyLoader, ILoadInvoker loadInvoker) : this()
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
				    // PropertyChanging fires before the field changes and PropertyChanged after
				    // it, and change detection runs last so it sees the stored value.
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
		
		/// <summary>
		/// The setter does not check the 255-character limit; it takes effect only where the
		/// [StringLength] attribute is read, such as by validation.
		/// </summary>
		[Mapped]
		[StringLength(255)]
		[Column("EntityType")]
		public string EntityType
		{
			get
			{
				return _EntityType;
			}
			set
			{
				if (_EntityType != value)
				{
				    this.SendPropertyChanging();
                    _EntityType = value;
                    this.SendPropertyChanged("EntityType");
                    ((IEntityServices)this).ForceDetectChanges();
				}
			}
		}
		
		[Mapped]
		[StringLength(255)]
		[Column("EntityId")]
		public string EntityId
		{
			get
			{
				return _EntityId;
			}
			set
			{
				// String comparison is by value, so assigning an equal string is ignored, while
				// changing between null and an empty string counts as an edit.
				if (_EntityId != value)
				{
				    this.SendPropertyChanging();
                    _EntityId = value;
                    this.SendPropertyChanged("EntityId");
                    ((IEntityServices)this).ForceDetectChanges();
				}
			}
		}
		
		[Mapped]
		[Column("EventDate", TypeName="datetime")]
		public DateTime EventDate
		{
			get
			{
				return _EventDate;
			}
			set
			{
				if (_EventDate != value)
				{
				    // The check sits inside the equality test, so it runs only for a new value;
				    // for example 1753-01-01 passes and 1700-06-01 throws HuxleyDataException
				    // before any event fires.
				    if (value < (DateTime)System.Data.SqlTypes.SqlDateTime.MinValue || value > (DateTime)System.Data.SqlTypes.SqlDateTime.MaxValue) {
                           throw new HuxleyDataException(ExceptionCodes.Err_DataError_InvalidDate, "Invalid Date", value);
                    }
				    this.SendPropertyChanging();
                    _EventDate = value;
                    this.SendPropertyChanged("EventDate");
                    ((IEntityServices)this).ForceDetectChanges();
				}
			}
		}
		
		[Mapped]
		[StringLength(255)]
		[Column("EventType")]
		public string EventType
		{
			get
			{
				return _EventType;
			}
			set
			{
				if (_EventType != value)
				{
				    this.SendPropertyChanging();
                    _EventType = value;
                    this.SendPropertyChanged("EventType");
                    ((IEntityServices)this).ForceDetectChanges();
				}
			}
		}
		
		[Mapped]
		[StringLength(2000)]
		[Column("EventDescription")]
		public string EventDescription
		{
			get
			{
				return _EventDescription;
			}
			set
			{
				if (_EventDescription != value)
				{
				    this.SendPropertyChanging();
                    _EventDescription = value;
                    this.SendPropertyChanged("EventDescription");
                    ((IEntityServices)this).ForceDetectChanges();
				}
			}
		}
		
		[Mapped]
		[StringLength(2000)]
		[Column("EventMetadata")]
		public string EventMetadata
		{
			get
			{
				return _EventMetadata;
			}
			set
			{
				if (_EventMetadata != value)
				{
				    this.SendPropertyChanging();
                    _EventMetadata = value;
                    this.SendPropertyChanged("EventMetadata");
                    ((IEntityServices)this).ForceDetectChanges();
				}
			}
		}
		
		[Mapped]
		[StringLength(255)]
		[Column("LinkedEntity")]
		public string LinkedEntity
		{
			get
			{
				return _LinkedEntity;
			}
			set
			{
				if (_LinkedEntity != value)
				{
				    this.SendPropertyChanging();
                    _LinkedEntity = value;
                    this.SendPropertyChanged("LinkedEntity");
                    ((IEntityServices)this).ForceDetectChanges();
				}
			}
		}
		
		
		/// <summary>
		/// Returns the raw key without the event or change-detection logic of the public property.
		/// </summary>
		int IEntityServices.RealId { get { return _RecordID; } }
		

		#endregion

		#region INotifyPropertyChanged Members
        
        /// <summary>
        /// Shared by every PropertyChanging call; its empty property name means listeners are not
        /// told which property is about to change.
        /// </summary>
        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

	    /// <summary>
	    /// Subscribers are not serialized, so a restored copy starts with no listeners.
	    /// </summary>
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
		/// A factory is called only when its slot is empty, so services supplied by the constructor
		/// are kept.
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

		/// <summary>
		/// After this, ForceDetectChanges does nothing until SetServices runs again.
		/// </summary>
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

		void IEntityServices.ResetEntityId()
		{
			// Sets the key to 0 directly, bypassing the setter, so no events fire and no change
			// detection runs.
			_RecordID = default(int);
		}
	}
}
