/*
 * Maps one row of the AccountRegister table as an Entity Framework Core entity: for a year and
 * month it holds Activity, Adjustment, Activity13Period and Adjustment13Period amounts, an
 * optional unit count, an optional UID and a LastModified time, tied to one PFAccount. It follows
 * the same pattern as PFAccountBudget: each setter that sees a new value validates where needed,
 * raises PropertyChanging, stores, raises PropertyChanged and asks the optional
 * IForceDetectChanges service to run. The services sit in non-serialized fields set by the
 * lazy-loading constructor or by IEntityServices.SetServices and dropped by ClearServices. The
 * Account navigation loads through ILazyLoader on read and, on write, moves this row between
 * accounts' AccountRegister collections and copies the new account's RealId into AccountId.
 */
namespace VALNEVIK.Huxley.Presentation.Flat.Entities.EF {
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Data.SqlTypes;
    using VALNEVIK.Huxley.API;
    using VALNEVIK.Huxley.Utilities.Context;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;

    [Serializable]
    [Table("AccountRegister")]
    public class PFAccountRegister : IEFFlatPresentationEntity, IEntity, INotifyPropertyChanging, INotifyPropertyChanged, IEntityServices
    {
        /// <summary>
        /// Reads the key field without going through RecordID, so it raises no events; a navigation
        /// setter reads this member on the entity it is given to fill its foreign key.
        /// </summary>
        int IEntityServices.RealId
        {
            get { return _RecordID; }
        }

        #region "Construction"

        /// <summary>
        /// Shared by every PropertyChanging raise; the empty property name tells listeners that
        /// something on this entity is about to change, not which property.
        /// </summary>
        static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

        /// <summary>
        /// Handler delegates are kept out of serialization, so a deserialized entity has no
        /// subscribers.
        /// </summary>
        [field: NonSerialized]
        public event PropertyChangingEventHandler PropertyChanging;
        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// _Account would be null anyway as a field default.
        /// </summary>
        public PFAccountRegister()
        {
            _Account = null;
        }

        /// <summary>
        /// EF Core can supply its ILazyLoader through this constructor; the default constructor
        /// runs first, and _ForceDetectChanges is left for SetServices.
        /// </summary>
        public PFAccountRegister(Microsoft.EntityFrameworkCore.Infrastructure.ILazyLoader lazyLoader, ILoadInvoker loadInvoker) : this()
        {
            this._LazyLoader = lazyLoader;
            this._LoadInvoker = loadInvoker;
        }

        /// <summary>
        /// Each factory runs only when its slot is still null, so services already present, from
        /// the constructor or an earlier call, are never replaced.
        /// </summary>
        void IEntityServices.SetServices(Func<Microsoft.EntityFrameworkCore.Infrastructure.ILazyLoader> lazyLoader, Func<ILoadInvoker> loadInvoker, Func<IForceDetectChanges> forceDetectChanges)
        {
            if (_LazyLoader == null) _LazyLoader = lazyLoader();
            if (_LoadInvoker == null) _LoadInvoker = loadInvoker();
            if (_ForceDetectChanges == null) _ForceDetectChanges = forceDetectChanges();
        }

        /// <summary>
        /// With the services gone, Account reads load nothing and ForceDetectChanges becomes a
        /// no-op.
        /// </summary>
        void IEntityServices.ClearServices()
        {
            _LazyLoader = null;
            _LoadInvoker = null;
            _ForceDetectChanges = null;
        }

        void IEntityServices.ForceDetectChanges()
        {
            if (_ForceDetectChanges != null) _ForceDetectChanges.ForceDetectChanges();
        }

        /// <summary>
        /// Bypasses the RecordID setter, so the key drops to 0 without events or
        /// ForceDetectChanges.
        /// </summary>
        void IEntityServices.ResetEntityId()
        {
            _RecordID = 0;
        }

        #endregion

        #region "Properties"

        private int _RecordID;
        private byte[] _ChangeCtr;
        private int _Year;
        private int _Month;
        private decimal _Activity;
        private decimal _Adjustment;
        private decimal _Activity13Period;
        private decimal _Adjustment13Period;
        private Guid? _UID;
        private DateTime _LastModified;
        private decimal? _UnitCount;
        private int _AccountId;
        private PFAccount _Account;

        /// <summary>
        /// Not serialized; after deserialization these stay null until SetServices is called.
        /// </summary>
        [NonSerialized]
        protected Microsoft.EntityFrameworkCore.Infrastructure.ILazyLoader _LazyLoader;
        [NonSerialized]
        protected ILoadInvoker _LoadInvoker;
        [NonSerialized]
        protected IForceDetectChanges _ForceDetectChanges;

        [Mapped]
        [System.Diagnostics.CodeAnalysis.SuppressMessage(
			"Microsoft.Usage", 
			"CA2214:DoNotCallOverridableMethodsInConstructors")]
        [Key]
        [Column("RecordID")]
        public int RecordID
        {
            get
            {
                return _RecordID;
            }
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

        /// <summary>
        /// The row-version token EF Core uses for optimistic concurrency checks on update.
        /// </summary>
        [Mapped]
        [System.Diagnostics.CodeAnalysis.SuppressMessage(
			"Microsoft.Usage", 
			"CA2214:DoNotCallOverridableMethodsInConstructors")]
        [Timestamp]
        [Column("ChangeCtr")]
        public byte[] ChangeCtr
        {
            get
            {
                return _ChangeCtr;
            }
            set
            {
                // Reference comparison on byte[]: a fresh array with equal bytes counts as a
                // change, while edits inside the current array raise nothing.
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
        [System.Diagnostics.CodeAnalysis.SuppressMessage(
			"Microsoft.Usage", 
			"CA2214:DoNotCallOverridableMethodsInConstructors")]
        [Column("Year")]
        public int Year
        {
            get
            {
                return _Year;
            }
            set
            {
                if (_Year != value)
                {
                    SendPropertyChanging();
                    _Year = value;
                    SendPropertyChanged("Year");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        [Mapped]
        [System.Diagnostics.CodeAnalysis.SuppressMessage(
			"Microsoft.Usage", 
			"CA2214:DoNotCallOverridableMethodsInConstructors")]
        [Column("Month")]
        public int Month
        {
            get
            {
                return _Month;
            }
            set
            {
                if (_Month != value)
                {
                    SendPropertyChanging();
                    _Month = value;
                    SendPropertyChanged("Month");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        [Mapped]
        [System.Diagnostics.CodeAnalysis.SuppressMessage(
			"Microsoft.Usage", 
			"CA2214:DoNotCallOverridableMethodsInConstructors")]
        [Column("Activity")]
        public decimal Activity
        {
            get
            {
                return _Activity;
            }
            set
            {
                if (_Activity != value)
                {
                    try
                    {
                        // Range check only, the converted value is thrown away and _Activity keeps
                        // the value as given. With precision 19 and scale 6, 9999999999999 (13
                        // digits) passes while 10000000000000 (14 digits) makes the conversion
                        // throw.
                        SqlDecimal.ConvertToPrecScale(new SqlDecimal(value), 19, 6);
                    }
                    catch (Exception ex)
                    {
                        // Wrapped as HuxleyDataException with the conversion error inside, raised
                        // before any event, so _Activity stays as it was.
                        throw new HuxleyDataException(ExceptionCodes.MiscellaneousExceptionCode, ex);
                    }
                    SendPropertyChanging();
                    _Activity = value;
                    SendPropertyChanged("Activity");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        [Mapped]
        [System.Diagnostics.CodeAnalysis.SuppressMessage(
			"Microsoft.Usage", 
			"CA2214:DoNotCallOverridableMethodsInConstructors")]
        [Column("Adjustment")]
        public decimal Adjustment
        {
            get
            {
                return _Adjustment;
            }
            set
            {
                if (_Adjustment != value)
                {
                    try
                    {
                        // Same 19/6 range check as Activity, run before any event so a rejected
                        // value leaves _Adjustment unchanged.
                        SqlDecimal.ConvertToPrecScale(new SqlDecimal(value), 19, 6);
                    }
                    catch (Exception ex)
                    {
                        throw new HuxleyDataException(ExceptionCodes.MiscellaneousExceptionCode, ex);
                    }
                    SendPropertyChanging();
                    _Adjustment = value;
                    SendPropertyChanged("Adjustment");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        [Mapped]
        [System.Diagnostics.CodeAnalysis.SuppressMessage(
			"Microsoft.Usage", 
			"CA2214:DoNotCallOverridableMethodsInConstructors")]
        [Column("Activity13Period")]
        public decimal Activity13Period
        {
            get
            {
                return _Activity13Period;
            }
            set
            {
                if (_Activity13Period != value)
                {
                    try
                    {
                        // Same range check, with the same discarded result and the same wrapping
                        // on failure.
                        SqlDecimal.ConvertToPrecScale(new SqlDecimal(value), 19, 6);
                    }
                    catch (Exception ex)
                    {
                        throw new HuxleyDataException(ExceptionCodes.MiscellaneousExceptionCode, ex);
                    }
                    SendPropertyChanging();
                    _Activity13Period = value;
                    SendPropertyChanged("Activity13Period");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        [Mapped]
        [System.Diagnostics.CodeAnalysis.SuppressMessage(
			"Microsoft.Usage", 
			"CA2214:DoNotCallOverridableMethodsInConstructors")]
        [Column("Adjustment13Period")]
        public decimal Adjustment13Period
        {
            get
            {
                return _Adjustment13Period;
            }
            set
            {
                if (_Adjustment13Period != value)
                {
                    try
                    {
                        // Same range check again; a value with more than 13 integer digits never
                        // reaches the field.
                        SqlDecimal.ConvertToPrecScale(new SqlDecimal(value), 19, 6);
                    }
                    catch (Exception ex)
                    {
                        throw new HuxleyDataException(ExceptionCodes.MiscellaneousExceptionCode, ex);
                    }
                    SendPropertyChanging();
                    _Adjustment13Period = value;
                    SendPropertyChanged("Adjustment13Period");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        [Mapped]
        [System.Diagnostics.CodeAnalysis.SuppressMessage(
			"Microsoft.Usage", 
			"CA2214:DoNotCallOverridableMethodsInConstructors")]
        [Column("UID")]
        public Guid? UID
        {
            get
            {
                return _UID;
            }
            set
            {
                // Lifted comparison on Guid?: null to null is no change, while null to any Guid,
                // or the reverse, is one.
                if (_UID != value)
                {
                    SendPropertyChanging();
                    _UID = value;
                    SendPropertyChanged("UID");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        /// <summary>
        /// Stored as SQL datetime, whose range is the one SqlDateTime mirrors and the setter
        /// enforces.
        /// </summary>
        [Mapped]
        [System.Diagnostics.CodeAnalysis.SuppressMessage(
			"Microsoft.Usage", 
			"CA2214:DoNotCallOverridableMethodsInConstructors")]
        [Column("LastModified", TypeName = "datetime")]
        public DateTime LastModified
        {
            get
            {
                return _LastModified;
            }
            set
            {
                if (_LastModified != value)
                {
                    // Values outside SqlDateTime's range, such as DateTime.MinValue, are rejected
                    // before any event with the message Invalid Date and the rejected value. A new
                    // entity starts at default(DateTime), which is below that range; assigning
                    // default(DateTime) again is not rejected because the equality test returns
                    // first.
                    if (value < (DateTime)SqlDateTime.MinValue || value > (DateTime)SqlDateTime.MaxValue)
                    {
                        throw new HuxleyDataException(ExceptionCodes.MiscellaneousExceptionCode, "Invalid Date", value);
                    }

                    SendPropertyChanging();
                    _LastModified = value;
                    SendPropertyChanged("LastModified");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        [Mapped]
        [System.Diagnostics.CodeAnalysis.SuppressMessage(
			"Microsoft.Usage", 
			"CA2214:DoNotCallOverridableMethodsInConstructors")]
        [Column("UnitCount")]
        public decimal? UnitCount
        {
            get
            {
                return _UnitCount;
            }
            set
            {
                // Lifted comparison on decimal?: null and 0 are different, so changing between
                // them raises events.
                if (_UnitCount != value)
                {
                    // Null skips the range check and is stored as is; any other value must fit the
                    // same 19/6 range as the amounts.
                    if (value != null)
                    {
                        try
                        {
                            SqlDecimal.ConvertToPrecScale(new SqlDecimal(value.Value), 19, 6);
                        }
                        catch (Exception ex)
                        {
                            throw new HuxleyDataException(ExceptionCodes.MiscellaneousExceptionCode, ex);
                        }
                    }
                    SendPropertyChanging();
                    _UnitCount = value;
                    SendPropertyChanged("UnitCount");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        [Mapped]
        [System.Diagnostics.CodeAnalysis.SuppressMessage(
			"Microsoft.Usage", 
			"CA2214:DoNotCallOverridableMethodsInConstructors")]
        [Column("AccountId")]
        public int AccountId
        {
            get
            {
                return _AccountId;
            }
            set
            {
                // Changes only the key; _Account keeps whatever entity it held, so the two can
                // disagree until Account is assigned.
                if (_AccountId != value)
                {
                    SendPropertyChanging();
                    _AccountId = value;
                    SendPropertyChanged("AccountId");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        [Mapped]
        [System.Diagnostics.CodeAnalysis.SuppressMessage(
			"Microsoft.Usage", 
			"CA2214:DoNotCallOverridableMethodsInConstructors")]
        public PFAccount Account
        {
            get
            {
                // Each read asks the lazy loader for the navigation, then hands _Account, possibly
                // null, to the load invoker before returning it.
                if (_LazyLoader != null) _LazyLoader.Load(this, "Account");
                if (_LoadInvoker != null) _LoadInvoker.Invoke(_Account);
                return _Account;
            }
            set
            {
                // Only a different reference counts as a change; reassigning the same PFAccount
                // does nothing.
                var previous = _Account;
                if (!ReferenceEquals(previous, value))
                {
                    SendPropertyChanging();
                    if (previous != null)
                    {
                        // Nulling the field first means that if removal from the old account's
                        // AccountRegister sets this entity's Account to null, that nested set
                        // finds nothing to change and returns.
                        _Account = null;
                        previous.AccountRegister.Remove(this);
                    }
                    _Account = value;
                    if (value != null)
                    {
                        // This row joins the new account's collection and AccountId follows that
                        // account's RealId, e.g. 7 for an account with RecordID 7, or 0 for one
                        // not yet saved.
                        value.AccountRegister.Add(this);
                        _AccountId = ((IEntityServices)value).RealId;
                    }
                    else
                    {
                        // Detaching from every account leaves AccountId at 0.
                        _AccountId = default(int);
                    }
                    SendPropertyChanged("Account");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        #endregion

        #region "Property Event Handlers"

        /// <summary>
        /// Called by every setter before its field changes; virtual, so a subclass can alter how
        /// the notification goes out.
        /// </summary>
        protected virtual void SendPropertyChanging()
        {
            if ((PropertyChanging != null))
            {
                PropertyChanging(this, emptyChangingEventArgs);
            }
        }
        
        /// <summary>
        /// Builds a new PropertyChangedEventArgs for each raise, naming the property whose value
        /// was just stored.
        /// </summary>
        protected virtual void SendPropertyChanged(string propertyName)
        {
            if ((PropertyChanged != null))
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        #endregion

    }
}
