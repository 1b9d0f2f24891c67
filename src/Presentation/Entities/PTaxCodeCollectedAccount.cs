/*
 * Maps one row of the TaxCodeCollectedAccount table for LINQ to SQL. The row is keyed by
 * TaxCodeId, which is also its foreign key to PTaxCode, so each tax code has at most one such row,
 * with an optional AccountRecordId pointing at a PAccount. The Account link is many-to-one and
 * keeps PAccount's TaxCodeCollectedAccount collection in step. The TaxCode link is one-to-one and
 * sets PTaxCode's single TaxCodeCollectedAccount reference. Raw id setters throw once their
 * reference is loaded or assigned; reference setters rewrite the ids directly.
 */
namespace VALNEVIK.Huxley.Presentation.Entities
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Collections.Generic;
	using System.Linq.Expressions;
	using System.ComponentModel;
	using System;
	
	
	[global::System.Data.Linq.Mapping.TableAttribute(Name="TaxCodeCollectedAccount")]
	[global::System.Serializable()]
	public class PTaxCodeCollectedAccount : INotifyPropertyChanging, INotifyPropertyChanged
	{	
		private int _TaxCodeId;
		
		private System.Nullable<int> _AccountRecordId;
		
		private global::System.Data.Linq.Binary _ChangeCtr;
		
		private EntityRef<PAccount> _Account;
		
		private EntityRef<PTaxCode> _TaxCode;
		/// <summary>
		/// A single shared empty-named args instance serves every PropertyChanging raise.
		/// </summary>
		private static global::System.ComponentModel.PropertyChangingEventArgs emptyChangingEventArgs = new global::System.ComponentModel.PropertyChangingEventArgs(String.Empty);
		
    public PTaxCodeCollectedAccount()
		{
			this._Account = default(EntityRef<PAccount>);
			this._TaxCode = default(EntityRef<PTaxCode>);
		}
		
		/// <summary>
		/// TaxCodeId is both the primary key and the link to PTaxCode's RecordID; there is no
		/// separate identity column.
		/// </summary>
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
					// Once TaxCode is loaded or assigned, the key must change through TaxCode.
					// Setting a different number here throws, while setting the same number is a
					// no-op.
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ChangeCtr", AutoSync=AutoSync.Always, DbType="rowversion NOT NULL", CanBeNull=false, IsDbGenerated=true, IsVersion=true, UpdateCheck=UpdateCheck.Never)]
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
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_TaxCodeCollectedAccount_Account", Storage="_Account", ThisKey="AccountRecordId", OtherKey="RecordID", IsForeignKey=true)]
		public PAccount Account
		{
			get
			{
				return this._Account.Entity;
			}
			set
			{
				PAccount previousValue = this._Account.Entity;
				// The first assignment always goes through, even with an unchanged value, so that
				// the reference is marked assigned and the id matches it.
				if (((previousValue != value) 
							|| (this._Account.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						// The reference is cleared before this row leaves the old account's
						// collection. A call back into this setter with null then finds no change
						// and stops.
						this._Account.Entity = null;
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
						// With no account the nullable id becomes null; for example, an account
						// with RecordID 12 gives 12.
						this._AccountRecordId = default(Nullable<int>);
					}
					this.SendPropertyChanged("Account");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_TaxCodeCollectedAccount_TaxCode", Storage="_TaxCode", ThisKey="TaxCodeId", OtherKey="RecordID", IsForeignKey=true)]
		public PTaxCode TaxCode
		{
			get
			{
				return this._TaxCode.Entity;
			}
			set
			{
				PTaxCode previousValue = this._TaxCode.Entity;
				if (((previousValue != value) 
							|| (this._TaxCode.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._TaxCode.Entity = null;
						// PTaxCode holds a single reference rather than a collection, so the old
						// tax code is detached by nulling its reference instead of calling Remove.
						previousValue.TaxCodeCollectedAccount = null;
					}
					this._TaxCode.Entity = value;
					if ((value != null))
					{
						value.TaxCodeCollectedAccount = this;
						this._TaxCodeId = value.RecordID;
					}
					else
					{
						// The key is Int NOT NULL, so clearing TaxCode sets TaxCodeId to 0, not
						// null.
						this._TaxCodeId = default(int);
					}
					this.SendPropertyChanged("TaxCode");
				}
			}
		}
		
		/// <summary>
		/// Subscribers are not serialized, and both events start out null after deserialization.
		/// </summary>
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
}
