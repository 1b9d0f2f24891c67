/*
 * Maps one row of the BankFeedRuleAllocation table for LINQ to SQL and reports changes to
 * listeners through the two standard change-notification events. Each scalar setter compares,
 * raises PropertyChanging, stores and then raises PropertyChanged with the property name, so a
 * change tracker sees the old state before the write. Four foreign key columns pair with four
 * entity references. Assigning a related object copies its RecordID into the key field and keeps
 * that object's BankFeedRuleAllocation collection in step, and a key setter refuses to change once
 * its reference holds a value. AllocationValue is also checked against the Decimal(19,6) column
 * before it is stored.
 */
using System;

namespace VALNEVIK.Huxley.Presentation.Flat.Entities
{
	/// <summary>
	/// Entity class which represents the entity 'BankFeedRuleAllocation'.
	/// </summary>
	[global::System.Data.Linq.Mapping.TableAttribute(Name="BankFeedRuleAllocation")]
	[global::System.Serializable]
	public class PFBankFeedRuleAllocation : global::System.ComponentModel.INotifyPropertyChanging, global::System.ComponentModel.INotifyPropertyChanged
	{
		/// <summary>
		/// One shared instance serves every PropertyChanging raise on every allocation; it carries
		/// no property name, so listeners learn only that this object is about to change, not which
		/// member.
		/// </summary>
		private static global::System.ComponentModel.PropertyChangingEventArgs emptyChangingEventArgs = new global::System.ComponentModel.PropertyChangingEventArgs(String.Empty);
		
		/// <summary>
		/// Set by the database on insert as an identity column and read back after the insert
		/// because of AutoSync OnInsert; it stays 0 on an object not yet saved.
		/// </summary>
		private int _RecordID;
		/// <summary>
		/// Row version read back after every insert and update; as the IsVersion column it is what
		/// LINQ to SQL compares for optimistic concurrency, while every other column opts out of
		/// the check with UpdateCheck.Never.
		/// </summary>
		private global::System.Data.Linq.Binary _ChangeCtr;
		private bool _TaxInclusive;
		private int _AllocationType;
		private decimal _AllocationValue;
		private int _LineNumber;
		private int _BankFeedRuleId;
		private int _AccountId;
		private global::System.Nullable<int> _JobId;
		private global::System.Nullable<int> _TaxCodeId;
		
		/// <summary>
		/// Each EntityRef holds the related object for one foreign key below; its
		/// HasLoadedOrAssignedValue flag decides whether the matching Id setter may still be used.
		/// </summary>
		private global::System.Data.Linq.EntityRef<PFAccount> _Account;
		private global::System.Data.Linq.EntityRef<PFBankFeedRule> _BankFeedRule;
		private global::System.Data.Linq.EntityRef<PFJob> _Job;
		private global::System.Data.Linq.EntityRef<PFTaxCode> _TaxCode;
		
		/// <summary>
		/// Handlers are excluded from serialization, so a deserialized copy starts with no
		/// subscribers.
		/// </summary>
		[global::System.NonSerialized]
		private global::System.ComponentModel.PropertyChangingEventHandler PropertyChangingEvent;
	
		[global::System.NonSerialized]
		private global::System.ComponentModel.PropertyChangedEventHandler PropertyChangedEvent;
		
		/// <summary>
		/// Starts all four references empty, with nothing loaded or assigned, so the Id setters are
		/// usable until an association property is set.
		/// </summary>
		public PFBankFeedRuleAllocation()
		{
			this._BankFeedRule = default(global::System.Data.Linq.EntityRef<PFBankFeedRule>);
			this._Account = default(global::System.Data.Linq.EntityRef<PFAccount>);
			this._Job = default(global::System.Data.Linq.EntityRef<PFJob>);
			this._TaxCode = default(global::System.Data.Linq.EntityRef<PFTaxCode>);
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
				// Assigning the same value raises no events; otherwise PropertyChanging fires
				// before the write and PropertyChanged after it, the pattern every scalar setter
				// here follows.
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TaxInclusive", DbType="Bit NOT NULL", UpdateCheck=global::System.Data.Linq.Mapping.UpdateCheck.Never)]
		public bool TaxInclusive
		{
			get
			{
				return this._TaxInclusive;
			}
			set
			{
				if ((this._TaxInclusive != value))
				{
					this.SendPropertyChanging();
					this._TaxInclusive = value;
					this.SendPropertyChanged("TaxInclusive");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AllocationType", DbType="Int NOT NULL", UpdateCheck=global::System.Data.Linq.Mapping.UpdateCheck.Never)]
		public int AllocationType
		{
			get
			{
				return this._AllocationType;
			}
			set
			{
				if ((this._AllocationType != value))
				{
					this.SendPropertyChanging();
					this._AllocationType = value;
					this.SendPropertyChanged("AllocationType");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AllocationValue", DbType="Decimal(19,6) NOT NULL", UpdateCheck=global::System.Data.Linq.Mapping.UpdateCheck.Never)]
		public decimal AllocationValue
		{
			get
			{
				return this._AllocationValue;
			}
			set
			{
				if ((this._AllocationValue != value))
				{
					// Checks that the value fits Decimal(19,6), which allows at most 13 digits
					// before the point; for example 12345678901234.5 has 14 and makes the
					// conversion throw. The converted result is discarded, so a value that passes
					// is stored as given.
					try
					{
						System.Data.SqlTypes.SqlDecimal.ConvertToPrecScale(new System.Data.SqlTypes.SqlDecimal(value), 19, 6);
					}
					catch (Exception exception)
					{
						// Any conversion failure is rethrown as a domain data exception with the
						// allocation-value length code and the original as inner exception;
						// because this happens before SendPropertyChanging, a rejected value
						// leaves the field and listeners untouched.
						throw new VALNEVIK.Huxley.API.HuxleyDataException(VALNEVIK.Huxley.API.ExceptionCodes.DTSecurity_BankFeedRuleAllocation_AllocationValue_InvalidDataLength, exception);
					}
					this.SendPropertyChanging();
					this._AllocationValue = value;
					this.SendPropertyChanged("AllocationValue");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LineNumber", DbType="Int NOT NULL", UpdateCheck=global::System.Data.Linq.Mapping.UpdateCheck.Never)]
		public int LineNumber
		{
			get
			{
				return this._LineNumber;
			}
			set
			{
				if ((this._LineNumber != value))
				{
					this.SendPropertyChanging();
					this._LineNumber = value;
					this.SendPropertyChanged("LineNumber");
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
					// Once the BankFeedRule reference has been loaded or assigned, the key can
					// only change through the BankFeedRule property; changing the raw key here
					// would leave it disagreeing with the referenced object.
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_JobId", DbType="Int", UpdateCheck=global::System.Data.Linq.Mapping.UpdateCheck.Never)]
		public global::System.Nullable<int> JobId
		{
			get
			{
				return this._JobId;
			}
			set
			{
				// Lifted nullable comparison: null to 5 or 5 to null counts as a change, null to
				// null does not.
				if ((this._JobId != value))
				{
					if (this._Job.HasLoadedOrAssignedValue)
					{
						throw new global::System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._JobId = value;
					this.SendPropertyChanged("JobId");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TaxCodeId", DbType="Int", UpdateCheck=global::System.Data.Linq.Mapping.UpdateCheck.Never)]
		public global::System.Nullable<int> TaxCodeId
		{
			get
			{
				return this._TaxCodeId;
			}
			set
			{
				if ((this._TaxCodeId != value))
				{
					if (this._TaxCode.HasLoadedOrAssignedValue)
					{
						throw new global::System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._TaxCodeId = value;
					this.SendPropertyChanged("TaxCodeId");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_BankFeedRuleAllocation_Account", Storage="_Account", ThisKey="AccountId", OtherKey="RecordID", IsForeignKey=true)]
		public PFAccount Account
		{
			get
			{
				return this._Account.Entity;
			}
			set
			{
				PFAccount previousValue = this._Account.Entity;
				// The second condition lets an assignment run even when it equals the current
				// entity, as long as the reference was never loaded or assigned; for example
				// setting Account to null on a new allocation still marks the reference assigned
				// and sets AccountId to 0.
				if (((previousValue != value) 
							|| (this._Account.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						// The reference is cleared before the old account's collection is touched,
						// so it no longer points at that account while the collection is being
						// updated.
						this._Account.Entity = null;
						previousValue.BankFeedRuleAllocation.Remove(this);
					}
					this._Account.Entity = value;
					if ((value != null))
					{
						value.BankFeedRuleAllocation.Add(this);
						// Writes the field directly, not through AccountId, so the key setter's
						// guard is not tripped now that the reference has a value, and no separate
						// AccountId notification is raised.
						this._AccountId = value.RecordID;
					}
					else
					{
						// With no account the non-nullable key is reset to 0.
						this._AccountId = default(int);
					}
					this.SendPropertyChanged("Account");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_BankFeedRuleAllocation_BankFeedRule", Storage="_BankFeedRule", ThisKey="BankFeedRuleId", OtherKey="RecordID", IsForeignKey=true)]
		public PFBankFeedRule BankFeedRule
		{
			get
			{
				return this._BankFeedRule.Entity;
			}
			set
			{
				// Same detach, attach and key-copy sequence as Account, against the rule's
				// BankFeedRuleAllocation collection.
				PFBankFeedRule previousValue = this._BankFeedRule.Entity;
				if (((previousValue != value) 
							|| (this._BankFeedRule.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._BankFeedRule.Entity = null;
						previousValue.BankFeedRuleAllocation.Remove(this);
					}
					this._BankFeedRule.Entity = value;
					if ((value != null))
					{
						value.BankFeedRuleAllocation.Add(this);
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
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_BankFeedRuleAllocation_Job", Storage="_Job", ThisKey="JobId", OtherKey="RecordID", IsForeignKey=true)]
		public PFJob Job
		{
			get
			{
				return this._Job.Entity;
			}
			set
			{
				PFJob previousValue = this._Job.Entity;
				if (((previousValue != value) 
							|| (this._Job.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._Job.Entity = null;
						previousValue.BankFeedRuleAllocation.Remove(this);
					}
					this._Job.Entity = value;
					if ((value != null))
					{
						value.BankFeedRuleAllocation.Add(this);
						this._JobId = value.RecordID;
					}
					else
					{
						// Job is optional, so clearing it sets JobId to null rather than 0.
						this._JobId = default(Nullable<int>);
					}
					this.SendPropertyChanged("Job");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_BankFeedRuleAllocation_Tax", Storage="_TaxCode", ThisKey="TaxCodeId", OtherKey="RecordID", IsForeignKey=true)]
		public PFTaxCode TaxCode
		{
			get
			{
				return this._TaxCode.Entity;
			}
			set
			{
				PFTaxCode previousValue = this._TaxCode.Entity;
				if (((previousValue != value) 
							|| (this._TaxCode.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._TaxCode.Entity = null;
						previousValue.BankFeedRuleAllocation.Remove(this);
					}
					this._TaxCode.Entity = value;
					if ((value != null))
					{
						value.BankFeedRuleAllocation.Add(this);
						this._TaxCodeId = value.RecordID;
					}
					else
					{
						// TaxCode follows the Job pattern; clearing it leaves TaxCodeId null.
						this._TaxCodeId = default(Nullable<int>);
					}
					this.SendPropertyChanged("TaxCode");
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
				
				// Lock-free subscribe: combine the handler into a snapshot and swap it in only if
				// the field still holds that snapshot; if another thread changed it meanwhile,
				// CompareExchange returns the newer delegate and the loop retries with it.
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
					
					// Delegate.Remove drops only the last matching registration, and removing a
					// handler that was never added leaves the list unchanged.
					global::System.ComponentModel.PropertyChangingEventHandler deltaDelegate = (global::System.ComponentModel.PropertyChangingEventHandler)global::System.Delegate.Remove(currentDelegate, value);
					
					entityDelegate = global::System.Threading.Interlocked.CompareExchange(ref this.PropertyChangingEvent, deltaDelegate, currentDelegate);
				}
				while ((entityDelegate != currentDelegate));
			}
		}
		
		/// <summary>
		/// Called by every setter before the write; it takes no argument because listeners always
		/// receive the shared nameless args.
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
				
					// Same compare-and-swap loop as PropertyChanging, on the PropertyChangedEvent
					// field.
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
		/// Raised after the write with the property's name; association setters pass the
		/// association name, for example Account, not the key name.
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
