/*
 * Maps one row of the PayRunDocument table: a key, a row-version counter and two text columns,
 * with no navigations or collections. Each setter compares the new value with the old one. On a
 * change it raises PropertyChanging and PropertyChanged and then asks the injected detector to
 * rescan. Services are attached and dropped the same way as on PayRun.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using Microsoft.EntityFrameworkCore.Infrastructure;
using VALNEVIK.Huxley.Utilities;
using VALNEVIK.Huxley.Utilities.Context;

namespace VALNEVIK.Huxley.Presentation.Flat.Entities.EF
{
	/// <summary>
	/// Service fields and events are NonSerialized, so a deserialized copy reports no changes until
	/// SetServices runs.
	/// </summary>
	[Serializable]
	[Table("PayRunDocument")]
	public class PFPayRunDocument : IEFFlatPresentationEntity
	{
		[NonSerialized]
		protected ILazyLoader _LazyLoader;
		[NonSerialized]
		protected ILoadInvoker _LoadInvoker;
		[NonSerialized]
		protected IForceDetectChanges _ForceDetectChanges;

		private int _RecordID;
		[Mapped]
		[Key]
		[Column("RecordID")]
		public int RecordID
		{
			get { return _RecordID; }
			set
			{
				if(_RecordID != value)
					{
						SendPropertyChanging();
						_RecordID = value;
						SendPropertyChanged("RecordID");
						((IEntityServices)this).ForceDetectChanges();
					}
			}
		} // RecordID

		private byte[] _ChangeCtr;
		/// <summary>
		/// Timestamp marks the row-version token that Entity Framework Core checks on update.
		/// </summary>
		[Mapped]
		[Timestamp]
		[Column("ChangeCtr")]
		public byte[] ChangeCtr
		{
			get { return _ChangeCtr; }
			set
			{
				// On arrays != is reference equality, so a new array with the same bytes still
				// raises both events.
				if(_ChangeCtr != value)
					{
						SendPropertyChanging();
						_ChangeCtr = value;
						SendPropertyChanged("ChangeCtr");
						((IEntityServices)this).ForceDetectChanges();
					}
			}
		} // ChangeCtr

		private string _ActivePayRun;
		[Mapped]
		[Column("ActivePayRun")]
		public string ActivePayRun
		{
			get { return _ActivePayRun; }
			set
			{
				// String != compares text, so reassigning equal text does nothing, while null and
				// an empty string differ and do raise events.
				if(_ActivePayRun != value)
					{
						SendPropertyChanging();
						_ActivePayRun = value;
						SendPropertyChanged("ActivePayRun");
						((IEntityServices)this).ForceDetectChanges();
					}
			}
		} // ActivePayRun

		private string _ReferenceData;
		[Mapped]
		[Column("ReferenceData")]
		public string ReferenceData
		{
			get { return _ReferenceData; }
			set
			{
				// Same text comparison as ActivePayRun; only real content changes reach the change
				// detector.
				if(_ReferenceData != value)
					{
						SendPropertyChanging();
						_ReferenceData = value;
						SendPropertyChanged("ReferenceData");
						((IEntityServices)this).ForceDetectChanges();
					}
			}
		} // ReferenceData

		public PFPayRunDocument()
			{
			}

		public PFPayRunDocument(ILazyLoader lazyLoader, ILoadInvoker loadInvoker) : this()
			{
				_LazyLoader = lazyLoader;
				_LoadInvoker = loadInvoker;
			}

		int IEntityServices.RealId { get { return this._RecordID; } }

		[field: NonSerialized]
		public event PropertyChangingEventHandler PropertyChanging;

		[field: NonSerialized]
		public event PropertyChangedEventHandler PropertyChanged;

		protected virtual void SendPropertyChanging()
			{
				if(this.PropertyChanging != null)
					{
						PropertyChanging(this,emptyChangingEventArgs);
					}
			}

		protected virtual void SendPropertyChanged(String propertyName)
			{
				if(this.PropertyChanged != null)
					{
						PropertyChanged(this,new PropertyChangedEventArgs(propertyName));
					}
			}

		static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

		void IEntityServices.SetServices(Func<ILazyLoader> lazyLoader, Func<ILoadInvoker> loadInvoker, Func<IForceDetectChanges> forceDetectChanges)
			{
				// Only null slots are filled, so a loader or invoker from the constructor is kept.
				if(_LazyLoader == null)
					_LazyLoader= lazyLoader();
				if(_LoadInvoker == null)
					_LoadInvoker= loadInvoker();
				if(_ForceDetectChanges == null)
					_ForceDetectChanges= forceDetectChanges();
			}

		void IEntityServices.ClearServices()
			{
				// Afterwards setters still raise events, but no change scan happens.
				_LazyLoader= null;
				_LoadInvoker= null;
				_ForceDetectChanges= null;
			}

		void IEntityServices.ForceDetectChanges()
			{
				_ForceDetectChanges?.ForceDetectChanges();
			}

		void IEntityServices.ResetEntityId()
			{
				// Writes the field directly: no events and no change scan.
				_RecordID = 0;
			}
	} // PFPayRunDocument
}
