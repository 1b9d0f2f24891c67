/*
 * Maps one row of the TaxCodeCollectedAccount table through LINQ to SQL, linking a tax code, whose
 * id is also the primary key, to an optional account. The scalar key properties and the TaxCode
 * and Account associations share the same key fields. Assigning an association copies the related
 * entity's RecordID into its key field, and once an association is loaded or assigned, setting
 * that key directly throws. Each setter raises PropertyChanging before writing and PropertyChanged
 * after, so the change tracker and any bound UI can follow edits.
 */
namespace VALNEVIK.Huxley.Presentation.Flat.Entities
{
    #region Using Directives

    using VALNEVIK.Huxley.Domain;
    using System;
    using System.Data.Linq;
    using System.Data.Linq.Mapping;
    using System.ComponentModel;

    #endregion

    [global::System.Serializable]
    [global::System.Data.Linq.Mapping.TableAttribute(Name="TaxCodeCollectedAccount")]
    public class PFTaxCodeCollectedAccount : INotifyPropertyChanging, INotifyPropertyChanged
    {
		
		private System.Data.Linq.Binary _ChangeCtr;
		
		private int _TaxCodeId;
		
		private System.Nullable<int> _AccountRecordId;
		
		private EntityRef<PFTaxCode> _TaxCode;
		
		private EntityRef<PFAccount> _Account;

        public PFTaxCodeCollectedAccount()
		{
			// A default EntityRef has HasLoadedOrAssignedValue false, so the first assignment to
			// TaxCode or Account runs its setter even when the value is null.
			this._TaxCode = default(EntityRef<PFTaxCode>);
			this._Account = default(EntityRef<PFAccount>);
		}
		
		/// <summary>
		/// The database generates this rowversion, and AutoSync.Always reloads it after each write.
		/// Every other column uses UpdateCheck.Never, so this is the only value compared for
		/// optimistic concurrency.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ChangeCtr", AutoSync=AutoSync.Always, DbType="rowversion NOT NULL", CanBeNull=false, IsDbGenerated=true, IsVersion=true, UpdateCheck=UpdateCheck.Never)]
		public System.Data.Linq.Binary ChangeCtr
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TaxCodeId", DbType="Int NOT NULL", IsPrimaryKey=true, UpdateCheck=UpdateCheck.Never)]
		public int TaxCodeId
		{
			get
			{
				return this._TaxCodeId;
			}
			set
			{
				if ((this._TaxCodeId != value))
				{
					// Once TaxCode is loaded or assigned, the key follows that entity, so a
					// different key here throws; change the TaxCode association instead.
					if (this._TaxCode.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._TaxCodeId = value;
					this.SendPropertyChanged("TaxCodeId");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AccountRecordId", DbType="Int", UpdateCheck=UpdateCheck.Never)]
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
					// The same rule applies as for TaxCodeId: once Account is loaded or assigned,
					// change the account through the Account property.
					if (this._Account.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._AccountRecordId = value;
					this.SendPropertyChanged("AccountRecordId");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_TaxCodeCollectedAccount_TaxCode", Storage="_TaxCode", ThisKey="TaxCodeId", OtherKey="RecordID", IsForeignKey=true)]
		public PFTaxCode TaxCode
		{
			get
			{
				return this._TaxCode.Entity;
			}
			set
			{
				PFTaxCode previousValue = this._TaxCode.Entity;
				// The setter also runs when the same value is assigned to a reference that was
				// never loaded or assigned, so that assignment marks it as assigned.
				if (((previousValue != value) 
							|| (this._TaxCode.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					// The old tax code is detached and its back-reference cleared first, so the
					// two sides never point at different rows.
					if ((previousValue != null))
					{
						this._TaxCode.Entity = null;
						previousValue.TaxCodeCollectedAccount = null;
					}
					this._TaxCode.Entity = value;
					if ((value != null))
					{
						value.TaxCodeCollectedAccount = this;
						// The key stays in step with the entity: assigning a tax code with
						// RecordID 7 sets TaxCodeId to 7, and assigning null resets it to 0.
						this._TaxCodeId = value.RecordID;
					}
					else
					{
						this._TaxCodeId = default(int);
					}
					this.SendPropertyChanged("TaxCode");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_TaxCodeCollectedAccount_Account", Storage="_Account", ThisKey="AccountRecordId", OtherKey="RecordID", IsForeignKey=true)]
		public PFAccount Account
		{
			get
			{
				return this._Account.Entity;
			}
			set
			{
				PFAccount previousValue = this._Account.Entity;
				if (((previousValue != value) 
							|| (this._Account.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._Account.Entity = null;
						// Account holds a collection of these rows, so moving to another account
						// removes this row from the old collection before adding it to the new
						// one.
						previousValue.TaxCodeCollectedAccount.Remove(this);
					}
					this._Account.Entity = value;
					if ((value != null))
					{
						value.TaxCodeCollectedAccount.Add(this);
						this._AccountRecordId = value.RecordID;
					}
					else
					{
						// A null account sets the nullable key to null, unlike TaxCode, which
						// falls back to 0.
						this._AccountRecordId = default(Nullable<int>);
					}
					this.SendPropertyChanged("Account");
				}
			}
		}

        /// <summary>
        /// One shared instance with an empty property name serves every PropertyChanging raise, so
        /// no new arguments are allocated each time.
        /// </summary>
        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

        #region INotifyPropertyChanging Members

        /// <summary>
        /// NonSerialized keeps subscribed handlers out of serialized copies of this entity.
        /// </summary>
        [field: global::System.NonSerialized]
        public event PropertyChangingEventHandler PropertyChanging;

        #endregion

        #region INotifyPropertyChanged Members

        [field: global::System.NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        #endregion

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

}
