/*
 * Maps the EmployerExpenseCategory table with only a key and a row-version counter, using the same
 * change-notification and service plumbing as the other entities. The setters raise
 * PropertyChanging and PropertyChanged only on a real change, then force change detection if a
 * service is present. IEntityServices exposes the key as RealId and lets callers inject, clear or
 * reset the services and the key.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using VALNEVIK.Huxley.Utilities.Context;
using Microsoft.EntityFrameworkCore.Infrastructure;

namespace VALNEVIK.Huxley.Presentation.Entities.EF
{
	[Table("EmployerExpenseCategory")]
	[Serializable]
	public class PEmployerExpenseCategory : IEFPresentationEntity
    {
		private int _RecordId;
		private byte[] _ChangeCtr;
        
        [field: NonSerialized]
		public event PropertyChangingEventHandler PropertyChanging;
        [field: NonSerialized]
		public event PropertyChangedEventHandler PropertyChanged;

		protected virtual void SendPropertyChanging()
		{
			if ((PropertyChanging != null))
			{
				PropertyChanging(this, emptyChangingEventArgs);
			}
		}

		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((PropertyChanged != null))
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

		public PEmployerExpenseCategory()
		{
		}

		public PEmployerExpenseCategory(ILazyLoader lazyLoader, ILoadInvoker loadInvoker) : this()
		{
			_LazyLoader = lazyLoader;
			_LoadInvoker = loadInvoker;
		}
        
		/// <summary>
		/// The property and column are spelled RecordID while the backing field is _RecordId;
		/// RealId and ResetEntityId use that same field.
		/// </summary>
		[Key]
		[Column("RecordID")]
		[Mapped]
		public int RecordID
		{
			get
			{
				return _RecordId;
			}
			set
			{
				if ((_RecordId != value))
				{
					SendPropertyChanging();
					_RecordId = value;
					SendPropertyChanged("RecordID");
					
					_ForceDetectChanges?.ForceDetectChanges();
				}
			}
		}

		/// <summary>
		/// Timestamp marks this as the concurrency token, and the setter's reference comparison
		/// treats any new array as a change.
		/// </summary>
		[Timestamp]
		[Column("ChangeCtr")]
		[Mapped]
		public byte[] ChangeCtr
		{
			get
			{
				return _ChangeCtr;
			}
			set
			{
				if ((_ChangeCtr != value))
				{
					SendPropertyChanging();
					_ChangeCtr = value;
					SendPropertyChanged("ChangeCtr");
					
					_ForceDetectChanges?.ForceDetectChanges();
				}
			}
		}


		/// <summary>
		/// This is shared by every instance, and PropertyChanging never names the property.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

		int IEntityServices.RealId => _RecordId;

		void IEntityServices.SetServices(Func<ILazyLoader> lazyLoader, Func<ILoadInvoker> loadInvoker, Func<IForceDetectChanges> forceDetectChanges)
		{
			 // Each factory runs only when its field is null.
			 _LazyLoader ??= lazyLoader();
			 _LoadInvoker ??= loadInvoker();
			 _ForceDetectChanges ??= forceDetectChanges();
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

		void IEntityServices.ResetEntityId()
		{
			// This bypasses the setter, so listeners are not told that the key went back to 0.
			_RecordId = 0;
		}
	}
}
