/*
 * Represents one row of the CompanyProperty table as an entity with a Name, an integer Type and
 * several nullable typed value columns. Every mapped setter takes the same path. If the value is
 * unchanged it returns. Otherwise it raises PropertyChanging, stores the value, raises
 * PropertyChanged with the property name, and asks the injected change detector to run. The
 * loader, invoker and change-detection services sit in non-serialized fields. The constructor or
 * SetServices fills them and ClearServices drops them; while no detector is set, setters only
 * raise events.
 */
namespace VALNEVIK.Huxley.Presentation.Flat.Entities.EF
{
    using System;
    using System.ComponentModel;
	using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    using Microsoft.EntityFrameworkCore.Infrastructure;
    using System.Data.SqlTypes;
    using VALNEVIK.Huxley.Utilities.Context;

    [Serializable]
    [Table("CompanyProperty")]
    public class PFCompanyProperty : IEFFlatPresentationEntity, IEntityServices
    {
        private int _RecordID;
        /// <summary>
        /// This is the key column. Assigning a different value runs the full notification path,
        /// while ResetEntityId is the one shown member that changes it silently.
        /// </summary>
        [Mapped, Key, Column("RecordID")]
        public int RecordID
        {
            get => _RecordID;
            set
            {
                if (_RecordID != value)
                {
                    // PropertyChanging fires before the field is written, so handlers can still
                    // read the old value. The detector call comes last so that it sees the new
                    // value.
                    SendPropertyChanging();
                    _RecordID = value;
                    SendPropertyChanged("RecordID");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        private byte[] _ChangeCtr;
        /// <summary>
        /// Timestamp marks this column as the row-version concurrency token for EF Core. The setter
        /// compares array references, so assigning a new array with identical bytes still raises
        /// both events and requests detection.
        /// </summary>
        [Mapped, Timestamp, Column("ChangeCtr")]
        public byte[] ChangeCtr
        {
            get => _ChangeCtr;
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

        private int _Type;
        [Mapped, Column("Type")]
        public int Type
        {
            get => _Type;
            set
            {
                if (_Type != value)
                {
                    SendPropertyChanging();
                    _Type = value;
                    SendPropertyChanged("Type");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        private string _Name;
        /// <summary>
        /// StringLength(255) is mapping metadata only; the setter itself neither truncates nor
        /// rejects longer strings.
        /// </summary>
        [Mapped, StringLength(255), Column("Name")]
        public string Name
        {
            get => _Name;
            set
            {
                if (_Name != value)
                {
                    SendPropertyChanging();
                    _Name = value;
                    SendPropertyChanged("Name");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        private long? _ValueLong;
        /// <summary>
        /// Each Value column is nullable and is set independently of the others. The setter uses
        /// lifted comparison, so going from null to 0 counts as a change because null != 0 is true.
        /// </summary>
        [Mapped, Column("ValueLong")]
        public long? ValueLong
        {
            get => _ValueLong;
            set
            {
                if (_ValueLong != value)
                {
                    SendPropertyChanging();
                    _ValueLong = value;
                    SendPropertyChanged("ValueLong");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        private bool? _ValueBool;
        [Mapped, Column("ValueBool")]
        public bool? ValueBool
        {
            get => _ValueBool;
            set
            {
                if (_ValueBool != value)
                {
                    SendPropertyChanging();
                    _ValueBool = value;
                    SendPropertyChanged("ValueBool");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        private DateTime? _ValueDateTime;
        /// <summary>
        /// The column is stored as SQL Server datetime, whose range is narrower than that of
        /// DateTime.
        /// </summary>
        [Mapped, Column("ValueDateTime", TypeName = "datetime")]
        public DateTime? ValueDateTime
        {
            get => _ValueDateTime;
            set
            {
                if (_ValueDateTime != value)
                {
                    // Null skips the range check. A non-null value outside SqlDateTime's range,
                    // such as DateTime.MinValue, throws HuxleyDataException before any event
                    // fires, which leaves the field and listeners untouched.
                    if (value != null)
						if (value.Value < (DateTime)SqlDateTime.MinValue || value.Value > (DateTime)SqlDateTime.MaxValue)
							throw new VALNEVIK.Huxley.API.HuxleyDataException(VALNEVIK.Huxley.API.ExceptionCodes.HuxleyDataExceptionInvalidSpecialDate, "Invalid Date", value);
					SendPropertyChanging();
                    _ValueDateTime = value;
                    SendPropertyChanged("ValueDateTime");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        private double? _ValueFloat;
        [Mapped, Column("ValueFloat")]
        public double? ValueFloat
        {
            get => _ValueFloat;
            set
            {
                if (_ValueFloat != value)
                {
                    SendPropertyChanging();
                    _ValueFloat = value;
                    SendPropertyChanged("ValueFloat");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        private int? _ValueInt;
        [Mapped, Column("ValueInt")]
        public int? ValueInt
        {
            get => _ValueInt;
            set
            {
                if (_ValueInt != value)
                {
                    SendPropertyChanging();
                    _ValueInt = value;
                    SendPropertyChanged("ValueInt");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        private string _ValueString;
        [Mapped, StringLength(255), Column("ValueString")]
        public string ValueString
        {
            get => _ValueString;
            set
            {
                if (_ValueString != value)
                {
                    SendPropertyChanging();
                    _ValueString = value;
                    SendPropertyChanged("ValueString");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

		/// <summary>
		/// These service fields are excluded from serialization. After deserialization they stay
		/// null until SetServices runs, and until then ForceDetectChanges does nothing.
		/// </summary>
		[NonSerialized]
		protected ILazyLoader _LazyLoader;

		[NonSerialized]
		protected ILoadInvoker _LoadInvoker;

		[NonSerialized]
		protected IForceDetectChanges _ForceDetectChanges;

		/// <summary>
		/// Gives the services interface the key by reading the backing field directly, without
		/// going through the property.
		/// </summary>
		int IEntityServices.RealId { get => _RecordID; }

		/// <summary>
		/// The field: target puts NonSerialized on the delegate field behind each event, so
		/// subscribers are not serialized along with the entity.
		/// </summary>
		[field: NonSerialized]
		public event PropertyChangingEventHandler PropertyChanging;
		[field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Passes one shared argument object whose property name is empty. Changing listeners
        /// therefore learn that something will change but not which property.
        /// </summary>
        protected virtual void SendPropertyChanging()
        {
            if (PropertyChanging != null)
                PropertyChanging(this, emptyChangingEventArgs);
        }

        protected virtual void SendPropertyChanged(String propertyName)
        {
            if (PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }

        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

		public PFCompanyProperty()
		{
		}

		/// <summary>
		/// Stores the loader and invoker but leaves the change detector null, so setters do not
		/// request detection until SetServices supplies one.
		/// </summary>
		public PFCompanyProperty(ILazyLoader lazyLoader, ILoadInvoker loadInvoker)
		: this()
		{
			_LazyLoader = lazyLoader;
			_LoadInvoker = loadInvoker;
		}
		/// <summary>
		/// Fills only the services that are still null and calls each factory only in that case.
		/// Services already set, for example by the constructor, are kept.
		/// </summary>
		void IEntityServices.SetServices(Func<ILazyLoader> lazyLoader, Func<ILoadInvoker> loadInvoker, Func<IForceDetectChanges> forceDetectChanges)
		{
			if (_LazyLoader == null)
				_LazyLoader = lazyLoader();
			if (_LoadInvoker == null)
				_LoadInvoker = loadInvoker();
			if (_ForceDetectChanges == null)
				_ForceDetectChanges = forceDetectChanges();
		}
		/// <summary>
		/// After this call the setters still raise both events but no longer trigger change
		/// detection.
		/// </summary>
		void IEntityServices.ClearServices()
		{
			_LazyLoader = null;
			_LoadInvoker = null;
			_ForceDetectChanges = null;
		}
		void IEntityServices.ForceDetectChanges()
		{
			if (_ForceDetectChanges != null)
				_ForceDetectChanges.ForceDetectChanges();
		}
		/// <summary>
		/// Writes the field directly, so no events fire and detection is not requested; RealId then
		/// returns 0.
		/// </summary>
		void IEntityServices.ResetEntityId()
		{
			_RecordID = 0;
		}
	}
}
