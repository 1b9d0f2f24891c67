/*
 * Maps a withheld tax component to the account it posts to, keeping the AccountId column and the
 * Account reference consistent and registering the component in that account's
 * WithheldTaxTransactionComponent collection.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Linq.Expressions;

namespace VALNEVIK.Huxley.Presentation.Entities
{
	[Serializable]
	public class PWithheldComponent : PTaxTransactionComponent
	{
		private int _AccountId;
		
		private EntityRef<PAccount> _Account;
		
		public PWithheldComponent()
		{
			this._Account = default(EntityRef<PAccount>);
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AccountId", DbType="Int")]
		public int AccountId
		{
			get
			{
				return this._AccountId;
			}
			set
			{
				if ((this._AccountId != value))
				{
					// Once the Account reference is loaded or assigned, the raw key may not be
					// changed by itself; change Account instead.
					if (this._Account.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._AccountId = value;
					this.SendPropertyChanged("AccountId");
				}
			}
		}

		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_TaxTransactionComponent_Account", Storage="_Account", ThisKey="AccountId", OtherKey="RecordID", IsForeignKey=true)]
		public PAccount Account
		{
			get
			{
				return this._Account.Entity;
			}
			set
			{
				PAccount previousValue = this._Account.Entity;
				// Also proceeds when nothing is loaded yet, so even a first assignment of null
				// marks the reference as assigned.
				if (((previousValue != value) 
							|| (this._Account.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._Account.Entity = null;
						previousValue.WithheldTaxTransactionComponent.Remove(this);
					}
					this._Account.Entity = value;
					if ((value != null))
					{
						value.WithheldTaxTransactionComponent.Add(this);
						this._AccountId = value.RecordID;
					}
					else
					{
						// Clearing the account resets AccountId to 0 rather than leaving the old
						// key.
						this._AccountId = default(int);
					}
					this.SendPropertyChanged("Account");
				}
			}
		}
	}

}
