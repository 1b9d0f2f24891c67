/*
 * Holds one row of the NonFinancialInventoryEventLine table as an Entity Framework Core entity.
 * Its setters raise change notifications and then ask an injected service to force change
 * detection. Each scalar setter compares the values, raises PropertyChanging, stores the value,
 * raises PropertyChanged with the property name, and then calls ForceDetectChanges. UnitCount is
 * also checked first to see that it fits precision 19 and scale 6. The four reference setters keep
 * both sides in step: they move this line from the old parent's NonFinancialInventoryEventLine
 * collection to the new parent's, and copy the parent's RealId into the matching id field.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.SqlTypes;
using System.Diagnostics.CodeAnalysis;
using VALNEVIK.Huxley.API;
using Microsoft.EntityFrameworkCore.Infrastructure;
using VALNEVIK.Huxley.Utilities.Context;

namespace VALNEVIK.Huxley.Presentation.Flat.Entities.EF
{
	///<summary>
	/// There are no comments for PFNonFinancialInventoryEventLine in the schema.
	///</summary>
	[Serializable]
	[Table("NonFinancialInventoryEventLine")]
	[SuppressMessage("ReSharper", "TooManyChainedReferences")]
	[SuppressMessage("ReSharper", "TooManyDeclarations")]
	[SuppressMessage("ReSharper", "LocalVariableHidesMember")]
	[SuppressMessage("ReSharper", "InconsistentNaming")]
	public class PFNonFinancialInventoryEventLine : IEFFlatPresentationEntity, INotifyPropertyChanging, INotifyPropertyChanged, IEntityServices
	{
		private int _RecordID;
		private Byte[] _ChangeCtr;
		private string _Memo;
		private System.Nullable<decimal> _UnitCount;
		private int _Type;
		private int _NonFinancialInventoryEventId;
		private int _ItemId;
		private Nullable<int> _LocationId;
		private Nullable<int> _JobId;
		/// <summary>
		/// Cached parent references; each getter may fill them through the lazy loader, and each
		/// setter keeps the matching id field in step.
		/// </summary>
		private PFNonFinancialInventoryEvent _NonFinancialInventoryEvent;
		private PFItem _Item;
		private PFLocation _Location;
		private PFJob _Job;

		/// <summary>
		/// The three services are excluded from serialization, so a deserialized copy has none
		/// until SetServices runs; with none set, getters return fields as stored and
		/// ForceDetectChanges does nothing.
		/// </summary>
		[NonSerialized]
		protected ILazyLoader _LazyLoader;
		[NonSerialized]
		protected ILoadInvoker _LoadInvoker;
		[NonSerialized]
		protected IForceDetectChanges _ForceDetectChanges;

		#region Constructor

		/// <summary>
		/// There are no comments for PFNonFinancialInventoryEventLine constructor in the schema.
		/// </summary>
		public PFNonFinancialInventoryEventLine()
		{
			// These assignments leave the references at their default null; the service-taking
			// constructor chains here.
			_NonFinancialInventoryEvent = null;
			_Item = null;
			_Location = null;
			_Job = null;
		}

		/// <summary>
		/// There are no comments for PFNonFinancialInventoryEventLine constructor in the schema.
		/// </summary>
		public PFNonFinancialInventoryEventLine(ILazyLoader lazyLoader, ILoadInvoker loadInvoker) : this()
		{
			// Services given here are kept by later SetServices calls, which only fill fields
			// still null; _ForceDetectChanges is not set here.
			_LazyLoader = lazyLoader;
			_LoadInvoker = loadInvoker;
		}

		#endregion

		#region Properties

		/// <summary>
		/// There are no comments for RecordID in the schema.
		/// </summary>
		[Mapped, Key, Column("RecordID")]
		public int RecordID
		{
			get { return _RecordID; }
			set
			{
				// The comparison stops a repeated assignment of the same value from raising events
				// or forcing change detection.
				if (_RecordID != value)
				{
					SendPropertyChanging();
					_RecordID = value;
					SendPropertyChanged("RecordID");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		/// <summary>
		/// There are no comments for ChangeCtr in the schema.
		/// </summary>
		[Mapped, Timestamp, Column("ChangeCtr")]
		public Byte[] ChangeCtr
		{
			get { return _ChangeCtr; }
			set
			{
				// Byte arrays compare by reference here, so assigning a new array with the same
				// bytes still counts as a change and raises both events.
				if (_ChangeCtr != value)
				{
					SendPropertyChanging();
					_ChangeCtr = value;
					SendPropertyChanged("ChangeCtr");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		/// <summary>
		/// There are no comments for Memo in the schema.
		/// </summary>
		[Mapped, StringLength(255), Column("Memo")]
		public string Memo
		{
			get { return _Memo; }
			set
			{
				// String inequality compares content, so assigning equal text raises nothing.
				if (_Memo != value)
				{
					SendPropertyChanging();
					_Memo = value;
					SendPropertyChanged("Memo");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		/// <summary>
		/// There are no comments for UnitCount in the schema.
		/// </summary>
		[Mapped, Column("UnitCount")]
		public System.Nullable<decimal> UnitCount
		{
			get { return _UnitCount; }
			set
			{
				if (_UnitCount != value)
				{
					// Null skips the range check and is stored directly.
					if (value != null)
					{
						try
						{
							// The converted result is discarded; the call only tests that the
							// value fits precision 19 and scale 6, leaving 13 digits before the
							// point, so 1234567890123.5 passes while 12345678901234 fails. The
							// original decimal is what gets stored.
							SqlDecimal.ConvertToPrecScale(new SqlDecimal((decimal)value), 19, 6);
						}
						catch (Exception ex)
						{
							// A failure is rethrown as a HuxleyDataException with the truncation
							// code and the original exception inside, before any event is raised
							// or the field changes.
							throw new HuxleyDataException(ExceptionCodes.DataTruncationError, ex);
						}
					}
					SendPropertyChanging();
					_UnitCount = value;
					SendPropertyChanged("UnitCount");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		/// <summary>
		/// There are no comments for Type in the schema.
		/// </summary>
		[Mapped, Column("Type")]
		public int Type
		{
			get { return _Type; }
			set
			{
				if (_Type != value)
				{
					SendPropertyChanging();
					_Type = value;
					SendPropertyChanged("Type");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		/// <summary>
		/// There are no comments for NonFinancialInventoryEventId in the schema.
		/// </summary>
		[Mapped, Column("NonFinancialInventoryEventId")]
		public int NonFinancialInventoryEventId
		{
			get { return _NonFinancialInventoryEventId; }
			set
			{
				if (_NonFinancialInventoryEventId != value)
				{
					SendPropertyChanging();
					_NonFinancialInventoryEventId = value;
					SendPropertyChanged("NonFinancialInventoryEventId");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		/// <summary>
		/// There are no comments for ItemId in the schema.
		/// </summary>
		[Mapped, Column("ItemId")]
		public int ItemId
		{
			get { return _ItemId; }
			set
			{
				if (_ItemId != value)
				{
					SendPropertyChanging();
					_ItemId = value;
					SendPropertyChanged("ItemId");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		/// <summary>
		/// There are no comments for LocationId in the schema.
		/// </summary>
		[Mapped, Column("LocationId")]
		public Nullable<int> LocationId
		{
			get { return _LocationId; }
			set
			{
				// Lifted comparison treats null and a number as different, so changing an id from
				// 5 to null counts as a change.
				if (_LocationId != value)
				{
					SendPropertyChanging();
					_LocationId = value;
					SendPropertyChanged("LocationId");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		/// <summary>
		/// There are no comments for JobId in the schema.
		/// </summary>
		[Mapped, Column("JobId")]
		public Nullable<int> JobId
		{
			get { return _JobId; }
			set
			{
				if (_JobId != value)
				{
					SendPropertyChanging();
					_JobId = value;
					SendPropertyChanged("JobId");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		/// <summary>
		/// There are no comments for NonFinancialInventoryEvent in the schema.
		/// </summary>
		[Mapped]
		public PFNonFinancialInventoryEvent NonFinancialInventoryEvent
		{
			get
			{
				// When a loader is present, it is asked on every read to load the navigation by
				// name, so the string must match the property name.
				if (_LazyLoader != null)
				{
					_LazyLoader.Load(this, "NonFinancialInventoryEvent");
				}

				// The invoker, if any, receives the field after loading, which may still be null.
				_LoadInvoker?.Invoke(_NonFinancialInventoryEvent);

				return _NonFinancialInventoryEvent;
			}
			set
			{
				var oldValue = _NonFinancialInventoryEvent;
				if (oldValue != value)
				{
					SendPropertyChanging();
					// The field is cleared before removal so that a callback from the old parent's
					// collection that sets this property to null finds no change and returns
					// instead of re-entering this branch.
					if (oldValue != null)
					{
						_NonFinancialInventoryEvent = null;
						oldValue.NonFinancialInventoryEventLine.Remove(this);
					}
					_NonFinancialInventoryEvent = value;
					if (value != null)
					{
						// The field already holds the new parent when it is added, so a callback
						// that assigns this same parent back is a no-op.
						value.NonFinancialInventoryEventLine.Add(this);
						// The key is copied from the parent's RealId at this moment, without
						// raising an event for NonFinancialInventoryEventId; a parent whose id is
						// still 0 gives 0.
						_NonFinancialInventoryEventId = ((IEntityServices)value).RealId;
					}
					else
					{
						// Clearing the reference sets this non-nullable key to 0.
						_NonFinancialInventoryEventId = default;
					}
					SendPropertyChanged("NonFinancialInventoryEvent");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		/// <summary>
		/// There are no comments for Item in the schema.
		/// </summary>
		[Mapped]
		public PFItem Item
		{
			get
			{
				if (_LazyLoader != null)
				{
					_LazyLoader.Load(this, "Item");
				}

				_LoadInvoker?.Invoke(_Item);

				return _Item;
			}
			set
			{
				var oldValue = _Item;
				if (oldValue != value)
				{
					// Item, Location and Job follow the same clear, remove, assign, add, copy-id
					// order as NonFinancialInventoryEvent.
					SendPropertyChanging();
					if (oldValue != null)
					{
						_Item = null;
						oldValue.NonFinancialInventoryEventLine.Remove(this);
					}
					_Item = value;
					if (value != null)
					{
						value.NonFinancialInventoryEventLine.Add(this);
						_ItemId = ((IEntityServices)value).RealId;
					}
					else
					{
						_ItemId = default;
					}
					SendPropertyChanged("Item");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		/// <summary>
		/// There are no comments for Location in the schema.
		/// </summary>
		[Mapped]
		public PFLocation Location
		{
			get
			{
				if (_LazyLoader != null)
				{
					_LazyLoader.Load(this, "Location");
				}

				_LoadInvoker?.Invoke(_Location);

				return _Location;
			}
			set
			{
				var oldValue = _Location;
				if (oldValue != value)
				{
					SendPropertyChanging();
					if (oldValue != null)
					{
						_Location = null;
						oldValue.NonFinancialInventoryEventLine.Remove(this);
					}
					_Location = value;
					if (value != null)
					{
						value.NonFinancialInventoryEventLine.Add(this);
						_LocationId = ((IEntityServices)value).RealId;
					}
					else
					{
						// The default of a nullable key is null, so clearing Location leaves
						// LocationId null, whereas clearing Item leaves ItemId at 0.
						_LocationId = default;
					}
					SendPropertyChanged("Location");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		/// <summary>
		/// There are no comments for Job in the schema.
		/// </summary>
		[Mapped]
		public PFJob Job
		{
			get
			{
				if (_LazyLoader != null)
				{
					_LazyLoader.Load(this, "Job");
				}

				_LoadInvoker?.Invoke(_Job);

				return _Job;
			}
			set
			{
				var oldValue = _Job;
				if (oldValue != value)
				{
					SendPropertyChanging();
					if (oldValue != null)
					{
						_Job = null;
						oldValue.NonFinancialInventoryEventLine.Remove(this);
					}
					_Job = value;
					if (value != null)
					{
						value.NonFinancialInventoryEventLine.Add(this);
						_JobId = ((IEntityServices)value).RealId;
					}
					else
					{
						_JobId = default;
					}
					SendPropertyChanged("Job");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		/// <summary>
		/// Parent setters on related entities copy this into their keys; it reads the backing
		/// field, so it returns 0 after ResetEntityId.
		/// </summary>
		int IEntityServices.RealId => _RecordID;
		#endregion

		#region Events

		/// <summary>
		/// Handlers are not serialized with the entity.
		/// </summary>
		[field: NonSerialized]
		public event PropertyChangingEventHandler PropertyChanging;

		[field: NonSerialized]
		public event PropertyChangedEventHandler PropertyChanged;

		/// <summary>
		/// Every pending change is announced with one shared argument whose property name is empty,
		/// so listeners learn that something will change but not which property.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			if (PropertyChanging != null)
			{
				PropertyChanging(this, emptyChangingEventArgs);
			}
		}

		/// <summary>
		/// A new argument carrying the property name is created for each call.
		/// </summary>
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if (PropertyChanged != null)
			{
				PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}

		#endregion;

		void IEntityServices.SetServices(Func<ILazyLoader> lazyLoader, Func<ILoadInvoker> loadInvoker, Func<IForceDetectChanges> forceDetectChanges)
		{
			// Each factory is invoked only when its service is missing, so existing services, such
			// as those from the constructor, are kept.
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
			// Afterwards getters return cached fields without loading, and ForceDetectChanges is a
			// no-op until SetServices runs again.
			_LazyLoader = null;
			_LoadInvoker = null;
			_ForceDetectChanges = null;
		}

		void IEntityServices.ForceDetectChanges()
		{
			// Does nothing when no change-detection service is set.
			_ForceDetectChanges?.ForceDetectChanges();
		}

		void IEntityServices.ResetEntityId()
		{
			// Writes the key field directly, with no events and no change detection, so RecordID
			// and RealId then read 0.
			_RecordID = default;
		}

		/// <summary>
		/// Created once for the type and reused by every SendPropertyChanging call on every
		/// instance.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
	}
}
