/*
 * Maps the CompanyDefaultForm table to an Entity Framework Core entity: a key, a concurrency
 * stamp, a form type number and a form name of up to 256 characters. Each setter acts only when
 * the value differs. It raises PropertyChanging and PropertyChanged around the store, then forces
 * change detection through an injected IForceDetectChanges service. Services are supplied by the
 * second constructor or SetServices and removed by ClearServices. They are absent after
 * deserialization because their fields are not serialized.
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
	[Table("CompanyDefaultForm")]
	public class PCompanyDefaultForm : IEFPresentationEntity, IEntity, INotifyPropertyChanging, INotifyPropertyChanged, IEntityServices
	{
		public PCompanyDefaultForm()
		{
		}
	
		public PCompanyDefaultForm(ILazyLoader lazyLoader, ILoadInvoker loadInvoker) : this()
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

		/// <summary>
		/// Marked as a concurrency token, so EF Core includes its loaded value in update
		/// conditions. The setter compares arrays by reference, so a new array with equal bytes
		/// still counts as a change.
		/// </summary>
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
	
		private int _FormType;

		[Mapped]
		[Column("FormType")]
		public int FormType
		{
			get
			{
				return _FormType;
			}
			set
			{
				if (_FormType != value)
				{
					SendPropertyChanging();
					_FormType = value;
					SendPropertyChanged("FormType");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}
	
		private string _FormName;

		[Mapped]
		[StringLength(256)]
		[Column("FormName")]
		public string FormName
		{
			get
			{
				return _FormName;
			}
			set
			{
				// Strings compare by value, so assigning an equal string raises nothing.
				if (_FormName != value)
				{
					SendPropertyChanging();
					_FormName = value;
					SendPropertyChanged("FormName");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}
	
		int IEntityServices.RealId
		{
			get
			{
				return _RecordID;
			}
		}
	
		[field: NonSerialized]
		public event PropertyChangingEventHandler PropertyChanging;
		[field: NonSerialized]
		public event PropertyChangedEventHandler PropertyChanged;

		/// <summary>
		/// Every call passes the same shared args with an empty property name, so listeners cannot
		/// tell which property is about to change.
		/// </summary>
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
		/// Fills only the services still null, so loaders supplied by the constructor are kept.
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
		/// Does nothing until a detection service has been supplied.
		/// </summary>
		void IEntityServices.ForceDetectChanges()
		{
			if (_ForceDetectChanges != null)
			{
				_ForceDetectChanges.ForceDetectChanges();
			}
		}
	
		/// <summary>
		/// Writes the key field directly, bypassing the setter's events and forced detection.
		/// </summary>
		void IEntityServices.ResetEntityId()
		{
			_RecordID = 0;
		}
	}
}
