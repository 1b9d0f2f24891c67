/*
 * Maps one row of the TaxTableData table for Entity Framework Core and reports each real change of
 * a column value. Each property setter ignores an assignment equal to the current value. Otherwise
 * it raises PropertyChanging, stores the value, raises PropertyChanged with the property name, and
 * then asks the injected change-detection service, if one is set, to run. The three services
 * arrive through the constructor or SetServices, are dropped by ClearServices, and are not
 * serialized with the entity.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.SqlTypes;
using System.Diagnostics.CodeAnalysis;
using Microsoft.EntityFrameworkCore.Infrastructure;
using VALNEVIK.Huxley.API;
using VALNEVIK.Huxley.Utilities.Context;

namespace VALNEVIK.Huxley.Presentation.Flat.Entities.EF
{
    [Serializable]
    [Table("TaxTableData")]
    [SuppressMessage("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling")]
    public class PFTaxTableData : IEFFlatPresentationEntity
    {
        /// <summary>
        /// Backing field for the key; RealId and ResetEntityId read and write it directly,
        /// bypassing the setter and its notifications.
        /// </summary>
        private int _RecordId;
        /// <summary>
        /// Concurrency token; the setter compares arrays by reference, so a new array holding the
        /// same bytes still counts as a change.
        /// </summary>
        private Byte[] _ChangeCtr;
        private Int32 _MinProductMajorVersion;
        private Int32 _MinProductMinorVersion;
        private Int32 _FormatVersion;
        private DateTime _RevisionDate;
        private Int32 _DataVersion;
        private String _Data;

        /// <summary>
        /// These services are excluded from serialization, so a deserialized instance has none
        /// until SetServices supplies them.
        /// </summary>
        [NonSerialized]
        protected ILazyLoader _LazyLoader;
        [NonSerialized]
        protected ILoadInvoker _LoadInvoker;
        [NonSerialized]
        protected IForceDetectChanges _ForceDetectChanges;

        public PFTaxTableData()
        {}

        /// <summary>
        /// Leaves _ForceDetectChanges null, so until SetServices runs, setters raise events but
        /// trigger no change detection.
        /// </summary>
        public PFTaxTableData(ILazyLoader lazyLoader, ILoadInvoker loadInvoker)
            : this()
        {
            _LazyLoader = lazyLoader;
            _LoadInvoker = loadInvoker;
        }

        [Mapped]
        [Key]
        [Column("RecordId")]
        public Int32 RecordId
        {
            get { return _RecordId; }
            set
            {
                // An equal assignment returns here with no events and no change detection; every
                // setter below follows the same pattern.
                if (_RecordId != value)
                {
                    SendPropertyChanging();
                    _RecordId = value;
                    SendPropertyChanged("RecordId");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        [Mapped]
        [Timestamp]
        [Column("ChangeCtr")]
        public Byte[] ChangeCtr
        {
            get { return _ChangeCtr; }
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

        [Mapped]
        [Column("MinProductMajorVersion")]
        public Int32 MinProductMajorVersion
        {
            get { return _MinProductMajorVersion; }
            set
            {
                if (_MinProductMajorVersion != value)
	            {
                    SendPropertyChanging();
                    _MinProductMajorVersion = value;
                    SendPropertyChanged("MinProductMajorVersion");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        [Mapped]
        [Column("MinProductMinorVersion")]
        public Int32 MinProductMinorVersion
        {
            get { return _MinProductMinorVersion; }
            set
            {
                if (_MinProductMinorVersion != value)
	            {
                    SendPropertyChanging();
                    _MinProductMinorVersion = value;
                    SendPropertyChanged("MinProductMinorVersion");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        [Mapped]
        [Column("FormatVersion")]
        public Int32 FormatVersion
        {
            get { return _FormatVersion; }
            set
            {
                if (_FormatVersion != value)
	            {
                    SendPropertyChanging();
                    _FormatVersion = value;
                    SendPropertyChanged("FormatVersion");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        [Mapped]
        [Column("RevisionDate", TypeName = "datetime")]
        public DateTime RevisionDate
        {
            get { return _RevisionDate; }
            set
            {
                if (_RevisionDate != value)
	            {
                    // SqlDateTime spans a narrower range than DateTime: DateTime.MinValue (year 1)
                    // is below SqlDateTime.MinValue, so it throws here before any event fires, and
                    // the field keeps its old value.
                    if ((value < (DateTime)SqlDateTime.MinValue) || (value > (DateTime)SqlDateTime.MaxValue))
                    {
                        throw new HuxleyDataException(ExceptionCodes.D_10012, "Invalid Date", value);
                    }
                    SendPropertyChanging();
                    _RevisionDate = value;
                    SendPropertyChanged("RevisionDate");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        [Mapped]
        [Column("DataVersion")]
        public Int32 DataVersion
        {
            get { return _DataVersion; }
            set
            {
                if (_DataVersion != value)
	            {
                    SendPropertyChanging();
                    _DataVersion = value;
                    SendPropertyChanged("DataVersion");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        [Mapped]
        [Column("Data")]
        public String Data
        {
            get { return _Data; }
            set
            {
                if (_Data != value)
	            {
                    SendPropertyChanging();
                    _Data = value;
                    SendPropertyChanged("Data");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        /// <summary>
        /// The identity reported through IEntityServices is the RecordId backing field.
        /// </summary>
        int IEntityServices.RealId
        {
            get { return _RecordId; }
        }
#pragma warning disable 0067
        /// <summary>
        /// Event handlers are not serialized along with the entity.
        /// </summary>
        [field: NonSerialized]
        public event PropertyChangingEventHandler PropertyChanging;
        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;
#pragma warning restore 0067
        /// <summary>
        /// Always passes the shared empty-name arguments, so PropertyChanging listeners are not
        /// told which property is about to change.
        /// </summary>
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

        /// <summary>
        /// Fills only the services that are still null, so services given to the constructor or set
        /// by an earlier call are kept; each factory is invoked only when its slot is empty.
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
        /// After this, setters no longer trigger change detection, and a later SetServices call can
        /// install new services.
        /// </summary>
        void IEntityServices.ClearServices()
        {
            _LazyLoader = null;
            _LoadInvoker = null;
            _ForceDetectChanges = null;
        }

        /// <summary>
        /// Does nothing when no service is set, so setters still work on an entity that has no
        /// services.
        /// </summary>
        void IEntityServices.ForceDetectChanges()
        {
            if (_ForceDetectChanges != null)
            {
                _ForceDetectChanges.ForceDetectChanges();
            }
        }

        /// <summary>
        /// Writes the field directly, so no change events are raised and no change detection runs.
        /// </summary>
        void IEntityServices.ResetEntityId()
        {
            _RecordId = 0;
        }
        
        /// <summary>
        /// One shared instance with an empty property name, reused by every PropertyChanging call.
        /// </summary>
        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
    }
}
