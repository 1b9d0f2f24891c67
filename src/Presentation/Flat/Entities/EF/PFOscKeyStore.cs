/*
 * Maps a row of the OscKeyStore table, which holds a single binary Buffer beside its RecordID key
 * and ChangeCtr row version. Each setter skips unchanged values, raises PropertyChanging and
 * PropertyChanged around the store, and then asks the change-detection service to act if one is
 * set. The services arrive through the constructor or SetServices and are dropped on
 * serialization.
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
	[Table("OscKeyStore")]
	public class PFOscKeyStore : IEFFlatPresentationEntity, IEntity, INotifyPropertyChanging, INotifyPropertyChanged, IEntityServices
	{
		private int _RecordID;
		private byte[] _ChangeCtr;
		private byte[] _Buffer;

		/// <summary>
		/// These are NonSerialized, so a deserialized instance has no services until SetServices
		/// runs.
		/// </summary>
		[NonSerialized]
		protected ILazyLoader _LazyLoader;
		[NonSerialized]
		protected ILoadInvoker _LoadInvoker;
		[NonSerialized]
		protected IForceDetectChanges _ForceDetectChanges;

				
		public PFOscKeyStore()
		{
						
			
		}
		
		/// <summary>
		/// _ForceDetectChanges remains null, so setter changes go unreported to change detection
		/// until SetServices.
		/// </summary>
		public PFOscKeyStore(ILazyLoader lazyLoader, ILoadInvoker loadInvoker) : this()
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
		/// [Timestamp] marks the row-version concurrency token.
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
		
		[Mapped]
		[Column("Buffer")]
		public byte[] Buffer
		{
			get { return _Buffer; }
			set
			{
				// For a byte array, != compares references. Replacing Buffer with an equal copy
				// raises events, but editing bytes of the held array in place bypasses the setter
				// and raises nothing.
				if (_Buffer != value)
				{
					SendPropertyChanging();
					_Buffer = value;
					SendPropertyChanged("Buffer");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

			int IEntityServices.RealId => _RecordID;

		
		#region INotifyPropertyChanged Members

		/// <summary>
		/// Every PropertyChanging call shares this instance with an empty property name.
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
		/// Factories run only for slots that are still null, so a repeat call leaves existing
		/// services in place.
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

		/// <summary>
		/// Clears all three services, after which setters stop requesting change detection until
		/// SetServices runs again.
		/// </summary>
		void IEntityServices.ClearServices()
		{
			this._LazyLoader = null;
			
			this._LoadInvoker = null;
			
			this._ForceDetectChanges = null;
		}
		
		void IEntityServices.ForceDetectChanges()
		{
			if (this._ForceDetectChanges != null)
			{
				this._ForceDetectChanges.ForceDetectChanges();
			}
		}
		
		/// <summary>
		/// Zeroes the key through the field, bypassing the setter's events and change-detection
		/// request.
		/// </summary>
		void IEntityServices.ResetEntityId()
		{
			this._RecordID = default(int);
			
		}

		#endregion
			


	}
}
