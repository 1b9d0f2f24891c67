/*
 * Maps a DbVersionInfo row as an Entity Framework Core entity. The row holds schema major and
 * minor numbers, a creation date, a product version string and an optional feature mask. Setters
 * share one pattern: return on an equal value, raise PropertyChanging, write the field, raise
 * PropertyChanged, then call the change detector if one was injected. DateCreated adds a range
 * check that throws before any event fires. Services arrive through the constructor or
 * IEntityServices.SetServices and are dropped by ClearServices. They are excluded from
 * serialization, as are the events.
 */
#pragma warning disable 1591
namespace VALNEVIK.Huxley.Presentation.Entities.EF
{
	using System;
    using System.ComponentModel;
	using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    using VALNEVIK.Huxley.Utilities.Context;
    using VALNEVIK.Huxley.API;
    using Microsoft.EntityFrameworkCore.Infrastructure;

	[Serializable, Table("DbVersionInfo")]
    public class PDbVersionInfo : IEFPresentationEntity, INotifyPropertyChanging, INotifyPropertyChanged, IEntityServices
    {
		#region Constructors

		public PDbVersionInfo()
		{
        }

        /// <summary>
        /// Stores only the loader and invoker; the change detector has to come later through
        /// SetServices.
        /// </summary>
        public PDbVersionInfo(ILazyLoader lazyLoader, ILoadInvoker loadInvoker ) : this()
        {
            _LazyLoader = lazyLoader;
            _LoadInvoker = loadInvoker;
        }
		#endregion 

		#region Events
        [field: NonSerialized] public event PropertyChangingEventHandler PropertyChanging;
        [field: NonSerialized] public event PropertyChangedEventHandler PropertyChanged;
        protected virtual void SendPropertyChanging()
        {
            // The shared static args carry an empty property name, so handlers learn only that
            // some property is about to change.
            if ((PropertyChanging != null)) { PropertyChanging(this, emptyChangingEventArgs); }
        }
        protected virtual void SendPropertyChanged(String propertyName)
        {
            if ((PropertyChanged != null)) { PropertyChanged(this, new PropertyChangedEventArgs(propertyName)); }
        }
		#endregion

		#region Value Properties
		#endregion

		#region Value Properties
        private int _RecordID;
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
					SendPropertyChanged("RecordID");
					(this as IEntityServices).ForceDetectChanges();
				}
			}
		}

        /// <summary>
        /// Lets other code read the key through IEntityServices without knowing the concrete type.
        /// </summary>
        int IEntityServices.RealId
        {
            get { return _RecordID; }
        }

        private byte[] _ChangeCtr;
        [Mapped]
        [Timestamp]
        [Column("ChangeCtr")]
		public byte[] ChangeCtr
		{
			get { return _ChangeCtr; }
			set
			{
				// Byte arrays compare by reference, so a new array with the same contents still
				// raises both events.
				if (_ChangeCtr != value)
				{
					SendPropertyChanging();
					_ChangeCtr = value;
					SendPropertyChanged("ChangeCtr");
					(this as IEntityServices).ForceDetectChanges();
				}
			}
		}

        private int _SchemaMajorVersion;
        [Mapped]
        [Column("SchemaMajorVersion")]
		public int SchemaMajorVersion
		{
			get { return _SchemaMajorVersion; }
			set
			{
				if (_SchemaMajorVersion != value)
				{
					SendPropertyChanging();
					_SchemaMajorVersion = value;
					SendPropertyChanged("SchemaMajorVersion");
					(this as IEntityServices).ForceDetectChanges();
				}
			}
		}

        private int _SchemaMinorVersion;
        [Mapped]
        [Column("SchemaMinorVersion")]
		public int SchemaMinorVersion
		{
			get { return _SchemaMinorVersion; }
			set
			{
				if (_SchemaMinorVersion != value)
				{
					SendPropertyChanging();
					_SchemaMinorVersion = value;
					SendPropertyChanged("SchemaMinorVersion");
					(this as IEntityServices).ForceDetectChanges();
				}
			}
		}

        private DateTime _DateCreated;
        [Mapped]
        [Column("DateCreated", TypeName = "datetime")]
		public DateTime DateCreated
		{
			get { return _DateCreated; }
			set
			{
				if (_DateCreated != value)
				{
                    // Rejects dates outside what SqlDateTime can represent, which is the range of
                    // the datetime column type named above. The check sits inside the inequality
                    // test, so reassigning the stored value never throws. That holds even for the
                    // default DateTime.MinValue, which lies below the range.
                    if (value < System.Data.SqlTypes.SqlDateTime.MinValue.Value || value > System.Data.SqlTypes.SqlDateTime.MaxValue.Value)
			        {
						// Throwing here, before SendPropertyChanging, leaves the field unchanged
						// and raises no events for a rejected date.
						throw new HuxleyDataException(ExceptionCodes.InvalidData, "Invalid Date", value);
                    }
                    SendPropertyChanging();
					_DateCreated = value;
					SendPropertyChanged("DateCreated");
					(this as IEntityServices).ForceDetectChanges();
				}
			}
		}

        private string _ProductVersion;
        [Mapped]
        [Column("ProductVersion")]
        [StringLength(255)]
		public string ProductVersion
		{
			get { return _ProductVersion; }
			set
			{
				// StringLength(255) is metadata only; this setter stores a string of any length.
				if (_ProductVersion != value)
				{
					SendPropertyChanging();
					_ProductVersion = value;
					SendPropertyChanged("ProductVersion");
					(this as IEntityServices).ForceDetectChanges();
				}
			}
		}

        private Nullable<int> _FeatureSetMask;
        [Mapped]
        [Column("FeatureSetMask")]
		public Nullable<int> FeatureSetMask
		{
			get { return _FeatureSetMask; }
			set
			{
				// The lifted comparison treats null and 0 as different values, so switching
				// between them raises events.
				if (_FeatureSetMask != value)
				{
					SendPropertyChanging();
					_FeatureSetMask = value;
					SendPropertyChanged("FeatureSetMask");
					(this as IEntityServices).ForceDetectChanges();
				}
			}
		}

		#endregion




		#region Foreign Keys
		#endregion

		#region Navigation Properties
		#endregion
		#region Explicit Interface Implementations

        
        [NonSerialized] protected ILazyLoader _LazyLoader;
        [NonSerialized] protected ILoadInvoker _LoadInvoker;
        [NonSerialized] protected IForceDetectChanges _ForceDetectChanges;
        void IEntityServices.SetServices(Func<ILazyLoader> lazyLoader, Func<ILoadInvoker> loadInvoker, Func<IForceDetectChanges> forceDetectChanges)
        {
            // Fills only empty fields, so constructor-supplied services survive and a factory is
            // called only when its field is null.
            if (_LazyLoader == null) { _LazyLoader = lazyLoader(); }
            if (_LoadInvoker == null) { _LoadInvoker = loadInvoker(); }
            if (_ForceDetectChanges == null) { _ForceDetectChanges = forceDetectChanges(); }
        }

        void IEntityServices.ClearServices()
        {
            _LazyLoader = null;
            _LoadInvoker = null;
            _ForceDetectChanges = null;
        }

        void IEntityServices.ForceDetectChanges()
        {
            if (_ForceDetectChanges != null) { _ForceDetectChanges.ForceDetectChanges(); }
        }

        void IEntityServices.ResetEntityId()
        {
            // Sets the key field directly, with no property events and no change detection.
            _RecordID = 0;
        }
        #endregion

		#region Utility
        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		#endregion
    }
}
#pragma warning restore 1591
