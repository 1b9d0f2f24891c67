/*
 * Maps one row of the CustomField table to a LINQ to SQL entity, with each column held in a
 * private field behind a property. Every setter compares the new value with the stored one, raises
 * PropertyChanging, writes the field, then raises PropertyChanged, so a change tracker or data
 * binding sees each real edit, while assigning an equal value does nothing. RecordID and ChangeCtr
 * are filled by the database, and because every other column is marked UpdateCheck.Never, the
 * ChangeCtr rowversion is the only column used to detect conflicting concurrent updates.
 */
using System;
using System.ComponentModel;
using System.Data.Linq;
using System.Data.Linq.Mapping;

namespace VALNEVIK.Huxley.Presentation.Entities
{
    [global::System.Serializable()]
    [Table(Name="CustomField")]
    public class PCustomField : INotifyPropertyChanging, INotifyPropertyChanged
    {
        /// <summary>
        /// One shared instance with an empty property name, reused for every PropertyChanging
        /// event, so listeners learn only that some property is about to change, not which one.
        /// </summary>
        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
        
        private int _RecordID;
        
        /// <summary>
        /// Rowversion value written by the database on each insert and update; the application
        /// reads it but is not meant to set it.
        /// </summary>
        private Binary _ChangeCtr;
        
        private int _FieldType;
        
        private int _FieldIndex;
        
        private string _FieldName;
        
        private bool _IsSystem;
        
        public PCustomField()
        {
        }
        
        /// <summary>
        /// Identity key: AutoSync.OnInsert reads the database-generated value back into this field
        /// after an insert, so it stays at its default until the row is saved.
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
                // Skipping equal values keeps an unchanged assignment from marking the entity as
                // modified.
                if ((this._RecordID != value))
                {
                    // Raised before the field changes so a tracker can capture the original value
                    // first.
                    this.SendPropertyChanging();
                    this._RecordID = value;
                    this.SendPropertyChanged("RecordID");
                }
            }
        }
        
        /// <summary>
        /// IsVersion with AutoSync.Always refreshes this value after both inserts and updates, so
        /// the next update compares against the current rowversion.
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
        
        [Column(Storage="_FieldType", DbType="Int NOT NULL", UpdateCheck=UpdateCheck.Never)]
        public int FieldType
        {
            get
            {
                return this._FieldType;
            }
            set
            {
                if ((this._FieldType != value))
                {
                    this.SendPropertyChanging();
                    this._FieldType = value;
                    this.SendPropertyChanged("FieldType");
                }
            }
        }
        
        [Column(Storage="_FieldIndex", DbType="Int NOT NULL", UpdateCheck=UpdateCheck.Never)]
        public int FieldIndex
        {
            get
            {
                return this._FieldIndex;
            }
            set
            {
                if ((this._FieldIndex != value))
                {
                    this.SendPropertyChanging();
                    this._FieldIndex = value;
                    this.SendPropertyChanged("FieldIndex");
                }
            }
        }
        
        /// <summary>
        /// Unlike the other columns this one has no NOT NULL, so FieldName may be null.
        /// </summary>
        [Column(Storage="_FieldName", DbType="NVarChar(255)", UpdateCheck=UpdateCheck.Never)]
        public string FieldName
        {
            get
            {
                return this._FieldName;
            }
            set
            {
                if ((this._FieldName != value))
                {
                    this.SendPropertyChanging();
                    this._FieldName = value;
                    this.SendPropertyChanged("FieldName");
                }
            }
        }
        
        [Column(Storage="_IsSystem", DbType="Bit NOT NULL", UpdateCheck=UpdateCheck.Never)]
        public bool IsSystem
        {
            get
            {
                return this._IsSystem;
            }
            set
            {
                if ((this._IsSystem != value))
                {
                    this.SendPropertyChanging();
                    this._IsSystem = value;
                    this.SendPropertyChanged("IsSystem");
                }
            }
        }
        
        /// <summary>
        /// The backing delegate is excluded from serialization, so subscribers are not carried
        /// along and the event is null on a deserialized copy, which the null checks below handle.
        /// </summary>
        [field: global::System.NonSerialized]
        public event PropertyChangingEventHandler PropertyChanging;
        
        [field: global::System.NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;
        
        /// <summary>
        /// Virtual so a derived entity can change how notifications are sent; each setter calls
        /// this before writing.
        /// </summary>
        protected virtual void SendPropertyChanging()
        {
            if ((this.PropertyChanging != null))
            {
                this.PropertyChanging(this, emptyChangingEventArgs);
            }
        }
        
        /// <summary>
        /// Allocates fresh event args carrying the property name, unlike the shared empty args used
        /// for the changing event.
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
