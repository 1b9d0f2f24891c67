/*
 * Maps a row of the OscConfigSetting table, which holds a name, a version string and configuration
 * text, to an object that reports its own changes. Each setter returns early on an equal value;
 * otherwise it raises PropertyChanging, stores the value, raises PropertyChanged and calls the
 * change detector given through SetServices. The class has no navigation properties, so it never
 * calls the lazy loader or load invoker it holds; only the change detector is used.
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
	#region Entity POscConfigSetting

	/// <summary>
	/// Definition for POscConfigSetting Persistent Class
	/// </summary>
	[Serializable]
	[Table("OscConfigSetting")]
	public class POscConfigSetting : IEFPresentationEntity, IEntity, INotifyPropertyChanging, INotifyPropertyChanged, IEntityServices
	{
		/// <summary>
		/// Primary key value, which RealId exposes and ResetEntityId zeroes.
		/// </summary>
		private int _RecordID;
		private byte[] _ChangeCtr;
		private string _Name;
		private string _Version;
		private string _ConfigData;
				
		
		/// <summary>
		/// Kept out of serialization, so a deserialized setting has no services until SetServices
		/// runs.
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
		public POscConfigSetting()
		{
		}
		/// <summary>
		/// Services passed here survive a later SetServices, which only fills null fields.
		/// </summary>
		public POscConfigSetting(ILazyLoader lazyLoader, ILoadInvoker loadInvoker) : this()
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
				// String comparison is by value, so assigning an equal string, or null when the
				// field is already null, raises nothing.
				if (_RecordID == value) return;
				SendPropertyChanging();
				_RecordID = value;
				SendPropertyChanged("RecordID");
				((IEntityServices)this).ForceDetectChanges();
			}
		}
		
		/// <summary>
		/// Concurrency token for EF. The comparison is by array reference, so an equal but separate
		/// array is treated as new.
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
		/// The 255 limit is metadata for EF and validation; the setter stores longer strings as
		/// given.
		/// </summary>
		[Mapped]
		[StringLength(255)]
		[Column("Name")]
		public string Name
		{
			get { return _Name; }
			set
			{
				if (_Name == value) return;
				SendPropertyChanging();
				_Name = value;
				SendPropertyChanged("Name");
				((IEntityServices)this).ForceDetectChanges();
			}
		}
		
		[Mapped]
		[StringLength(255)]
		[Column("Version")]
		public string Version
		{
			get { return _Version; }
			set
			{
				if (_Version == value) return;
				SendPropertyChanging();
				_Version = value;
				SendPropertyChanged("Version");
				((IEntityServices)this).ForceDetectChanges();
			}
		}
		
		/// <summary>
		/// Unlike Name and Version, this column declares no length limit in this class.
		/// </summary>
		[Mapped]
		[Column("ConfigData")]
		public string ConfigData
		{
			get { return _ConfigData; }
			set
			{
				if (_ConfigData == value) return;
				SendPropertyChanging();
				_ConfigData = value;
				SendPropertyChanged("ConfigData");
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
		/// Shared, empty-named arguments, so PropertyChanging never names the property being
		/// changed.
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
		/// After this, every setter still stores values and raises its events, but
		/// ForceDetectChanges does nothing.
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
		/// Zeroes the key without raising events or running change detection.
		/// </summary>
		void IEntityServices.ResetEntityId()
		{
			_RecordID = 0;
		}
		
		#endregion IEntityServices Members
	}

	#endregion Entity POscConfigSetting
}
