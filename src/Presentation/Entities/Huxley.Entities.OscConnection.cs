/*
 * Maps four database tables, OscConfigSetting, OscConnectionLog, OscKeyStore and OscMessage, to
 * LINQ to SQL entity classes that all follow one pattern. Each class keeps its column values in
 * private fields named by the Storage setting of its Column attributes. LINQ to SQL reads and
 * writes those fields directly when it loads or saves rows, so it bypasses the setters. A setter
 * that receives a different value raises PropertyChanging, stores the value, then raises
 * PropertyChanged, which lets a change tracker record the original state before the edit. Every
 * table has a database-generated identity key and a rowversion column for optimistic concurrency.
 * The date and decimal setters reject values that the SQL column types cannot hold.
 */
using System;
using System.ComponentModel;
using VALNEVIK.Huxley.API;
using System.Data.Linq;
using System.Data.Linq.Mapping;

namespace VALNEVIK.Huxley.Presentation.Entities
{
    /// <summary>
    /// Represents a row of the OscConfigSetting table.
    /// </summary>
    [Serializable()]
    [Table(Name="OscConfigSetting")]
    public partial class POscConfigSetting : INotifyPropertyChanging, INotifyPropertyChanged
    {
        /// <summary>
        /// One shared instance serves every PropertyChanging call in this class. The empty name
        /// only says that some property is about to change, so no new object is needed per
        /// assignment.
        /// </summary>
        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
        private int _RecordID;
        private Binary _ChangeCtr;
        private string _Name;
        private string _Version;
        private string _ConfigData;

        public POscConfigSetting()
        {
        }

        /// <summary>
        /// Identity primary key filled by the database. IsDbGenerated keeps it out of INSERT
        /// statements, and AutoSync.OnInsert copies the generated number back into _RecordID after
        /// the insert. A new object therefore holds 0 here until it is submitted, unless a caller
        /// assigns a value.
        /// </summary>
        [Column(AutoSync = AutoSync.OnInsert, DbType = "Int NOT NULL IDENTITY", IsPrimaryKey = true, IsDbGenerated = true, UpdateCheck = UpdateCheck.Never, Storage = "_RecordID")]
        public int RecordID
        {
            get { return this._RecordID; }
            set
            {
                // Assigning the value the property already holds returns without raising either
                // event.
                if ((this._RecordID != value))
                {
                    this.SendPropertyChanging();
                    this._RecordID = value;
                    this.SendPropertyChanged("RecordID");
                }
            }
        }

        /// <summary>
        /// Row version that the database changes on every insert and update; AutoSync.Always
        /// reloads it after both. Because IsVersion is set and every other column says
        /// UpdateCheck.Never, LINQ to SQL compares only this value when it updates or deletes. A
        /// row changed elsewhere since it was read then causes a change conflict instead of being
        /// silently overwritten.
        /// </summary>
        [Column(IsVersion = true, AutoSync = AutoSync.Always, DbType = "rowversion NOT NULL", IsDbGenerated = true, CanBeNull = false, UpdateCheck = UpdateCheck.Never, Storage = "_ChangeCtr")]
        public Binary ChangeCtr
        {
            get { return this._ChangeCtr; }
            set
            {
                if ((this._ChangeCtr != value))
                {
                    this.SendPropertyChanging();
                    this._ChangeCtr = value;
                    this.SendPropertyChanged("ChangeCtr");
                }
            }
        }

        /// <summary>
        /// The setter checks neither length nor null. The NVarChar(255) NOT NULL column enforces
        /// both only when the row is written.
        /// </summary>
        [Column(DbType = "NVarChar(255) NOT NULL", CanBeNull = false, UpdateCheck = UpdateCheck.Never, Storage = "_Name")]
        public string Name
        {
            get { return this._Name; }
            set
            {
                if ((this._Name != value))
                {
                    this.SendPropertyChanging();
                    this._Name = value;
                    this.SendPropertyChanged("Name");
                }
            }
        }

        /// <summary>
        /// Same rules as Name: up to 255 characters, not null, and enforced by the column rather
        /// than by this setter.
        /// </summary>
        [Column(DbType = "NVarChar(255) NOT NULL", CanBeNull = false, UpdateCheck = UpdateCheck.Never, Storage = "_Version")]
        public string Version
        {
            get { return this._Version; }
            set
            {
                if ((this._Version != value))
                {
                    this.SendPropertyChanging();
                    this._Version = value;
                    this.SendPropertyChanged("Version");
                }
            }
        }

        /// <summary>
        /// NText holds the configuration text without the 255-character limit that applies to Name
        /// and Version.
        /// </summary>
        [Column(DbType = "NText NOT NULL", CanBeNull = false, UpdateCheck = UpdateCheck.Never, Storage = "_ConfigData")]
        public string ConfigData
        {
            get { return this._ConfigData; }
            set
            {
                if ((this._ConfigData != value))
                {
                    this.SendPropertyChanging();
                    this._ConfigData = value;
                    this.SendPropertyChanged("ConfigData");
                }
            }
        }



        /// <summary>
        /// Event fields are excluded from serialization, so handlers such as a tracking context are
        /// not carried along. A deserialized copy starts with no handlers and raises nothing until
        /// one is attached again.
        /// </summary>
        [field: NonSerialized]
        public event PropertyChangingEventHandler PropertyChanging;
        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Called before a field is overwritten. It does nothing when no handler is attached. It is
        /// protected virtual so a partial or derived class can hook it.
        /// </summary>
        protected virtual void SendPropertyChanging()
        {
            if ((this.PropertyChanging != null))
            {
                this.PropertyChanging(this, emptyChangingEventArgs);
            }
        }

        /// <summary>
        /// Called after the field holds the new value. It names the property so that listeners can
        /// refresh only what changed, and it creates new event arguments on each call.
        /// </summary>
        protected virtual void SendPropertyChanged(String propertyName)
        {
            if ((this.PropertyChanged != null))
            {
                this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }

    /// <summary>
    /// Represents a row of the OscConnectionLog table.
    /// </summary>
    [Serializable()]
    [Table(Name="OscConnectionLog")]
    public partial class POscConnectionLog : INotifyPropertyChanging, INotifyPropertyChanged
    {
        /// <summary>
        /// Shared empty-name arguments for PropertyChanging, as in the other entity classes.
        /// </summary>
        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
        private int _RecordID;
        private Binary _ChangeCtr;
        private System.DateTime _LogTimestamp;
        private int _Duration;
        private string _Details;
        private string _Status;

        public POscConnectionLog()
        {
        }

        /// <summary>
        /// Identity key with the same insert-time read-back as the configuration row. It stays 0 on
        /// a new log entry until the entry is submitted.
        /// </summary>
        [Column(AutoSync = AutoSync.OnInsert, DbType = "Int NOT NULL IDENTITY", IsPrimaryKey = true, IsDbGenerated = true, UpdateCheck = UpdateCheck.Never, Storage = "_RecordID")]
        public int RecordID
        {
            get { return this._RecordID; }
            set
            {
                if ((this._RecordID != value))
                {
                    this.SendPropertyChanging();
                    this._RecordID = value;
                    this.SendPropertyChanged("RecordID");
                }
            }
        }

        /// <summary>
        /// Rowversion used as the sole concurrency check for log rows and reloaded after every
        /// insert and update.
        /// </summary>
        [Column(IsVersion = true, AutoSync = AutoSync.Always, DbType = "rowversion NOT NULL", IsDbGenerated = true, CanBeNull = false, UpdateCheck = UpdateCheck.Never, Storage = "_ChangeCtr")]
        public Binary ChangeCtr
        {
            get { return this._ChangeCtr; }
            set
            {
                if ((this._ChangeCtr != value))
                {
                    this.SendPropertyChanging();
                    this._ChangeCtr = value;
                    this.SendPropertyChanged("ChangeCtr");
                }
            }
        }

        /// <summary>
        /// DateTime is a value type, so this column needs no CanBeNull setting and can never be
        /// null.
        /// </summary>
        [Column(DbType = "DateTime NOT NULL", UpdateCheck = UpdateCheck.Never, Storage = "_LogTimestamp")]
        public System.DateTime LogTimestamp
        {
            get { return this._LogTimestamp; }
            set
            {
                if ((this._LogTimestamp != value))
                {
                    // DateTime covers years 1 to 9999, but SQL datetime holds only 1753-01-01
                    // through 9999-12-31 23:59:59.997. A value outside that range, such as
                    // default(DateTime) of 0001-01-01, throws here before any event fires, so the
                    // entity keeps its previous timestamp. The check runs only on assignment of a
                    // different value, and a new entity starts at 0001-01-01.
                    if (((value < System.Data.SqlTypes.SqlDateTime.MinValue.Value) 
                                || (value > System.Data.SqlTypes.SqlDateTime.MaxValue.Value)))
                    {
                        throw new HuxleyDataException(ExceptionCodes.TheEntityHasAnErrorPreventingDatabaseUpdate, "Invalid Date", value);
                    }
                    this.SendPropertyChanging();
                    this._LogTimestamp = value;
                    this.SendPropertyChanged("LogTimestamp");
                }
            }
        }

        /// <summary>
        /// Any int is accepted, including negative numbers; no range is enforced here.
        /// </summary>
        [Column(DbType = "Int NOT NULL", UpdateCheck = UpdateCheck.Never, Storage = "_Duration")]
        public int Duration
        {
            get { return this._Duration; }
            set
            {
                if ((this._Duration != value))
                {
                    this.SendPropertyChanging();
                    this._Duration = value;
                    this.SendPropertyChanged("Duration");
                }
            }
        }

        /// <summary>
        /// Details is NText NOT NULL, so it has no 255-character limit but cannot be null when
        /// written.
        /// </summary>
        [Column(DbType = "NText NOT NULL", CanBeNull = false, UpdateCheck = UpdateCheck.Never, Storage = "_Details")]
        public string Details
        {
            get { return this._Details; }
            set
            {
                if ((this._Details != value))
                {
                    this.SendPropertyChanging();
                    this._Details = value;
                    this.SendPropertyChanged("Details");
                }
            }
        }

        /// <summary>
        /// Unlike the other string columns in this file, Status has no NOT NULL in its DbType, so
        /// null is a valid stored value.
        /// </summary>
        [Column(DbType = "NVarChar(255)", UpdateCheck = UpdateCheck.Never, Storage = "_Status")]
        public string Status
        {
            get { return this._Status; }
            set
            {
                if ((this._Status != value))
                {
                    this.SendPropertyChanging();
                    this._Status = value;
                    this.SendPropertyChanged("Status");
                }
            }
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
    }

    /// <summary>
    /// Represents a row of the OscKeyStore table.
    /// </summary>
    [Serializable()]
    [Table(Name="OscKeyStore")]
    public partial class POscKeyStore : INotifyPropertyChanging, INotifyPropertyChanged
    {
        /// <summary>
        /// Shared empty-name arguments reused by every PropertyChanging call of this class.
        /// </summary>
        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
        private int _RecordID;
        private Binary _ChangeCtr;
        private Binary _Buffer;

        public POscKeyStore()
        {
        }

        /// <summary>
        /// Generated identity key, read back into _RecordID after insert.
        /// </summary>
        [Column(AutoSync = AutoSync.OnInsert, DbType = "Int NOT NULL IDENTITY", IsPrimaryKey = true, IsDbGenerated = true, UpdateCheck = UpdateCheck.Never, Storage = "_RecordID")]
        public int RecordID
        {
            get { return this._RecordID; }
            set
            {
                if ((this._RecordID != value))
                {
                    this.SendPropertyChanging();
                    this._RecordID = value;
                    this.SendPropertyChanged("RecordID");
                }
            }
        }

        /// <summary>
        /// Rowversion that alone detects conflicting updates to this row, because Buffer is marked
        /// UpdateCheck.Never.
        /// </summary>
        [Column(IsVersion = true, AutoSync = AutoSync.Always, DbType = "rowversion NOT NULL", IsDbGenerated = true, CanBeNull = false, UpdateCheck = UpdateCheck.Never, Storage = "_ChangeCtr")]
        public Binary ChangeCtr
        {
            get { return this._ChangeCtr; }
            set
            {
                if ((this._ChangeCtr != value))
                {
                    this.SendPropertyChanging();
                    this._ChangeCtr = value;
                    this.SendPropertyChanged("ChangeCtr");
                }
            }
        }

        /// <summary>
        /// The whole stored payload lives in one Image NOT NULL column. A Binary cannot be changed
        /// in place, so an update means assigning a new instance, which this setter compares with
        /// the current one before raising events.
        /// </summary>
        [Column(DbType = "Image NOT NULL", CanBeNull = false, UpdateCheck = UpdateCheck.Never, Storage = "_Buffer")]
        public Binary Buffer
        {
            get { return this._Buffer; }
            set
            {
                if ((this._Buffer != value))
                {
                    this.SendPropertyChanging();
                    this._Buffer = value;
                    this.SendPropertyChanged("Buffer");
                }
            }
        }



        /// <summary>
        /// Not serialized, so handlers are dropped when a copy of this row is serialized.
        /// </summary>
        [field: NonSerialized]
        public event PropertyChangingEventHandler PropertyChanging;
        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Does nothing when nothing is subscribed; otherwise it tells listeners a change is about
        /// to happen.
        /// </summary>
        protected virtual void SendPropertyChanging()
        {
            if ((this.PropertyChanging != null))
            {
                this.PropertyChanging(this, emptyChangingEventArgs);
            }
        }

        /// <summary>
        /// Reports which property changed, after the new value is stored.
        /// </summary>
        protected virtual void SendPropertyChanged(String propertyName)
        {
            if ((this.PropertyChanged != null))
            {
                this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }

    /// <summary>
    /// Represents a row of the OscMessage table.
    /// </summary>
    [Serializable()]
    [Table(Name="OscMessage")]
    public partial class POscMessage : INotifyPropertyChanging, INotifyPropertyChanged
    {
        /// <summary>
        /// Shared empty-name arguments reused by every PropertyChanging call in this class.
        /// </summary>
        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
        private int _RecordID;
        private Binary _ChangeCtr;
        private bool _IsVisible;
        private bool _IsOutbox;
        private int _Status;
        private int _Type;
        private System.DateTime _MessageTimestamp;
        private string _MessageGuid;
        private int _ReceivedSeqNumber;
        private int _SentSeqNumber;
        private decimal _Amount;
        private string _ReferenceNumber;
        private string _ReferenceText;
        private Binary _Contents;
        private int _UncompressedSize;
        private int _CompressedSize;

        public POscMessage()
        {
        }

        /// <summary>
        /// Identity key assigned by the database and copied back after insert. It is 0 before the
        /// row is submitted.
        /// </summary>
        [Column(AutoSync = AutoSync.OnInsert, DbType = "Int NOT NULL IDENTITY", IsPrimaryKey = true, IsDbGenerated = true, UpdateCheck = UpdateCheck.Never, Storage = "_RecordID")]
        public int RecordID
        {
            get { return this._RecordID; }
            set
            {
                if ((this._RecordID != value))
                {
                    this.SendPropertyChanging();
                    this._RecordID = value;
                    this.SendPropertyChanged("RecordID");
                }
            }
        }

        /// <summary>
        /// Rowversion that serves as the only concurrency check for message rows. All other columns
        /// are UpdateCheck.Never, so a conflict is detected from this value alone.
        /// </summary>
        [Column(IsVersion = true, AutoSync = AutoSync.Always, DbType = "rowversion NOT NULL", IsDbGenerated = true, CanBeNull = false, UpdateCheck = UpdateCheck.Never, Storage = "_ChangeCtr")]
        public Binary ChangeCtr
        {
            get { return this._ChangeCtr; }
            set
            {
                if ((this._ChangeCtr != value))
                {
                    this.SendPropertyChanging();
                    this._ChangeCtr = value;
                    this.SendPropertyChanged("ChangeCtr");
                }
            }
        }

        /// <summary>
        /// IsVisible and IsOutbox are Bit NOT NULL flags; each new message starts with both false.
        /// </summary>
        [Column(DbType = "Bit NOT NULL", UpdateCheck = UpdateCheck.Never, Storage = "_IsVisible")]
        public bool IsVisible
        {
            get { return this._IsVisible; }
            set
            {
                if ((this._IsVisible != value))
                {
                    this.SendPropertyChanging();
                    this._IsVisible = value;
                    this.SendPropertyChanged("IsVisible");
                }
            }
        }

        [Column(DbType = "Bit NOT NULL", UpdateCheck = UpdateCheck.Never, Storage = "_IsOutbox")]
        public bool IsOutbox
        {
            get { return this._IsOutbox; }
            set
            {
                if ((this._IsOutbox != value))
                {
                    this.SendPropertyChanging();
                    this._IsOutbox = value;
                    this.SendPropertyChanged("IsOutbox");
                }
            }
        }

        /// <summary>
        /// Status and Type are stored as raw integers. The setters accept any int, so which numbers
        /// mean something is decided by the code that reads them.
        /// </summary>
        [Column(DbType = "Int NOT NULL", UpdateCheck = UpdateCheck.Never, Storage = "_Status")]
        public int Status
        {
            get { return this._Status; }
            set
            {
                if ((this._Status != value))
                {
                    this.SendPropertyChanging();
                    this._Status = value;
                    this.SendPropertyChanged("Status");
                }
            }
        }

        [Column(DbType = "Int NOT NULL", UpdateCheck = UpdateCheck.Never, Storage = "_Type")]
        public int Type
        {
            get { return this._Type; }
            set
            {
                if ((this._Type != value))
                {
                    this.SendPropertyChanging();
                    this._Type = value;
                    this.SendPropertyChanged("Type");
                }
            }
        }

        /// <summary>
        /// Applies the same SQL datetime range rule as the connection log timestamp. An
        /// out-of-range date throws and leaves the field and events untouched.
        /// </summary>
        [Column(DbType = "DateTime NOT NULL", UpdateCheck = UpdateCheck.Never, Storage = "_MessageTimestamp")]
        public System.DateTime MessageTimestamp
        {
            get { return this._MessageTimestamp; }
            set
            {
                if ((this._MessageTimestamp != value))
                {
                    if (((value < System.Data.SqlTypes.SqlDateTime.MinValue.Value) 
                                || (value > System.Data.SqlTypes.SqlDateTime.MaxValue.Value)))
                    {
                        throw new HuxleyDataException(ExceptionCodes.TheEntityHasAnErrorPreventingDatabaseUpdate, "Invalid Date", value);
                    }
                    this.SendPropertyChanging();
                    this._MessageTimestamp = value;
                    this.SendPropertyChanged("MessageTimestamp");
                }
            }
        }

        /// <summary>
        /// The identifier is stored as text, not as uniqueidentifier. The comparison is an ordinal
        /// string comparison, so two spellings of one GUID, for example upper and lower case, count
        /// as different values and raise events.
        /// </summary>
        [Column(DbType = "NVarChar(255) NOT NULL", CanBeNull = false, UpdateCheck = UpdateCheck.Never, Storage = "_MessageGuid")]
        public string MessageGuid
        {
            get { return this._MessageGuid; }
            set
            {
                if ((this._MessageGuid != value))
                {
                    this.SendPropertyChanging();
                    this._MessageGuid = value;
                    this.SendPropertyChanged("MessageGuid");
                }
            }
        }

        /// <summary>
        /// ReceivedSeqNumber and SentSeqNumber are independent integers. Neither setter checks
        /// ordering or relates one to the other.
        /// </summary>
        [Column(DbType = "Int NOT NULL", UpdateCheck = UpdateCheck.Never, Storage = "_ReceivedSeqNumber")]
        public int ReceivedSeqNumber
        {
            get { return this._ReceivedSeqNumber; }
            set
            {
                if ((this._ReceivedSeqNumber != value))
                {
                    this.SendPropertyChanging();
                    this._ReceivedSeqNumber = value;
                    this.SendPropertyChanged("ReceivedSeqNumber");
                }
            }
        }

        [Column(DbType = "Int NOT NULL", UpdateCheck = UpdateCheck.Never, Storage = "_SentSeqNumber")]
        public int SentSeqNumber
        {
            get { return this._SentSeqNumber; }
            set
            {
                if ((this._SentSeqNumber != value))
                {
                    this.SendPropertyChanging();
                    this._SentSeqNumber = value;
                    this.SendPropertyChanged("SentSeqNumber");
                }
            }
        }

        /// <summary>
        /// Mapped to Decimal(19,6): six digits after the point and at most thirteen before it.
        /// </summary>
        [Column(DbType = "Decimal(19,6) NOT NULL", UpdateCheck = UpdateCheck.Never, Storage = "_Amount")]
        public decimal Amount
        {
            get { return this._Amount; }
            set
            {
                if ((this._Amount != value))
                {
                    try
                    {
                        // The conversion serves only as a fit test, and its result is discarded. A
                        // value whose integer part needs fourteen digits, such as
                        // 12345678901234.5, cannot be expressed at precision 19 and scale 6 and
                        // lands in the catch. A value that passes is stored exactly as the caller
                        // gave it, not rescaled here.
                        System.Data.SqlTypes.SqlDecimal.ConvertToPrecScale(value, 19, 6);
                    }
                    catch (Exception ex)
                    {
                        // Any exception from the fit test, whatever its type, is rethrown as a
                        // HuxleyDataException carrying the original. This happens before
                        // PropertyChanging, so the old amount stays in place.
                        throw new HuxleyDataException(ExceptionCodes.TheEntityHasAnErrorPreventingDatabaseUpdate, ex);
                    }
                    this.SendPropertyChanging();
                    this._Amount = value;
                    this.SendPropertyChanged("Amount");
                }
            }
        }

        /// <summary>
        /// Optional reference fields. Both NVarChar(255) columns allow null, and the setters do not
        /// check length.
        /// </summary>
        [Column(DbType = "NVarChar(255)", UpdateCheck = UpdateCheck.Never, Storage = "_ReferenceNumber")]
        public string ReferenceNumber
        {
            get { return this._ReferenceNumber; }
            set
            {
                if ((this._ReferenceNumber != value))
                {
                    this.SendPropertyChanging();
                    this._ReferenceNumber = value;
                    this.SendPropertyChanged("ReferenceNumber");
                }
            }
        }

        [Column(DbType = "NVarChar(255)", UpdateCheck = UpdateCheck.Never, Storage = "_ReferenceText")]
        public string ReferenceText
        {
            get { return this._ReferenceText; }
            set
            {
                if ((this._ReferenceText != value))
                {
                    this.SendPropertyChanging();
                    this._ReferenceText = value;
                    this.SendPropertyChanged("ReferenceText");
                }
            }
        }

        /// <summary>
        /// Nullable Image column, so a message row may have no stored contents at all.
        /// </summary>
        [Column(DbType = "Image", UpdateCheck = UpdateCheck.Never, Storage = "_Contents")]
        public Binary Contents
        {
            get { return this._Contents; }
            set
            {
                if ((this._Contents != value))
                {
                    this.SendPropertyChanging();
                    this._Contents = value;
                    this.SendPropertyChanged("Contents");
                }
            }
        }

        /// <summary>
        /// UncompressedSize and CompressedSize are set independently. Nothing here derives them
        /// from Contents or checks them against its length.
        /// </summary>
        [Column(DbType = "Int NOT NULL", UpdateCheck = UpdateCheck.Never, Storage = "_UncompressedSize")]
        public int UncompressedSize
        {
            get { return this._UncompressedSize; }
            set
            {
                if ((this._UncompressedSize != value))
                {
                    this.SendPropertyChanging();
                    this._UncompressedSize = value;
                    this.SendPropertyChanged("UncompressedSize");
                }
            }
        }

        [Column(DbType = "Int NOT NULL", UpdateCheck = UpdateCheck.Never, Storage = "_CompressedSize")]
        public int CompressedSize
        {
            get { return this._CompressedSize; }
            set
            {
                if ((this._CompressedSize != value))
                {
                    this.SendPropertyChanging();
                    this._CompressedSize = value;
                    this.SendPropertyChanged("CompressedSize");
                }
            }
        }



        /// <summary>
        /// Handlers are excluded from serialization, so a serialized message carries only its
        /// column values.
        /// </summary>
        [field: NonSerialized]
        public event PropertyChangingEventHandler PropertyChanging;
        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Called by every setter before the field changes. It passes the shared empty-name
        /// arguments and does nothing without subscribers.
        /// </summary>
        protected virtual void SendPropertyChanging()
        {
            if ((this.PropertyChanging != null))
            {
                this.PropertyChanging(this, emptyChangingEventArgs);
            }
        }

        /// <summary>
        /// Called after each stored change with the exact property name. It does nothing when no
        /// handler is attached.
        /// </summary>
        protected virtual void SendPropertyChanged(String propertyName)
        {
            if ((this.PropertyChanged != null))
            {
                this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
