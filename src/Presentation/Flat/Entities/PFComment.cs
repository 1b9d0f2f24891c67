/*
 * Maps a row of the Comment table for LINQ to SQL: a generated key, a rowversion, an optional
 * description, and two child collections of customer selling and supplier buying detail rows that
 * refer back to it through CommentId. Scalar setters compare first, then raise PropertyChanging
 * before the write and PropertyChanged after it, which lets a DataContext track the entity as
 * modified. The constructor wires each child collection to attach and detach callbacks that set or
 * clear the child's Comment reference.
 */
namespace VALNEVIK.Huxley.Presentation.Flat.Entities
{
    [global::System.Serializable]
    [global::System.Data.Linq.Mapping.TableAttribute(Name="Comment")]
    public class PFComment : global::System.ComponentModel.INotifyPropertyChanging, global::System.ComponentModel.INotifyPropertyChanged
    {
        private int _RecordID;

        private global::System.Data.Linq.Binary _ChangeCtr;

        private string _Description;

        private global::System.Data.Linq.EntitySet<PFCustomerSellingDetails> _CustomerSellingDetails;

        private global::System.Data.Linq.EntitySet<PFSupplierBuyingDetails> _SupplierBuyingDetails;

        public PFComment()
        {
            // Handing these callbacks to the set means each Add runs attach_CustomerSellingDetails
            // and each Remove runs detach_CustomerSellingDetails, keeping the child's Comment in
            // step with membership.
            this._CustomerSellingDetails = new global::System.Data.Linq.EntitySet<PFCustomerSellingDetails>(new global::System.Action<PFCustomerSellingDetails>(this.attach_CustomerSellingDetails), new global::System.Action<PFCustomerSellingDetails>(this.detach_CustomerSellingDetails));
            this._SupplierBuyingDetails = new global::System.Data.Linq.EntitySet<PFSupplierBuyingDetails>(new global::System.Action<PFSupplierBuyingDetails>(this.attach_SupplierBuyingDetails), new global::System.Action<PFSupplierBuyingDetails>(this.detach_SupplierBuyingDetails));
        }

        /// <summary>
        /// The database assigns this identity value on insert, and AutoSync.OnInsert copies it back
        /// into the entity afterwards; a new instance reads 0 until then.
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
        /// IsVersion makes this rowversion the value LINQ to SQL compares to detect a concurrent
        /// edit, and AutoSync.Always reloads it after each insert and update; the other columns
        /// skip per-column checks with UpdateCheck.Never.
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

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Description", DbType="NVarChar(255)", UpdateCheck=global::System.Data.Linq.Mapping.UpdateCheck.Never)]
        public string Description
        {
            get
            {
                return this._Description;
            }

            set
            {
                // String inequality compares by value, so assigning the same text raises no
                // events; null and empty string differ, so switching between them does raise both
                // events.
                if ((this._Description != value))
                {
                    this.SendPropertyChanging();
                    this._Description = value;
                    this.SendPropertyChanged("Description");
                }
            }
        }

        [global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_CustomerSellingDetails_Comment", Storage="_CustomerSellingDetails", ThisKey="RecordID", OtherKey="CommentId", DeleteRule="NO ACTION")]
        public global::System.Data.Linq.EntitySet<PFCustomerSellingDetails> CustomerSellingDetails
        {
            get
            {
                return this._CustomerSellingDetails;
            }

            set
            {
                // Assign copies the given rows into the existing set, so the field keeps the same
                // instance with its attach and detach callbacks.
                this._CustomerSellingDetails.Assign(value);
            }
        }

        [global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_SupplierBuyingDetails_Comment", Storage="_SupplierBuyingDetails", ThisKey="RecordID", OtherKey="CommentId", DeleteRule="NO ACTION")]
        public global::System.Data.Linq.EntitySet<PFSupplierBuyingDetails> SupplierBuyingDetails
        {
            get
            {
                return this._SupplierBuyingDetails;
            }

            set
            {
                this._SupplierBuyingDetails.Assign(value);
            }
        }

        [field: global::System.NonSerialized()]
        public event global::System.ComponentModel.PropertyChangingEventHandler PropertyChanging;

        [field: global::System.NonSerialized()]
        public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Always passes the shared empty-name args, so handlers learn that something will change
        /// but not which property.
        /// </summary>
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
        /// Raising PropertyChanging before pointing the added row's Comment at this instance lets
        /// tracking record this comment as changing too.
        /// </summary>
        private void attach_CustomerSellingDetails(PFCustomerSellingDetails entity)
        {
            this.SendPropertyChanging();
            entity.Comment = this;
        }

        private void detach_CustomerSellingDetails(PFCustomerSellingDetails entity)
        {
            this.SendPropertyChanging();
            // Clearing the reference leaves the removed row pointing at no comment.
            entity.Comment = null;
        }

        private void attach_SupplierBuyingDetails(PFSupplierBuyingDetails entity)
        {
            this.SendPropertyChanging();
            entity.Comment = this;
        }

        private void detach_SupplierBuyingDetails(PFSupplierBuyingDetails entity)
        {
            this.SendPropertyChanging();
            entity.Comment = null;
        }
    
    	/// <summary>
    	/// Built once for the class and reused by every SendPropertyChanging call, so no args
    	/// object is allocated per change.
    	/// </summary>
    	private static global::System.ComponentModel.PropertyChangingEventArgs emptyChangingEventArgs = new global::System.ComponentModel.PropertyChangingEventArgs(string.Empty);
    }
}
