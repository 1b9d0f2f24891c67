/*
 * Maps the FileData table for LINQ to SQL. Each row holds a database-generated key, a rowversion,
 * a Guid file id and a 16-byte file number. Each setter skips unchanged values, then runs its
 * Changing hook, raises PropertyChanging, stores the value, raises PropertyChanged and runs its
 * Changed hook. The class raises its own notifications through SendPropertyChanging and
 * SendPropertyChanged, which do nothing while no one is subscribed.
 */
using System;

namespace VALNEVIK.Huxley.Presentation.Entities
{
    using System.Data.Linq;
    using System.Data.Linq.Mapping;
    using System.Data;
    using System.Linq.Expressions;
    using System.ComponentModel;
    using System;
    using VALNEVIK.Huxley.API;


    [global::System.Serializable()]
    [global::System.Data.Linq.Mapping.TableAttribute(Name = "FileData")]
    public partial class PFileData : INotifyPropertyChanging, INotifyPropertyChanged
    {

        /// <summary>
        /// Shared by every instance and every property, since the changing event here never names a
        /// property. Reusing it avoids an allocation per change.
        /// </summary>
        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

        private int _RecordID;

        private Binary _ChangeCtr;

        private System.Guid _FileId;

        private Binary _FileNumber;

        partial void OnCreated();
        partial void OnRecordIDChanging(int value);
        partial void OnRecordIDChanged();
        partial void OnChangeCtrChanging(Binary value);
        partial void OnChangeCtrChanged();
        partial void OnFileIdChanging(System.Guid value);
        partial void OnFileIdChanged();
        partial void OnFileNumberChanging(Binary value);
        partial void OnFileNumberChanged();

        public PFileData()
        {
            OnCreated();
        }

        /// <summary>
        /// The database fills this as an identity. AutoSync.OnInsert reads the new value back after
        /// insert, so a new object holds 0 until it is saved.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_RecordID", AutoSync = AutoSync.OnInsert, DbType = "Int NOT NULL IDENTITY", IsPrimaryKey = true, IsDbGenerated = true, UpdateCheck = UpdateCheck.Never)]
        public int RecordID
        {
            get
            {
                return this._RecordID;
            }
            set
            {
                if ((this._RecordID != value))
                {
                    this.OnRecordIDChanging(value);
                    this.SendPropertyChanging();
                    this._RecordID = value;
                    this.SendPropertyChanged("RecordID");
                    this.OnRecordIDChanged();
                }
            }
        }

        /// <summary>
        /// A rowversion maintained by the database and marked IsVersion, so LINQ to SQL uses it to
        /// detect concurrent updates. AutoSync.Always refreshes it after every insert and update.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_ChangeCtr", AutoSync = AutoSync.Always, DbType = "rowversion NOT NULL", CanBeNull = false, IsDbGenerated = true, IsVersion = true, UpdateCheck = UpdateCheck.Never)]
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
                    this.OnChangeCtrChanging(value);
                    this.SendPropertyChanging();
                    this._ChangeCtr = value;
                    this.SendPropertyChanged("ChangeCtr");
                    this.OnChangeCtrChanged();
                }
            }
        }

        /// <summary>
        /// UpdateCheck.Never keeps this column out of the concurrency comparison on update; the
        /// version column alone detects conflicts.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_FileId", DbType = "UniqueIdentifier NOT NULL", UpdateCheck = UpdateCheck.Never)]
        public System.Guid FileId
        {
            get
            {
                return this._FileId;
            }
            set
            {
                if ((this._FileId != value))
                {
                    this.OnFileIdChanging(value);
                    this.SendPropertyChanging();
                    this._FileId = value;
                    this.SendPropertyChanged("FileId");
                    this.OnFileIdChanged();
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_FileNumber", DbType = "Binary(16)", UpdateCheck = UpdateCheck.Never)]
        public Binary FileNumber
        {
            get
            {
                return this._FileNumber;
            }
            set
            {
                if ((this._FileNumber != value))
                {
                    this.OnFileNumberChanging(value);
                    this.SendPropertyChanging();
                    this._FileNumber = value;
                    this.SendPropertyChanged("FileNumber");
                    this.OnFileNumberChanged();
                }
            }
        }


        /// <summary>
        /// The class is Serializable, and NonSerialized on the backing fields keeps event
        /// subscribers out of the serialized object.
        /// </summary>
        [field: NonSerialized]
        public event PropertyChangingEventHandler PropertyChanging;

        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Virtual so subtypes can change how notifications are raised. It sends the shared args
        /// with an empty property name.
        /// </summary>
        protected virtual void SendPropertyChanging()
        {
            if ((this.PropertyChanging != null))
            {
                this.PropertyChanging(this, emptyChangingEventArgs);
            }
        }

        /// <summary>
        /// Allocates new args on each call, because each one carries the name of the property that
        /// changed.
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
