/*
 * Maps rows of the PayrollLeave table for Entity Framework, holding only a key and a concurrency
 * token. Each setter changes nothing when given the current value. Otherwise it raises
 * PropertyChanging, writes the field, raises PropertyChanged and asks the injected
 * change-detection service to run. That service, the lazy loader and the load invoker live in
 * non-serialized fields that SetServices fills and ClearServices empties.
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
	[Table("PayrollLeave")]
	public class PPayrollLeave : IEFPresentationEntity,
		IEntity, 
		INotifyPropertyChanging, 
		INotifyPropertyChanged, 
		IEntityServices
	{
		private int _RecordID;
		private byte[] _ChangeCtr;

		[NonSerialized] protected ILazyLoader _LazyLoader;
		[NonSerialized] protected ILoadInvoker _LoadInvoker;
		[NonSerialized] protected IForceDetectChanges _ForceDetectChanges;
		
		public PPayrollLeave()
		{
		}

		
		public PPayrollLeave(ILazyLoader lazyLoader, ILoadInvoker loadInvoker) : this()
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
				// Setting the same key again raises no events and forces no detection.
				if (_RecordID != value)
				{
					SendPropertyChanging();
					_RecordID = value;
					SendPropertyChanged(nameof(RecordID));
					((IEntityServices) this).ForceDetectChanges();
				}
			}
		}

		[Mapped]
		[Timestamp]
		[Column("ChangeCtr")]
		public byte[] ChangeCtr
		{
			get => _ChangeCtr;
			set
			{
				if (_ChangeCtr != value)
				{
					SendPropertyChanging();
					_ChangeCtr = value;
					SendPropertyChanged(nameof(ChangeCtr));
					((IEntityServices) this).ForceDetectChanges();
				}
			}
		}

		
		int IEntityServices.RealId => _RecordID;

		
		

		[field: NonSerialized] public event PropertyChangingEventHandler PropertyChanging;

		[field: NonSerialized] public event PropertyChangedEventHandler PropertyChanged;

		/// <summary>
		/// One shared instance with no property name serves every changing notification.
		/// </summary>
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
		/// Fills only the services still null; a factory is not called when its service already
		/// exists.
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
		/// Does nothing while no change-detection service is set, for example after ClearServices.
		/// </summary>
		void IEntityServices.ForceDetectChanges() => _ForceDetectChanges?.ForceDetectChanges();

		void IEntityServices.ResetEntityId()
		{
			// Writes the field directly, so no events fire and change detection is not forced.
			_RecordID = 0;
		}
	}
}
