/*
 * Maps one bank feed rule row onto a change-tracked object for LINQ to SQL, with scalar columns,
 * optional links to a card and a category, and three child collections of accounts, allocations
 * and conditions. Every setter that really changes a value raises PropertyChanging before the
 * write and PropertyChanged after it, which is how the data context notices edits. The Card and
 * Category setters keep the reference, the nullable key and the other side's BankFeedRule
 * collection in step. The child collections call back into attach and detach methods that point
 * each child's BankFeedRule at this rule or clear it.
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

	/// <summary>
	/// Maps the class to the BankFeedRule table; the event fields below are NonSerialized so that
	/// serializing a rule never drags its subscribers along.
	/// </summary>
	[global::System.Data.Linq.Mapping.TableAttribute(Name="BankFeedRule")]
	[global::System.SerializableAttribute()]
	public class PFBankFeedRule : INotifyPropertyChanging, INotifyPropertyChanged
	{
		/// <summary>
		/// One shared instance with an empty property name serves every changing notification,
		/// since the notification only has to say that the entity is about to change and not what
		/// changed.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		private int _RecordID;
		private Binary _ChangeCtr;
		private string _Name;
		private int _RuleType;
		private string _Memo;
		private bool _IsActive;
		private int _Priority;
		private bool _ApplyToAllAccounts;
		private System.Nullable<int> _CardId;
		private System.Nullable<int> _CategoryId;
		/// <summary>
		/// Each EntityRef starts empty; its HasLoadedOrAssignedValue flag turns true once the
		/// reference is loaded or set, and the key setters below rely on that flag.
		/// </summary>
		private EntityRef<PFCard> _Card;
		private EntityRef<PFCategory> _Category;
		private EntitySet<PFBankFeedRuleAccount> _BankFeedRuleAccount;
		private EntitySet<PFBankFeedRuleAllocation> _BankFeedRuleAllocation;
		private EntitySet<PFBankFeedRuleCondition> _BankFeedRuleCondition;
    	/// <summary>
    	/// Neither event field is serialized, so a deserialized rule starts with no listeners.
    	/// </summary>
    	[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1009:DeclareEventHandlersCorrectly")]
		[field: global::System.NonSerializedAttribute()]
		public event PropertyChangingEventHandler PropertyChanging;
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1009:DeclareEventHandlersCorrectly")]
		[field: global::System.NonSerializedAttribute()]
		public event PropertyChangedEventHandler PropertyChanged;
		public PFBankFeedRule()
		{
			this._Card = default(EntityRef<PFCard>);
			this._Category = default(EntityRef<PFCategory>);
			// Each EntitySet runs the first callback when an item is added and the second when one
			// is removed, so the child's BankFeedRule reference follows collection membership.
			this._BankFeedRuleAccount = new EntitySet<PFBankFeedRuleAccount>(new Action<PFBankFeedRuleAccount>(this.attach_BankFeedRuleAccount), new Action<PFBankFeedRuleAccount>(this.detach_BankFeedRuleAccount));
			this._BankFeedRuleAllocation = new EntitySet<PFBankFeedRuleAllocation>(new Action<PFBankFeedRuleAllocation>(this.attach_BankFeedRuleAllocation), new Action<PFBankFeedRuleAllocation>(this.detach_BankFeedRuleAllocation));
			this._BankFeedRuleCondition = new EntitySet<PFBankFeedRuleCondition>(new Action<PFBankFeedRuleCondition>(this.attach_BankFeedRuleCondition), new Action<PFBankFeedRuleCondition>(this.detach_BankFeedRuleCondition));
		}
		
		/// <summary>
		/// The database assigns the identity, and AutoSync.OnInsert reads it back into this field
		/// right after the row is inserted.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_RecordID", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true, UpdateCheck=UpdateCheck.Never)]
		public int RecordID
		{
			get
			{
				return this._RecordID;
			}
			set
			{
				// Only a real change raises events; assigning the same value again leaves the
				// entity looking unmodified.
				if ((this._RecordID != value))
				{
					this.SendPropertyChanging();
					this._RecordID = value;
					this.SendPropertyChanged("RecordID");
				}
			}
		}
		
		/// <summary>
		/// Rowversion column that the database changes on every write; AutoSync.Always refreshes it
		/// after each insert and update, and because every other column has UpdateCheck.Never,
		/// update conflicts are detected by this version alone.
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
		/// Required text of up to 255 characters; CanBeNull=false forbids null here.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Name", DbType="NVarChar(255) NOT NULL", CanBeNull=false, UpdateCheck=UpdateCheck.Never)]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_RuleType", DbType="Int NOT NULL", UpdateCheck=UpdateCheck.Never)]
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
		/// Unlike Name, Memo may be null and is limited to 255 characters.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Memo", DbType="NVarChar(255)", UpdateCheck=UpdateCheck.Never)]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IsActive", DbType="Bit NOT NULL", UpdateCheck=UpdateCheck.Never)]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Priority", DbType="Int NOT NULL", UpdateCheck=UpdateCheck.Never)]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ApplyToAllAccounts", DbType="Bit NOT NULL", UpdateCheck=UpdateCheck.Never)]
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
		
		/// <summary>
		/// A null key means the rule is not tied to any card.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CardId", DbType="Int", UpdateCheck=UpdateCheck.Never)]
		public System.Nullable<int> CardId
		{
			get
			{
				return this._CardId;
			}
			set
			{
				if ((this._CardId != value))
				{
					// Once Card is loaded or assigned, the key may only change through Card;
					// otherwise the key and the reference could disagree.
					if (this._Card.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._CardId = value;
					this.SendPropertyChanged("CardId");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CategoryId", DbType="Int", UpdateCheck=UpdateCheck.Never)]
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
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._CategoryId = value;
					this.SendPropertyChanged("CategoryId");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_BankFeedRule_Card", Storage="_Card", ThisKey="CardId", OtherKey="RecordID", IsForeignKey=true)]
		public PFCard Card
		{
			get
			{
				return this._Card.Entity;
			}
			set
			{
				PFCard previousValue = this._Card.Entity;
				// The second test lets the first assignment run even when the value equals the
				// current one (for example null to null), so the reference becomes marked as
				// assigned.
				if (((previousValue != value) 
							|| (this._Card.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						// The reference is cleared before the old card's collection drops this
						// rule, so any callback that sets Card back to null finds nothing left to
						// change.
						this._Card.Entity = null;
						previousValue.BankFeedRule.Remove(this);
					}
					this._Card.Entity = value;
					if ((value != null))
					{
						// The key is copied from the new card's RecordID as it stands at the
						// moment of assignment.
						value.BankFeedRule.Add(this);
						this._CardId = value.RecordID;
					}
					else
					{
						// Setting Card to null also clears CardId to null, matching the nullable
						// column.
						this._CardId = default(Nullable<int>);
					}
					this.SendPropertyChanged("Card");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_BankFeedRule_Category", Storage="_Category", ThisKey="CategoryId", OtherKey="RecordID", IsForeignKey=true)]
		public PFCategory Category
		{
			get
			{
				return this._Category.Entity;
			}
			set
			{
				PFCategory previousValue = this._Category.Entity;
				// Works like the Card setter, for CategoryId and the category's BankFeedRule
				// collection.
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
						this._CategoryId = default(Nullable<int>);
					}
					this.SendPropertyChanged("Category");
				}
			}
		}
		
		/// <summary>
		/// NO ACTION means child account rows are not removed along with the rule.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_BankFeedRuleAccount_BankFeedRule", Storage="_BankFeedRuleAccount", ThisKey="RecordID", OtherKey="BankFeedRuleId", DeleteRule="NO ACTION")]
		public EntitySet<PFBankFeedRuleAccount> BankFeedRuleAccount
		{
			get
			{
				return this._BankFeedRuleAccount;
			}
			set
			{
				// Assign replaces the collection's contents, and each item removed or added passes
				// through the detach or attach callback.
				this._BankFeedRuleAccount.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_BankFeedRuleAllocation_BankFeedRule", Storage="_BankFeedRuleAllocation", ThisKey="RecordID", OtherKey="BankFeedRuleId", DeleteRule="NO ACTION")]
		public EntitySet<PFBankFeedRuleAllocation> BankFeedRuleAllocation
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
		public EntitySet<PFBankFeedRuleCondition> BankFeedRuleCondition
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
		
		/// <summary>
		/// Called before every write so that the change tracker can capture the entity's state
		/// before the edit.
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

		/// <summary>
		/// Marks this rule as changing, then points the new child at it; the child's BankFeedRule
		/// setter then copies this rule's RecordID into the child's key.
		/// </summary>
		private void attach_BankFeedRuleAccount(PFBankFeedRuleAccount entity)
		{
			this.SendPropertyChanging();
			entity.BankFeedRule = this;
		}
		
		/// <summary>
		/// Runs when a child leaves the collection; nulling its BankFeedRule also resets the
		/// child's key.
		/// </summary>
		private void detach_BankFeedRuleAccount(PFBankFeedRuleAccount entity)
		{
			this.SendPropertyChanging();
			entity.BankFeedRule = null;
		}
		
		/// <summary>
		/// Same pattern as the account callbacks, for allocations.
		/// </summary>
		private void attach_BankFeedRuleAllocation(PFBankFeedRuleAllocation entity)
		{
			this.SendPropertyChanging();
			entity.BankFeedRule = this;
		}
		
		private void detach_BankFeedRuleAllocation(PFBankFeedRuleAllocation entity)
		{
			this.SendPropertyChanging();
			entity.BankFeedRule = null;
		}
		
		/// <summary>
		/// Same pattern, for conditions.
		/// </summary>
		private void attach_BankFeedRuleCondition(PFBankFeedRuleCondition entity)
		{
			this.SendPropertyChanging();
			entity.BankFeedRule = this;
		}
		
		private void detach_BankFeedRuleCondition(PFBankFeedRuleCondition entity)
		{
			this.SendPropertyChanging();
			entity.BankFeedRule = null;
		}
	}
}
#pragma warning restore 1591
