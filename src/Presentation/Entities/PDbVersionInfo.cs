/*
 * Maps the single-record DbVersionInfo table for LINQ to SQL: a database-generated key and
 * rowversion, schema major and minor numbers, a creation date, an optional product version string
 * and an optional integer feature-set mask. Setters follow the same pattern throughout: they do
 * nothing when the value is unchanged, otherwise they raise PropertyChanging, store the value and
 * raise PropertyChanged. DateCreated is the only setter that validates, and it throws before any
 * event is raised. Every column has UpdateCheck.Never, so concurrency conflicts are detected
 * through ChangeCtr alone.
 */
namespace VALNEVIK.Huxley.Presentation.Entities
{
    using System;
    using System.Data.Linq.Mapping;
    using System.Data.Linq;
    using System.ComponentModel;
    using VALNEVIK.Huxley.API;


    [Table(Name="DbVersionInfo")]
	[Serializable]
	public class PDbVersionInfo : INotifyPropertyChanging, INotifyPropertyChanged
	{
		private int _RecordID;
		private System.Data.Linq.Binary _ChangeCtr;
		private int _SchemaMajorVersion;
		private int _SchemaMinorVersion;
		private System.DateTime _DateCreated;
		private string _ProductVersion;
        /// <summary>
        /// Backs a nullable Int column; null is stored as SQL NULL rather than zero.
        /// </summary>
        private Int32? _FeatureSetMask;

		/// <summary>
		/// One instance is shared by every entity, so raising PropertyChanging allocates nothing.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

		public PDbVersionInfo()
		{
        }

		/// <summary>
		/// Filled from the database identity after insert because of AutoSync.OnInsert.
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
		/// As the version column, this is compared on update and delete and re-read after every
		/// write.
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

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SchemaMajorVersion", DbType="Int NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public int SchemaMajorVersion
		{
			get
			{
				return this._SchemaMajorVersion;
			}
			set
			{
				if ((this._SchemaMajorVersion != value))
				{
					this.SendPropertyChanging();
					this._SchemaMajorVersion = value;
					this.SendPropertyChanged("SchemaMajorVersion");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SchemaMinorVersion", DbType="Int NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public int SchemaMinorVersion
		{
			get
			{
				return this._SchemaMinorVersion;
			}
			set
			{
				if ((this._SchemaMinorVersion != value))
				{
					this.SendPropertyChanging();
					this._SchemaMinorVersion = value;
					this.SendPropertyChanged("SchemaMinorVersion");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DateCreated", DbType="DateTime NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public System.DateTime DateCreated
		{
			get
			{
				return this._DateCreated;
			}
			set
			{
				if ((this._DateCreated != value))
				{
				    // SQL Server's datetime type covers a narrower range than System.DateTime; for
				    // example, DateTime.MinValue lies below SqlDateTime.MinValue and is rejected
				    // here rather than failing at submit time.
				    if (value < System.Data.SqlTypes.SqlDateTime.MinValue.Value
				        || value > System.Data.SqlTypes.SqlDateTime.MaxValue.Value)
				        throw new HuxleyDataException(ExceptionCodes.Generic_InvalidDate, "Invalid Date", value);
                    
					// Reached only after validation, so a rejected date leaves the field unchanged
					// and raises no events.
					this.SendPropertyChanging();
					this._DateCreated = value;
					this.SendPropertyChanged("DateCreated");
				}
			}
		}

		/// <summary>
		/// The column allows NULL, so null is accepted; string != compares contents, so assigning
		/// an equal string raises nothing.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ProductVersion", DbType="NVarChar(255)", UpdateCheck=UpdateCheck.Never)]
		public string ProductVersion
		{
			get
			{
				return this._ProductVersion;
			}
			set
			{
				if ((this._ProductVersion != value))
				{
					this.SendPropertyChanging();
					this._ProductVersion = value;
					this.SendPropertyChanged("ProductVersion");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_FeatureSetMask", DbType="Int", UpdateCheck=UpdateCheck.Never)]
		public Nullable<int> FeatureSetMask
		{
			get
			{
				return this._FeatureSetMask;
			}
			set
			{
				// Nullable comparison treats null and null as equal, and null and 0 as different,
				// so changing from null to 0 raises both events.
				if ((this._FeatureSetMask != value))
				{
					this.SendPropertyChanging();
					this._FeatureSetMask = value;
					this.SendPropertyChanged("FeatureSetMask");
				}
			}
		}

		[field: NonSerialized]
		public event PropertyChangingEventHandler PropertyChanging;

		[field: NonSerialized]
		public event PropertyChangedEventHandler PropertyChanged;

		/// <summary>
		/// Passes no property name, matching the shared empty args.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			if ((PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}

		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((PropertyChanged != null))
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
	}
}
