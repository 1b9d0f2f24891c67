/*
 * Maps a row of the OscConfigSetting table, which holds a name, a version and a block of
 * configuration text, keyed by RecordID and carrying a ChangeCtr row version. Every property
 * setter follows the same sequence. It skips unchanged values, raises PropertyChanging, stores the
 * value, raises PropertyChanged with the property name and then asks the injected change-detection
 * service to act. The three service references are left out of serialization and are filled
 * through IEntityServices, so change detection does nothing until SetServices has supplied one.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Dynamic;
using VALNEVIK.Huxley.API;
using VALNEVIK.Huxley.Utilities.Context;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Microsoft.EntityFrameworkCore.Metadata.Conventions;
using Microsoft.EntityFrameworkCore.Metadata.Internal;
using Microsoft.EntityFrameworkCore.Infrastructure;

namespace VALNEVIK.Huxley.Presentation.Flat.Entities.EF
{
	[Serializable]
	[Table("OscConfigSetting")]
	public class PFOscConfigSetting : IEFFlatPresentationEntity, IEntity, INotifyPropertyChanging, INotifyPropertyChanged, IEntityServices
	{
		private int _RecordID;
		private byte[] _ChangeCtr;
		private string _Name;
		private string _Version;
		private string _ConfigData;

		/// <summary>
		/// These fields are NonSerialized, so a deserialized copy comes back with all three null
		/// and needs SetServices before lazy loading or change detection can work.
		/// </summary>
		[NonSerialized]
		protected ILazyLoader _LazyLoader;
		[NonSerialized]
		protected ILoadInvoker _LoadInvoker;
		[NonSerialized]
		protected IForceDetectChanges _ForceDetectChanges;

				
		public PFOscConfigSetting()
		{
						
			
		}
		
		/// <summary>
		/// Only the lazy loader and load invoker are stored here. _ForceDetectChanges stays null,
		/// so setters on an instance built this way raise their events but request no change
		/// detection until SetServices fills it.
		/// </summary>
		public PFOscConfigSetting(ILazyLoader lazyLoader, ILoadInvoker loadInvoker) : this()
		{ 
			_LazyLoader = lazyLoader;
			_LoadInvoker = loadInvoker;
			
			
			
			
		}

		
		[Mapped]
		[Key]
		[Column("RecordID")]
		public int RecordID
		{
			get { return _RecordID; }
			set
			{
				// Assigning the current value returns at once, with no events and no
				// change-detection call.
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
		/// [Timestamp] marks this as the row-version concurrency token for Entity Framework. For a
		/// byte array, != compares references, so assigning a new array with equal bytes still
		/// counts as a change.
		/// </summary>
		[Mapped]
		[Timestamp]
		[Column("ChangeCtr")]
		public byte[] ChangeCtr
		{
			get { return _ChangeCtr; }
			set
			{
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
		/// StringLength(255) is metadata only, and this setter stores longer strings without
		/// complaint.
		/// </summary>
		[Mapped]
		[StringLength(255)]
		[Column("Name")]
		public string Name
		{
			get { return _Name; }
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
		[StringLength(255)]
		[Column("Version")]
		public string Version
		{
			get { return _Version; }
			set
			{
				if (_Version != value)
				{
					SendPropertyChanging();
					_Version = value;
					SendPropertyChanged("Version");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}
		
		[Mapped]
		[Column("ConfigData")]
		public string ConfigData
		{
			get { return _ConfigData; }
			set
			{
				if (_ConfigData != value)
				{
					SendPropertyChanging();
					_ConfigData = value;
					SendPropertyChanged("ConfigData");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

			int IEntityServices.RealId => _RecordID;

		
		#region INotifyPropertyChanged Members

		/// <summary>
		/// Every PropertyChanging call reuses this one shared args instance, whose property name is
		/// empty, so listeners are not told which property is about to change.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
 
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
				PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
		}
		
		#endregion


		#region IEntityServices Members

		/// <summary>
		/// Each factory is invoked only for a slot that is still null, so a second call keeps the
		/// first services. To replace them, call ClearServices first.
		/// </summary>
		void IEntityServices.SetServices(Func<ILazyLoader> lazyLoader, Func<ILoadInvoker> loadInvoker, Func<IForceDetectChanges> forceDetectChanges)
		{
			// if these references are set, ignore.
			if (this._LazyLoader == null)
			{
				this._LazyLoader = lazyLoader();
			}
			
			if (this._LoadInvoker == null)
			{
				this._LoadInvoker = loadInvoker();
			}
			
			if (this._ForceDetectChanges == null)
			{
				this._ForceDetectChanges = forceDetectChanges();
			}
		}

		void IEntityServices.ClearServices()
		{
			this._LazyLoader = null;
			
			this._LoadInvoker = null;
			
			this._ForceDetectChanges = null;
		}
		
		/// <summary>
		/// With no change-detection service set, this does nothing, which lets setters run before
		/// SetServices.
		/// </summary>
		void IEntityServices.ForceDetectChanges()
		{
			if (this._ForceDetectChanges != null)
			{
				this._ForceDetectChanges.ForceDetectChanges();
			}
		}
		
		/// <summary>
		/// Writes the field directly and bypasses the RecordID setter, so the key becomes 0 with no
		/// events and no change-detection request.
		/// </summary>
		void IEntityServices.ResetEntityId()
		{
			this._RecordID = default(int);
			
		}

		#endregion
			


	}
}
