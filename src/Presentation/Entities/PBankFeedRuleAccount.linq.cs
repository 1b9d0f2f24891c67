/*
 * Maps a row of the BankFeedRuleAccount table for LINQ to SQL, linking one bank feed rule to one
 * account through two non-nullable integer foreign keys. Each link is held as a raw id and as an
 * EntityRef. The association setters keep the two in step and add or remove this row from the
 * BankFeedRuleAccount collection on the other side. On the rule side, that collection's attach and
 * detach callbacks set this row's BankFeedRule, so adding the row to a rule's set and assigning
 * the rule here end in the same state. Every setter raises PropertyChanging before it writes and
 * PropertyChanged after.
 */
using System;
using System.Data;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.ComponentModel;
using System.Collections.Generic;

namespace VALNEVIK.Huxley.Presentation.Entities
{
	/// <summary>
	/// Defines the entity class PBankFeedRuleAccount, mapped onto the database table "BankFeedRuleAccount".
	/// <remarks>This class is designed to be used together with Linq to SQL.</remarks>
	/// </summary>
	[global::System.Data.Linq.Mapping.TableAttribute(Name="BankFeedRuleAccount")]
	[global::System.Serializable]
	public class PBankFeedRuleAccount : global::System.ComponentModel.INotifyPropertyChanging, global::System.ComponentModel.INotifyPropertyChanged
	{
		/// <summary>
		/// Shared empty-name arguments for every changing notification.
		/// </summary>
		private static global::System.ComponentModel.PropertyChangingEventArgs emptyChangingEventArgs = new global::System.ComponentModel.PropertyChangingEventArgs(string.Empty);
		
		private int _RecordID;
		
		private global::System.Data.Linq.Binary _ChangeCtr;
		
		private int _BankFeedRuleId;
		
		private int _AccountId;
		
		/// <summary>
		/// Parent references; until one is loaded or assigned, its raw id is the only link.
		/// </summary>
		private global::System.Data.Linq.EntityRef<PAccount> _Account;
		
		private global::System.Data.Linq.EntityRef<PBankFeedRule> _BankFeedRule;
		
		public PBankFeedRuleAccount()
		{
			this._Account = default(global::System.Data.Linq.EntityRef<PAccount>);
			this._BankFeedRule = default(global::System.Data.Linq.EntityRef<PBankFeedRule>);
        }

		/// <summary>
		/// Identity key filled in by the database on insert; a new row reads 0 until it is
		/// submitted.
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
		/// Sole column compared for concurrency conflicts, and reloaded after each insert and
		/// update.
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BankFeedRuleId", DbType="Int NOT NULL", UpdateCheck=global::System.Data.Linq.Mapping.UpdateCheck.Never)]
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
					// Refused once the rule reference is loaded or assigned, so that the id and
					// the reference cannot disagree; set BankFeedRule instead.
					if (this._BankFeedRule.HasLoadedOrAssignedValue)
					{
						throw new global::System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._BankFeedRuleId = value;
					this.SendPropertyChanged("BankFeedRuleId");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AccountId", DbType="Int NOT NULL", UpdateCheck=global::System.Data.Linq.Mapping.UpdateCheck.Never)]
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
						throw new global::System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._AccountId = value;
					this.SendPropertyChanged("AccountId");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_BankFeedRuleAccount_Account", Storage="_Account", ThisKey="AccountId", OtherKey="RecordID", IsForeignKey=true)]
		public PAccount Account
		{
			get
			{
				return this._Account.Entity;
			}
			set
			{
				PAccount previousValue = this._Account.Entity;
				// Also runs on a first assignment, even of null, so the reference becomes marked
				// as assigned.
				if (((previousValue != value) 
							|| (this._Account.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						// Cleared before Remove, so any callback that sets Account to null finds
						// null already and does nothing.
						this._Account.Entity = null;
						previousValue.BankFeedRuleAccount.Remove(this);
					}
					this._Account.Entity = value;
					if ((value != null))
					{
						value.BankFeedRuleAccount.Add(this);
						// Written to the field directly; an account with RecordID 5 sets AccountId
						// to 5.
						this._AccountId = value.RecordID;
					}
					else
					{
						// Non-nullable key, so clearing the account resets AccountId to 0.
						this._AccountId = default(int);
					}
					this.SendPropertyChanged("Account");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_BankFeedRuleAccount_BankFeedRule", Storage="_BankFeedRule", ThisKey="BankFeedRuleId", OtherKey="RecordID", IsForeignKey=true)]
		public PBankFeedRule BankFeedRule
		{
			get
			{
				return this._BankFeedRule.Entity;
			}
			set
			{
				PBankFeedRule previousValue = this._BankFeedRule.Entity;
				if (((previousValue != value) 
							|| (this._BankFeedRule.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						// Cleared first because Remove runs the rule's detach callback, which sets
						// this property to null; with the reference already null and marked
						// assigned, that nested call changes nothing.
						this._BankFeedRule.Entity = null;
						previousValue.BankFeedRuleAccount.Remove(this);
					}
					// Set before Add on the next line: Add runs the rule's attach callback, which
					// assigns this same rule here again, and since the reference already holds it,
					// that nested call is a no-op.
					this._BankFeedRule.Entity = value;
					if ((value != null))
					{
						value.BankFeedRuleAccount.Add(this);
						// A rule with RecordID 12 sets BankFeedRuleId to 12; an unsaved rule still
						// reading 0 gives 0.
						this._BankFeedRuleId = value.RecordID;
					}
					else
					{
						// Reached on detach as well, so a row removed from a rule's set ends with
						// BankFeedRuleId 0.
						this._BankFeedRuleId = default(int);
					}
					this.SendPropertyChanged("BankFeedRule");
				}
			}
		}
		
		/// <summary>
		/// Keeps subscribers out of the serialized object, since the class is Serializable.
		/// </summary>
		[field: global::System.NonSerialized]
		public event global::System.ComponentModel.PropertyChangingEventHandler PropertyChanging;
		
		[field: global::System.NonSerialized]
		public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
		
		/// <summary>
		/// Raised before every field write, always with the shared empty arguments.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		/// <summary>
		/// Builds new arguments naming the changed property on each call.
		/// </summary>
		protected virtual void SendPropertyChanged(string propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				this.PropertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
			}
		}
	}
}
