/*
 * Maps one row of the BankFeedRuleCondition table for LINQ to SQL, holding three criteria columns
 * and the key of the rule it belongs to. Every setter skips unchanged values and otherwise raises
 * PropertyChanging before and PropertyChanged after the write. The BankFeedRule property and the
 * BankFeedRuleId key are kept consistent. Assigning the rule moves this condition between rules'
 * BankFeedRuleCondition collections and copies the rule's RecordID, after which the key can no
 * longer be set directly.
 */
using System;

namespace VALNEVIK.Huxley.Presentation.Flat.Entities
{
	/// <summary>
	/// Entity class which represents the entity 'BankFeedRuleCondition'.
	/// </summary>
	[global::System.Data.Linq.Mapping.TableAttribute(Name="BankFeedRuleCondition")]
	[global::System.Serializable]
	public class PFBankFeedRuleCondition : global::System.ComponentModel.INotifyPropertyChanging, global::System.ComponentModel.INotifyPropertyChanged
	{
		/// <summary>
		/// Single static args object reused for every PropertyChanging raise; it names no property.
		/// </summary>
		private static global::System.ComponentModel.PropertyChangingEventArgs emptyChangingEventArgs = new global::System.ComponentModel.PropertyChangingEventArgs(String.Empty);
		
		/// <summary>
		/// Identity primary key filled in from the database after insert; 0 until then.
		/// </summary>
		private int _RecordID;
		/// <summary>
		/// Row version refreshed after every insert and update; it alone drives optimistic
		/// concurrency, with all other columns using UpdateCheck.Never.
		/// </summary>
		private global::System.Data.Linq.Binary _ChangeCtr;
		private int _CriteriaField;
		private int _CriteriaMatch;
		private string _CriteriaValue;
		private int _BankFeedRuleId;
		
		/// <summary>
		/// Empty until loaded or assigned; while empty, BankFeedRuleId may be set directly.
		/// </summary>
		private global::System.Data.Linq.EntityRef<PFBankFeedRule> _BankFeedRule;
		
		/// <summary>
		/// Subscribers are not serialized, so a deserialized condition has none.
		/// </summary>
		[global::System.NonSerialized]
		private global::System.ComponentModel.PropertyChangingEventHandler PropertyChangingEvent;
	
		[global::System.NonSerialized]
		private global::System.ComponentModel.PropertyChangedEventHandler PropertyChangedEvent;
		
		public PFBankFeedRuleCondition()
		{
			this._BankFeedRule = default(global::System.Data.Linq.EntityRef<PFBankFeedRule>);
		}
		
		/// <summary>
		/// Primary Key Identifier </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_RecordID", AutoSync=global::System.Data.Linq.Mapping.AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true, UpdateCheck=global::System.Data.Linq.Mapping.UpdateCheck.Never)]
		public int RecordID
		{
			get
			{
				return this._RecordID;
			}
			set
			{
				// Equal values return without events; otherwise listeners see PropertyChanging,
				// the write, then PropertyChanged with the property name.
				if ((this._RecordID != value))
				{
					this.SendPropertyChanging();
					this._RecordID = value;
					this.SendPropertyChanged("RecordID");
				}
			}
		}

		/// <summary>
		/// Optimistic concurrency handling </summary>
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CriteriaField", DbType="Int NOT NULL", UpdateCheck=global::System.Data.Linq.Mapping.UpdateCheck.Never)]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CriteriaMatch", DbType="Int NOT NULL", UpdateCheck=global::System.Data.Linq.Mapping.UpdateCheck.Never)]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CriteriaValue", DbType="NVarChar(255) NOT NULL", CanBeNull=false, UpdateCheck=global::System.Data.Linq.Mapping.UpdateCheck.Never)]
		public string CriteriaValue
		{
			get
			{
				return this._CriteriaValue;
			}
			set
			{
				// Strings compare by content, so assigning an equal but distinct string raises no
				// events.
				if ((this._CriteriaValue != value))
				{
					this.SendPropertyChanging();
					this._CriteriaValue = value;
					this.SendPropertyChanged("CriteriaValue");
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
					// After the BankFeedRule reference is loaded or assigned, changing the key
					// directly throws, since the key would no longer match the referenced rule;
					// change the rule through the BankFeedRule property instead.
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
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_BankFeedRuleCondition_BankFeedRule", Storage="_BankFeedRule", ThisKey="BankFeedRuleId", OtherKey="RecordID", IsForeignKey=true)]
		public PFBankFeedRule BankFeedRule
		{
			get
			{
				return this._BankFeedRule.Entity;
			}
			set
			{
				PFBankFeedRule previousValue = this._BankFeedRule.Entity;
				// Runs when the rule differs or the reference was never loaded or assigned, so
				// even assigning null to a fresh condition marks the reference assigned and sets
				// BankFeedRuleId to 0.
				if (((previousValue != value) 
							|| (this._BankFeedRule.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						// Clearing the reference before removing this condition from the old
						// rule's collection means the reference no longer points at that rule
						// during the removal.
						this._BankFeedRule.Entity = null;
						previousValue.BankFeedRuleCondition.Remove(this);
					}
					this._BankFeedRule.Entity = value;
					if ((value != null))
					{
						value.BankFeedRuleCondition.Add(this);
						// Copied straight into the field, bypassing the BankFeedRuleId setter,
						// whose guard throws on any change once the reference has a value, and
						// raising only the BankFeedRule notification.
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

		#region INotifyPropertyChanging Members

		public event global::System.ComponentModel.PropertyChangingEventHandler PropertyChanging
		{
			add
			{
				global::System.ComponentModel.PropertyChangingEventHandler entityDelegate = this.PropertyChangingEvent;
				global::System.ComponentModel.PropertyChangingEventHandler currentDelegate;
				
				// Compare-and-swap loop: the combined delegate is stored only if the field still
				// holds the snapshot it was built from; otherwise the loop retries with the value
				// CompareExchange returned, so concurrent subscriptions are not lost.
				do
				{
					currentDelegate = entityDelegate;
				
					global::System.ComponentModel.PropertyChangingEventHandler deltaDelegate = (global::System.ComponentModel.PropertyChangingEventHandler)global::System.Delegate.Combine(currentDelegate, value);
					
					entityDelegate = global::System.Threading.Interlocked.CompareExchange(ref this.PropertyChangingEvent, deltaDelegate, currentDelegate);
				}
				while ((entityDelegate != currentDelegate));
			}
			remove
			{
				global::System.ComponentModel.PropertyChangingEventHandler entityDelegate = this.PropertyChangingEvent;
				global::System.ComponentModel.PropertyChangingEventHandler currentDelegate;
				
				do
				{
					currentDelegate = entityDelegate;
					
					// Removes the last matching registration; an unknown handler leaves the list
					// as it was.
					global::System.ComponentModel.PropertyChangingEventHandler deltaDelegate = (global::System.ComponentModel.PropertyChangingEventHandler)global::System.Delegate.Remove(currentDelegate, value);
					
					entityDelegate = global::System.Threading.Interlocked.CompareExchange(ref this.PropertyChangingEvent, deltaDelegate, currentDelegate);
				}
				while ((entityDelegate != currentDelegate));
			}
		}
		
		/// <summary>
		/// Invoked by every setter before it writes, with the shared nameless args.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			if (this.PropertyChangingEvent != null)
			{
				this.PropertyChangingEvent(this, emptyChangingEventArgs);
			}
		}

		#endregion
			
		#region INotifyPropertyChanged Members
		
		public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged
		{
			add
			{
				global::System.ComponentModel.PropertyChangedEventHandler entityDelegate = this.PropertyChangedEvent;
				global::System.ComponentModel.PropertyChangedEventHandler currentDelegate;
				
				do
				{
					currentDelegate = entityDelegate;
				
					// Same retry loop for PropertyChanged subscriptions.
					global::System.ComponentModel.PropertyChangedEventHandler deltaDelegate = (global::System.ComponentModel.PropertyChangedEventHandler)global::System.Delegate.Combine(currentDelegate, value);
					
					entityDelegate = global::System.Threading.Interlocked.CompareExchange(ref this.PropertyChangedEvent, deltaDelegate, currentDelegate);
				}
				while ((entityDelegate != currentDelegate));
			}
			remove
			{
				global::System.ComponentModel.PropertyChangedEventHandler entityDelegate = this.PropertyChangedEvent;
				global::System.ComponentModel.PropertyChangedEventHandler currentDelegate;
				
				do
				{
					currentDelegate = entityDelegate;
					
					global::System.ComponentModel.PropertyChangedEventHandler deltaDelegate = (global::System.ComponentModel.PropertyChangedEventHandler)global::System.Delegate.Remove(currentDelegate, value);
					
					entityDelegate = global::System.Threading.Interlocked.CompareExchange(ref this.PropertyChangedEvent, deltaDelegate, currentDelegate);
				}
				while ((entityDelegate != currentDelegate));
			}
		}
		
		/// <summary>
		/// Invoked after each write; BankFeedRule changes report the name BankFeedRule, not
		/// BankFeedRuleId.
		/// </summary>
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((this.PropertyChangedEvent != null))
			{
				this.PropertyChangedEvent(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
			}
		}
		
		#endregion
	}
}
#pragma warning restore 1591
