/*
 * Maps the CompanyImages table to an Entity Framework Core entity: a key, a concurrency stamp, a
 * type string of up to 255 characters, a default flag and the raw image bytes. Setters notify
 * listeners before and after each real change, then force change detection through an injected
 * service. Services come from the second constructor or SetServices and are cleared by
 * ClearServices.
 */
using System;
using System.Data.Common;
using System.Data.SqlTypes;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Runtime.CompilerServices;

using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;

using VALNEVIK.Huxley.API;
using VALNEVIK.Huxley.Utilities;
using VALNEVIK.Huxley.Utilities.Context;

namespace VALNEVIK.Huxley.Presentation.Entities.EF
{
	[Serializable]
	[Table("CompanyImages")]
	public class PCompanyImages : IEFPresentationEntity, IEntity, INotifyPropertyChanging, INotifyPropertyChanged, IEntityServices
	{
		public PCompanyImages()
		{
		}
	
		/// <summary>
		/// The detection service is not set here; setters skip forced detection until SetServices
		/// supplies one.
		/// </summary>
		public PCompanyImages(ILazyLoader lazyLoader, ILoadInvoker loadInvoker) : this()
		{
			_LazyLoader = lazyLoader;
			_LoadInvoker = loadInvoker;
		}
	
		private int _RecordID;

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
	
		private byte[] _ChangeCtr;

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
				if (_ChangeCtr != value)
				{
					SendPropertyChanging();
					_ChangeCtr = value;
					SendPropertyChanged("ChangeCtr");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}
	
		private string _Type;

		[Mapped]
		[StringLength(255)]
		[Column("Type")]
		public string Type
		{
			get
			{
				return _Type;
			}
			set
			{
				if (_Type != value)
				{
					SendPropertyChanging();
					_Type = value;
					SendPropertyChanged("Type");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}
	
		private bool _IsDefault;

		[Mapped]
		[Column("IsDefault")]
		public bool IsDefault
		{
			get
			{
				return _IsDefault;
			}
			set
			{
				// Only a flip of the flag counts as a change; setting the current value again is
				// ignored.
				if (_IsDefault != value)
				{
					SendPropertyChanging();
					_IsDefault = value;
					SendPropertyChanged("IsDefault");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}
	
		private byte[] _Image;

		[Mapped]
		[Column("Image")]
		public byte[] Image
		{
			get
			{
				return _Image;
			}
			set
			{
				// Arrays compare by reference. The same array instance is ignored even if its
				// bytes were edited in place, while a fresh copy with identical bytes raises both
				// events and forces detection.
				if (_Image != value)
				{
					SendPropertyChanging();
					_Image = value;
					SendPropertyChanged("Image");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}
	
		/// <summary>
		/// Returns the key field as stored: 0 until it is assigned, and again after ResetEntityId.
		/// </summary>
		int IEntityServices.RealId
		{
			get
			{
				return _RecordID;
			}
		}
	
		/// <summary>
		/// Subscribers are left out of serialization, as are the three service fields below, so a
		/// deserialized copy has neither until they are attached again.
		/// </summary>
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

		protected virtual void SendPropertyChanged(string propertyName)
		{
			if (PropertyChanged != null)
			{
				PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}

		[NonSerialized] 
		protected ILazyLoader _LazyLoader;
		[NonSerialized] 
		protected ILoadInvoker _LoadInvoker;
		[NonSerialized] 
		protected IForceDetectChanges _ForceDetectChanges;

		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
	
	
	
		/// <summary>
		/// Each factory runs only when its field is null, so services already set, such as those
		/// from the constructor, are never replaced.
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
	
		/// <summary>
		/// Every setter ends here; with no service attached, the call is skipped without error.
		/// </summary>
		void IEntityServices.ForceDetectChanges()
		{
			if (_ForceDetectChanges != null)
			{
				_ForceDetectChanges.ForceDetectChanges();
			}
		}
	
		void IEntityServices.ResetEntityId()
		{
			_RecordID = 0;
		}
	}
}
