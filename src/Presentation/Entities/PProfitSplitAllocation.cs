/*
 * Maps one ProfitSplitAllocation row: a line number, an allocation type and a decimal value under
 * a PProfitSplit, with optional links to a current earnings account and a retained earnings
 * account. Each foreign key exists twice, once as a key column and once as an EntityRef to the
 * related object. Writing the object updates the key, while writing the key directly throws once
 * the object has been loaded or assigned, so the two cannot drift apart. Only the ProfitSplit link
 * is two-way: its setter moves this row between the parents' ProfitSplitAllocation sets, and their
 * callbacks call back into the same setter, which then finds nothing left to do.
 */
#pragma warning disable 1591

namespace VALNEVIK.Huxley.Presentation.Entities
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Collections.Generic;
	using System.Linq.Expressions;
	using System.ComponentModel;
	using System;

	[Serializable]
	[Table(Name="ProfitSplitAllocation")]
	public class PProfitSplitAllocation : INotifyPropertyChanging, INotifyPropertyChanged
	{
		/// <summary>
		/// Shared empty-name args for PropertyChanging, as in PProfitSplit, so listeners are not
		/// told which property is changing.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _RecordID;
		
		private Binary _ChangeCtr;
		
		private int _LineNumber;
		
		/// <summary>
		/// Key of the parent PProfitSplit. It is a non-nullable int, so a row with no parent holds
		/// 0 here.
		/// </summary>
		private int _ProfitSplitRecordId;
		
		/// <summary>
		/// Nullable account keys: null means no account is linked on that side.
		/// </summary>
		private System.Nullable<int> _CurrentEarningsAccountRecordId;
		
		private System.Nullable<int> _RetainedEarningsAccountRecordId;
		
		private int _AllocationType;
		
		/// <summary>
		/// The setter stores the assigned decimal unchanged; it only checks that the value fits
		/// Decimal(19,6).
		/// </summary>
		private decimal _AllocationValue;
		
		/// <summary>
		/// Each EntityRef's HasLoadedOrAssignedValue decides whether the matching key property may
		/// still be set directly.
		/// </summary>
		private EntityRef<PAccount> _RetainedEarningsAccount;
		
		private EntityRef<PAccount> _CurrentEarningsAccount;
		
		private EntityRef<PProfitSplit> _ProfitSplit;
		
    	[global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode", Justification = "Used by LinqToXXX")]
		public PProfitSplitAllocation()
		{
			// A default EntityRef holds no entity and is neither loaded nor assigned, which is the
			// state that lets the key setters run on a new object. These three lines match the
			// field defaults and make that starting state explicit.
			this._RetainedEarningsAccount = default(EntityRef<PAccount>);
			this._CurrentEarningsAccount = default(EntityRef<PAccount>);
			this._ProfitSplit = default(EntityRef<PProfitSplit>);
		}
		
		/// <summary>
		/// Identity primary key that the database generates and reads back after insert, mapped the
		/// same way as PProfitSplit.RecordID.
		/// </summary>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode", Justification = "Used by LinqToXXX")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "0", Justification = "Used by LinqToXXX")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity", Justification = "Used by LinqToXXX")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Usage", "CA2233:OperationsShouldNotOverflow", MessageId = "_DatabaseTimeStamp + 1", Justification = "Used by LinqToXXX.")]
		[Column(Storage="_RecordID", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true, UpdateCheck=UpdateCheck.Never)]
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
					// As in every setter here, PropertyChanging fires before the store so a change
					// tracker can copy the old state.
					this.SendPropertyChanging();
					this._RecordID = value;
					this.SendPropertyChanged("RecordID");
				}
			}
		}
		
		/// <summary>
		/// Rowversion used for optimistic concurrency. All other columns here use
		/// UpdateCheck.Never, so only this value is compared on update.
		/// </summary>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode", Justification = "Used by LinqToXXX")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "0", Justification = "Used by LinqToXXX")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity", Justification = "Used by LinqToXXX")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Usage", "CA2233:OperationsShouldNotOverflow", MessageId = "_DatabaseTimeStamp + 1", Justification = "Used by LinqToXXX.")]
		[Column(Storage="_ChangeCtr", AutoSync=AutoSync.Always, DbType="rowversion NOT NULL", CanBeNull=false, IsDbGenerated=true, IsVersion=true, UpdateCheck=UpdateCheck.Never)]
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
		
		[global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode", Justification = "Used by LinqToXXX")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "0", Justification = "Used by LinqToXXX")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity", Justification = "Used by LinqToXXX")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Usage", "CA2233:OperationsShouldNotOverflow", MessageId = "_DatabaseTimeStamp + 1", Justification = "Used by LinqToXXX.")]
		[Column(Storage="_LineNumber", DbType="Int NOT NULL", UpdateCheck=UpdateCheck.Never)]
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
		
		[global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode", Justification = "Used by LinqToXXX")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "0", Justification = "Used by LinqToXXX")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity", Justification = "Used by LinqToXXX")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Usage", "CA2233:OperationsShouldNotOverflow", MessageId = "_DatabaseTimeStamp + 1", Justification = "Used by LinqToXXX.")]
		[Column(Storage="_ProfitSplitRecordId", DbType="Int NOT NULL", UpdateCheck=UpdateCheck.Never)]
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
					// Once the ProfitSplit reference has been loaded or assigned, the key can
					// change only through that reference. For example, after ProfitSplit is set to
					// a split whose RecordID is 3, setting ProfitSplitRecordId to 7 throws
					// ForeignKeyReferenceAlreadyHasValueException, while the same assignment on a
					// fresh object simply stores 7.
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
		
		[global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode", Justification = "Used by LinqToXXX")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "0", Justification = "Used by LinqToXXX")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity", Justification = "Used by LinqToXXX")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Usage", "CA2233:OperationsShouldNotOverflow", MessageId = "_DatabaseTimeStamp + 1", Justification = "Used by LinqToXXX.")]
		[Column(Storage="_CurrentEarningsAccountRecordId", DbType="Int", UpdateCheck=UpdateCheck.Never)]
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
					// Same rule as ProfitSplitRecordId, checked against the current earnings
					// account reference.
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
		
		[global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode", Justification = "Used by LinqToXXX")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "0", Justification = "Used by LinqToXXX")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity", Justification = "Used by LinqToXXX")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Usage", "CA2233:OperationsShouldNotOverflow", MessageId = "_DatabaseTimeStamp + 1", Justification = "Used by LinqToXXX.")]
		[Column(Storage="_RetainedEarningsAccountRecordId", DbType="Int", UpdateCheck=UpdateCheck.Never)]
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
					// Same rule as ProfitSplitRecordId, checked against the retained earnings
					// account reference.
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
		
		[global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode", Justification = "Used by LinqToXXX")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "0", Justification = "Used by LinqToXXX")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity", Justification = "Used by LinqToXXX")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Usage", "CA2233:OperationsShouldNotOverflow", MessageId = "_DatabaseTimeStamp + 1", Justification = "Used by LinqToXXX.")]
		[Column(Storage="_AllocationType", DbType="Int NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public int AllocationType
		{
			get
			{
				return this._AllocationType;
			}
			set
			{
				// Accepts any int, with no range check.
				if ((this._AllocationType != value))
				{
					this.SendPropertyChanging();
					this._AllocationType = value;
					this.SendPropertyChanged("AllocationType");
				}
			}
		}
		
		[global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode", Justification = "Used by LinqToXXX")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "0", Justification = "Used by LinqToXXX")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity", Justification = "Used by LinqToXXX")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Usage", "CA2233:OperationsShouldNotOverflow", MessageId = "_DatabaseTimeStamp + 1", Justification = "Used by LinqToXXX.")]
		[Column(Storage="_AllocationValue", DbType="Decimal(19,6) NOT NULL", UpdateCheck=UpdateCheck.Never)]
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
						// Only the outcome of the check is used; the converted SqlDecimal is
						// discarded. Precision 19 with scale 6 leaves 13 integer digits, so
						// 1234567890123.5 passes and 12345678901234 (14 digits) fails.
						System.Data.SqlTypes.SqlDecimal.ConvertToPrecScale(new System.Data.SqlTypes.SqlDecimal(value), 19, 6);
					}
					catch(Exception ex)
					{
						// Any failure of the check becomes a HuxleyDataException with code
						// VALUEOUTOFRANGE, with the caught exception passed along. It is thrown
						// before any event fires, so the old value stays.
						throw new VALNEVIK.Huxley.API.HuxleyDataException(VALNEVIK.Huxley.API.ExceptionCodes.VALUEOUTOFRANGE, ex);
					}
					this.SendPropertyChanging();
					this._AllocationValue = value;
					this.SendPropertyChanged("AllocationValue");
				}
			}
		}
		
		[global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode", Justification = "Used by LinqToXXX")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "0", Justification = "Used by LinqToXXX")]
			[global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity", Justification = "Used by LinqToXXX")]
			[global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Usage", "CA2233:OperationsShouldNotOverflow", MessageId="_DatabaseTimeStamp + 1", Justification="Used by LinqToXXX.")]
			[Association(Name="FK_ProfitSplitAllocation_RetainedEarningsAccount", Storage="_RetainedEarningsAccount", ThisKey="RetainedEarningsAccountRecordId", OtherKey="RecordID", IsForeignKey=true)]
			public PAccount RetainedEarningsAccount
		{
			get
			{
				return this._RetainedEarningsAccount.Entity;
			}
			set
			{
				PAccount previousValue = this._RetainedEarningsAccount.Entity;
				// Compares by reference; assigning the entity also updates
				// RetainedEarningsAccountRecordId, as the parent setter does for its key.
				if ((previousValue != value))
				{
					// No collection on PAccount is touched, so only this side of the link is
					// maintained. The key field is written directly from the account's RecordID at
					// the time of assignment, or set to null for a null account, so listeners get
					// a notice only for RetainedEarningsAccount and none for the key.
					this.SendPropertyChanging();
					this._RetainedEarningsAccount.Entity = value;
					this._RetainedEarningsAccountRecordId = (value != null) ? value.RecordID : default(System.Nullable<int>);
					this.SendPropertyChanged("RetainedEarningsAccount");
				}
			}
		}
		
		[global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode", Justification = "Used by LinqToXXX")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "0", Justification = "Used by LinqToXXX")]
			[global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity", Justification = "Used by LinqToXXX")]
			[global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Usage", "CA2233:OperationsShouldNotOverflow", MessageId="_DatabaseTimeStamp + 1", Justification="Used by LinqToXXX.")]
			[Association(Name="FK_ProfitSplitAllocation_CurrentEarningsAccount", Storage="_CurrentEarningsAccount", ThisKey="CurrentEarningsAccountRecordId", OtherKey="RecordID", IsForeignKey=true)]
			public PAccount CurrentEarningsAccount
		{
			get
			{
				return this._CurrentEarningsAccount.Entity;
			}
			set
			{
				PAccount previousValue = this._CurrentEarningsAccount.Entity;
				// Same as RetainedEarningsAccount: the key field follows the entity when it
				// changes.
				if ((previousValue != value))
				{
					// The key is copied from the account's RecordID, or set to null, without a
					// separate notice for CurrentEarningsAccountRecordId.
					this.SendPropertyChanging();
					this._CurrentEarningsAccount.Entity = value;
					this._CurrentEarningsAccountRecordId = (value != null) ? value.RecordID : default(System.Nullable<int>);
					this.SendPropertyChanged("CurrentEarningsAccount");
				}
			}
		}
		
		[global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode", Justification = "Used by LinqToXXX")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "0", Justification = "Used by LinqToXXX")]
			[global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity", Justification = "Used by LinqToXXX")]
			[global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Usage", "CA2233:OperationsShouldNotOverflow", MessageId="_DatabaseTimeStamp + 1", Justification="Used by LinqToXXX.")]
			[Association(Name="FK_ProfitSplitAllocation_ProfitSplit", Storage="_ProfitSplit", ThisKey="ProfitSplitRecordId", OtherKey="RecordID", IsForeignKey=true)]
			public PProfitSplit ProfitSplit
		{
			get
			{
				return this._ProfitSplit.Entity;
			}
			set
			{
				PProfitSplit previousValue = this._ProfitSplit.Entity;
				// The second test lets the first assignment run even when both sides are null. For
				// example, on a fresh row with ProfitSplitRecordId 5, assigning null still enters
				// this block: it marks the reference assigned and resets the key to 0, and after
				// that, setting ProfitSplitRecordId directly throws.
				if (((previousValue != value) 
							|| (this._ProfitSplit.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						// The reference is cleared before Remove so that the old parent's detach
						// callback, which assigns null back through this setter, finds the value
						// equal and already assigned and does nothing.
						this._ProfitSplit.Entity = null;
						previousValue.ProfitSplitAllocation.Remove(this);
					}
					// The new parent is stored before Add for the same reason: the attach callback
					// assigns this parent again, sees no difference and returns, so the two
					// setters do not keep calling each other.
					this._ProfitSplit.Entity = value;
					if ((value != null))
					{
						value.ProfitSplitAllocation.Add(this);
						// The key field is written directly, which skips the ProfitSplitRecordId
						// setter's exception and its change events.
						this._ProfitSplitRecordId = value.RecordID;
					}
					else
					{
						// The int key cannot be null, so losing the parent sets it to 0.
						this._ProfitSplitRecordId = default(int);
					}
					this.SendPropertyChanged("ProfitSplit");
				}
			}
		}
		
		/// <summary>
		/// Subscribers are excluded from binary serialization, so both events are empty after
		/// deserialization.
		/// </summary>
		[field: NonSerialized]
		public event PropertyChangingEventHandler PropertyChanging;
		
		[field: NonSerialized]
		public event PropertyChangedEventHandler PropertyChanged;
		
    	[global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1822:MarkMembersAsStatic", Justification = "Cannot be static for binding.")]
		protected virtual void SendPropertyChanging()
		{
			// The null check skips the call when there are no subscribers.
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
    	[global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1822:MarkMembersAsStatic", Justification = "Cannot be static for binding.")]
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
