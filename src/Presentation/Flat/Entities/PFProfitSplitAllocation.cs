/*
 * Maps one allocation line of a profit split to the ProfitSplitAllocation table for LINQ to SQL.
 * Each line points to its parent PFProfitSplit and to up to two PFAccount rows. Each link is
 * stored both as a raw key field and as an EntityRef. While a reference is loaded or assigned, its
 * key can change only through the reference setter, which copies the referenced RecordID into the
 * key. The ProfitSplit setter also adds this line to the parent's collection or removes it,
 * keeping the EntitySet in step. Column setters raise changing and changed events only when the
 * value actually differs.
 */
using System.Data;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Data.SqlTypes;
using System.Collections.Generic;
using System.Linq.Expressions;
using System.ComponentModel;
using System;
using VALNEVIK.Huxley.API;

namespace VALNEVIK.Huxley.Presentation.Flat.Entities
{
	[Serializable]
	[global::System.Data.Linq.Mapping.TableAttribute(Name="ProfitSplitAllocation")]
	public class PFProfitSplitAllocation : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _RecordID;
		
		private System.Data.Linq.Binary _ChangeCtr;
		
		private int _LineNumber;
		
		private int _AllocationType;
		
		private decimal _AllocationValue;
		
		/// <summary>
		/// This key is declared NOT NULL, so a line without a parent holds 0 rather than null.
		/// </summary>
		private int _ProfitSplitRecordId;
		
		private System.Nullable<int> _CurrentEarningsAccountRecordId;
		
		private System.Nullable<int> _RetainedEarningsAccountRecordId;
		
		private EntityRef<PFProfitSplit> _ProfitSplit;
		
		private EntityRef<PFAccount> _CurrentEarningsAccount;
		
		private EntityRef<PFAccount> _RetainedEarningsAccount;
		
		public PFProfitSplitAllocation()
		{
			// A default EntityRef has no loaded or assigned value. That leaves
			// HasLoadedOrAssignedValue false, so the key setters below accept raw ids until a
			// reference is set or loaded.
			this._ProfitSplit = default(EntityRef<PFProfitSplit>);
			this._CurrentEarningsAccount = default(EntityRef<PFAccount>);
			this._RetainedEarningsAccount = default(EntityRef<PFAccount>);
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
		
		/// <summary>
		/// LineNumber is stored as given; nothing here checks that numbers are unique or in order
		/// within the parent's lines.
		/// </summary>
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
					try
					{
						// The converted result is discarded; the call only checks that the value
						// fits Decimal(19,6). That leaves 13 digits before the point, so
						// 12345678901234 (14 digits) cannot fit and the conversion throws. The
						// original value, not a converted copy, is what gets stored.
						SqlDecimal.ConvertToPrecScale(new SqlDecimal(value), 19, 6);
					}
					catch (Exception ex)
					{
						// Any conversion failure is rethrown as HuxleyDataException before events
						// fire, so the stored value stays as it was.
						throw new HuxleyDataException(ExceptionCodes.InvalidFieldValue, ex);
					}
					this.SendPropertyChanging();
					this._AllocationValue = value;
					this.SendPropertyChanged("AllocationValue");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ProfitSplitRecordId", DbType="Int NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public int ProfitSplitRecordId
		{
			get
			{
				return this._ProfitSplitRecordId;
			}
			set
			{
				if ((this._ProfitSplitRecordId != value))
				{
					// Once the parent reference is loaded or assigned, changing only the id would
					// leave it disagreeing with the reference. The id must then be changed through
					// ProfitSplit.
					if (this._ProfitSplit.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._ProfitSplitRecordId = value;
					this.SendPropertyChanged("ProfitSplitRecordId");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CurrentEarningsAccountRecordId", DbType="Int", UpdateCheck=UpdateCheck.Never)]
		public System.Nullable<int> CurrentEarningsAccountRecordId
		{
			get
			{
				return this._CurrentEarningsAccountRecordId;
			}
			set
			{
				if ((this._CurrentEarningsAccountRecordId != value))
				{
					// The same rule holds for the current earnings account: once that reference is
					// loaded or assigned, change the link through CurrentEarningsAccount.
					if (this._CurrentEarningsAccount.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._CurrentEarningsAccountRecordId = value;
					this.SendPropertyChanged("CurrentEarningsAccountRecordId");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_RetainedEarningsAccountRecordId", DbType="Int", UpdateCheck=UpdateCheck.Never)]
		public System.Nullable<int> RetainedEarningsAccountRecordId
		{
			get
			{
				return this._RetainedEarningsAccountRecordId;
			}
			set
			{
				if ((this._RetainedEarningsAccountRecordId != value))
				{
					// The same rule holds for the retained earnings account reference.
					if (this._RetainedEarningsAccount.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._RetainedEarningsAccountRecordId = value;
					this.SendPropertyChanged("RetainedEarningsAccountRecordId");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_ProfitSplitAllocation_ProfitSplit", Storage="_ProfitSplit", ThisKey="ProfitSplitRecordId", OtherKey="RecordID", IsForeignKey=true)]
		public PFProfitSplit ProfitSplit
		{
			get
			{
				return this._ProfitSplit.Entity;
			}
			set
			{
				PFProfitSplit previousValue = this._ProfitSplit.Entity;
				// The second condition lets even a null assignment proceed when nothing is loaded
				// yet. This marks the reference as assigned, so the key setter afterwards refuses
				// direct changes.
				if (((previousValue != value) 
							|| (this._ProfitSplit.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						// Entity is cleared before Remove. Remove calls the parent's detach
						// callback, which sets ProfitSplit to null again; that re-entrant call
						// then finds null equal to null with a value assigned and returns at once.
						this._ProfitSplit.Entity = null;
						previousValue.ProfitSplitAllocation.Remove(this);
					}
					// The new parent is stored before Add for the same reason. The attach
					// callback's re-entrant call to this setter finds the value already in place
					// and does nothing.
					this._ProfitSplit.Entity = value;
					if ((value != null))
					{
						value.ProfitSplitAllocation.Add(this);
						// For a parent not yet inserted, RecordID is still 0, so this key stays 0
						// until the parent's identity is synced.
						this._ProfitSplitRecordId = value.RecordID;
					}
					else
					{
						// Clearing the parent resets the key to 0, because the column cannot be
						// null.
						this._ProfitSplitRecordId = default(int);
					}
					this.SendPropertyChanged("ProfitSplit");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_ProfitSplitAllocation_CurrentEarningsAccount", Storage="_CurrentEarningsAccount", ThisKey="CurrentEarningsAccountRecordId", OtherKey="RecordID", IsForeignKey=true)]
		public PFAccount CurrentEarningsAccount
		{
			get
			{
				return this._CurrentEarningsAccount.Entity;
			}
			set
			{
				PFAccount previousValue = this._CurrentEarningsAccount.Entity;
				// Unlike ProfitSplit, there is no HasLoadedOrAssignedValue test. Assigning null to
				// an unloaded reference is therefore a no-op and does not mark the reference as
				// assigned.
				if ((previousValue != value))
				{
					this.SendPropertyChanging();
					// Like ProfitSplit, this setter copies the account's RecordID into
					// CurrentEarningsAccountRecordId, but PFAccount keeps no collection of lines
					// here to update.
					this._CurrentEarningsAccount.Entity = value;
					// A null account gives a null key, which the nullable column allows.
					this._CurrentEarningsAccountRecordId = ((value != null) ? (System.Nullable<int>)value.RecordID : default(System.Nullable<int>));
					this.SendPropertyChanged("CurrentEarningsAccount");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_ProfitSplitAllocation_RetainedEarningsAccount", Storage="_RetainedEarningsAccount", ThisKey="RetainedEarningsAccountRecordId", OtherKey="RecordID", IsForeignKey=true)]
		public PFAccount RetainedEarningsAccount
		{
			get
			{
				return this._RetainedEarningsAccount.Entity;
			}
			set
			{
				PFAccount previousValue = this._RetainedEarningsAccount.Entity;
				if ((previousValue != value))
				{
					this.SendPropertyChanging();
					// As with the current earnings account, the foreign key field is updated
					// by this setter.
					this._RetainedEarningsAccount.Entity = value;
					// Assigning null clears this key to null as well, leaving the line with no
					// retained earnings account.
					this._RetainedEarningsAccountRecordId = ((value != null) ? (System.Nullable<int>)value.RecordID : default(System.Nullable<int>));
					this.SendPropertyChanged("RetainedEarningsAccount");
				}
			}
		}
		
		/// <summary>
		/// The event delegates are not serialized with the entity, so a deserialized copy starts
		/// with no subscribers.
		/// </summary>
		[field: NonSerialized]
		public event PropertyChangingEventHandler PropertyChanging;
		
		[field: NonSerialized]
		public event PropertyChangedEventHandler PropertyChanged;
		
		/// <summary>
		/// All setters share the same empty-name argument object, so listeners learn only that
		/// something on this line is about to change.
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
