/*
 * Maps a row of the ChangeNotification table: an id, a time, a change type, a table name, a record
 * id, a row version and a change source. It uses the same setter sequence as the other flat
 * entities: skip equal values, raise PropertyChanging with an empty name, store, raise
 * PropertyChanged, then call the injected change detector. It has no navigation properties. Only
 * Timestamp is range-checked; the StringLength limits are declared for the mapping and are not
 * checked in the setters.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Internal;
using Microsoft.EntityFrameworkCore.Metadata;
using Microsoft.EntityFrameworkCore.Storage;
using VALNEVIK.Huxley.API;
using VALNEVIK.Huxley.Services;
using VALNEVIK.Huxley.Services.API;
using VALNEVIK.Huxley.Utilities;
using VALNEVIK.Huxley.Utilities.Context;
using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.Common;
using System.Data.SqlTypes;

#pragma warning disable 1591

namespace VALNEVIK.Huxley.Presentation.Flat.Entities.EF
{
	[Serializable()]
	[Table("ChangeNotification")]
	public class PFChangeNotification : IEFFlatPresentationEntity, INotifyPropertyChanging, INotifyPropertyChanged, IEntityServices
	{
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

		/// <summary>
		/// CID is the key and is what RealId and ResetEntityId work on.
		/// </summary>
		private int _CID;
		private DateTime _Timestamp;
		private string _ChangeType;
		private string _TableName;
		private int _RecID;
		private byte[] _ChgCtr;
		private string _ChangeSource;

		[NonSerialized]
		protected ILazyLoader _LazyLoader;

		[NonSerialized]
		protected ILoadInvoker _LoadInvoker;

		[NonSerialized]
		protected IForceDetectChanges _ForceDetectChanges;

		#region Constructors

		public PFChangeNotification()
		{
		}

		/// <summary>
		/// Only the loader and invoker are set; change detection stays inactive until SetServices
		/// provides it.
		/// </summary>
		public PFChangeNotification(ILazyLoader lazyLoader, ILoadInvoker loadInvoker)
			: this()
		{
			_LazyLoader = lazyLoader;
			_LoadInvoker = loadInvoker;
		}

		#endregion

		#region Entity Members

		[Mapped]
		[Key]
		[Column("CID")]
		public int CID
		{
			get
			{
				return _CID;
			}
			set
			{
				if (_CID != value)
				{
					SendPropertyChanging();
					_CID = value;
					SendPropertyChanged("CID");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		[Mapped]
		[Column("Timestamp", TypeName="datetime")]
		public DateTime Timestamp
		{
			get
			{
				return _Timestamp;
			}
			set
			{
				if (_Timestamp != value)
				{
					 // Out-of-range values, including default(DateTime), throw before any event is
					 // raised, so the old time is kept.
					 if ((value < SqlDateTime.MinValue.Value) || (value > SqlDateTime.MaxValue.Value)) {
						 throw new HuxleyDataException(ExceptionCodes.InvalidFieldValue, "Invalid Date", value);
					 }
					SendPropertyChanging();
					_Timestamp = value;
					SendPropertyChanged("Timestamp");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		[Mapped]
		[StringLength(50)]
		[Column("ChangeType")]
		public string ChangeType
		{
			get
			{
				return _ChangeType;
			}
			set
			{
				// string inequality compares contents, so assigning an equal string raises no
				// events; null and empty count as different.
				if (_ChangeType != value)
				{
					SendPropertyChanging();
					_ChangeType = value;
					SendPropertyChanged("ChangeType");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		[Mapped]
		[StringLength(50)]
		[Column("TableName")]
		public string TableName
		{
			get
			{
				return _TableName;
			}
			set
			{
				if (_TableName != value)
				{
					SendPropertyChanging();
					_TableName = value;
					SendPropertyChanged("TableName");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		[Mapped]
		[Column("RecID")]
		public int RecID
		{
			get
			{
				return _RecID;
			}
			set
			{
				if (_RecID != value)
				{
					SendPropertyChanging();
					_RecID = value;
					SendPropertyChanged("RecID");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		[Mapped]
		[Timestamp]
		[Column("ChgCtr")]
		public byte[] ChgCtr
		{
			get
			{
				return _ChgCtr;
			}
			set
			{
				// byte[] is compared by reference, so an equal-content array from a new read still
				// counts as a change.
				if (_ChgCtr != value)
				{
					SendPropertyChanging();
					_ChgCtr = value;
					SendPropertyChanged("ChgCtr");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		[Mapped]
		[StringLength(128)]
		[Column("ChangeSource")]
		public string ChangeSource
		{
			get
			{
				return _ChangeSource;
			}
			set
			{
				if (_ChangeSource != value)
				{
					SendPropertyChanging();
					_ChangeSource = value;
					SendPropertyChanged("ChangeSource");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		#endregion

		#region Changing/Changed implementation

		[field: NonSerialized]
		public event PropertyChangingEventHandler PropertyChanging;

		[field: NonSerialized]
		public event PropertyChangedEventHandler PropertyChanged;

		/// <summary>
		/// Every changing event reuses the shared args with an empty property name.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			if( (PropertyChanging != null) )
			{
				PropertyChanging(this, emptyChangingEventArgs);
			}
		}

		protected virtual void SendPropertyChanged(String propertyName)
		{
			if( (PropertyChanged != null) )
			{
				PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}

		#endregion

		#region Entity Services implementation

		int IEntityServices.RealId
		{
			get
			{
				return _CID;
			}
		}

		/// <summary>
		/// Fills only the slots that are still null, so services set earlier are kept.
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
		/// Clears the key without events or change detection.
		/// </summary>
		void IEntityServices.ResetEntityId()
		{
			_CID = 0;
		}

		#endregion

	}
}
