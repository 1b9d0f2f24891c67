/*
 * Links one item to one custom list value as an entity of its own: a record key, a timestamp
 * concurrency column, two non-nullable foreign-key ids and the two matching references. It raises
 * its own property-changing and property-changed events and holds its own lazy loader, load
 * invoker and change-detection service, which are not serialized and are attached or cleared
 * through IEntityServices. Each setter is a no-op for an equal value; otherwise it notifies,
 * stores, notifies again with the property name and forces change detection when a detector is
 * attached. The reference setters move this record between the old and new owner's
 * InventoryCustomListValue collection and copy the owner's RealId into the id, which becomes 0
 * when the reference is cleared.
 */
using System;
using System.ComponentModel;
using Microsoft.EntityFrameworkCore.Infrastructure;
using VALNEVIK.Huxley.Utilities.Context;
using System.ComponentModel.DataAnnotations.Schema;
using System.ComponentModel.DataAnnotations;

namespace VALNEVIK.Huxley.Presentation.Entities.EF
{
	/// <summary>
	/// Entity class which represents the entity 'PInventoryCustomListValue'.<br/><br/>
	/// </summary>
	[Serializable]
    [Table("InventoryCustomListValue")]
    public class PInventoryCustomListValue : IEFPresentationEntity, IEntity, INotifyPropertyChanging, INotifyPropertyChanged, IEntityServices
	{
        /// <summary> Static CLR constructor. </summary>
        static PInventoryCustomListValue() { }
        #region Class Member Declarations
        /// <summary>
        /// Primary key, also returned as RealId.
        /// </summary>
        private int _RecordID;
		/// <summary>
		/// Concurrency timestamp value.
		/// </summary>
		private byte[] _ChangeCtr;
		/// <summary>
		/// Non-nullable ids, so "no owner" is represented by 0 rather than null.
		/// </summary>
		private int _ItemId, _CustomListValueId;
		private PCustomListValue _CustomListValue;
		private PItem _Item;
		#endregion

		/// <summary>
		/// Initializes a new instance of the <see cref="PInventoryCustomListValue"/> class.
		/// </summary>
		public PInventoryCustomListValue()
		{
			// References start empty; the ids stay 0 until set.
			_CustomListValue = null;
			_Item = null;
		}

        /// <summary>
        /// This constructor satisfies the requirement of <see cref="PInventoryCustomListValue"/> to be mapped in the <see cref="ODataDataModel"/>.
        /// </summary>
        public PInventoryCustomListValue(ILazyLoader lazyLoader, ILoadInvoker loadInvoker) : this()
        {
            // Runs after the parameterless constructor; the change-detection service is not
            // supplied here and stays null until SetServices runs.
            _LazyLoader = lazyLoader;
            _LoadInvoker = loadInvoker;
        }

		/// <summary>
		/// Property RecordID. <br/><br/>Mapped to the 'PInventoryCustomListValue'.'RecordID' field of type 'int'.
		/// </summary>
		[Mapped]
		[Key]
        [Column(nameof(RecordID))]
        public int RecordID
		{
            get { return _RecordID; }
            set 
			{
				// Setting the key notifies like any other property.
				if ((_RecordID != value))
				{
					SendPropertyChanging();
					_RecordID = value;
					SendPropertyChanged("RecordID");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		/// <summary>
		/// Property ChangeCtr. <br/><br/>Mapped to the 'PInventoryCustomListValue'.'ChangeCtr' field of type 'byte[]'.
		/// </summary>
		[Mapped]
        [Timestamp]
        [Column("ChangeCtr")]
        public byte[] ChangeCtr
		{
            get { return _ChangeCtr; }
            set 
			{
				// Array comparison is by reference, so a new array with the same bytes counts as a
				// change and raises events.
				if ((_ChangeCtr != value))
				{
					SendPropertyChanging();
					_ChangeCtr = value;
					SendPropertyChanged("ChangeCtr");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		/// <summary>
		/// Property ItemId. <br/><br/>Mapped to the 'PInventoryCustomListValue'.'ItemId' field of type 'int'.
		/// </summary>
		[Mapped]
		[Column("ItemId")]
		public int ItemId
		{
            get { return _ItemId; }
            set 
			{
				// Leaves _Item untouched; set Item to change the reference and id together.
				if ((_ItemId != value))
				{
					SendPropertyChanging();
					_ItemId = value;
					SendPropertyChanged("ItemId");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}
		/// <summary>
		/// Property CustomListValueId. <br/><br/>Mapped to the 'PInventoryCustomListValue'.'CustomListValueId' field of type 'int'.
		/// </summary>
		[Mapped]
		[Column("CustomListValueId")]
		public int CustomListValueId
		{
            get { return _CustomListValueId; }
            set 
			{
				// Leaves _CustomListValue untouched; the CustomListValue setter updates both.
				if ((_CustomListValueId != value))
				{
					SendPropertyChanging();
					_CustomListValueId = value;
					SendPropertyChanged("CustomListValueId");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}


		/// <summary>
		/// Property CustomListValue. <br/><br/>Mapped to the 'PInventoryCustomListValue'.'CustomListValueId' source field.
		/// </summary>
		[Mapped]
        public PCustomListValue CustomListValue
        {
            get
            { 
                // With a lazy loader attached the reference may be loaded first; once
                // ClearServices has run the getter just returns the field.
                _LazyLoader?.Load(this, nameof(CustomListValue));
                _LoadInvoker?.Invoke(_CustomListValue);
                return _CustomListValue;
            }
			set
			{
                // Reference comparison: reassigning the same object does nothing.
                if (!ReferenceEquals(_CustomListValue, value))
                {
                    SendPropertyChanging();
                    var previousCustomListValue = _CustomListValue;
                    if (previousCustomListValue != null)
                    {
                        // Cleared before removal so that, during the old owner's collection
                        // change, this record no longer refers to it.
                        _CustomListValue = null;
                        previousCustomListValue.InventoryCustomListValue.Remove(this);
                    }
                
                    _CustomListValue = value;
                    if (value != null)
                    {
                        value.InventoryCustomListValue.Add(this);
                        // Copied once from the owner's RealId and written to the field directly,
                        // so no CustomListValueId notification is raised.
                        _CustomListValueId = ((IEntityServices)value).RealId;
                    }
                    else
                    {
                        // Clearing the reference sets the id to 0, not null.
                        _CustomListValueId = default(System.Int32);
                    }
                
					SendPropertyChanged("CustomListValue");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		/// <summary>
		/// Property Item. <br/><br/>Mapped to the 'PInventoryCustomListValue'.'ItemId' source field.
		/// </summary>
		[Mapped]
        public PItem Item
        {
            get
            { 
                _LazyLoader?.Load(this, nameof(Item));
                _LoadInvoker?.Invoke(_Item);
                return _Item;
            }
			set
			{
                if (!ReferenceEquals(_Item, value))
                {
                    // Same steps as CustomListValue, using the item's InventoryCustomListValue
                    // collection; for example, assigning an item whose RealId is 7 sets ItemId to
                    // 7.
                    SendPropertyChanging();
                    var previousItem = _Item;
                    if (previousItem != null)
                    {
                        _Item = null;
                        previousItem.InventoryCustomListValue.Remove(this);
                    }
                
                    _Item = value;
                    if (value != null)
                    {
                        value.InventoryCustomListValue.Add(this);
                        _ItemId = ((IEntityServices)value).RealId;
                    }
                    else
                    {
                        // Clearing the item sets ItemId to 0.
                        _ItemId = default(System.Int32);
                    }
                
					SendPropertyChanged("Item");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}
        #region IEntity
        /// <summary>
        /// Reported id is the record key, so it is 0 after ResetEntityId or before a key is set.
        /// </summary>
        int IEntityServices.RealId => _RecordID;

        #region INotifyPropertyChanging

        /// <summary>
        /// Kept out of serialization so subscribers are not serialized with the entity.
        /// </summary>
        [field: NonSerialized]
        public event PropertyChangingEventHandler PropertyChanging;
        /// <summary>
        /// One shared instance with an empty property name is used for every changing notification,
        /// so listeners cannot tell which property is about to change.
        /// </summary>
        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
        protected virtual void SendPropertyChanging()
        {
            // With no subscribers nothing is raised.
            if ((PropertyChanging != null))
            {
                PropertyChanging(this, emptyChangingEventArgs);
            }
        }

        #endregion

        #region INotifyPropertyChanged

        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Unlike the changing event, the changed event carries the property name passed by each
        /// setter.
        /// </summary>
        protected virtual void SendPropertyChanged(string propertyName)
        {
            if ((PropertyChanged != null))
            {
                // A new args object is created for every notification.
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
        #endregion

        #region IEntityServices

        /// <summary>
        /// Sets entity services properties.
        /// </summary>
        void IEntityServices.SetServices(Func<ILazyLoader> lazyLoader, Func<ILoadInvoker> loadInvoker, Func<IForceDetectChanges> forceDetectChanges)
        {
            // Null-coalescing keeps any service already attached and calls each factory only when
            // its field is null; for example, an instance built with a lazy loader keeps it and
            // only the detector factory is invoked.
            _LazyLoader = _LazyLoader ?? lazyLoader();
            _LoadInvoker = _LoadInvoker ?? loadInvoker();
            _ForceDetectChanges = _ForceDetectChanges ?? forceDetectChanges();
        }

        /// <summary>
        /// Clears entity services properties.
        /// </summary>
        void IEntityServices.ClearServices()
        {
            // After clearing, getters skip lazy loading and setters no longer force change
            // detection until SetServices runs again.
            _LazyLoader = null;
            _LoadInvoker = null;
            _ForceDetectChanges = null;
        }

        void IEntityServices.ForceDetectChanges()
        {
            // No detector attached means no forced detection; the setter's change still stands.
            if (_ForceDetectChanges != null)
                _ForceDetectChanges.ForceDetectChanges();
        }

        /// <summary>
        /// Resets entity primary key value. For partial outer joins purposes.
        /// </summary>
        void IEntityServices.ResetEntityId()
        {
            // Written to the field directly, so no change events are raised and change detection
            // is not forced.
            _RecordID = default(System.Int32);
        }

        /// <summary>
        /// None of the three services is serialized, so a deserialized instance has them null until
        /// SetServices is called.
        /// </summary>
        [field: NonSerialized]
        protected ILazyLoader _LazyLoader;
        [field: NonSerialized]
        protected ILoadInvoker _LoadInvoker;
        [field: NonSerialized]
        protected IForceDetectChanges _ForceDetectChanges;

        #endregion // IEntityServices

        #endregion //IEntity
    }
}
