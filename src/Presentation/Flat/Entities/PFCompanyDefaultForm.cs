/*
 * Maps a row of the CompanyDefaultForm table to an entity with a generated key, a rowversion, an
 * integer form type and a required form name, with no links to other entities. Each setter writes
 * only when the value differs, raising PropertyChanging before the write and PropertyChanged with
 * the property name after it, so a change-tracking DataContext records the entity as modified.
 */
namespace VALNEVIK.Huxley.Presentation.Flat.Entities
{
    [global::System.Serializable]
    [global::System.Data.Linq.Mapping.TableAttribute(Name="CompanyDefaultForm")]
    public class PFCompanyDefaultForm : global::System.ComponentModel.INotifyPropertyChanging, global::System.ComponentModel.INotifyPropertyChanged
    {
        private int _RecordID;

        private global::System.Data.Linq.Binary _ChangeCtr;

        private int _FormType;

        private string _FormName;

        /// <summary>
        /// Nothing to initialise, since this entity has no association collections or references.
        /// </summary>
        public PFCompanyDefaultForm()
        {
        }

        /// <summary>
        /// The database fills this identity on insert and AutoSync.OnInsert copies it back; an
        /// instance not yet inserted reads 0.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_RecordID", AutoSync=global::System.Data.Linq.Mapping.AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true, UpdateCheck=global::System.Data.Linq.Mapping.UpdateCheck.Never)]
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
                    this.SendPropertyChanging();
                    this._RecordID = value;
                    this.SendPropertyChanged("RecordID");
                }
            }
        }

        /// <summary>
        /// AutoSync.Always reloads the rowversion after every insert and update, and IsVersion
        /// makes it the column LINQ to SQL compares to detect a concurrent edit, so the other
        /// columns skip their own checks with UpdateCheck.Never.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ChangeCtr", AutoSync=global::System.Data.Linq.Mapping.AutoSync.Always, DbType="rowversion NOT NULL", CanBeNull=false, IsDbGenerated=true, IsVersion=true, UpdateCheck=global::System.Data.Linq.Mapping.UpdateCheck.Never)]
        public global::System.Data.Linq.Binary ChangeCtr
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

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_FormType", DbType="Int NOT NULL", UpdateCheck=global::System.Data.Linq.Mapping.UpdateCheck.Never)]
        public int FormType
        {
            get
            {
                return this._FormType;
            }

            set
            {
                // Assigning the current value skips the block, raising no events and leaving the
                // entity unchanged for tracking.
                if ((this._FormType != value))
                {
                    this.SendPropertyChanging();
                    this._FormType = value;
                    this.SendPropertyChanged("FormType");
                }
            }
        }

        /// <summary>
        /// CanBeNull=false matches the NOT NULL column, but the setter itself accepts null; the
        /// 256-character limit also lives only in the column type.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_FormName", DbType="NVarChar(256) NOT NULL", CanBeNull=false, UpdateCheck=global::System.Data.Linq.Mapping.UpdateCheck.Never)]
        public string FormName
        {
            get
            {
                return this._FormName;
            }

            set
            {
                if ((this._FormName != value))
                {
                    this.SendPropertyChanging();
                    this._FormName = value;
                    this.SendPropertyChanged("FormName");
                }
            }
        }

        /// <summary>
        /// Handlers are not serialized with the entity, so a deserialized copy starts with no
        /// subscribers.
        /// </summary>
        [field: global::System.NonSerialized()]
        public event global::System.ComponentModel.PropertyChangingEventHandler PropertyChanging;

        [field: global::System.NonSerialized()]
        public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        protected virtual void SendPropertyChanging()
        {
            if ((this.PropertyChanging != null))
            {
                this.PropertyChanging(this, emptyChangingEventArgs);
            }
        }

        protected virtual void SendPropertyChanged(string propertyName)
        {
            if ((this.PropertyChanged != null))
            {
                this.PropertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    
    	/// <summary>
    	/// One shared args object with an empty name, created once for the class and reused for
    	/// every changing notification.
    	/// </summary>
    	private static global::System.ComponentModel.PropertyChangingEventArgs emptyChangingEventArgs = new global::System.ComponentModel.PropertyChangingEventArgs(string.Empty);
    }
}
