/*
 * Maps one row of the BankFeedRuleCondition table through LINQ to SQL, holding two integer
 * criteria columns and a string criteria value under a parent bank feed rule. When a setter
 * receives a value equal to the current one it does nothing; otherwise it brackets the store with
 * PropertyChanging and PropertyChanged. BankFeedRuleId and the BankFeedRule reference are kept in
 * step. The reference setter moves the condition between parents' BankFeedRuleCondition
 * collections and copies the parent's RecordID, while the id setter throws once a parent is loaded
 * or assigned.
 */
namespace VALNEVIK.Huxley.Presentation.Entities
{
    using System.Data;
    using System.Data.Linq;
    using System.Data.Linq.Mapping;
    using System;
    using System.ComponentModel;

    [global::System.Data.Linq.Mapping.TableAttribute(Name="BankFeedRuleCondition")]
    [global::System.Serializable]
    public class PBankFeedRuleCondition : INotifyPropertyChanging, INotifyPropertyChanged
    {
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _RecordID;
		
		private System.Data.Linq.Binary _ChangeCtr;
		
		private int _BankFeedRuleId;
		
		private int _CriteriaField;
		
		private int _CriteriaMatch;
		
		private string _CriteriaValue;

		/// <summary>
		/// While this holds an entity, BankFeedRuleId can change only through the BankFeedRule
		/// setter.
		/// </summary>
		private EntityRef<PBankFeedRule> _BankFeedRule;
		
		public PBankFeedRuleCondition()
		{
			this._BankFeedRule = default(EntityRef<PBankFeedRule>);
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
		/// The rowversion is compared on update and delete to catch concurrent edits and is
		/// reloaded after each insert and update; the other columns are never compared.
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
					// Throws rather than let the key name a different rule from the attached
					// entity.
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CriteriaField", DbType="Int NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public int CriteriaField
		{
			get
			{
				return this._CriteriaField;
			}
			set
			{
				if ((this._CriteriaField != value))
				{
					this.SendPropertyChanging();
					this._CriteriaField = value;
					this.SendPropertyChanged("CriteriaField");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CriteriaMatch", DbType="Int NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public int CriteriaMatch
		{
			get
			{
				return this._CriteriaMatch;
			}
			set
			{
				if ((this._CriteriaMatch != value))
				{
					this.SendPropertyChanging();
					this._CriteriaMatch = value;
					this.SendPropertyChanged("CriteriaMatch");
				}
			}
		}
		
		/// <summary>
		/// Mapped as NVarChar(255) NOT NULL; string != compares contents, so assigning an equal
		/// string raises no events.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CriteriaValue", DbType="NVarChar(255) NOT NULL", CanBeNull=false, UpdateCheck=UpdateCheck.Never)]
		public string CriteriaValue
		{
			get
			{
				return this._CriteriaValue;
			}
			set
			{
				if ((this._CriteriaValue != value))
				{
					this.SendPropertyChanging();
					this._CriteriaValue = value;
					this.SendPropertyChanged("CriteriaValue");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_BankFeedRuleCondition_BankFeedRule", Storage="_BankFeedRule", ThisKey="BankFeedRuleId", OtherKey="RecordID", IsForeignKey=true)]
		public PBankFeedRule BankFeedRule
		{
			get
			{
				return this._BankFeedRule.Entity;
			}
			set
			{
				PBankFeedRule previousValue = this._BankFeedRule.Entity;
				// For example, with BankFeedRuleId set to 7 on a fresh condition, assigning null
				// still runs because the reference was never loaded or assigned, and it resets the
				// id to 0.
				if (((previousValue != value) 
							|| (this._BankFeedRule.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						// Cleared before Remove so that, should the parent's collection call back
						// into this setter, no previous rule is found and the removal is not
						// repeated.
						this._BankFeedRule.Entity = null;
						previousValue.BankFeedRuleCondition.Remove(this);
					}
					this._BankFeedRule.Entity = value;
					if ((value != null))
					{
						value.BankFeedRuleCondition.Add(this);
						// Written straight to the field, bypassing the id setter's check, so no
						// PropertyChanged is raised for BankFeedRuleId.
						this._BankFeedRuleId = value.RecordID;
					}
					else
					{
						this._BankFeedRuleId = default(int);
					}
					this.SendPropertyChanged("BankFeedRule");
				}
			}
		}
		
		[field: NonSerialized]
		public event PropertyChangingEventHandler PropertyChanging;
		
		[field: NonSerialized]
		public event PropertyChangedEventHandler PropertyChanged;
		
		/// <summary>
		/// Uses the shared empty arguments, so handlers cannot tell which property is about to
		/// change.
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
