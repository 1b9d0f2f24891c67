/*
 * Holds one row of the Licence table as an Entity Framework entity whose every scalar setter
 * follows the same sequence: return if unchanged, raise PropertyChanging, store, raise
 * PropertyChanged with the property name, then call the injected change-detection service. The
 * lazy loader, load invoker and change-detection service sit in instance fields. A constructor or
 * IEntityServices.SetServices fills them, and ClearServices empties them. While they are empty,
 * setters still raise events but skip change detection. The two date setters reject values outside
 * the SQL Server datetime range before anything is raised.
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
	/// <summary>
	/// Serializable, but the service fields and event handlers are non-serialized, so a
	/// deserialized instance has no listeners and no services until SetServices is called again.
	/// </summary>
	[Serializable]
	[System.ComponentModel.DataAnnotations.Schema.Table("Licence")]
	public class PLicence : IEFPresentationEntity, IEntity, INotifyPropertyChanging, INotifyPropertyChanged, IEntityServices
	{
		#region - internals and constructor -

		/// <summary>
		/// One shared instance serves every PropertyChanging raise; its empty property name tells
		/// listeners only that some property is about to change, not which one.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

		[NonSerialized]
		protected ILazyLoader _LazyLoader = null;
		[NonSerialized]
		protected ILoadInvoker _LoadInvoker = null;
		[NonSerialized]
		protected IForceDetectChanges _ForceDetectChanges = null;

		public PLicence() { }

		/// <summary>
		/// Leaves _ForceDetectChanges null, so setters on an instance built this way do not trigger
		/// change detection until SetServices supplies it.
		/// </summary>
		public PLicence(ILazyLoader lazyLoader, ILoadInvoker loadInvoker) : this()
		{
			_LazyLoader = lazyLoader;
			_LoadInvoker = loadInvoker;
		}

		#endregion

		#region - properties -

		#region Primitives

		/// <summary>
		/// Primary key; also exposed as IEntityServices.RealId and reset to 0 by ResetEntityId
		/// without any event.
		/// </summary>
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
					// Changing is raised before the store and Changed after it, so a
					// PropertyChanging listener still reads the old value; change detection runs
					// last so it sees the new one.
					SendPropertyChanging();
					_RecordID = value;
					SendPropertyChanged("RecordID");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		/// <summary>
		/// The [Timestamp] attribute makes Entity Framework treat this as a database-generated row
		/// version used as a concurrency token.
		/// </summary>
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
				// Compares array references, not contents: assigning a new array holding the same
				// bytes still counts as a change and raises both events.
				if (_ChangeCtr != value)
				{
					SendPropertyChanging();
					_ChangeCtr = value;
					SendPropertyChanged("ChangeCtr");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		private String _SerialNumber;
		/// <summary>
		/// Gets or sets the SerialNumber field.
		/// </summary>
		[StringLength(256)]
		[Mapped]
		[Column("SerialNumber")]
		public String SerialNumber
		{
			get { return _SerialNumber; }
			set
			{
				// String inequality compares contents, so assigning an equal string raises
				// nothing, while going from null to an empty string does count as a change.
				if (_SerialNumber != value)
				{
					SendPropertyChanging();
					_SerialNumber = value;
					SendPropertyChanged("SerialNumber");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		private Int32 _ProductCode;
		/// <summary>
		/// Gets or sets the ProductCode field.
		/// </summary>
		[Mapped]
		[Column("ProductCode")]
		public Int32 ProductCode
		{
			get { return _ProductCode; }
			set
			{
				if (_ProductCode != value)
				{
					SendPropertyChanging();
					_ProductCode = value;
					SendPropertyChanged("ProductCode");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		private Int32 _ComplianceRegion;
		/// <summary>
		/// Gets or sets the ComplianceRegion field.
		/// </summary>
		[Mapped]
		[Column("ComplianceRegion")]
		public Int32 ComplianceRegion
		{
			get { return _ComplianceRegion; }
			set
			{
				if (_ComplianceRegion != value)
				{
					SendPropertyChanging();
					_ComplianceRegion = value;
					SendPropertyChanged("ComplianceRegion");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		private Int32 _VersionMajor;
		/// <summary>
		/// Gets or sets the VersionMajor field.
		/// </summary>
		[Mapped]
		[Column("VersionMajor")]
		public Int32 VersionMajor
		{
			get { return _VersionMajor; }
			set
			{
				if (_VersionMajor != value)
				{
					SendPropertyChanging();
					_VersionMajor = value;
					SendPropertyChanged("VersionMajor");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		private Int32 _VersionMinor;
		/// <summary>
		/// Gets or sets the VersionMinor field.
		/// </summary>
		[Mapped]
		[Column("VersionMinor")]
		public Int32 VersionMinor
		{
			get { return _VersionMinor; }
			set
			{
				if (_VersionMinor != value)
				{
					SendPropertyChanging();
					_VersionMinor = value;
					SendPropertyChanged("VersionMinor");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		private Int32 _DataFileId;
		/// <summary>
		/// Gets or sets the DataFileId field.
		/// </summary>
		[Mapped]
		[Column("DataFileId")]
		public Int32 DataFileId
		{
			get { return _DataFileId; }
			set
			{
				if (_DataFileId != value)
				{
					SendPropertyChanging();
					_DataFileId = value;
					SendPropertyChanged("DataFileId");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		private DateTime _NextCheckDate;
		/// <summary>
		/// Gets or sets the NextCheckDate field.
		/// </summary>
		[Mapped]
		[Column("NextCheckDate", TypeName = "datetime")]
		public DateTime NextCheckDate
		{
			get { return _NextCheckDate; }
			set
			{
				if (_NextCheckDate != value)
				{
					// Checked only once the value differs, so the field's starting
					// DateTime.MinValue is never itself rejected, but assigning it after any other
					// date throws, because SQL datetime starts at 1 January 1753. Example:
					// 1700-06-01 throws HuxleyDataException with DbInvalidDate before any event,
					// leaving the old value stored.
					if (value < SqlDateTime.MinValue || value > SqlDateTime.MaxValue)
					{
						throw new HuxleyDataException(ExceptionCodes.DbInvalidDate, "Invalid Date", value);
					}
					SendPropertyChanging();
					_NextCheckDate = value;
					SendPropertyChanged("NextCheckDate");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		private Int32 _MaxConcurrentUsers;
		/// <summary>
		/// Gets or sets the MaxConcurrentUsers field.
		/// </summary>
		[Mapped]
		[Column("MaxConcurrentUsers")]
		public Int32 MaxConcurrentUsers
		{
			get { return _MaxConcurrentUsers; }
			set
			{
				if (_MaxConcurrentUsers != value)
				{
					SendPropertyChanging();
					_MaxConcurrentUsers = value;
					SendPropertyChanged("MaxConcurrentUsers");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		private Boolean _IsEducation;
		/// <summary>
		/// Gets or sets the IsEducation field.
		/// </summary>
		[Mapped]
		[Column("IsEducation")]
		public Boolean IsEducation
		{
			get { return _IsEducation; }
			set
			{
				if (_IsEducation != value)
				{
					SendPropertyChanging();
					_IsEducation = value;
					SendPropertyChanged("IsEducation");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		private Guid? _DataFileGuid;
		/// <summary>
		/// Gets or sets the DataFileGuid field.
		/// </summary>
		[Mapped]
		[Column("DataFileGuid")]
		public Guid? DataFileGuid
		{
			get { return _DataFileGuid; }
			set
			{
				// Lifted nullable comparison: null and any Guid differ and two nulls are equal, so
				// clearing an already-null value raises nothing.
				if (_DataFileGuid != value)
				{
					SendPropertyChanging();
					_DataFileGuid = value;
					SendPropertyChanged("DataFileGuid");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		private String _Loken;
		/// <summary>
		/// Gets or sets the Loken field.
		/// </summary>
		[StringLength(4000)]
		[Mapped]
		[Column("Loken")]
		public String Loken
		{
			get { return _Loken; }
			set
			{
				if (_Loken != value)
				{
					SendPropertyChanging();
					_Loken = value;
					SendPropertyChanged("Loken");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		private Boolean _UserActivatedReadOnly;
		/// <summary>
		/// Gets or sets the UserActivatedReadOnly field.
		/// </summary>
		[Mapped]
		[Column("UserActivatedReadOnly")]
		public Boolean UserActivatedReadOnly
		{
			get { return _UserActivatedReadOnly; }
			set
			{
				if (_UserActivatedReadOnly != value)
				{
					SendPropertyChanging();
					_UserActivatedReadOnly = value;
					SendPropertyChanged("UserActivatedReadOnly");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		private String _LastResponseId;
		/// <summary>
		/// Gets or sets the LastResponseId field.
		/// </summary>
		[StringLength(256)]
		[Mapped]
		[Column("LastResponseId")]
		public String LastResponseId
		{
			get { return _LastResponseId; }
			set
			{
				if (_LastResponseId != value)
				{
					SendPropertyChanging();
					_LastResponseId = value;
					SendPropertyChanged("LastResponseId");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		private String _ConfirmationCode;
		/// <summary>
		/// Gets or sets the ConfirmationCode field.
		/// </summary>
		[StringLength(256)]
		[Mapped]
		[Column("ConfirmationCode")]
		public String ConfirmationCode
		{
			get { return _ConfirmationCode; }
			set
			{
				if (_ConfirmationCode != value)
				{
					SendPropertyChanging();
					_ConfirmationCode = value;
					SendPropertyChanged("ConfirmationCode");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		private DateTime? _LastCheckDate;
		/// <summary>
		/// Gets or sets the LastCheckDate field.
		/// </summary>
		[Mapped]
		[Column("LastCheckDate", TypeName = "datetime")]
		public DateTime? LastCheckDate
		{
			get { return _LastCheckDate; }
			set
			{
				if (_LastCheckDate != value)
				{
					// Null skips the range check, so the date can always be cleared; only a
					// present value outside the SQL datetime range throws.
					if (value.HasValue && (value.Value < SqlDateTime.MinValue || value.Value > SqlDateTime.MaxValue))
					{
						throw new HuxleyDataException(ExceptionCodes.DbInvalidDate, "Invalid Date", value);
					}
					SendPropertyChanging();
					_LastCheckDate = value;
					SendPropertyChanged("LastCheckDate");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		private Boolean _CheckedInOutReadOnly;
		/// <summary>
		/// Gets or sets the CheckedInOutReadOnly field.
		/// </summary>
		[Mapped]
		[Column("CheckedInOutReadOnly")]
		public Boolean CheckedInOutReadOnly
		{
			get { return _CheckedInOutReadOnly; }
			set
			{
				if (_CheckedInOutReadOnly != value)
				{
					SendPropertyChanging();
					_CheckedInOutReadOnly = value;
					SendPropertyChanged("CheckedInOutReadOnly");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		#endregion
		#endregion

		#region entity services and support

		/// <summary>
		/// Reads the backing field directly, so the key comes back without raising events or
		/// calling any service.
		/// </summary>
		Int32 IEntityServices.RealId
		{
			get { return _RecordID; }
		}

		[field: NonSerialized]
		public event PropertyChangingEventHandler PropertyChanging;
		[field: NonSerialized]
		public event PropertyChangedEventHandler PropertyChanged;

		/// <summary>
		/// Does nothing with no subscribers; otherwise hands every listener the shared empty-name
		/// arguments.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}

		/// <summary>
		/// Allocates fresh arguments per raise, carrying the literal name each setter passes, which
		/// must match the property name for bound listeners to react.
		/// </summary>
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
			// Each slot is filled only if empty, and its factory is not called otherwise, so
			// services given through the constructor survive a later SetServices call.
			if (_LazyLoader == null) _LazyLoader = lazyLoader();
			if (_LoadInvoker == null) _LoadInvoker = loadInvoker();
			if (_ForceDetectChanges == null) _ForceDetectChanges = forceDetectChanges();
		}

		/// <inheritdoc/>
		void IEntityServices.ClearServices()
		{
			// Afterwards setters keep raising events but no longer trigger change detection until
			// SetServices runs again.
			_LazyLoader = null;
			_LoadInvoker = null;
			_ForceDetectChanges = null;
		}
		
		/// <inheritdoc/>
		void IEntityServices.ForceDetectChanges()
		{
			// The null-conditional call makes this a silent no-op whenever no change-detection
			// service is attached.
			_ForceDetectChanges?.ForceDetectChanges();
		}

		
		void IEntityServices.ResetEntityId()
		{
			// Writes the backing field directly, so resetting the key to 0 raises neither property
			// event nor change detection.
			_RecordID = 0;
		}

		#endregion
	}
}
