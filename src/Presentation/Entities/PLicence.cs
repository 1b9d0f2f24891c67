/*
 * Maps one row of the Licence table for LINQ to SQL, with each column exposed as a property over a
 * private backing field. Every setter follows the same path: it returns early when the value is
 * unchanged, validates where needed, raises PropertyChanging, writes the field, and then raises
 * PropertyChanged with the property name. A DataContext change tracker can follow these events to
 * learn which columns to update. The two date properties reject values outside the SQL Server
 * datetime range before any event fires. Handlers live in non-serialized delegate fields, and
 * custom event accessors update those fields without locks.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Data.SqlTypes;

namespace VALNEVIK.Huxley.Presentation.Entities
{
    /// <summary>
    /// Besides the table mapping, the class is serializable. The two handler fields are excluded,
    /// so a deserialized copy starts with no subscribers.
    /// </summary>
    [Table(Name="Licence")]
    [global::System.Serializable()]
    public class PLicence : INotifyPropertyChanging, INotifyPropertyChanged
    {
        private int _RecordID;

        private Binary _ChangeCtr;

        private string _SerialNumber;

        private int _ProductCode;

        private int _ComplianceRegion;

        private int _VersionMajor;

        private int _VersionMinor;

        private int _DataFileId;

        private DateTime _NextCheckDate;

        private int _MaxConcurrentUsers;

        private bool _IsEducation;

        private System.Nullable<System.Guid> _DataFileGuid;

        private string _Loken;

        private bool _UserActivatedReadOnly;

        private string _LastResponseId;

        private string _ConfirmationCode;

        private System.Nullable<System.DateTime> _LastCheckDate;

        private bool _CheckedInOutReadOnly;

        /// <summary>
        /// NonSerialized keeps subscribers out of the serialized state, so after deserialization
        /// this field is null until a handler is added.
        /// </summary>
        [global::System.NonSerialized()]
        private PropertyChangingEventHandler PropertyChangingEvent;
        
        [global::System.NonSerialized()]
        private PropertyChangedEventHandler PropertyChangedEvent;
        
        /// <summary>
        /// Leaves every field at its default: numbers are 0, bools are false, strings and nullables
        /// are null, and NextCheckDate is default(DateTime).
        /// </summary>
        public PLicence()
        {
        }
        
        /// <summary>
        /// This is the identity primary key. The database assigns it on insert, and
        /// AutoSync.OnInsert copies the generated value back into _RecordID afterwards, so an
        /// unsaved instance reports 0.
        /// </summary>
        [Column(Storage="_RecordID", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true, UpdateCheck=UpdateCheck.Never)]
        public int RecordID
        {
            get
            {
                return this._RecordID;
            }
            set
            {
                // The equality guard skips both events when the value is unchanged, so
                // re-assigning the same value marks nothing as modified. Every setter in the class
                // repeats this check.
                if ((this._RecordID != value))
                {
                    // PropertyChanging fires before the field is written so a listener can still
                    // read the old value. PropertyChanged fires after the write and carries the
                    // property name.
                    this.SendPropertyChanging();
                    this._RecordID = value;
                    this.SendPropertyChanged("RecordID");
                }
            }
        }
        
        /// <summary>
        /// This is the row version column. IsVersion makes LINQ to SQL compare it for optimistic
        /// concurrency on update and delete, and AutoSync.Always reloads it after every insert and
        /// update. Every other column uses UpdateCheck.Never, so this value is the only one checked
        /// for a conflicting edit.
        /// </summary>
        [Column(Storage="_ChangeCtr", AutoSync=AutoSync.Always, DbType="rowversion NOT NULL", CanBeNull=false, IsDbGenerated=true, IsVersion=true, UpdateCheck=UpdateCheck.Never)]
        public Binary ChangeCtr
        {
            get
            {
                return this._ChangeCtr;
            }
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
        /// NVarChar(256) is the database limit. The setter itself does no length check, and a null
        /// string is accepted.
        /// </summary>
        [Column(Storage="_SerialNumber", DbType="NVarChar(256)", UpdateCheck=UpdateCheck.Never)]
        public string SerialNumber
        {
            get
            {
                return this._SerialNumber;
            }
            set
            {
                // String inequality compares contents, so null and the empty string count as
                // different values, and switching between them raises both events.
                if ((this._SerialNumber != value))
                {
                    this.SendPropertyChanging();
                    this._SerialNumber = value;
                    this.SendPropertyChanged("SerialNumber");
                }
            }
        }
        
        [Column(Storage="_ProductCode", DbType="Int NOT NULL", UpdateCheck=UpdateCheck.Never)]
        public int ProductCode
        {
            get
            {
                return this._ProductCode;
            }
            set
            {
                if ((this._ProductCode != value))
                {
                    this.SendPropertyChanging();
                    this._ProductCode = value;
                    this.SendPropertyChanged("ProductCode");
                }
            }
        }
        
        [Column(Storage="_ComplianceRegion", DbType="Int NOT NULL", UpdateCheck=UpdateCheck.Never)]
        public int ComplianceRegion
        {
            get
            {
                return this._ComplianceRegion;
            }
            set
            {
                if ((this._ComplianceRegion != value))
                {
                    this.SendPropertyChanging();
                    this._ComplianceRegion = value;
                    this.SendPropertyChanged("ComplianceRegion");
                }
            }
        }
        
        [Column(Storage="_VersionMajor", DbType="Int NOT NULL", UpdateCheck=UpdateCheck.Never)]
        public int VersionMajor
        {
            get
            {
                return this._VersionMajor;
            }
            set
            {
                if ((this._VersionMajor != value))
                {
                    this.SendPropertyChanging();
                    this._VersionMajor = value;
                    this.SendPropertyChanged("VersionMajor");
                }
            }
        }
        
        [Column(Storage="_VersionMinor", DbType="Int NOT NULL", UpdateCheck=UpdateCheck.Never)]
        public int VersionMinor
        {
            get
            {
                return this._VersionMinor;
            }
            set
            {
                if ((this._VersionMinor != value))
                {
                    this.SendPropertyChanging();
                    this._VersionMinor = value;
                    this.SendPropertyChanged("VersionMinor");
                }
            }
        }
        
        [Column(Storage="_DataFileId", DbType="Int NOT NULL", UpdateCheck=UpdateCheck.Never)]
        public int DataFileId
        {
            get
            {
                return this._DataFileId;
            }
            set
            {
                if ((this._DataFileId != value))
                {
                    this.SendPropertyChanging();
                    this._DataFileId = value;
                    this.SendPropertyChanged("DataFileId");
                }
            }
        }
        
        /// <summary>
        /// DateTime NOT NULL means the column always needs a value inside the SQL Server datetime
        /// range, which the setter enforces below.
        /// </summary>
        [Column(Storage="_NextCheckDate", DbType="DateTime NOT NULL", UpdateCheck=UpdateCheck.Never)]
        public System.DateTime NextCheckDate
        {
            get
            {
                return this._NextCheckDate;
            }
            set
            {
                // Validation only runs for a value that differs from the stored one. A new
                // instance already holds default(DateTime), so assigning default(DateTime) to it
                // does nothing instead of throwing.
                if ((this._NextCheckDate != value))
                {
                    // SQL Server datetime cannot store values below SqlDateTime.MinValue or above
                    // SqlDateTime.MaxValue, so such values are rejected before any event fires and
                    // the field keeps its old value. For example, default(DateTime) lies below the
                    // minimum and throws HuxleyDataException with code DbInvalidDateTime and the
                    // offending value.
                    if (((value < (System.DateTime)global::System.Data.SqlTypes.SqlDateTime.MinValue) 
                                || (value > (System.DateTime)global::System.Data.SqlTypes.SqlDateTime.MaxValue)))
                    {
                        throw new global::VALNEVIK.Huxley.API.HuxleyDataException(global::VALNEVIK.Huxley.API.ExceptionCodes.DbInvalidDateTime, "Invalid Date", value);
                    }
                    this.SendPropertyChanging();
                    this._NextCheckDate = value;
                    this.SendPropertyChanged("NextCheckDate");
                }
            }
        }
        
        [Column(Storage="_MaxConcurrentUsers", DbType="Int NOT NULL", UpdateCheck=UpdateCheck.Never)]
        public int MaxConcurrentUsers
        {
            get
            {
                return this._MaxConcurrentUsers;
            }
            set
            {
                if ((this._MaxConcurrentUsers != value))
                {
                    this.SendPropertyChanging();
                    this._MaxConcurrentUsers = value;
                    this.SendPropertyChanged("MaxConcurrentUsers");
                }
            }
        }
        
        [Column(Storage="_IsEducation", DbType="Bit NOT NULL", UpdateCheck=UpdateCheck.Never)]
        public bool IsEducation
        {
            get
            {
                return this._IsEducation;
            }
            set
            {
                if ((this._IsEducation != value))
                {
                    this.SendPropertyChanging();
                    this._IsEducation = value;
                    this.SendPropertyChanged("IsEducation");
                }
            }
        }
        
        /// <summary>
        /// This is a nullable uniqueidentifier column, so null is a valid stored state.
        /// </summary>
        [Column(Storage="_DataFileGuid", DbType="UniqueIdentifier", UpdateCheck=UpdateCheck.Never)]
        public System.Nullable<System.Guid> DataFileGuid
        {
            get
            {
                return this._DataFileGuid;
            }
            set
            {
                // Nullable inequality is lifted: two nulls compare equal and raise nothing, while
                // null against any Guid counts as a change.
                if ((this._DataFileGuid != value))
                {
                    this.SendPropertyChanging();
                    this._DataFileGuid = value;
                    this.SendPropertyChanged("DataFileGuid");
                }
            }
        }
        
        /// <summary>
        /// NVarChar(4000) and nullable. The setter applies no validation beyond the unchanged
        /// check.
        /// </summary>
        [Column(Storage="_Loken", DbType="NVarChar(4000)", UpdateCheck=UpdateCheck.Never)]
        public string Loken
        {
            get
            {
                return this._Loken;
            }
            set
            {
                if ((this._Loken != value))
                {
                    this.SendPropertyChanging();
                    this._Loken = value;
                    this.SendPropertyChanged("Loken");
                }
            }
        }
        
        [Column(Storage="_UserActivatedReadOnly", DbType="Bit NOT NULL", UpdateCheck=UpdateCheck.Never)]
        public bool UserActivatedReadOnly
        {
            get
            {
                return this._UserActivatedReadOnly;
            }
            set
            {
                if ((this._UserActivatedReadOnly != value))
                {
                    this.SendPropertyChanging();
                    this._UserActivatedReadOnly = value;
                    this.SendPropertyChanged("UserActivatedReadOnly");
                }
            }
        }
        
        [Column(Storage="_LastResponseId", DbType="NVarChar(256)", UpdateCheck=UpdateCheck.Never)]
        public string LastResponseId
        {
            get
            {
                return this._LastResponseId;
            }
            set
            {
                if ((this._LastResponseId != value))
                {
                    this.SendPropertyChanging();
                    this._LastResponseId = value;
                    this.SendPropertyChanged("LastResponseId");
                }
            }
        }
        
        [Column(Storage="_ConfirmationCode", DbType="NVarChar(256)", UpdateCheck=UpdateCheck.Never)]
        public string ConfirmationCode
        {
            get
            {
                return this._ConfirmationCode;
            }
            set
            {
                if ((this._ConfirmationCode != value))
                {
                    this.SendPropertyChanging();
                    this._ConfirmationCode = value;
                    this.SendPropertyChanged("ConfirmationCode");
                }
            }
        }
        
        [Column(Storage="_LastCheckDate", DbType="DateTime", UpdateCheck=UpdateCheck.Never)]
        public System.Nullable<System.DateTime> LastCheckDate
        {
            get
            {
                return this._LastCheckDate;
            }
            set
            {
                if ((this._LastCheckDate != value))
                {
                    // Null is accepted without checks, so the column can be cleared. Only a
                    // non-null value is range-checked, with the same bounds and exception as
                    // NextCheckDate.
                    if (value.HasValue)
                    {
                        if (((value.Value < (System.DateTime)global::System.Data.SqlTypes.SqlDateTime.MinValue) 
                                    || (value.Value > (System.DateTime)global::System.Data.SqlTypes.SqlDateTime.MaxValue)))
                        {
                            throw new global::VALNEVIK.Huxley.API.HuxleyDataException(global::VALNEVIK.Huxley.API.ExceptionCodes.DbInvalidDateTime, "Invalid Date", value);
                        }
                    }
                    this.SendPropertyChanging();
                    this._LastCheckDate = value;
                    this.SendPropertyChanged("LastCheckDate");
                }
            }
        }
        
        [Column(Storage="_CheckedInOutReadOnly", DbType="Bit NOT NULL", UpdateCheck=UpdateCheck.Never)]
        public bool CheckedInOutReadOnly
        {
            get
            {
                return this._CheckedInOutReadOnly;
            }
            set
            {
                if ((this._CheckedInOutReadOnly != value))
                {
                    this.SendPropertyChanging();
                    this._CheckedInOutReadOnly = value;
                    this.SendPropertyChanged("CheckedInOutReadOnly");
                }
            }
        }

        /// <summary>
        /// The accessors update the delegate field without a lock. Each pass builds a new delegate
        /// from a snapshot and publishes it with CompareExchange only if the field still holds that
        /// snapshot. If another thread changed the field in between, CompareExchange returns the
        /// newer value and the loop retries from it.
        /// </summary>
        public event PropertyChangingEventHandler PropertyChanging
        {
            add
            {
                PropertyChangingEventHandler h1 = this.PropertyChangingEvent;
                PropertyChangingEventHandler h2;
                do
                {
                    h2 = h1;
                    PropertyChangingEventHandler h3 = ((PropertyChangingEventHandler) (System.Delegate.Combine(h2, value)));
                    h1 = System.Threading.Interlocked.CompareExchange(ref this.PropertyChangingEvent, h3, h2);
                }
                while ((h1 != h2));
            }
            // Removal mirrors add. Delegate.Remove yields null once the last handler is gone,
            // which SendPropertyChanging treats as having no subscribers.
            remove
            {
                PropertyChangingEventHandler h1 = this.PropertyChangingEvent;
                PropertyChangingEventHandler h2;
                do
                {
                    h2 = h1;
                    PropertyChangingEventHandler h3 = ((PropertyChangingEventHandler) (System.Delegate.Remove(h2, value)));
                    h1 = System.Threading.Interlocked.CompareExchange(ref this.PropertyChangingEvent, h3, h2);
                }
                while ((h1 != h2));
            }
        }
        
        /// <summary>
        /// Uses the same compare-and-swap retry loop as PropertyChanging, here for the notification
        /// raised after a write.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged
        {
            add
            {
                PropertyChangedEventHandler h1 = this.PropertyChangedEvent;
                PropertyChangedEventHandler h2;
                do
                {
                    h2 = h1;
                    PropertyChangedEventHandler h3 = ((PropertyChangedEventHandler) (System.Delegate.Combine(h2, value)));
                    h1 = System.Threading.Interlocked.CompareExchange(ref this.PropertyChangedEvent, h3, h2);
                }
                while ((h1 != h2));
            }
            remove
            {
                PropertyChangedEventHandler h1 = this.PropertyChangedEvent;
                PropertyChangedEventHandler h2;
                do
                {
                    h2 = h1;
                    PropertyChangedEventHandler h3 = ((PropertyChangedEventHandler) (System.Delegate.Remove(h2, value)));
                    h1 = System.Threading.Interlocked.CompareExchange(ref this.PropertyChangedEvent, h3, h2);
                }
                while ((h1 != h2));
            }
        }
        
        /// <summary>
        /// Passes the shared args with an empty property name rather than the changing property's
        /// name, so listeners learn only that some property is about to change.
        /// </summary>
        protected virtual void SendPropertyChanging()
        {
            // With no subscribers the delegate field is null, and invoking it would throw, hence
            // the check.
            if ((this.PropertyChangingEvent != null))
            {
                this.PropertyChangingEvent(this, emptyChangingEventArgs);
            }
        }
        
        /// <summary>
        /// Allocates fresh args on each call so that the name tells listeners which property
        /// changed.
        /// </summary>
        protected virtual void SendPropertyChanged(string propertyName)
        {
            if ((this.PropertyChangedEvent != null))
            {
                this.PropertyChangedEvent(this, new PropertyChangedEventArgs(propertyName));
            }
        }
        
        /// <summary>
        /// A single instance is shared by all PLicence objects and reused for every
        /// PropertyChanging call, which avoids an allocation per setter.
        /// </summary>
        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
    }
}
