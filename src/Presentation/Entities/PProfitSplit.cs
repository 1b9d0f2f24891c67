#pragma warning disable 1591

namespace VALNEVIK.Huxley.Presentation.Entities
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Linq.Expressions;
	using System.ComponentModel;
	using System;

	[Serializable]
	[Table(Name="ProfitSplit")]
	public class PProfitSplit : INotifyPropertyChanging, INotifyPropertyChanged
	{
		/// <summary>
		/// One shared instance with an empty property name serves every PropertyChanging
		/// notification. No new object is created per call, and listeners learn only that something
		/// on this object is about to change, not which property.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _RecordID;
		
		/// <summary>
		/// Holds the rowversion bytes that SQL Server rewrites whenever the row is updated; the
		/// ChangeCtr column mapping below marks it as the version member.
		/// </summary>
		private Binary _ChangeCtr;
		
		private System.Nullable<System.Guid> _UID;
		
		private System.DateTime _LastModified;
		
		private int _FiscalYear;
		
		private int _LastFiscalMonth;
		
		private int _CompanyType;
		
		/// <summary>
		/// Allocations whose ProfitSplitRecordId equals this RecordID. The set is created once in
		/// the constructor and never replaced, so its callbacks stay wired for the life of the
		/// object.
		/// </summary>
		private EntitySet<PProfitSplitAllocation> _ProfitSplitAllocation;
		
    	[global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode", Justification = "Used by LinqToXXX")]
		public PProfitSplit()
		{
			// Wires the set's add and remove callbacks to this instance. Without them, adding an
			// allocation here would leave that allocation's ProfitSplit reference and foreign key
			// unchanged.
			this._ProfitSplitAllocation = new EntitySet<PProfitSplitAllocation>(new Action<PProfitSplitAllocation>(this.attach_ProfitSplitAllocation), new Action<PProfitSplitAllocation>(this.detach_ProfitSplitAllocation));
		}
		
		/// <summary>
		/// The code-analysis suppressions on this and the other members have no runtime effect.
		/// RecordID is an identity primary key that the database generates; AutoSync.OnInsert reads
		/// the new value back after an insert, so until then it holds 0 unless it is set by hand.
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
				// The early return on an equal value means re-assigning the same number raises no
				// events and records no modification.
				if ((this._RecordID != value))
				{
					// PropertyChanging must fire before the field changes so that a listener such
					// as a DataContext change tracker can capture the old state first; this order
					// holds in every setter here.
					this.SendPropertyChanging();
					this._RecordID = value;
					this.SendPropertyChanged("RecordID");
				}
			}
		}
		
		/// <summary>
		/// Rowversion column used for optimistic concurrency. IsVersion makes it the value compared
		/// on update, and every other column here opts out with UpdateCheck.Never, so conflicts are
		/// detected through this value alone. AutoSync.Always refreshes it after each insert and
		/// update.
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
				// Binary's equality operators compare contents, so a new Binary holding the same
				// bytes counts as unchanged and raises no events.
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
		[Column(Storage="_UID", DbType="UniqueIdentifier", UpdateCheck=UpdateCheck.Never)]
		public System.Nullable<System.Guid> UID
		{
			get
			{
				return this._UID;
			}
			set
			{
				// This is a lifted Nullable comparison: null and any Guid are unequal, and two
				// nulls are equal, so clearing a UID that is already null does nothing.
				if ((this._UID != value))
				{
					this.SendPropertyChanging();
					this._UID = value;
					this.SendPropertyChanged("UID");
				}
			}
		}
		
		[global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode", Justification = "Used by LinqToXXX")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "0", Justification = "Used by LinqToXXX")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity", Justification = "Used by LinqToXXX")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Usage", "CA2233:OperationsShouldNotOverflow", MessageId = "_DatabaseTimeStamp + 1", Justification = "Used by LinqToXXX.")]
		[Column(Storage="_LastModified", DbType="DateTime NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public System.DateTime LastModified
		{
			get
			{
				return this._LastModified;
			}
			set
			{
				if ((this._LastModified != value))
				{
					// Rejects dates outside the SQL Server datetime range, 1753-01-01 through
					// 9999-12-31 23:59:59.997, before any event fires, so a failed set leaves the
					// field and listeners untouched. For example, assigning a year-1 date to a row
					// that holds a valid date throws HuxleyDataException with code VALUEOUTOFRANGE
					// and the rejected value attached.
					if(value < System.Data.SqlTypes.SqlDateTime.MinValue.Value || value > System.Data.SqlTypes.SqlDateTime.MaxValue.Value)
					{
						throw new VALNEVIK.Huxley.API.HuxleyDataException(VALNEVIK.Huxley.API.ExceptionCodes.VALUEOUTOFRANGE, "Invalid Date", new object[] { value});
					}
					this.SendPropertyChanging();
					this._LastModified = value;
					this.SendPropertyChanged("LastModified");
				}
			}
		}
		
		[global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode", Justification = "Used by LinqToXXX")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "0", Justification = "Used by LinqToXXX")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity", Justification = "Used by LinqToXXX")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Usage", "CA2233:OperationsShouldNotOverflow", MessageId = "_DatabaseTimeStamp + 1", Justification = "Used by LinqToXXX.")]
		[Column(Storage="_FiscalYear", DbType="Int NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public int FiscalYear
		{
			get
			{
				return this._FiscalYear;
			}
			set
			{
				// Like LastFiscalMonth and CompanyType, this setter accepts any int, including 0
				// and negative numbers, with no range check.
				if ((this._FiscalYear != value))
				{
					this.SendPropertyChanging();
					this._FiscalYear = value;
					this.SendPropertyChanged("FiscalYear");
				}
			}
		}
		
		[global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode", Justification = "Used by LinqToXXX")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "0", Justification = "Used by LinqToXXX")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity", Justification = "Used by LinqToXXX")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Usage", "CA2233:OperationsShouldNotOverflow", MessageId = "_DatabaseTimeStamp + 1", Justification = "Used by LinqToXXX.")]
		[Column(Storage="_LastFiscalMonth", DbType="Int NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public int LastFiscalMonth
		{
			get
			{
				return this._LastFiscalMonth;
			}
			set
			{
				if ((this._LastFiscalMonth != value))
				{
					this.SendPropertyChanging();
					this._LastFiscalMonth = value;
					this.SendPropertyChanged("LastFiscalMonth");
				}
			}
		}
		
		[global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode", Justification = "Used by LinqToXXX")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "0", Justification = "Used by LinqToXXX")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity", Justification = "Used by LinqToXXX")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Usage", "CA2233:OperationsShouldNotOverflow", MessageId = "_DatabaseTimeStamp + 1", Justification = "Used by LinqToXXX.")]
		[Column(Storage="_CompanyType", DbType="Int NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public int CompanyType
		{
			get
			{
				return this._CompanyType;
			}
			set
			{
				if ((this._CompanyType != value))
				{
					this.SendPropertyChanging();
					this._CompanyType = value;
					this.SendPropertyChanged("CompanyType");
				}
			}
		}
		
		/// <summary>
		/// One-to-many link to the allocations whose ProfitSplitRecordId matches this RecordID. The
		/// DeleteRule records that no cascading delete is set for this key.
		/// </summary>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode", Justification = "Used by LinqToXXX")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "0", Justification = "Used by LinqToXXX")]
			[global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity", Justification = "Used by LinqToXXX")]
			[global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Usage", "CA2233:OperationsShouldNotOverflow", MessageId="_DatabaseTimeStamp + 1", Justification="Used by LinqToXXX.")]
			[Association(Name="FK_ProfitSplitAllocation_ProfitSplit", Storage="_ProfitSplitAllocation", ThisKey="RecordID", OtherKey="ProfitSplitRecordId", DeleteRule="NO ACTION")]
			public EntitySet<PProfitSplitAllocation> ProfitSplitAllocation
		{
			get
			{
				return this._ProfitSplitAllocation;
			}
			set
			{
				// Assign replaces the contents of the existing set with the given items and does
				// not swap in the caller's instance, so the callbacks wired in the constructor
				// remain in effect.
				this._ProfitSplitAllocation.Assign(value);
			}
		}
		
		/// <summary>
		/// NonSerialized keeps subscribers out of binary serialization, so after deserialization
		/// both events start with no handlers.
		/// </summary>
		[field: NonSerialized]
		public event PropertyChangingEventHandler PropertyChanging;
		
		[field: NonSerialized]
		public event PropertyChangedEventHandler PropertyChanged;
		
    	[global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1822:MarkMembersAsStatic", Justification = "Cannot be static for binding.")]
		protected virtual void SendPropertyChanging()
		{
			// The null check skips the call when nobody has subscribed, because invoking a null
			// delegate would throw.
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
    	[global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1822:MarkMembersAsStatic", Justification = "Cannot be static for binding.")]
		protected virtual void SendPropertyChanged(String propertyName)
		{
			// Unlike PropertyChanging, this event names the property and builds a new args object
			// on each call.
			if ((this.PropertyChanged != null))
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
		
		/// <summary>
		/// The EntitySet calls this when an allocation is added to it. SendPropertyChanging first
		/// flags this split as changing. The allocation's ProfitSplit setter then records this
		/// parent and copies RecordID into its ProfitSplitRecordId.
		/// </summary>
		private void attach_ProfitSplitAllocation(PProfitSplitAllocation entity)
		{
			this.SendPropertyChanging();
			entity.ProfitSplit = this;
		}

		
		/// <summary>
		/// The EntitySet calls this when an allocation is removed. Setting the allocation's
		/// ProfitSplit to null makes that setter reset its ProfitSplitRecordId to 0.
		/// </summary>
		private void detach_ProfitSplitAllocation(PProfitSplitAllocation entity)
		{
			this.SendPropertyChanging();
			entity.ProfitSplit = null;
		}
	}
}
#pragma warning restore 1591
