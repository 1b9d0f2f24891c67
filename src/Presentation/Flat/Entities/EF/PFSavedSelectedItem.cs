/*
 * Maps one row of the SavedSelectedItem table for Entity Framework Core and reports each scalar
 * edit to listeners. Each property setter does nothing when the value is unchanged. Otherwise it
 * raises PropertyChanging, stores the value, raises PropertyChanged with the property's name, and
 * then asks the injected change-detection service, if any, to run. The three services arrive
 * through IEntityServices and are excluded from serialization, as are the event subscribers. A
 * deserialized instance therefore has no listeners and no change detection until SetServices runs.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using VALNEVIK.Huxley.API;
using VALNEVIK.Huxley.DataAccessLayer;
using VALNEVIK.Huxley.Utilities;
using VALNEVIK.Huxley.Utilities.Context;
using Microsoft.EntityFrameworkCore.Infrastructure;

namespace VALNEVIK.Huxley.Presentation.Flat.Entities.EF
{
	[Serializable]
	[Table("SavedSelectedItem")]
	public class PFSavedSelectedItem : IEFFlatPresentationEntity, IEntity, INotifyPropertyChanging, INotifyPropertyChanged, IEntityServices
	{
		#region Private fields

		private int _RecordID;
		private byte[] _ChangeCtr;
		private string _Name;
		private int _SelectedItemId;
		[NonSerialized]
		protected ILazyLoader _LazyLoader;
		[NonSerialized]
		protected ILoadInvoker _LoadInvoker;
		[NonSerialized]
		protected IForceDetectChanges _ForceDetectChanges;

		#endregion Private fields

		#region Constructors

		public PFSavedSelectedItem() : base()
		{		
		}
		
		/// <summary>
		/// Leaves _ForceDetectChanges null, so setters skip change detection until SetServices
		/// fills it.
		/// </summary>
		public PFSavedSelectedItem(ILazyLoader lazyLoader, ILoadInvoker loadInvoker) : this()
		{
			this._LazyLoader = lazyLoader;
			this._LoadInvoker = loadInvoker;
		}
		
		#endregion Constructors

		#region Public properties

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
					_RecordID = value;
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
				// This compares array references, not contents, so assigning a new array with the
				// same bytes still counts as a change and raises both events. [Timestamp] makes EF
				// Core treat this column as a row version for concurrency checks.
				if (_ChangeCtr != value)
				{
					SendPropertyChanging();				
					_ChangeCtr = value;
					SendPropertyChanged("ChangeCtr");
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
					SendPropertyChanging();				
					_Name = value;
					SendPropertyChanged("Name");
					((IEntityServices)this).ForceDetectChanges();		
				}
			}
		}

		[Mapped]
		[Column("SelectedItemId")]
		public int SelectedItemId
		{
			get
			{
				return _SelectedItemId;
			}
			set
			{
				if (_SelectedItemId != value)
				{
					SendPropertyChanging();				
					_SelectedItemId = value;
					SendPropertyChanged("SelectedItemId");
					((IEntityServices)this).ForceDetectChanges();		
				}
			}
		}

		#endregion Public properties

		int IEntityServices.RealId
		{
			get
			{
				return _RecordID;
			}
		}

		#region Events

		[field: NonSerialized]
		public event PropertyChangingEventHandler PropertyChanging;

		[field: NonSerialized]
		public event PropertyChangedEventHandler PropertyChanged;

		/// <summary>
		/// One shared instance that names no property, so PropertyChanging listeners cannot tell
		/// which property is about to change; only PropertyChanged carries the name.
		/// </summary>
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

		#endregion Events

		#region Services synchronization methods

		/// <summary>
		/// Fills only the slots that are still null, and invokes a factory only for such a slot. A
		/// second call therefore keeps the services set first, including those passed to the
		/// two-argument constructor.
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
		/// After this, ForceDetectChanges and the detection step of every setter do nothing.
		/// </summary>
		void IEntityServices.ClearServices()
		{
			_LazyLoader = null;
			_LoadInvoker = null;
			_ForceDetectChanges = null;
		}
		
		void IEntityServices.ForceDetectChanges()
		{
			if(_ForceDetectChanges != null)
			{
				_ForceDetectChanges.ForceDetectChanges();
			}
		}

		/// <summary>
		/// Writes the field directly, so unlike the RecordID setter it raises no events and
		/// triggers no change detection.
		/// </summary>
		void IEntityServices.ResetEntityId()
		{
			_RecordID = 0;
		}
		
		#endregion Services synchronization methods
	}
}
