/*
 * Maps a row of the CompanyInfo table holding company details as optional text columns: name,
 * address, phone, fax, email and several registration and tax numbers. There are no associations,
 * so the entity is only a set of scalar columns around a generated key and a rowversion. Every
 * setter follows the same steps: return if the value is unchanged, raise PropertyChanging, write
 * the field, raise PropertyChanged with the property name; a DataContext watching these events can
 * then tell which instances to update.
 */
namespace VALNEVIK.Huxley.Presentation.Flat.Entities
{
    [global::System.Serializable]
    [global::System.Data.Linq.Mapping.TableAttribute(Name="CompanyInfo")]
    public class PFCompanyInfo : global::System.ComponentModel.INotifyPropertyChanging, global::System.ComponentModel.INotifyPropertyChanged
    {
        private int _RecordID;

        private global::System.Data.Linq.Binary _ChangeCtr;

        private string _Address;

        private string _Phone;

        private string _CompanyNumber;

        private string _TaxNumber;

        private string _ABN;

        private string _ABNBranch;

        private string _Fax;

        private string _Email;

        private string _MPSPayeeNumber;

        private string _CompanyName;

        /// <summary>
        /// Every string field starts null, which all the text columns accept since none is declared
        /// NOT NULL.
        /// </summary>
        public PFCompanyInfo()
        {
        }

        /// <summary>
        /// Filled by the database identity on insert and copied back by AutoSync.OnInsert; reads 0
        /// on an instance not yet inserted.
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
        /// IsVersion makes this rowversion the concurrency token LINQ to SQL compares on update,
        /// and AutoSync.Always refreshes it after each insert and update; the text columns opt out
        /// of their own checks with UpdateCheck.Never.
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
                // Binary's inequality operator compares contents, so assigning an equal byte
                // sequence raises no events.
                if ((this._ChangeCtr != value))
                {
                    this.SendPropertyChanging();
                    this._ChangeCtr = value;
                    this.SendPropertyChanged("ChangeCtr");
                }
            }
        }

        /// <summary>
        /// Address allows up to 4000 characters in the column, far more than the 256 of most other
        /// text columns; the setter checks no length.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Address", DbType="NVarChar(4000)", UpdateCheck=global::System.Data.Linq.Mapping.UpdateCheck.Never)]
        public string Address
        {
            get
            {
                return this._Address;
            }

            set
            {
                // String inequality compares by value, so assigning equal text raises nothing;
                // null and empty string count as different, so switching between them does raise
                // both events.
                if ((this._Address != value))
                {
                    this.SendPropertyChanging();
                    this._Address = value;
                    this.SendPropertyChanged("Address");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Phone", DbType="NVarChar(256)", UpdateCheck=global::System.Data.Linq.Mapping.UpdateCheck.Never)]
        public string Phone
        {
            get
            {
                return this._Phone;
            }

            set
            {
                if ((this._Phone != value))
                {
                    this.SendPropertyChanging();
                    this._Phone = value;
                    this.SendPropertyChanged("Phone");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CompanyNumber", DbType="NVarChar(256)", UpdateCheck=global::System.Data.Linq.Mapping.UpdateCheck.Never)]
        public string CompanyNumber
        {
            get
            {
                return this._CompanyNumber;
            }

            set
            {
                if ((this._CompanyNumber != value))
                {
                    this.SendPropertyChanging();
                    this._CompanyNumber = value;
                    this.SendPropertyChanged("CompanyNumber");
                }
            }
        }

        /// <summary>
        /// Kept as free text, so any number format is stored as entered; no format or uniqueness is
        /// checked here.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TaxNumber", DbType="NVarChar(256)", UpdateCheck=global::System.Data.Linq.Mapping.UpdateCheck.Never)]
        public string TaxNumber
        {
            get
            {
                return this._TaxNumber;
            }

            set
            {
                if ((this._TaxNumber != value))
                {
                    this.SendPropertyChanging();
                    this._TaxNumber = value;
                    this.SendPropertyChanged("TaxNumber");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ABN", DbType="NVarChar(256)", UpdateCheck=global::System.Data.Linq.Mapping.UpdateCheck.Never)]
        public string ABN
        {
            get
            {
                return this._ABN;
            }

            set
            {
                if ((this._ABN != value))
                {
                    this.SendPropertyChanging();
                    this._ABN = value;
                    this.SendPropertyChanged("ABN");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ABNBranch", DbType="NVarChar(256)", UpdateCheck=global::System.Data.Linq.Mapping.UpdateCheck.Never)]
        public string ABNBranch
        {
            get
            {
                return this._ABNBranch;
            }

            set
            {
                if ((this._ABNBranch != value))
                {
                    this.SendPropertyChanging();
                    this._ABNBranch = value;
                    this.SendPropertyChanged("ABNBranch");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Fax", DbType="NVarChar(256)", UpdateCheck=global::System.Data.Linq.Mapping.UpdateCheck.Never)]
        public string Fax
        {
            get
            {
                return this._Fax;
            }

            set
            {
                if ((this._Fax != value))
                {
                    this.SendPropertyChanging();
                    this._Fax = value;
                    this.SendPropertyChanged("Fax");
                }
            }
        }

        /// <summary>
        /// Email gets 320 characters in the column; as with the other text columns, length is not
        /// checked here.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Email", DbType="NVarChar(320)", UpdateCheck=global::System.Data.Linq.Mapping.UpdateCheck.Never)]
        public string Email
        {
            get
            {
                return this._Email;
            }

            set
            {
                if ((this._Email != value))
                {
                    this.SendPropertyChanging();
                    this._Email = value;
                    this.SendPropertyChanged("Email");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_MPSPayeeNumber", DbType="NVarChar(256)", UpdateCheck=global::System.Data.Linq.Mapping.UpdateCheck.Never)]
        public string MPSPayeeNumber
        {
            get
            {
                return this._MPSPayeeNumber;
            }

            set
            {
                if ((this._MPSPayeeNumber != value))
                {
                    this.SendPropertyChanging();
                    this._MPSPayeeNumber = value;
                    this.SendPropertyChanged("MPSPayeeNumber");
                }
            }
        }

        /// <summary>
        /// Nullable like the rest; nothing in this entity requires a company name to be set.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CompanyName", DbType="NVarChar(256)", UpdateCheck=global::System.Data.Linq.Mapping.UpdateCheck.Never)]
        public string CompanyName
        {
            get
            {
                return this._CompanyName;
            }

            set
            {
                if ((this._CompanyName != value))
                {
                    this.SendPropertyChanging();
                    this._CompanyName = value;
                    this.SendPropertyChanged("CompanyName");
                }
            }
        }

        /// <summary>
        /// Handler lists are not serialized with the entity, so a deserialized copy starts with no
        /// PropertyChanging or PropertyChanged subscribers.
        /// </summary>
        [field: global::System.NonSerialized()]
        public event global::System.ComponentModel.PropertyChangingEventHandler PropertyChanging;

        [field: global::System.NonSerialized()]
        public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Raised before every field write with the shared empty-name args, so handlers cannot tell
        /// which property is about to change.
        /// </summary>
        protected virtual void SendPropertyChanging()
        {
            if ((this.PropertyChanging != null))
            {
                this.PropertyChanging(this, emptyChangingEventArgs);
            }
        }

        /// <summary>
        /// Raised after the write, with a new args object naming the property that changed.
        /// </summary>
        protected virtual void SendPropertyChanged(string propertyName)
        {
            if ((this.PropertyChanged != null))
            {
                this.PropertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    
    	/// <summary>
    	/// Created once for the class and shared by all instances, so raising PropertyChanging
    	/// allocates nothing per change.
    	/// </summary>
    	private static global::System.ComponentModel.PropertyChangingEventArgs emptyChangingEventArgs = new global::System.ComponentModel.PropertyChangingEventArgs(string.Empty);
    }
}
