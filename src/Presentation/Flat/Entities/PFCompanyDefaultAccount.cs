/*
 * Maps a row of the CompanyDefaultAccount table, carrying an account index, a needed flag, an
 * optional GUID, a last-modified time and an optional link to one account. The link is held twice,
 * as the raw AccountRecordId key and as the Account reference, and the Account setter keeps both
 * in step while also moving this row between the old and new account's CompanyDefaultAccount
 * collections. Once the reference has been loaded or assigned, the raw key can no longer be set
 * directly and changes must go through Account. LastModified throws a HuxleyDataException for
 * times outside the SQL Server datetime range.
 */
namespace VALNEVIK.Huxley.Presentation.Flat.Entities
{
    [global::System.Serializable]
    [global::System.Data.Linq.Mapping.TableAttribute(Name="CompanyDefaultAccount")]
    public class PFCompanyDefaultAccount : global::System.ComponentModel.INotifyPropertyChanging, global::System.ComponentModel.INotifyPropertyChanged
    {
        private int _RecordID;

        private global::System.Data.Linq.Binary _ChangeCtr;

        private int _AccountIndex;

        private bool _IsNeeded;

        private System.Nullable<global::System.Guid> _UID;

        private System.DateTime _LastModified;

        /// <summary>
        /// Null means no linked account; besides its own property, the Account setter writes this
        /// field directly to copy the linked account's RecordID.
        /// </summary>
        private System.Nullable<int> _AccountRecordId;

        private global::System.Data.Linq.EntityRef<PFAccount> _Account;

        public PFCompanyDefaultAccount()
        {
            // The default EntityRef holds no loaded or assigned value, so AccountRecordId can
            // still be set directly until Account is loaded or assigned.
            this._Account = default(global::System.Data.Linq.EntityRef<PFAccount>);
        }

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

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AccountIndex", DbType="Int NOT NULL", UpdateCheck=global::System.Data.Linq.Mapping.UpdateCheck.Never)]
        public int AccountIndex
        {
            get
            {
                return this._AccountIndex;
            }

            set
            {
                if ((this._AccountIndex != value))
                {
                    this.SendPropertyChanging();
                    this._AccountIndex = value;
                    this.SendPropertyChanged("AccountIndex");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IsNeeded", DbType="Bit NOT NULL", UpdateCheck=global::System.Data.Linq.Mapping.UpdateCheck.Never)]
        public bool IsNeeded
        {
            get
            {
                return this._IsNeeded;
            }

            set
            {
                if ((this._IsNeeded != value))
                {
                    this.SendPropertyChanging();
                    this._IsNeeded = value;
                    this.SendPropertyChanged("IsNeeded");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_UID", DbType="UniqueIdentifier", UpdateCheck=global::System.Data.Linq.Mapping.UpdateCheck.Never)]
        public System.Nullable<global::System.Guid> UID
        {
            get
            {
                return this._UID;
            }

            set
            {
                if ((this._UID != value))
                {
                    this.SendPropertyChanging();
                    this._UID = value;
                    this.SendPropertyChanged("UID");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LastModified", DbType="DateTime NOT NULL", UpdateCheck=global::System.Data.Linq.Mapping.UpdateCheck.Never)]
        public System.DateTime LastModified
        {
            get
            {
                return this._LastModified;
            }

            set
            {
                if ((this._LastModified != value))
                {
					// SqlDateTime spans a narrower range than DateTime; DateTime.MinValue, for
					// example, lies below SqlDateTime.MinValue, so assigning it throws
					// ERR_INVALID_DATE carrying the rejected value, before any event fires or the
					// field changes. The check only runs after the inequality test, so on a new
					// instance assigning default(DateTime), which equals the field, is accepted
					// without a check.
					if ((value < global::System.Data.SqlTypes.SqlDateTime.MinValue.Value || value > global::System.Data.SqlTypes.SqlDateTime.MaxValue.Value)) {
						throw new API.HuxleyDataException(API.ExceptionCodes.ERR_INVALID_DATE, "Invalid Date", new object[] {
                                value});
					}
                    this.SendPropertyChanging();
                    this._LastModified = value;
                    this.SendPropertyChanged("LastModified");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AccountRecordId", DbType="Int", UpdateCheck=global::System.Data.Linq.Mapping.UpdateCheck.Never)]
        public System.Nullable<int> AccountRecordId
        {
            get
            {
                return this._AccountRecordId;
            }

            set
            {
                if ((this._AccountRecordId != value))
                {
                    // Once Account has been loaded or assigned, a new raw key would disagree with
                    // the reference, so LINQ to SQL's ForeignKeyReferenceAlreadyHasValueException
                    // is thrown; the key must then be changed by setting Account.
                    if (this._Account.HasLoadedOrAssignedValue)
                    {
                        throw new global::System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
                    }
                    this.SendPropertyChanging();
                    this._AccountRecordId = value;
                    this.SendPropertyChanged("AccountRecordId");
                }
            }
        }

        /// <summary>
        /// IsForeignKey marks this side as holding the key: AccountRecordId here matches RecordID
        /// on the account.
        /// </summary>
        [global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_CompanyDefaultAccount_Account", Storage="_Account", ThisKey="AccountRecordId", OtherKey="RecordID", IsForeignKey=true)]
        public PFAccount Account
        {
            get
            {
                return this._Account.Entity;
            }

            set
            {
                PFAccount previousValue = this._Account.Entity;
                // The second test lets the first assignment through even when value equals the
                // current entity, null included, so the reference becomes marked as assigned and
                // the raw key is synced.
                if (((previousValue != value) 
                            || (this._Account.HasLoadedOrAssignedValue == false)))
                {
                    this.SendPropertyChanging();
                    if ((previousValue != null))
                    {
                        // The reference is cleared before this row is removed from the old
                        // account's collection, so during the removal it no longer points at that
                        // account.
                        this._Account.Entity = null;
                        previousValue.CompanyDefaultAccount.Remove(this);
                    }
                    this._Account.Entity = value;
                    if ((value != null))
                    {
                        value.CompanyDefaultAccount.Add(this);
                        // Written to the field, not the property, because the reference was just
                        // assigned and the property would throw
                        // ForeignKeyReferenceAlreadyHasValueException whenever the key changes.
                        // Linking an account whose RecordID is 7 sets the key to 7.
                        this._AccountRecordId = value.RecordID;
                    }
                    else
                    {
                        // Clearing the account clears the key to null as well.
                        this._AccountRecordId = default(System.Nullable<int>);
                    }
                    // Only Account is announced, although AccountRecordId changed along with it.
                    this.SendPropertyChanged("Account");
                }
            }
        }

        [field: global::System.NonSerialized()]
        public event global::System.ComponentModel.PropertyChangingEventHandler PropertyChanging;

        [field: global::System.NonSerialized()]
        public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        protected virtual void SendPropertyChanging()
        {
            if ((this.PropertyChanging != null))
            {
                // Passes the shared empty-name args, so handlers cannot tell which property is
                // about to change.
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
    
    	private static global::System.ComponentModel.PropertyChangingEventArgs emptyChangingEventArgs = new global::System.ComponentModel.PropertyChangingEventArgs(string.Empty);
    }
}
