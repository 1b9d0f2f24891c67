using VALNEVIK.Huxley.API;
using VALNEVIK.Huxley.Utilities.Context;
using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.SqlTypes;
using Microsoft.EntityFrameworkCore.Infrastructure;

namespace VALNEVIK.Huxley.Presentation.Flat.Entities.EF
{
	/// <summary>
	/// Entity PFEventLog
	///</summary>
	[Serializable]
	[Table("EventLog")]
	public class PFEventLog : IEFFlatPresentationEntity, IEntity, INotifyPropertyChanging, INotifyPropertyChanged, IEntityServices
	{
		#region Class Member Declarations
		/// <summary>
		/// Primary key; ResetEntityId writes this field directly, so clearing it raises no change
		/// notifications and does not request change detection.
		/// </summary>
		private int _RecordID;
		private byte[] _ChangeCtr;
		private string _EntityType;
		private string _EntityId;
		private DateTime _EventDate;
		private string _EventType;
		private string _EventDescription;
		/// <summary>
		/// Metadata and description are limited to 2000 characters; the other text columns are
		/// limited to 255.
		/// </summary>
		private string _EventMetadata;
		private string _LinkedEntity;


		/// <summary>
		/// The services are not serialized, so after deserialization this entity does no lazy
		/// loading or change detection until SetServices runs again.
		/// </summary>
		[NonSerialized]
		protected ILazyLoader _LazyLoader;

		[NonSerialized]
		protected ILoadInvoker _LoadInvoker;

		[NonSerialized]
		protected IForceDetectChanges _ForceDetectChanges;

		/// <summary>
		/// One shared instance with an empty property name, so every PropertyChanging event reports
		/// that the whole entity may change rather than naming a property.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

		#endregion

		#region Events

		[field: NonSerialized]
		public event PropertyChangingEventHandler PropertyChanging;

		[field: NonSerialized]
		public event PropertyChangedEventHandler PropertyChanged;

		/// <summary>
		/// Called before each mutation; it does nothing when no handler is attached.
		/// </summary>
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

		#endregion

		/// <summary>
		/// Initializes a new instance of the <see cref="PFEventLog"/> class.
		/// </summary>
		public PFEventLog()
		{
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="PFEventLog"/> class.
		/// </summary>
		/// <param name="lazyLoader">The lazy loader.</param>
		/// <param name="loadInvoker">The load invoker.</param>
		public PFEventLog(ILazyLoader lazyLoader, ILoadInvoker loadInvoker) : this()
		{
			_LazyLoader = lazyLoader;
			_LoadInvoker = loadInvoker;
		}

		#region Class Property Declarations

		/// <summary>
		/// Gets or sets the RecordID value.
		///</summary>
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
			    // Setting an equal value raises no events and requests no change detection.
			    if(_RecordID != value)
			    {
					SendPropertyChanging();
					_RecordID = value;
					SendPropertyChanged("RecordID");
					((IEntityServices)this).ForceDetectChanges();
			    }
			}
		}

		/// <summary>
		/// Gets or sets the ChangeCtr value.
		///</summary>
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
			    // This compares references, not bytes, so a new array with the same contents still
			    // counts as a change.
			    if(_ChangeCtr != value)
			    {
					SendPropertyChanging();
					_ChangeCtr = value;
					SendPropertyChanged("ChangeCtr");
					((IEntityServices)this).ForceDetectChanges();
			    }
			}
		}

		/// <summary>
		/// Gets or sets the EntityType value.
		///</summary>
		[Mapped]
		/// <remarks>
		/// The maximum allowed length is 255
		/// </remarks>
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
			    if(_EntityType != value)
			    {
					SendPropertyChanging();
					_EntityType = value;
					SendPropertyChanged("EntityType");
					((IEntityServices)this).ForceDetectChanges();
			    }
			}
		}

		/// <summary>
		/// Gets or sets the EntityId value.
		///</summary>
		[Mapped]
		/// <remarks>
		/// The maximum allowed length is 255
		/// </remarks>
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
			    if(_EntityId != value)
			    {
					SendPropertyChanging();
					_EntityId = value;
					SendPropertyChanged("EntityId");
					((IEntityServices)this).ForceDetectChanges();
			    }
			}
		}

		/// <summary>
		/// Gets or sets the EventDate value.
		///</summary>
		[Mapped]
		[Column("EventDate", TypeName = "datetime")]
		public DateTime EventDate 
		{ 
			get
			{
				return _EventDate;
			}
			set
			{
			    if(_EventDate != value)
			    {
					// Rejects values that SQL datetime cannot hold, such as DateTime.MinValue,
					// before anything changes; an uninitialised EventDate of DateTime.MinValue
					// therefore cannot be assigned.
					if ((value < (DateTime)SqlDateTime.MinValue) ||
						(value > (DateTime)SqlDateTime.MaxValue))
					{
						throw new HuxleyDataException(ExceptionCodes.InvalidDate, "Invalid Date", value);
					}

					SendPropertyChanging();
					_EventDate = value;
					SendPropertyChanged("EventDate");
					((IEntityServices)this).ForceDetectChanges();
			    }
			}
		}

		/// <summary>
		/// Gets or sets the EventType value.
		///</summary>
		[Mapped]
		/// <remarks>
		/// The maximum allowed length is 255
		/// </remarks>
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
			    if(_EventType != value)
			    {
					SendPropertyChanging();
					_EventType = value;
					SendPropertyChanged("EventType");
					((IEntityServices)this).ForceDetectChanges();
			    }
			}
		}

		/// <summary>
		/// Gets or sets the EventDescription value.
		///</summary>
		[Mapped]
		/// <remarks>
		/// The maximum allowed length is 2000
		/// </remarks>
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
			    if(_EventDescription != value)
			    {
					SendPropertyChanging();
					_EventDescription = value;
					SendPropertyChanged("EventDescription");
					((IEntityServices)this).ForceDetectChanges();
			    }
			}
		}

		/// <summary>
		/// Gets or sets the EventMetadata value.
		///</summary>
		[Mapped]
		/// <remarks>
		/// The maximum allowed length is 2000
		/// </remarks>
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
			    if(_EventMetadata != value)
			    {
					SendPropertyChanging();
					_EventMetadata = value;
					SendPropertyChanged("EventMetadata");
					((IEntityServices)this).ForceDetectChanges();
			    }
			}
		}

		/// <summary>
		/// Gets or sets the LinkedEntity value.
		///</summary>
		[Mapped]
		/// <remarks>
		/// The maximum allowed length is 255
		/// </remarks>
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
			    if(_LinkedEntity != value)
			    {
					SendPropertyChanging();
					_LinkedEntity = value;
					SendPropertyChanged("LinkedEntity");
					((IEntityServices)this).ForceDetectChanges();
			    }
			}
		}

		/// <summary>
		/// The key as a plain int, read from the field without going through the property.
		/// </summary>
		int IEntityServices.RealId
		{
			get { return _RecordID; }
		}

		#endregion

		#region IEntityServices Members

		/// <summary>
		/// Services are only filled when null, so instances already provided are not replaced.
		/// </summary>
		void IEntityServices.SetServices(Func<ILazyLoader> lazyLoader, Func<ILoadInvoker> loadInvoker, Func<IForceDetectChanges> forceDetectChanges)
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

		/// <summary>
		/// After this, ForceDetectChanges does nothing until SetServices is called again.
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

		/// <summary>
		/// Sets the key to zero without raising events or requesting change detection.
		/// </summary>
		void IEntityServices.ResetEntityId()
		{
			_RecordID = 0;

		}

		#endregion

	}
}
