/*
 * Maps one row of the ProfitSplit table for LINQ to SQL and holds its allocation lines. Each
 * column setter does nothing when the value is unchanged. Otherwise it raises PropertyChanging,
 * stores the value, then raises PropertyChanged, so a change-tracking context sees the entity
 * before it is modified. The allocation lines live in an EntitySet whose attach and detach
 * callbacks point each line's ProfitSplit reference at this object or clear it, keeping both ends
 * of the link in step.
 */
using System.Data;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Data.SqlTypes;
using System.Linq.Expressions;
using System.ComponentModel;
using System;
using VALNEVIK.Huxley.API;

namespace VALNEVIK.Huxley.Presentation.Flat.Entities
{
	[Serializable]
	[global::System.Data.Linq.Mapping.TableAttribute(Name="ProfitSplit")]
	public class PFProfitSplit : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// One shared instance with an empty property name is reused by every changing
		/// notification, so PropertyChanging never says which property is about to change.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _RecordID;
		
		private System.Data.Linq.Binary _ChangeCtr;
		
		private System.Nullable<System.Guid> _UID;
		
		private System.DateTime _LastModified;
		
		private int _FiscalYear;
		
		private int _LastFiscalMonth;
		
		private int _CompanyType;
		
		private EntitySet<PFProfitSplitAllocation> _ProfitSplitAllocation;
		
		public PFProfitSplit()
		{
			// Adding a line to this set runs attach_ProfitSplitAllocation and removing one runs
			// detach_ProfitSplitAllocation. Those callbacks call back into the line's ProfitSplit
			// setter, whose equality guard stops the mutual calls after one round.
			this._ProfitSplitAllocation = new EntitySet<PFProfitSplitAllocation>(new Action<PFProfitSplitAllocation>(this.attach_ProfitSplitAllocation), new Action<PFProfitSplitAllocation>(this.detach_ProfitSplitAllocation));
		}
		
		/// <summary>
		/// The database generates this identity key, and it is read back only after insert, so a
		/// new unsaved object keeps 0 here until it is submitted.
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
		/// As the version column, this rowversion is the value LINQ to SQL compares when detecting
		/// conflicting updates, which is why every other column uses UpdateCheck.Never. It is
		/// refreshed from the database after each insert and update.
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_UID", DbType="UniqueIdentifier", UpdateCheck=UpdateCheck.Never)]
		public System.Nullable<System.Guid> UID
		{
			get
			{
				return this._UID;
			}
			set
			{
				if ((this._UID != value))
				{
					this.SendPropertyChanging();
					this._UID = value;
					this.SendPropertyChanged("UID");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LastModified", DbType="DateTime NOT NULL", UpdateCheck=UpdateCheck.Never)]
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
					// default(DateTime) lies below SqlDateTime.MinValue and fails this check. The
					// value is rejected before any event fires, so a bad date leaves the entity
					// unchanged and unreported.
					if (((value < (DateTime)SqlDateTime.MinValue) || (value > (DateTime)SqlDateTime.MaxValue)))
					{
						throw new HuxleyDataException(ExceptionCodes.InvalidFieldValue, "Invalid Date", new object[] { value });
					}
					this.SendPropertyChanging();
					this._LastModified = value;
					this.SendPropertyChanged("LastModified");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_FiscalYear", DbType="Int NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public int FiscalYear
		{
			get
			{
				return this._FiscalYear;
			}
			set
			{
				if ((this._FiscalYear != value))
				{
					this.SendPropertyChanging();
					this._FiscalYear = value;
					this.SendPropertyChanged("FiscalYear");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LastFiscalMonth", DbType="Int NOT NULL", UpdateCheck=UpdateCheck.Never)]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CompanyType", DbType="Int NOT NULL", UpdateCheck=UpdateCheck.Never)]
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
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_ProfitSplitAllocation_ProfitSplit", Storage="_ProfitSplitAllocation", ThisKey="RecordID", OtherKey="ProfitSplitRecordId", DeleteRule="NO ACTION")]
		public EntitySet<PFProfitSplitAllocation> ProfitSplitAllocation
		{
			get
			{
				return this._ProfitSplitAllocation;
			}
			set
			{
				// Assign replaces the set's contents, and each removed or added line passes
				// through the detach or attach callback.
				this._ProfitSplitAllocation.Assign(value);
			}
		}
		
		/// <summary>
		/// The event delegates are not serialized with the entity, so subscribers are not carried
		/// along; after deserialization both events start with no handlers.
		/// </summary>
		[field: NonSerialized]
		public event PropertyChangingEventHandler PropertyChanging;
		
		[field: NonSerialized]
		public event PropertyChangedEventHandler PropertyChanged;
		
		/// <summary>
		/// With no subscribers this does nothing, so plain objects outside a data context pay only
		/// a null check.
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
		/// PropertyChanging is raised on the parent before the line's reference moves, so a
		/// tracking context records this object as modified as well.
		/// </summary>
		private void attach_ProfitSplitAllocation(PFProfitSplitAllocation entity)
		{
			this.SendPropertyChanging();
			entity.ProfitSplit = this;
		}
		
		private void detach_ProfitSplitAllocation(PFProfitSplitAllocation entity)
		{
			this.SendPropertyChanging();
			entity.ProfitSplit = null;
		}
	}
}
