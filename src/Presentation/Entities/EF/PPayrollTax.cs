/*
 * Maps rows of the PayrollTax table for Entity Framework with only a RecordID key. Setting the key
 * to a new value raises PropertyChanging and PropertyChanged around the write and then asks the
 * injected change-detection service to run; the same value does nothing. The lazy loader, load
 * invoker and change-detection service sit in non-serialized fields managed through SetServices
 * and ClearServices.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using Microsoft.EntityFrameworkCore.Infrastructure;
using VALNEVIK.Huxley.Utilities.Context;

namespace VALNEVIK.Huxley.Presentation.Entities.EF
{
	[Serializable]
	[Table("PayrollTax")]
	public class PPayrollTax : IEFPresentationEntity,
		IEntity, 
		INotifyPropertyChanging, 
		INotifyPropertyChanged, 
		IEntityServices
	{
		private int _RecordID;

		[NonSerialized] protected ILazyLoader _LazyLoader;
		[NonSerialized] protected ILoadInvoker _LoadInvoker;
		[NonSerialized] protected IForceDetectChanges _ForceDetectChanges;
		
		public PPayrollTax()
		{
		}

		
		/// <summary>
		/// Receives loader and invoker at construction; change detection is left for SetServices.
		/// </summary>
		public PPayrollTax(ILazyLoader lazyLoader, ILoadInvoker loadInvoker) : this()
		{
			_LazyLoader = lazyLoader;
			_LoadInvoker = loadInvoker;
		}
		
		
		[Mapped]
		[Key]
		[Column("RecordID")]
		public int RecordID
		{
			get => _RecordID;
			set
			{
				if (_RecordID != value)
				{
					SendPropertyChanging();
					_RecordID = value;
					SendPropertyChanged(nameof(RecordID));
					((IEntityServices) this).ForceDetectChanges();
				}
			}
		}

		
		int IEntityServices.RealId => _RecordID;

		
		

		[field: NonSerialized] public event PropertyChangingEventHandler PropertyChanging;

		[field: NonSerialized] public event PropertyChangedEventHandler PropertyChanged;

		private static readonly PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(string.Empty);

		protected virtual void SendPropertyChanging()
		{
			PropertyChanging?.Invoke(this, emptyChangingEventArgs);
		}

		protected virtual void SendPropertyChanged(string propertyName)
		{
			PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
		}
		
		/// <summary>
		/// Only null services are filled, so calling it again never replaces an existing one.
		/// </summary>
		void IEntityServices.SetServices(Func<ILazyLoader> lazyLoader, Func<ILoadInvoker> loadInvoker, Func<IForceDetectChanges> forceDetectChanges)
		{
			if (_LazyLoader == null) _LazyLoader = lazyLoader();
			if (_LoadInvoker == null) _LoadInvoker = loadInvoker();
			if (_ForceDetectChanges == null) _ForceDetectChanges = forceDetectChanges();
		}
		
		void IEntityServices.ClearServices()
		{
			_LazyLoader = null;
			_LoadInvoker = null;
			_ForceDetectChanges = null;
		}

		/// <summary>
		/// Null-conditional, so this is a no-op with no service set.
		/// </summary>
		void IEntityServices.ForceDetectChanges() => _ForceDetectChanges?.ForceDetectChanges();

		/// <summary>
		/// Resets the key without events or forced detection.
		/// </summary>
		void IEntityServices.ResetEntityId()
		{
			_RecordID = 0;
		}
	}
}
