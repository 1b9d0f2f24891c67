/*
 * Maps the link rows that tie a bank feed rule to one account, holding both foreign keys and the
 * matching object references. Key setters refuse changes once the matching reference is loaded or
 * assigned, so the reference setters are the way to move a link. Each reference setter removes the
 * link from the old parent's BankFeedRuleAccount collection, adds it to the new parent's
 * collection and copies the parent's RecordID into the key. It raises the same changing and
 * changed notifications as the rule entity.
 */
#pragma warning disable 1591

namespace VALNEVIK.Huxley.Presentation.Flat.Entities
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Collections.Generic;
	using System.Linq.Expressions;
	using System.ComponentModel;
	using System;

	[global::System.Data.Linq.Mapping.TableAttribute(Name="BankFeedRuleAccount")]
	[global::System.SerializableAttribute()]
	public class PFBankFeedRuleAccount : INotifyPropertyChanging, INotifyPropertyChanged
	{
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		private int _RecordID;
		private Binary _ChangeCtr;
		private int _BankFeedRuleId;
		private int _AccountId;
		/// <summary>
		/// These references stay empty until a link is loaded or assigned, and that state controls
		/// whether the key setters will accept a value.
		/// </summary>
		private EntityRef<PFBankFeedRule> _BankFeedRule;
		private EntityRef<PFAccount> _Account;
    	[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1009:DeclareEventHandlersCorrectly")]
		[field: global::System.NonSerializedAttribute()]
		public event PropertyChangingEventHandler PropertyChanging;
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1009:DeclareEventHandlersCorrectly")]
		[field: global::System.NonSerializedAttribute()]
		public event PropertyChangedEventHandler PropertyChanged;
		public PFBankFeedRuleAccount()
		{
			this._BankFeedRule = default(EntityRef<PFBankFeedRule>);
			this._Account = default(EntityRef<PFAccount>);
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_RecordID", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true, UpdateCheck=UpdateCheck.Never)]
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
		/// Version column, refreshed after every write and used alone for conflict checks.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ChangeCtr", AutoSync=AutoSync.Always, DbType="rowversion NOT NULL", CanBeNull=false, IsDbGenerated=true, IsVersion=true, UpdateCheck=UpdateCheck.Never)]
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
		/// Plain int, so a link without a rule holds 0 here, not null.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BankFeedRuleId", DbType="Int NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public int BankFeedRuleId
		{
			get
			{
				return this._BankFeedRuleId;
			}
			set
			{
				if ((this._BankFeedRuleId != value))
				{
					// The key cannot be changed directly once BankFeedRule is set; assign
					// BankFeedRule instead.
					if (this._BankFeedRule.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._BankFeedRuleId = value;
					this.SendPropertyChanged("BankFeedRuleId");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AccountId", DbType="Int NOT NULL", UpdateCheck=UpdateCheck.Never)]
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
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_BankFeedRuleAccount_BankFeedRule", Storage="_BankFeedRule", ThisKey="BankFeedRuleId", OtherKey="RecordID", IsForeignKey=true)]
		public PFBankFeedRule BankFeedRule
		{
			get
			{
				return this._BankFeedRule.Entity;
			}
			set
			{
				PFBankFeedRule previousValue = this._BankFeedRule.Entity;
				// This also runs on the first assignment of an equal value, so the reference
				// becomes flagged as assigned.
				if (((previousValue != value) 
							|| (this._BankFeedRule.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						// Clearing first matters: Remove triggers detach_BankFeedRuleAccount,
						// which sets BankFeedRule = null; by then Entity is null and already
						// assigned, so that nested call changes nothing and does not recurse.
						this._BankFeedRule.Entity = null;
						previousValue.BankFeedRuleAccount.Remove(this);
					}
					this._BankFeedRule.Entity = value;
					if ((value != null))
					{
						// Add triggers attach_BankFeedRuleAccount, which assigns this same rule
						// back; Entity already equals value, so that nested call is a no-op.
						value.BankFeedRuleAccount.Add(this);
						this._BankFeedRuleId = value.RecordID;
					}
					else
					{
						// The column is non-nullable, so detaching leaves BankFeedRuleId at 0.
						this._BankFeedRuleId = default(int);
					}
					this.SendPropertyChanged("BankFeedRule");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_BankFeedRuleAccount_Account", Storage="_Account", ThisKey="AccountId", OtherKey="RecordID", IsForeignKey=true)]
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
						// The account's collection is updated in the same order, so a move between
						// accounts touches both collections and resets AccountId to 0 on null.
						previousValue.BankFeedRuleAccount.Remove(this);
					}
					this._Account.Entity = value;
					if ((value != null))
					{
						value.BankFeedRuleAccount.Add(this);
						this._AccountId = value.RecordID;
					}
					else
					{
						this._AccountId = default(int);
					}
					this.SendPropertyChanged("Account");
				}
			}
		}
		
		/// <summary>
		/// Raised before every change so the change tracker can capture the old state.
		/// </summary>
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
#pragma warning restore 1591
