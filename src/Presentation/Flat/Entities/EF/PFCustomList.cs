/*
 * Holds one row of the CustomList table as a change-tracking entity and owns a set of
 * PFCustomListValue rows. Scalar setters compare, raise PropertyChanging, store, raise
 * PropertyChanged and request change detection. The set created in the constructor is given attach
 * and detach callbacks, which point a value's CustomList at this list or clear it. The collection
 * getter asks the lazy loader to load the set before handing it back.
 */
namespace VALNEVIK.Huxley.Presentation.Flat.Entities.EF
{
	using System;
	using System.Collections.Generic;
	using System.ComponentModel.DataAnnotations;
	using System.ComponentModel.DataAnnotations.Schema;
	using System.Runtime.CompilerServices;
	using System.ComponentModel;
	using Microsoft.EntityFrameworkCore.Infrastructure;
	using VALNEVIK.Huxley.Utilities.Context;
	
	
	

// ListType
// ListIndex
// ListName
// IsSystem.

#pragma warning disable 1591

	[Serializable]
	[Table("CustomList")]
	public class PFCustomList : IEFFlatPresentationEntity, IEntity, INotifyPropertyChanging, INotifyPropertyChanged, IEntityServices
	{
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(string.Empty);

		private int _RecordID;
		private byte[] _ChangeCtr;
		private int _ListType;
		private int _ListIndex;
		private string _ListName;
		private bool _IsSystem;

		[NonSerialized]
		protected ILazyLoader _LazyLoader;
		[NonSerialized]
		protected ILoadInvoker _LoadInvoker;
		[NonSerialized]
		protected IForceDetectChanges _ForceDetectChanges;

		public PFCustomList()
		{
			// The set receives this list as owner plus the two callbacks. The field is not null
			// after construction unless the setter later replaces it with null.
			_CustomListValue = new NotifyingHashSet<PFCustomListValue>(this, attach_CustomListValue, detach_CustomListValue);
		}

		public PFCustomList(ILazyLoader lazyLoader, ILoadInvoker loadInvoker) : this()
		{
			_LazyLoader = lazyLoader;
			_LoadInvoker = loadInvoker;
		}

		#region Metadata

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
					_RecordID = value;
					SendPropertyChanged(nameof(RecordID));
					((IEntityServices) this).ForceDetectChanges();
				}
			}
		}

		[Mapped]
		[Timestamp]
		[Column("ChangeCtr")]
		public byte[] ChangeCtr
		{
			get { return _ChangeCtr; }
			set
			{
				// This is a reference comparison, so a new byte array with equal content still
				// raises both events.
				if (_ChangeCtr != value)
				{
					SendPropertyChanging();
					_ChangeCtr = value;
					SendPropertyChanged(nameof(ChangeCtr));
					((IEntityServices) this).ForceDetectChanges();
				}
			}
		}

		[Mapped]
		[Column("ListType")]
		public int ListType
		{
			get { return _ListType; }
			set
			{
				if (_ListType != value)
				{
					SendPropertyChanging();
					_ListType = value;
					SendPropertyChanged(nameof(ListType));
					((IEntityServices) this).ForceDetectChanges();
				}
			}
		}

		[Mapped]
		[Column("ListIndex")]
		public int ListIndex
		{
			get { return _ListIndex; }
			set
			{
				if (_ListIndex != value)
				{
					SendPropertyChanging();
					_ListIndex = value;
					SendPropertyChanged(nameof(ListIndex));
					((IEntityServices) this).ForceDetectChanges();
				}
			}
		}

		[Mapped]
		[StringLength(255)]
		[Column("ListName")]
		public string ListName
		{
			get { return _ListName; }
			set
			{
				if (_ListName != value)
				{
					SendPropertyChanging();
					_ListName = value;
					SendPropertyChanged(nameof(ListName));
					((IEntityServices) this).ForceDetectChanges();
				}
			}
		}

		[Mapped]
		[Column("IsSystem")]
		public bool IsSystem
		{
			get { return _IsSystem; }
			set
			{
				if (_IsSystem != value)
				{
					SendPropertyChanging();
					_IsSystem = value;
					SendPropertyChanged(nameof(IsSystem));
					((IEntityServices) this).ForceDetectChanges();
				}
			}
		}

		#endregion Metadata

		#region Navigation Properties

        private ICollection<PFCustomListValue> _CustomListValue;
        [Mapped]
        public ICollection<PFCustomListValue> CustomListValue
        {
            get
            {
                // Loads the collection by navigation name, then hands the current set to the load
                // invoker before returning it.
                _LazyLoader?.Load(this, nameof(CustomListValue));
                _LoadInvoker?.Invoke(_CustomListValue);
                return _CustomListValue;
            }
            set
            {
                // Replacing the set raises no property events and has no equality check. Only a
                // NotifyingHashSet gets this list's services injected; any other collection type
                // is stored as is.
                _CustomListValue = value;
                (value as NotifyingHashSet<PFCustomListValue>)?.InjectEntityServices(this);
                ((IEntityServices) this).ForceDetectChanges();
            }
        }
        #endregion Navigation Properties

		int IEntityServices.RealId
		{
			get { return _RecordID; }
		}

		[field: NonSerialized]
		public event PropertyChangingEventHandler PropertyChanging;

		[field: NonSerialized]
		public event PropertyChangedEventHandler PropertyChanged;

		protected virtual void SendPropertyChanging()
		{
			PropertyChanging?.Invoke(this, emptyChangingEventArgs);
		}

		protected virtual void SendPropertyChanged(string propertyName)
		{
			PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
		}

		/// <summary>
		/// Attach callback for the set. It raises PropertyChanging on this list and then points the
		/// value's CustomList at this list; no PropertyChanged is raised here.
		/// </summary>
		private void attach_CustomListValue(PFCustomListValue entity)
		{
			SendPropertyChanging();
			entity.CustomList = this;
		}

		/// <summary>
		/// Detach callback for the set and the reverse of attach. It clears the value's CustomList
		/// after raising PropertyChanging.
		/// </summary>
		private void detach_CustomListValue(PFCustomListValue entity)
		{
			SendPropertyChanging();
			entity.CustomList = null;
		}

		/// <summary>
		/// Fills only the services that are still null, calling a factory only for an empty slot,
		/// so services from the constructor are kept.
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
		/// Without services, the collection getter returns its field without loading, and setters
		/// skip change detection.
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
		/// Zeroes the key directly, with no events and no change detection.
		/// </summary>
		void IEntityServices.ResetEntityId()
		{
			_RecordID = 0;
		}
	}
	
#pragma warning restore 1591

}
