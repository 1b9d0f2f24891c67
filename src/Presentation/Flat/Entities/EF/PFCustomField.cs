/*
 * Holds one row of the CustomField table as a change-tracking entity. Each mapped setter compares
 * the new value with its backing field, and only when they differ it raises PropertyChanging,
 * stores the value, raises PropertyChanged with the property name and then requests change
 * detection. The three service references come from the constructor or SetServices and are cleared
 * by ClearServices. They are not serialized, so a deserialized copy raises events but requests no
 * change detection until services are set again.
 */
namespace VALNEVIK.Huxley.Presentation.Flat.Entities.EF
{
	using System;
	using System.ComponentModel;
	using System.ComponentModel.DataAnnotations;
	using System.ComponentModel.DataAnnotations.Schema;
	using Microsoft.EntityFrameworkCore.Infrastructure;
	using VALNEVIK.Huxley.Utilities.Context;
	
	
	

// FieldType
// FieldIndex
// FieldName
// IsSystem

#pragma warning disable 1591

	[Serializable]
	[Table("CustomField")]
	public class PFCustomField : IEFFlatPresentationEntity, IEntity, INotifyPropertyChanging, INotifyPropertyChanged, IEntityServices
	{
		/// <summary>
		/// Shared by every PropertyChanging notification. Its name is empty, so listeners learn
		/// that something is about to change but not which property.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(string.Empty);

		private int _RecordID;
		private byte[] _ChangeCtr;
		private int _FieldType;
		private int _FieldIndex;
		private string _FieldName;
		private bool _IsSystem;

		/// <summary>
		/// Excluded from binary serialization. While _ForceDetectChanges is null, setters still
		/// raise both events and the change-detection call is skipped by the null-conditional
		/// operator.
		/// </summary>
		[NonSerialized]
		protected ILazyLoader _LazyLoader;
		[NonSerialized]
		protected ILoadInvoker _LoadInvoker;
		[NonSerialized]
		protected IForceDetectChanges _ForceDetectChanges;

		public PFCustomField()
		{
		}

		/// <summary>
		/// Stores only the loader and the invoker. _ForceDetectChanges stays null until SetServices
		/// fills it.
		/// </summary>
		public PFCustomField(ILazyLoader lazyLoader, ILoadInvoker loadInvoker) : this()
		{
			_LazyLoader = lazyLoader;
			_LoadInvoker = loadInvoker;
		}

		#region Metadata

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
			get { return _ChangeCtr; }
			set
			{
				// Arrays are compared by reference, so assigning a new array holding the same
				// bytes still counts as a change and raises both events.
				if (_ChangeCtr != value)
				{
					SendPropertyChanging();
					_ChangeCtr = value;
					SendPropertyChanged(nameof(ChangeCtr));
					((IEntityServices) this).ForceDetectChanges();
				}
			}
		}

		[Mapped]
		[Column("FieldType")]
		public int FieldType
		{
			get { return _FieldType; }
			set
			{
				if (_FieldType != value)
				{
					SendPropertyChanging();
					_FieldType = value;
					SendPropertyChanged(nameof(FieldType));
					((IEntityServices) this).ForceDetectChanges();
				}
			}
		}

		[Mapped]
		[Column("FieldIndex")]
		public int FieldIndex
		{
			get { return _FieldIndex; }
			set
			{
				if (_FieldIndex != value)
				{
					SendPropertyChanging();
					_FieldIndex = value;
					SendPropertyChanged(nameof(FieldIndex));
					((IEntityServices) this).ForceDetectChanges();
				}
			}
		}

		[Mapped]
		[StringLength(255)]
		[Column("FieldName")]
		public string FieldName
		{
			get { return _FieldName; }
			set
			{
				if (_FieldName != value)
				{
					SendPropertyChanging();
					_FieldName = value;
					SendPropertyChanged(nameof(FieldName));
					((IEntityServices) this).ForceDetectChanges();
				}
			}
		}

		[Mapped]
		[Column("IsSystem")]
		public bool IsSystem
		{
			get { return _IsSystem; }
			set
			{
				if (_IsSystem != value)
				{
					SendPropertyChanging();
					_IsSystem = value;
					SendPropertyChanged(nameof(IsSystem));
					((IEntityServices) this).ForceDetectChanges();
				}
			}
		}
	
		#endregion

		int IEntityServices.RealId
		{
			get { return _RecordID; }
		}

		[field: NonSerialized]
		public event PropertyChangingEventHandler PropertyChanging;

		[field: NonSerialized]
		public event PropertyChangedEventHandler PropertyChanged;

		protected virtual void SendPropertyChanging()
		{
			PropertyChanging?.Invoke(this, emptyChangingEventArgs);
		}

		protected virtual void SendPropertyChanged(string propertyName)
		{
			PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
		}

		/// <summary>
		/// Fills only the slots that are still null and calls a factory only for such a slot, so
		/// services given to the constructor are kept. For example, after the two-argument
		/// constructor only the forceDetectChanges factory runs.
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

		/// <summary>
		/// Drops all three services. After this, setters still raise events but no longer request
		/// change detection.
		/// </summary>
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
		/// Zeroes the key by writing the field directly, so no events fire and no change detection
		/// is requested.
		/// </summary>
		void IEntityServices.ResetEntityId()
		{
			_RecordID = 0;
		}
	}
	
#pragma warning restore 1591

}
