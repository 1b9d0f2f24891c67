/*
 * Maps one row of the TaxTableData table to a change-tracked entity whose mapped properties hold
 * version numbers, a revision date and a string payload. Each property setter does nothing when
 * the value is unchanged; otherwise it raises PropertyChanging, stores the value, raises
 * PropertyChanged with the property name, and then calls ForceDetectChanges. ForceDetectChanges
 * forwards to an injected IForceDetectChanges only when one has been supplied. Services come from
 * the two-argument constructor or from SetServices, and ClearServices removes them. The service
 * fields and event fields are non-serialized, so a deserialized instance has neither services nor
 * subscribers until they are set again.
 */
using System;
using System.ComponentModel;
using System.Data.SqlTypes;
using VALNEVIK.Huxley.API;
using VALNEVIK.Huxley.Utilities;
using VALNEVIK.Huxley.Utilities.Context;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;

namespace VALNEVIK.Huxley.Presentation.Entities.EF
{
	#region PTaxTableData

	[System.Serializable]
	[System.ComponentModel.DataAnnotations.Schema.Table("TaxTableData")]
	public class PTaxTableData: IEFPresentationEntity, IEntity, INotifyPropertyChanging, INotifyPropertyChanged, IEntityServices
	{
		/// <summary>
		/// One shared instance with an empty property name serves every PropertyChanging call, so
		/// handlers of that event cannot tell which property is about to change; only
		/// PropertyChanged carries the name.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		private int _RecordId;
		/// <summary>
		/// Mapped as a timestamp column for concurrency checking; the setter compares arrays by
		/// reference, so assigning a new array with the same bytes still counts as a change.
		/// </summary>
		private byte[] _ChangeCtr;
		private int _MinProductMajorVersion;
		private int _MinProductMinorVersion;
		private int _FormatVersion;
		/// <summary>
		/// A new instance holds DateTime.MinValue, which lies below the SQL datetime range; the
		/// setter's range check applies only to assigned values, not to this default.
		/// </summary>
		private DateTime _RevisionDate;
		private int _DataVersion;
		private string _Data;
		#region PTaxTableData LazyLoader, LoadInvoker Implementations

		/// <summary>
		/// The ILazyLoader for this entity.
		/// </summary>
		[System.NonSerialized]
		protected ILazyLoader _LazyLoader;

		/// <summary>
		/// The ILoadInvoker for this entity.
		/// </summary>
		[System.NonSerialized]
		protected ILoadInvoker _LoadInvoker;

		/// <summary>
		/// The IForceDetectChanges for this entity.
		/// </summary>
		[System.NonSerialized]
		protected IForceDetectChanges _ForceDetectChanges;

		#endregion

		#region PTaxTableData Constructors

		/// <summary>
		/// Initializes new instance of the PTaxTableData class.
		/// </summary>
		public PTaxTableData()
		{
		}

		/// <summary>
		/// Initializes new instance of the PTaxTableData class.
		/// </summary>
		public PTaxTableData(ILazyLoader lazyLoader, ILoadInvoker loadInvoker) : this()
		{
			// Only the loader and invoker are taken here; _ForceDetectChanges stays null until
			// SetServices runs, so property changes made before then do not force change
			// detection.
			this._LazyLoader = lazyLoader;
			this._LoadInvoker = loadInvoker;
		}
		#endregion

		#region PTaxTableData Properties

		[Mapped]
		[System.ComponentModel.DataAnnotations.Key]
		[System.ComponentModel.DataAnnotations.Schema.Column("RecordId")]
		public int RecordId
		{
			get
			{
				return _RecordId;
			}
			set
			{
				if (_RecordId != value)
				{
					this.SendPropertyChanging();
					_RecordId = value;
					this.SendPropertyChanged("RecordId");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}
		/// <summary>
		/// Exposes the key through the interface so other entities can read the id without knowing
		/// the property name; PTaxTableLine uses it to fill its foreign key.
		/// </summary>
		int IEntityServices.RealId
		{
			get { return this.RecordId; }
		}

		[Mapped]
		[System.ComponentModel.DataAnnotations.Timestamp]
		[System.ComponentModel.DataAnnotations.Schema.Column("ChangeCtr")]
		public byte[] ChangeCtr
		{
			get
			{
				return _ChangeCtr;
			}
			set
			{
				// Reference comparison on byte[]: two distinct arrays with equal contents are
				// treated as different.
				if (_ChangeCtr != value)
				{
					this.SendPropertyChanging();
					_ChangeCtr = value;
					this.SendPropertyChanged("ChangeCtr");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		[Mapped]
		[System.ComponentModel.DataAnnotations.Schema.Column("MinProductMajorVersion")]
		public int MinProductMajorVersion
		{
			get
			{
				return _MinProductMajorVersion;
			}
			set
			{
				if (_MinProductMajorVersion != value)
				{
					this.SendPropertyChanging();
					_MinProductMajorVersion = value;
					this.SendPropertyChanged("MinProductMajorVersion");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		[Mapped]
		[System.ComponentModel.DataAnnotations.Schema.Column("MinProductMinorVersion")]
		public int MinProductMinorVersion
		{
			get
			{
				return _MinProductMinorVersion;
			}
			set
			{
				if (_MinProductMinorVersion != value)
				{
					this.SendPropertyChanging();
					_MinProductMinorVersion = value;
					this.SendPropertyChanged("MinProductMinorVersion");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		[Mapped]
		[System.ComponentModel.DataAnnotations.Schema.Column("FormatVersion")]
		public int FormatVersion
		{
			get
			{
				return _FormatVersion;
			}
			set
			{
				if (_FormatVersion != value)
				{
					this.SendPropertyChanging();
					_FormatVersion = value;
					this.SendPropertyChanged("FormatVersion");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		[Mapped]
		[System.ComponentModel.DataAnnotations.Schema.Column("RevisionDate", TypeName="datetime")]
		public DateTime RevisionDate
		{
			get
			{
				return _RevisionDate;
			}
			set
			{
				if (_RevisionDate != value)
				{
					// Rejects values outside SQL Server datetime (1753-01-01 to 9999-12-31
					// 23:59:59.997) before any notification fires; for example, assigning
					// default(DateTime) throws and leaves the old value and listeners untouched.
					if (value < (DateTime)SqlDateTime.MinValue || value > (DateTime)SqlDateTime.MaxValue)
					{
						throw new HuxleyDataException(ExceptionCodes.OverflowExceptionPrecision, "Invalid Date", value);
					}

					this.SendPropertyChanging();
					_RevisionDate = value;
					this.SendPropertyChanged("RevisionDate");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		[Mapped]
		[System.ComponentModel.DataAnnotations.Schema.Column("DataVersion")]
		public int DataVersion
		{
			get
			{
				return _DataVersion;
			}
			set
			{
				if (_DataVersion != value)
				{
					this.SendPropertyChanging();
					_DataVersion = value;
					this.SendPropertyChanged("DataVersion");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		[Mapped]
		[System.ComponentModel.DataAnnotations.Schema.Column("Data")]
		public string Data
		{
			get
			{
				return _Data;
			}
			set
			{
				if (_Data != value)
				{
					this.SendPropertyChanging();
					_Data = value;
					this.SendPropertyChanged("Data");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}
		#endregion

		#region INotifyPropertyChanging, INotifyPropertyChanged Members
		/// <summary>
		/// Notifies entity that a Property is about to be changed
		/// </summary>
		[field: System.NonSerialized]
		public event PropertyChangingEventHandler PropertyChanging;
		/// <summary>
		/// Notifies entity that a Property has been changed
		/// </summary>
		[field: System.NonSerialized]
		public event PropertyChangedEventHandler PropertyChanged;
		/// <summary>
		/// Sends notification that a Property is about to be changed
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			// Copying to a local is not done here, so a handler removed between the null check and
			// the call could in principle race; with no subscribers nothing happens.
			if (this.PropertyChanging != null)
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		/// <summary>
		/// Sends notification that a Property has been changed
		/// </summary>
		/// <param name="propertyName">Name of the Property</param>
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if (this.PropertyChanged != null)
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
		#endregion

		#region IEntityServices Members

		void IEntityServices.SetServices(System.Func<ILazyLoader> lazyLoader, System.Func<ILoadInvoker> loadInvoker, System.Func<IForceDetectChanges> forceDetectChanges)
		{
			// Each slot is filled only when empty, and its factory is invoked only then, so
			// services set by the constructor or an earlier call are kept.
			if (this._LazyLoader == null)
			{
				this._LazyLoader = lazyLoader();
			}
			if (this._LoadInvoker == null)
			{
				this._LoadInvoker = loadInvoker();
			}
			if (this._ForceDetectChanges == null)
			{
				this._ForceDetectChanges = forceDetectChanges();
			}
		}

		/// <summary>
		/// Drops all three services, after which setters still notify listeners but no longer force
		/// change detection and TaxTable-style lazy loading would not run.
		/// </summary>
		void IEntityServices.ClearServices()
		{
			this._LazyLoader = null;
			this._LoadInvoker = null;
			this._ForceDetectChanges = null;
		}

		void IEntityServices.ForceDetectChanges()
		{
			// A null check keeps setters usable on detached or freshly constructed entities that
			// have no change-detection service.
			if (this._ForceDetectChanges != null)
			{
				this._ForceDetectChanges.ForceDetectChanges();
			}
		}

		/// <summary>
		/// Writes the field directly, so no change notification is sent and no change detection is
		/// forced; the entity then looks unsaved with id 0.
		/// </summary>
		void IEntityServices.ResetEntityId()
		{
			this._RecordId = 0;
		}
		#endregion
	}
	#endregion
}
