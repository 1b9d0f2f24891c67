/*
 * Maps a row of the BankFeedRule table for LINQ to SQL: scalar settings, two optional parent links
 * to a card and a category, and three child collections of accounts, allocations and conditions
 * joined on BankFeedRuleId. Each parent link is a nullable id column plus an EntityRef. The
 * association setter keeps the two in step and moves this rule between the parents' BankFeedRule
 * collections. The child collections are EntitySets built in the constructor with attach and
 * detach callbacks, so adding a child to a set points the child's BankFeedRule back at this rule,
 * and removing it clears that link. All setters raise PropertyChanging before they write and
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
	/// Defines the entity class PBankFeedRule, mapped onto the database table "BankFeedRule".
	/// <remarks>This class is designed to be used together with Linq to SQL.</remarks>
	/// </summary>
	[global::System.Data.Linq.Mapping.TableAttribute(Name="BankFeedRule")]
	[global::System.Serializable]
	public class PBankFeedRule : global::System.ComponentModel.INotifyPropertyChanging, global::System.ComponentModel.INotifyPropertyChanged
	{
		/// <summary>
		/// Shared empty-name arguments, reused by every changing notification on every instance.
		/// </summary>
		private static global::System.ComponentModel.PropertyChangingEventArgs emptyChangingEventArgs = new global::System.ComponentModel.PropertyChangingEventArgs(string.Empty);
		
		private int _RecordID;
		
		private global::System.Data.Linq.Binary _ChangeCtr;
		
		private string _Name;
		
		private int _RuleType;
		
		private string _Memo;
		
		/// <summary>
		/// Nullable because a rule need not have a card: null, not 0, means no card.
		/// </summary>
		private System.Nullable<int> _CardId;
		
		private System.Nullable<int> _CategoryId;
		
		private bool _IsActive;
		
		private int _Priority;
		
		private bool _ApplyToAllAccounts;
		
		/// <summary>
		/// Parent references; while nothing is loaded or assigned, CardId and CategoryId alone
		/// carry the links.
		/// </summary>
		private global::System.Data.Linq.EntityRef<PCard> _Card;
		
		private global::System.Data.Linq.EntityRef<PCategory> _Category;
		
		/// <summary>
		/// Each set is created once in the constructor and not replaced afterwards; its contents
		/// change through Add, Remove or Assign, each of which passes through the callbacks below.
		/// </summary>
		private global::System.Data.Linq.EntitySet<PBankFeedRuleAccount> _BankFeedRuleAccount;
		
		private global::System.Data.Linq.EntitySet<PBankFeedRuleAllocation> _BankFeedRuleAllocation;
		
		private global::System.Data.Linq.EntitySet<PBankFeedRuleCondition> _BankFeedRuleCondition;
		
		public PBankFeedRule()
		{
			this._Card = default(global::System.Data.Linq.EntityRef<PCard>);
			this._Category = default(global::System.Data.Linq.EntityRef<PCategory>);
			// The callbacks bind each set to this instance and must be in place before any child
			// is added.
			this._BankFeedRuleAccount = new global::System.Data.Linq.EntitySet<PBankFeedRuleAccount>(new global::System.Action<PBankFeedRuleAccount>(this.attach_BankFeedRuleAccount), new global::System.Action<PBankFeedRuleAccount>(this.detach_BankFeedRuleAccount));
			this._BankFeedRuleAllocation = new global::System.Data.Linq.EntitySet<PBankFeedRuleAllocation>(new global::System.Action<PBankFeedRuleAllocation>(this.attach_BankFeedRuleAllocation), new global::System.Action<PBankFeedRuleAllocation>(this.detach_BankFeedRuleAllocation));
			this._BankFeedRuleCondition = new global::System.Data.Linq.EntitySet<PBankFeedRuleCondition>(new global::System.Action<PBankFeedRuleCondition>(this.attach_BankFeedRuleCondition), new global::System.Action<PBankFeedRuleCondition>(this.detach_BankFeedRuleCondition));
        }

		/// <summary>
		/// Identity primary key filled in by the database on insert and copied back by
		/// AutoSync.OnInsert; a new rule reads 0 until it is submitted.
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
		/// Version column used alone for conflict checks, because every other column is marked
		/// UpdateCheck.Never; it is reloaded after each insert and update.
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
		
		/// <summary>
		/// The setter does not check for null; the NOT NULL column is what rejects one when the row
		/// is written.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Name", DbType="NVarChar(255) NOT NULL", CanBeNull=false, UpdateCheck=global::System.Data.Linq.Mapping.UpdateCheck.Never)]
		public string Name
		{
			get
			{
				return this._Name;
			}
			set
			{
				if ((this._Name != value))
				{
					this.SendPropertyChanging();
					this._Name = value;
					this.SendPropertyChanged("Name");
				}
			}
		}
		
		/// <summary>
		/// Stored as a plain int; the setter accepts any value and applies no mapping of its own.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_RuleType", DbType="Int NOT NULL", UpdateCheck=global::System.Data.Linq.Mapping.UpdateCheck.Never)]
		public int RuleType
		{
			get
			{
				return this._RuleType;
			}
			set
			{
				if ((this._RuleType != value))
				{
					this.SendPropertyChanging();
					this._RuleType = value;
					this.SendPropertyChanged("RuleType");
				}
			}
		}
		
		/// <summary>
		/// Unlike Name, the Memo column allows null.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Memo", DbType="NVarChar(255)", UpdateCheck=global::System.Data.Linq.Mapping.UpdateCheck.Never)]
		public string Memo
		{
			get
			{
				return this._Memo;
			}
			set
			{
				if ((this._Memo != value))
				{
					this.SendPropertyChanging();
					this._Memo = value;
					this.SendPropertyChanged("Memo");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CardId", DbType="Int", UpdateCheck=global::System.Data.Linq.Mapping.UpdateCheck.Never)]
		public System.Nullable<int> CardId
		{
			get
			{
				return this._CardId;
			}
			set
			{
				// Compared as Nullable<int>, so both null to 5 and 5 to null count as changes.
				if ((this._CardId != value))
				{
					// Once Card has been loaded or assigned, the id can only change through Card,
					// so that the two stay in step.
					if (this._Card.HasLoadedOrAssignedValue)
					{
						throw new global::System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._CardId = value;
					this.SendPropertyChanged("CardId");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CategoryId", DbType="Int", UpdateCheck=global::System.Data.Linq.Mapping.UpdateCheck.Never)]
		public System.Nullable<int> CategoryId
		{
			get
			{
				return this._CategoryId;
			}
			set
			{
				if ((this._CategoryId != value))
				{
					if (this._Category.HasLoadedOrAssignedValue)
					{
						throw new global::System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._CategoryId = value;
					this.SendPropertyChanged("CategoryId");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IsActive", DbType="Bit NOT NULL", UpdateCheck=global::System.Data.Linq.Mapping.UpdateCheck.Never)]
		public bool IsActive
		{
			get
			{
				return this._IsActive;
			}
			set
			{
				if ((this._IsActive != value))
				{
					this.SendPropertyChanging();
					this._IsActive = value;
					this.SendPropertyChanged("IsActive");
				}
			}
		}
		
		/// <summary>
		/// Plain int with no range check in this setter.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Priority", DbType="Int NOT NULL", UpdateCheck=global::System.Data.Linq.Mapping.UpdateCheck.Never)]
		public int Priority
		{
			get
			{
				return this._Priority;
			}
			set
			{
				if ((this._Priority != value))
				{
					this.SendPropertyChanging();
					this._Priority = value;
					this.SendPropertyChanged("Priority");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ApplyToAllAccounts", DbType="Bit NOT NULL", UpdateCheck=global::System.Data.Linq.Mapping.UpdateCheck.Never)]
		public bool ApplyToAllAccounts
		{
			get
			{
				return this._ApplyToAllAccounts;
			}
			set
			{
				if ((this._ApplyToAllAccounts != value))
				{
					this.SendPropertyChanging();
					this._ApplyToAllAccounts = value;
					this.SendPropertyChanged("ApplyToAllAccounts");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_BankFeedRule_Card", Storage="_Card", ThisKey="CardId", OtherKey="RecordID", IsForeignKey=true)]
		public PCard Card
		{
			get
			{
				return this._Card.Entity;
			}
			set
			{
				PCard previousValue = this._Card.Entity;
				// Also runs when the reference was never loaded or assigned, so a first assignment
				// of null still marks it as assigned.
				if (((previousValue != value) 
							|| (this._Card.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						// Cleared before the old card's collection removes this rule, so a
						// callback that sets Card to null finds nothing left to change.
						this._Card.Entity = null;
						previousValue.BankFeedRule.Remove(this);
					}
					this._Card.Entity = value;
					if ((value != null))
					{
						value.BankFeedRule.Add(this);
						// Copied to the field, bypassing the CardId setter; a card with RecordID 7
						// sets CardId to 7.
						this._CardId = value.RecordID;
					}
					else
					{
						// The column is nullable, so clearing the card sets CardId to null rather
						// than 0.
						this._CardId = default(Nullable<int>);
					}
					this.SendPropertyChanged("Card");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_BankFeedRule_Category", Storage="_Category", ThisKey="CategoryId", OtherKey="RecordID", IsForeignKey=true)]
		public PCategory Category
		{
			get
			{
				return this._Category.Entity;
			}
			set
			{
				PCategory previousValue = this._Category.Entity;
				// Same pattern as Card: clear the old reference, remove this rule from the old
				// category's set, then link the new category and copy its RecordID.
				if (((previousValue != value) 
							|| (this._Category.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._Category.Entity = null;
						previousValue.BankFeedRule.Remove(this);
					}
					this._Category.Entity = value;
					if ((value != null))
					{
						value.BankFeedRule.Add(this);
						this._CategoryId = value.RecordID;
					}
					else
					{
						// Clearing the category sets CategoryId to null, matching the nullable
						// column.
						this._CategoryId = default(Nullable<int>);
					}
					this.SendPropertyChanged("Category");
				}
			}
		}
		
		/// <summary>
		/// Holds the rows whose BankFeedRuleId equals this RecordID; DeleteRule NO ACTION records
		/// that the constraint does not cascade deletes to these rows.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_BankFeedRuleAccount_BankFeedRule", Storage="_BankFeedRuleAccount", ThisKey="RecordID", OtherKey="BankFeedRuleId", DeleteRule="NO ACTION")]
		public global::System.Data.Linq.EntitySet<PBankFeedRuleAccount> BankFeedRuleAccount
		{
			get
			{
				return this._BankFeedRuleAccount;
			}
			set
			{
				// Assign replaces the set's contents in place rather than swapping the set object,
				// so the constructor's callbacks keep running for items added and removed.
				this._BankFeedRuleAccount.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_BankFeedRuleAllocation_BankFeedRule", Storage="_BankFeedRuleAllocation", ThisKey="RecordID", OtherKey="BankFeedRuleId", DeleteRule="NO ACTION")]
		public global::System.Data.Linq.EntitySet<PBankFeedRuleAllocation> BankFeedRuleAllocation
		{
			get
			{
				return this._BankFeedRuleAllocation;
			}
			set
			{
				this._BankFeedRuleAllocation.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_BankFeedRuleCondition_BankFeedRule", Storage="_BankFeedRuleCondition", ThisKey="RecordID", OtherKey="BankFeedRuleId", DeleteRule="NO ACTION")]
		public global::System.Data.Linq.EntitySet<PBankFeedRuleCondition> BankFeedRuleCondition
		{
			get
			{
				return this._BankFeedRuleCondition;
			}
			set
			{
				this._BankFeedRuleCondition.Assign(value);
			}
		}
		
		[field: global::System.NonSerialized]
		public event global::System.ComponentModel.PropertyChangingEventHandler PropertyChanging;
		
		[field: global::System.NonSerialized]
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
		/// Called by the set when an account row is added; the row's BankFeedRule setter copies
		/// this RecordID into its BankFeedRuleId, so a rule with RecordID 3 gives the row
		/// BankFeedRuleId 3.
		/// </summary>
		private void attach_BankFeedRuleAccount(PBankFeedRuleAccount entity)
		{
			this.SendPropertyChanging();
			entity.BankFeedRule = this;
		}
		
		/// <summary>
		/// Setting the row's BankFeedRule to null makes its setter reset BankFeedRuleId to 0, so
		/// the removed row no longer points at this rule.
		/// </summary>
		private void detach_BankFeedRuleAccount(PBankFeedRuleAccount entity)
		{
			this.SendPropertyChanging();
			entity.BankFeedRule = null;
		}
		
		/// <summary>
		/// Same as for account rows: raise changing on this rule, then let the allocation row's
		/// BankFeedRule setter update its side.
		/// </summary>
		private void attach_BankFeedRuleAllocation(PBankFeedRuleAllocation entity)
		{
			this.SendPropertyChanging();
			entity.BankFeedRule = this;
		}
		
		/// <summary>
		/// Clears the allocation row's back-reference when it leaves the set.
		/// </summary>
		private void detach_BankFeedRuleAllocation(PBankFeedRuleAllocation entity)
		{
			this.SendPropertyChanging();
			entity.BankFeedRule = null;
		}
		
		/// <summary>
		/// Points a condition row at this rule when it is added to the set.
		/// </summary>
		private void attach_BankFeedRuleCondition(PBankFeedRuleCondition entity)
		{
			this.SendPropertyChanging();
			entity.BankFeedRule = this;
		}
		
		/// <summary>
		/// Clears the condition row's back-reference when it leaves the set.
		/// </summary>
		private void detach_BankFeedRuleCondition(PBankFeedRuleCondition entity)
		{
			this.SendPropertyChanging();
			entity.BankFeedRule = null;
		}
	}
}
