/*
 * Maps a row of the OscKeyStore table, which holds a single byte array, to an object that reports
 * its own changes. Each setter returns when the new reference equals the old one; otherwise it
 * raises PropertyChanging, stores the value, raises PropertyChanged and calls the change detector
 * supplied through SetServices. No navigation property exists, so the stored lazy loader and load
 * invoker are never called here.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.SqlTypes;
using System.ComponentModel;
using VALNEVIK.Huxley.Utilities.Context;
using Microsoft.EntityFrameworkCore.Infrastructure;

namespace VALNEVIK.Huxley.Presentation.Entities.EF
{
	#region Entity POscKeyStore

	/// <summary>
	/// Definition for POscKeyStore Persistent Class
	/// </summary>
	[Serializable]
	[Table("OscKeyStore")]
	public class POscKeyStore : IEFPresentationEntity, IEntity, INotifyPropertyChanging, INotifyPropertyChanged, IEntityServices
	{
		private int _RecordID;
		private byte[] _ChangeCtr;
		private byte[] _Buffer;
				
		
		/// <summary>
		/// Excluded from serialization; a deserialized instance runs no change detection until
		/// SetServices.
		/// </summary>
		[NonSerialized]
		protected ILazyLoader _LazyLoader;
		
		[NonSerialized]
		protected ILoadInvoker _LoadInvoker;
		
		[NonSerialized]
		protected IForceDetectChanges _ForceDetectChanges;
		/// <summary>
		/// Default Constructor
		/// </summary>
		public POscKeyStore()
		{
		}
		/// <summary>
		/// Services given here are kept by a later SetServices, which fills only null fields.
		/// </summary>
		public POscKeyStore(ILazyLoader lazyLoader, ILoadInvoker loadInvoker) : this()
		{
			_LazyLoader = lazyLoader;
			_LoadInvoker = loadInvoker;
		}

		#region primitive type properties

		[Mapped]
		[Key]
		[Column("RecordID")]
		public int RecordID
		{
			get { return _RecordID; }
			set
			{
				if (_RecordID == value) return;
				SendPropertyChanging();
				_RecordID = value;
				SendPropertyChanged("RecordID");
				((IEntityServices)this).ForceDetectChanges();
			}
		}
		
		/// <summary>
		/// EF's concurrency token. Like Buffer, it is compared by reference.
		/// </summary>
		[Mapped]
		[Timestamp]
		[Column("ChangeCtr")]
		public byte[] ChangeCtr
		{
			get { return _ChangeCtr; }
			set
			{
				if (_ChangeCtr == value) return;
				SendPropertyChanging();
				_ChangeCtr = value;
				SendPropertyChanged("ChangeCtr");
				((IEntityServices)this).ForceDetectChanges();
			}
		}
		
		/// <summary>
		/// Arrays are compared by reference, so a new array with identical bytes raises both events
		/// and change detection. Editing bytes inside the current array goes through no setter, so
		/// it raises nothing.
		/// </summary>
		[Mapped]
		[Column("Buffer")]
		public byte[] Buffer
		{
			get { return _Buffer; }
			set
			{
				if (_Buffer == value) return;
				SendPropertyChanging();
				_Buffer = value;
				SendPropertyChanged("Buffer");
				((IEntityServices)this).ForceDetectChanges();
			}
		}
		
		#endregion primitive type properties

		#region navigation properties
				
		#endregion navigation properties
		
		#region entity definition
		
		[NotMapped]
		int IEntityServices.RealId => _RecordID;
		
		#endregion entity definition
		
		#region INotifyPropertyChanging members
		
		[field: NonSerialized]
		public event PropertyChangingEventHandler PropertyChanging;

		/// <summary>
		/// One empty-named argument object is shared by every PropertyChanging event.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

		protected virtual void SendPropertyChanging() 
		{
			PropertyChanging?.Invoke(this, emptyChangingEventArgs);
		}
		
		#endregion INotifyPropertyChanging members
		
		#region INotifyPropertyChanged Members
		
		[field: NonSerialized]
		public event PropertyChangedEventHandler PropertyChanged;
		
		protected virtual void SendPropertyChanged(String propertyName)
		{
			PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
		}
		
		#endregion INotifyPropertyChanged Members
		
		#region IEntityServices Members
		
		/// <summary>
		/// Existing services win: each factory is invoked only for a field that is still null.
		/// </summary>
		void IEntityServices.SetServices(
			Func<ILazyLoader> lazyLoader, 
			Func<ILoadInvoker> loadInvoker,
			Func<IForceDetectChanges> forceDetectChanges)
		{
			_LazyLoader = _LazyLoader ?? lazyLoader();
			_LoadInvoker = _LoadInvoker ?? loadInvoker();
			_ForceDetectChanges = _ForceDetectChanges ?? forceDetectChanges();
		}
		
		/// <summary>
		/// Nulls all three services, so setters afterwards raise their events but no longer trigger
		/// change detection.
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
		/// Sets the key to 0 directly, bypassing both events and change detection.
		/// </summary>
		void IEntityServices.ResetEntityId()
		{
			_RecordID = 0;
		}
		
		#endregion IEntityServices Members
	}

	#endregion Entity POscKeyStore
}
