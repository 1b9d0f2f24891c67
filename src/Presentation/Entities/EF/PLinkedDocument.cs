/*
 * Maps one LinkedDocument row, pairing two Guid references with a last-modified datetime, as an
 * Entity Framework entity. Each setter returns early on an unchanged value; otherwise it raises
 * PropertyChanging, stores, raises PropertyChanged with its name and then calls the injected
 * change-detection service, which is absent until SetServices fills it.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.SqlTypes;
using System.Runtime.CompilerServices;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Metadata;
using Microsoft.EntityFrameworkCore.Storage;
using VALNEVIK.Huxley.API;
using VALNEVIK.Huxley.Utilities.Context;



namespace VALNEVIK.Huxley.Presentation.Entities.EF

{
	[Serializable]
	[System.ComponentModel.DataAnnotations.Schema.Table("LinkedDocument")]
	public class PLinkedDocument : IEFPresentationEntity, IEntity, INotifyPropertyChanging, INotifyPropertyChanged, IEntityServices
	{
		#region - internals and constructor -

		/// <summary>
		/// Reused for every PropertyChanging raise, so listeners get an empty property name rather
		/// than the one being changed.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

		[NonSerialized]
		protected ILazyLoader _LazyLoader = null;
		[NonSerialized]
		protected ILoadInvoker _LoadInvoker = null;
		[NonSerialized]
		protected IForceDetectChanges _ForceDetectChanges = null;

		public PLinkedDocument() { }

		/// <summary>
		/// Sets only the loader and invoker; change detection stays off until
		/// IEntityServices.SetServices is called.
		/// </summary>
		public PLinkedDocument(ILazyLoader lazyLoader, ILoadInvoker loadInvoker) : this()
		{
			_LazyLoader = lazyLoader;
			_LoadInvoker = loadInvoker;
		}

		#endregion

		#region - properties -

		#region Primitives

		private Int32 _RecordID;
		/// <summary>
		/// Gets or sets the RecordID field.
		/// </summary>
		[Key]
		[Mapped]
		[Column("RecordID")]
		public Int32 RecordID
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

		private Byte[] _ChangeCtr;
		/// <summary>
		/// Gets or sets the ChangeCtr field.
		/// </summary>
		[Timestamp]
		[Mapped]
		[Column("ChangeCtr")]
		public byte[] ChangeCtr
		{
			get { return _ChangeCtr; }
			set
			{
				// Array references are compared, not contents, so a fresh array with identical
				// bytes still raises both events and change detection.
				if (_ChangeCtr != value)
				{
					SendPropertyChanging();
					_ChangeCtr = value;
					SendPropertyChanged("ChangeCtr");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		private Guid _BusinessEventLifecycleUID;
		/// <summary>
		/// Gets or sets the BusinessEventLifecycleUID field.
		/// </summary>
		[Mapped]
		[Column("BusinessEventLifecycleUID")]
		public Guid BusinessEventLifecycleUID
		{
			get { return _BusinessEventLifecycleUID; }
			set
			{
				// Guid equality compares values, so reassigning the same identifier raises
				// nothing; Guid.Empty is accepted like any other value.
				if (_BusinessEventLifecycleUID != value)
				{
					SendPropertyChanging();
					_BusinessEventLifecycleUID = value;
					SendPropertyChanged("BusinessEventLifecycleUID");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		private Guid _DocumentID;
		/// <summary>
		/// Gets or sets the DocumentID field.
		/// </summary>
		[Mapped]
		[Column("DocumentID")]
		public Guid DocumentID
		{
			get { return _DocumentID; }
			set
			{
				if (_DocumentID != value)
				{
					SendPropertyChanging();
					_DocumentID = value;
					SendPropertyChanged("DocumentID");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		private Guid? _UID;
		/// <summary>
		/// Gets or sets the UID field.
		/// </summary>
		[Mapped]
		[Column("UID")]
		public Guid? UID
		{
			get { return _UID; }
			set
			{
				// Lifted nullable comparison: clearing an already-null UID is a no-op, while null
				// versus any Guid is a change.
				if (_UID != value)
				{
					SendPropertyChanging();
					_UID = value;
					SendPropertyChanged("UID");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		private DateTime _LastModified;
		/// <summary>
		/// Gets or sets the LastModified field.
		/// </summary>
		[Mapped]
		[Column("LastModified", TypeName = "datetime")]
		public DateTime LastModified
		{
			get { return _LastModified; }
			set
			{
				if (_LastModified != value)
				{
					// Rejects dates outside SQL Server's datetime range before any event fires,
					// leaving the stored value untouched. For example, DateTime.MaxValue throws
					// because SqlDateTime.MaxValue stops at 23:59:59.997 on 31 December 9999.
					if (value < SqlDateTime.MinValue.Value || value > SqlDateTime.MaxValue.Value)
					{
						throw new HuxleyDataException(ExceptionCodes.DbInvalidDate, "Invalid Date", value);
					}
					SendPropertyChanging();
					_LastModified = value;
					SendPropertyChanged("LastModified");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		#endregion
		#endregion

		#region entity services and support

		/// <summary>
		/// Returns the backing key field directly, bypassing the property and its events.
		/// </summary>
		Int32 IEntityServices.RealId
		{
			get { return _RecordID; }
		}

		[field: NonSerialized]
		public event PropertyChangingEventHandler PropertyChanging;
		[field: NonSerialized]
		public event PropertyChangedEventHandler PropertyChanged;

		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}

		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}

		/// <inheritdoc/>
		void IEntityServices.SetServices(Func<ILazyLoader> lazyLoader, Func<ILoadInvoker> loadInvoker, Func<IForceDetectChanges> forceDetectChanges)
		{
			// Fills only empty slots and calls a factory only for those, so constructor-supplied
			// services are kept.
			if (_LazyLoader == null) _LazyLoader = lazyLoader();
			if (_LoadInvoker == null) _LoadInvoker = loadInvoker();
			if (_ForceDetectChanges == null) _ForceDetectChanges = forceDetectChanges();
		}

		/// <inheritdoc/>
		void IEntityServices.ClearServices()
		{
			// After this, setters still raise events but change detection is skipped until
			// services are set again.
			_LazyLoader = null;
			_LoadInvoker = null;
			_ForceDetectChanges = null;
		}
		
		/// <inheritdoc/>
		void IEntityServices.ForceDetectChanges()
		{
			// Silent no-op when no change-detection service is attached.
			_ForceDetectChanges?.ForceDetectChanges();
		}

		
		void IEntityServices.ResetEntityId()
		{
			// Resets the key through the field, so no property event or change detection follows.
			_RecordID = 0;
		}

		#endregion
	}
}
