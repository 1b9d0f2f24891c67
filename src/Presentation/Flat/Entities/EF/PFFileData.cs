/*
 * Maps one row of the FileData table to a change-notifying object for Entity Framework Core. The
 * row holds a key, a concurrency counter, a Guid and a byte-array value. Every setter follows the
 * same steps: it skips an unchanged value, raises PropertyChanging, writes the field, raises
 * PropertyChanged, then asks the change-detection service to act. The services come from the
 * two-argument constructor or from SetServices, and ClearServices removes them. While no service
 * is set, setters still raise events, but the change-detection call does nothing.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using VALNEVIK.Huxley.Utilities.Context;
using Microsoft.EntityFrameworkCore.Infrastructure;

namespace VALNEVIK.Huxley.Presentation.Flat.Entities.EF
{
	[Serializable()]
	[Table("FileData")]
	public class PFFileData : IEFFlatPresentationEntity
	{
		private int _RecordID;
		private byte[] _ChangeCtr;
		private Guid _FileId;
		private byte[] _FileNumber;
		
		[field: NonSerialized]
		public event PropertyChangingEventHandler PropertyChanging;
		
		[field: NonSerialized]
		public event PropertyChangedEventHandler PropertyChanged;

		/// <summary>
		/// Marked NonSerialized, so a deserialized instance starts with no services and needs
		/// SetServices before it can load or force detection.
		/// </summary>
		[NonSerialized]
		protected ILazyLoader _LazyLoader;

		[NonSerialized]
		protected ILoadInvoker _LoadInvoker;

		[NonSerialized]
		protected IForceDetectChanges _ForceDetectChanges;
		
		/// <summary>
		/// One shared instance with no property name is reused for every PropertyChanging event, so
		/// handlers cannot tell which property is about to change.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

		public PFFileData()
		{
		}

		public PFFileData(ILazyLoader lazyLoader, ILoadInvoker loadInvoker) : this()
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

		[Mapped]
		[Timestamp]
		[Column("ChangeCtr")]
		public byte[] ChangeCtr
		{
			get { return _ChangeCtr; }
			set
			{
				// byte[] compares by reference here, so assigning a new array with the same bytes
				// still counts as a change and raises both events.
				if (_ChangeCtr != value)
				{
					SendPropertyChanging();
					_ChangeCtr = value;
					SendPropertyChanged("ChangeCtr");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		protected virtual void SendPropertyChanging()
		{
			if (PropertyChanging != null)
			{
				PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		protected virtual void SendPropertyChanged(String propertyName)
		{
			// Copying the delegate to a local first means a handler removed on another thread
			// between the null check and the call cannot cause a null dereference.
			var handler = PropertyChanged;
			if (handler != null)
			{
				handler(this, new PropertyChangedEventArgs(propertyName));
			}
		}

		void IEntityServices.SetServices(Func<ILazyLoader> lazyLoader, Func<ILoadInvoker> loadInvoker, Func<IForceDetectChanges> forceDetectChanges)
		{
			// Only empty slots are filled, so services passed to the constructor are kept and
			// their factories are not invoked.
			if (_LazyLoader == null)
			{
				_LazyLoader = lazyLoader.Invoke();
			}

			if (_LoadInvoker == null)
			{
				_LoadInvoker = loadInvoker.Invoke();
			}

			if (_ForceDetectChanges == null)
			{
				_ForceDetectChanges = forceDetectChanges.Invoke();
			}
		}

		void IEntityServices.ClearServices()
		{
			_LazyLoader = null;
			_LoadInvoker = null;
			_ForceDetectChanges = null;
		}

		void IEntityServices.ForceDetectChanges()
		{
			if (_ForceDetectChanges != null)
			{
				_ForceDetectChanges.ForceDetectChanges();
			}
		}

		/// <summary>
		/// Writes the field directly, so no events fire and change detection is not forced.
		/// </summary>
		void IEntityServices.ResetEntityId()
		{
			_RecordID = 0;
		}

		int IEntityServices.RealId => _RecordID;

		[Mapped]
		[Column("FileId")]
		public Guid FileId
		{
			get { return _FileId; }
			set
			{
				if (_FileId != value)
				{
					SendPropertyChanging();
					_FileId = value;
					SendPropertyChanged("FileId");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		[Mapped]
		[Column("FileNumber")]
		public byte[] FileNumber
		{
			get { return _FileNumber; }
			set
			{
				if (_FileNumber != value)
				{
					SendPropertyChanging();
					_FileNumber = value;
					SendPropertyChanged("FileNumber");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}
	} //class FileData
}
