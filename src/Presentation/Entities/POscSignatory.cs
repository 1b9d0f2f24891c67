/*
 * Maps one OscSignatory row for LINQ to SQL: a name and an identifier of up to 255 characters, an
 * integer Status and an AttemptsRemaining counter. Every setter follows one pattern. An equal
 * value is ignored; otherwise the Changing hook, PropertyChanging, the store, PropertyChanged with
 * the property name and the Changed hook run in that order. The database generates RecordID on
 * insert and ChangeCtr on every write. ChangeCtr is the version column and the rest are
 * UpdateCheck.Never, so conflicting updates are detected through it alone.
 */
using System;
using System.Data;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.ComponentModel;

namespace VALNEVIK.Huxley.Presentation.Entities
{
	[global::System.Serializable()]
	[global::System.Data.Linq.Mapping.TableAttribute(Name="OscSignatory")]
	public partial class POscSignatory : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// Reused for every PropertyChanging raise so no args object is allocated per change.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _RecordID;

		private Binary _ChangeCtr;

		private string _Name;

		private string _Identifier;

		private int _Status;

		private int _AttemptsRemaining;

		#region Extensibility Method Declarations
		/// <summary>
		/// Each Changing hook receives the new value before it is stored, and each Changed hook
		/// runs after the PropertyChanged event.
		/// </summary>
		partial void OnCreated();
		partial void OnRecordIDChanging(int value);
		partial void OnRecordIDChanged();
		partial void OnChangeCtrChanging(Binary value);
		partial void OnChangeCtrChanged();
		partial void OnNameChanging(string value);
		partial void OnNameChanged();
		partial void OnIdentifierChanging(string value);
		partial void OnIdentifierChanged();
		partial void OnStatusChanging(int value);
		partial void OnStatusChanged();
		partial void OnAttemptsRemainingChanging(int value);
		partial void OnAttemptsRemainingChanged();
		#endregion

		public POscSignatory()
		{
			OnCreated();
		}

		/// <summary>
		/// Key value from the identity column, copied back into the object only after insert
		/// (AutoSync.OnInsert).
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
					this.OnRecordIDChanging(value);
					this.SendPropertyChanging();
					this._RecordID = value;
					this.SendPropertyChanged("RecordID");
					this.OnRecordIDChanged();
				}
			}
		}
		
		/// <summary>
		/// Version stamp the database rewrites on each insert and update; AutoSync.Always refreshes
		/// this field after both.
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
					this.OnChangeCtrChanging(value);
					this.SendPropertyChanging();
					this._ChangeCtr = value;
					this.SendPropertyChanged("ChangeCtr");
					this.OnChangeCtrChanged();
				}
			}
		}
		
		/// <summary>
		/// CanBeNull=false maps a NOT NULL column, but the setter itself does not reject null.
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
				// String != compares contents, so assigning an equal string raises no events.
				if ((this._Name != value))
				{
					this.OnNameChanging(value);
					this.SendPropertyChanging();
					this._Name = value;
					this.SendPropertyChanged("Name");
					this.OnNameChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Identifier", DbType="NVarChar(255) NOT NULL", CanBeNull=false, UpdateCheck=UpdateCheck.Never)]
		public string Identifier
		{
			get
			{
				return this._Identifier;
			}
			set
			{
				if ((this._Identifier != value))
				{
					this.OnIdentifierChanging(value);
					this.SendPropertyChanging();
					this._Identifier = value;
					this.SendPropertyChanged("Identifier");
					this.OnIdentifierChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Status", DbType="Int NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public int Status
		{
			get
			{
				return this._Status;
			}
			set
			{
				if ((this._Status != value))
				{
					this.OnStatusChanging(value);
					this.SendPropertyChanging();
					this._Status = value;
					this.SendPropertyChanged("Status");
					this.OnStatusChanged();
				}
			}
		}
		
		/// <summary>
		/// Any int is stored as given; the setter enforces no range, not even a lower bound of
		/// zero.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AttemptsRemaining", DbType="Int NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public int AttemptsRemaining
		{
			get
			{
				return this._AttemptsRemaining;
			}
			set
			{
				if ((this._AttemptsRemaining != value))
				{
					this.OnAttemptsRemainingChanging(value);
					this.SendPropertyChanging();
					this._AttemptsRemaining = value;
					this.SendPropertyChanged("AttemptsRemaining");
					this.OnAttemptsRemainingChanged();
				}
			}
		}
		
		/// <summary>
		/// Handlers are not serialized with the entity; after deserialization both events are null
		/// until something subscribes again.
		/// </summary>
		[field: NonSerialized]
		public event PropertyChangingEventHandler PropertyChanging;
				
		[field: NonSerialized]
		public event PropertyChangedEventHandler PropertyChanged;
				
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
