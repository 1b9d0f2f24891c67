/*
 * Maps one row of the BankFeedRuleAllocation table through LINQ to SQL attributes and reports each
 * edit to change tracking and bound views. When a column setter receives a value equal to the
 * current one it does nothing. Otherwise it raises PropertyChanging, stores the field, then raises
 * PropertyChanged with the property name. Each of the four foreign keys pairs an id column with an
 * EntityRef, and the two must stay in step. The navigation setters write the id fields directly,
 * while the id setters refuse changes once the matching reference holds an entity.
 */
namespace VALNEVIK.Huxley.Presentation.Entities 
{
    using VALNEVIK.Huxley.API;
    using System.Data;
    using System.Data.Linq;
    using System.Data.Linq.Mapping;
    using System.Data.SqlTypes;
    using System;
    using System.ComponentModel;

    [global::System.Data.Linq.Mapping.TableAttribute(Name="BankFeedRuleAllocation")]
    [global::System.Serializable]
    public class PBankFeedRuleAllocation : INotifyPropertyChanging, INotifyPropertyChanged
    {
		
		/// <summary>
		/// One instance serves every setter, so PropertyChanging never names the property about to
		/// change; listeners learn the name only from the PropertyChanged that follows.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _RecordID;
		
		private System.Data.Linq.Binary _ChangeCtr;
		
		private int _BankFeedRuleId;
		
		private int _AccountId;
		
		private System.Nullable<int> _JobId;
		
		private System.Nullable<int> _TaxCodeId;
		
		private bool _TaxInclusive;
		
		private int _AllocationType;
		
		private decimal _AllocationValue;

		private int _LineNumber;

		/// <summary>
		/// Holds the assigned or loaded Account; AccountId mirrors its RecordID, and the Account
		/// setter keeps the two together.
		/// </summary>
		private EntityRef<PAccount> _Account;

		private EntityRef<PBankFeedRule> _BankFeedRule;

		private EntityRef<PJob> _Job;

		private EntityRef<PTaxCode> _TaxCode;
		
		/// <summary>
		/// Each reference starts with no entity and no loader, so on an object built with new the
		/// navigation properties read null until something is assigned.
		/// </summary>
		public PBankFeedRuleAllocation()
		{
			this._Account = default(EntityRef<PAccount>);
			this._BankFeedRule = default(EntityRef<PBankFeedRule>);
			this._Job = default(EntityRef<PJob>);
			this._TaxCode = default(EntityRef<PTaxCode>);
		}
		
		/// <summary>
		/// Identity key generated by the database; AutoSync OnInsert copies the generated value
		/// back here after the insert.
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
				if ((this._RecordID != value))
				{
					this.SendPropertyChanging();
					this._RecordID = value;
					this.SendPropertyChanged("RecordID");
				}
			}
		}
		
		/// <summary>
		/// Rowversion column flagged IsVersion, so LINQ to SQL compares it on update and delete to
		/// detect concurrent edits, and AutoSync Always reloads it after each insert and update.
		/// Every other column uses UpdateCheck.Never and takes no part in that comparison.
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
					// Once BankFeedRule holds an entity the key must follow it, so a direct id
					// change throws; to move the allocation to another rule, assign the
					// BankFeedRule property instead.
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_JobId", DbType="Int", UpdateCheck=UpdateCheck.Never)]
		public System.Nullable<int> JobId
		{
			get
			{
				return this._JobId;
			}
			set
			{
				if ((this._JobId != value))
				{
					if (this._Job.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._JobId = value;
					this.SendPropertyChanged("JobId");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TaxCodeId", DbType="Int", UpdateCheck=UpdateCheck.Never)]
		public System.Nullable<int> TaxCodeId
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
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._TaxCodeId = value;
					this.SendPropertyChanged("TaxCodeId");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TaxInclusive", DbType="Bit NOT NULL", UpdateCheck=UpdateCheck.Never)]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AllocationType", DbType="Int NOT NULL", UpdateCheck=UpdateCheck.Never)]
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
		
		/// <summary>
		/// Decimal(19,6) allows 19 digits, 6 after the point, which leaves 13 before it.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AllocationValue", DbType="Decimal(19,6) NOT NULL", UpdateCheck=UpdateCheck.Never)]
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
					// The conversion only tests that the value fits, and its result is discarded,
					// so the field keeps the caller's decimal as given. For example,
					// 12345678901234 has 14 integer digits, so the conversion rejects it here.
					try
					{
						SqlDecimal.ConvertToPrecScale(new SqlDecimal(value), 19, 6);
					}
					catch (Exception ef_ex1)
					{
						// The failure is rethrown with the original as inner exception; because
						// this happens before SendPropertyChanging, no event fires and the old
						// value stays.
						throw new HuxleyDataException(ExceptionCodes.DS_CouldNotConvertLambdaValueToSQLType, ef_ex1);
					}
					this.SendPropertyChanging();
					this._AllocationValue = value;
					this.SendPropertyChanged("AllocationValue");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LineNumber", DbType="Int NOT NULL", UpdateCheck=UpdateCheck.Never)]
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
		
		/// <summary>
		/// Assigning here moves the allocation between accounts: it leaves the old account's
		/// BankFeedRuleAllocation collection, joins the new one and copies the new RecordID into
		/// AccountId.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_BankFeedRuleAllocation_Account", Storage="_Account", ThisKey="AccountId", OtherKey="RecordID", IsForeignKey=true)]
		public PAccount Account
		{
			get
			{
				return this._Account.Entity;
			}
			set
			{
				PAccount previousValue = this._Account.Entity;
				// The block also runs for an unchanged entity while the reference was never loaded
				// or assigned. For example, with AccountId set to 5 on a fresh allocation,
				// assigning null still clears AccountId to 0.
				if (((previousValue != value) 
							|| (this._Account.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						// Cleared before Remove so that, if the collection's removal reaches back
						// into this setter, it finds no previous account and does not remove
						// twice.
						this._Account.Entity = null;
						previousValue.BankFeedRuleAllocation.Remove(this);
					}
					this._Account.Entity = value;
					if ((value != null))
					{
						value.BankFeedRuleAllocation.Add(this);
						// Written to the field rather than through AccountId, whose setter would
						// throw now that the reference holds an entity; no PropertyChanged is
						// raised for AccountId itself.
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
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_BankFeedRuleAllocation_BankFeedRule", Storage="_BankFeedRule", ThisKey="BankFeedRuleId", OtherKey="RecordID", IsForeignKey=true)]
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
		public PJob Job
		{
			get
			{
				return this._Job.Entity;
			}
			set
			{
				PJob previousValue = this._Job.Entity;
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
						// Job is optional, so clearing it sets JobId to null rather than 0;
						// TaxCode below does the same.
						this._JobId = default(Nullable<int>);
					}
					this.SendPropertyChanged("Job");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_BankFeedRuleAllocation_Tax", Storage="_TaxCode", ThisKey="TaxCodeId", OtherKey="RecordID", IsForeignKey=true)]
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
						this._TaxCodeId = default(Nullable<int>);
					}
					this.SendPropertyChanged("TaxCode");
				}
			}
		}
		
		/// <summary>
		/// NonSerialized keeps attached handlers out of the serialized entity.
		/// </summary>
		[field: NonSerialized]
		public event PropertyChangingEventHandler PropertyChanging;
		
		[field: NonSerialized]
		public event PropertyChangedEventHandler PropertyChanged;
		
		/// <summary>
		/// Called by every setter before the field changes, which lets a tracking DataContext
		/// capture the original values first.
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
