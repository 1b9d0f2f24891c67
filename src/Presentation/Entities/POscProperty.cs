/*
 * Maps one row of the OscProperty table to an object for LINQ to SQL, pairing an integer
 * PropertyKey with an NText PropertyValue. Each setter does nothing when the new value equals the
 * current one. Otherwise it calls the matching Changing hook, raises PropertyChanging, stores the
 * value, raises PropertyChanged with the property name and then calls the Changed hook. RecordID
 * and ChangeCtr are filled by the database. ChangeCtr is the version column and every other column
 * says UpdateCheck.Never, so concurrency checks on update rest on ChangeCtr alone.
 */
using System;
using System.Data;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.ComponentModel;

namespace VALNEVIK.Huxley.Presentation.Entities
{
	[global::System.Serializable()]
	[global::System.Data.Linq.Mapping.TableAttribute(Name="OscProperty")]
	public partial class POscProperty : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// One shared args object serves every PropertyChanging raise, because that notification
		/// carries no property name here; this avoids allocating one per change.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _RecordID;

		private Binary _ChangeCtr;

		private int _PropertyKey;

		private string _PropertyValue;

		#region Extensibility Method Declarations
		/// <summary>
		/// These hooks run around each change. Under C# rules, a partial method with no
		/// implementing declaration is removed together with its calls, so they cost nothing unless
		/// implemented.
		/// </summary>
		partial void OnCreated();
		partial void OnRecordIDChanging(int value);
		partial void OnRecordIDChanged();
		partial void OnChangeCtrChanging(Binary value);
		partial void OnChangeCtrChanged();
		partial void OnPropertyKeyChanging(int value);
		partial void OnPropertyKeyChanged();
		partial void OnPropertyValueChanging(string value);
		partial void OnPropertyValueChanged();
		#endregion

		public POscProperty()
		{
			OnCreated();
		}

		/// <summary>
		/// Identity key: AutoSync.OnInsert reads the generated value back into _RecordID after an
		/// insert, so a new object holds the default 0 until then.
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
					// Raised before the field changes so a listening change tracker can still see
					// the old value.
					this.SendPropertyChanging();
					this._RecordID = value;
					this.SendPropertyChanged("RecordID");
					this.OnRecordIDChanged();
				}
			}
		}
		
		/// <summary>
		/// Rowversion column: the database rewrites it on every write, and AutoSync.Always copies
		/// it back after each insert and update.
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PropertyKey", DbType="Int NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public int PropertyKey
		{
			get
			{
				return this._PropertyKey;
			}
			set
			{
				if ((this._PropertyKey != value))
				{
					this.OnPropertyKeyChanging(value);
					this.SendPropertyChanging();
					this._PropertyKey = value;
					this.SendPropertyChanged("PropertyKey");
					this.OnPropertyKeyChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PropertyValue", DbType="NText NOT NULL", CanBeNull=false, UpdateCheck=UpdateCheck.Never)]
		public string PropertyValue
		{
			get
			{
				return this._PropertyValue;
			}
			set
			{
				if ((this._PropertyValue != value))
				{
					this.OnPropertyValueChanging(value);
					this.SendPropertyChanging();
					this._PropertyValue = value;
					this.SendPropertyChanged("PropertyValue");
					this.OnPropertyValueChanged();
				}
			}
		}
		
		/// <summary>
		/// NonSerialized keeps subscribers out of the serialized entity, so a deserialized copy
		/// starts with no handlers and the null checks below matter.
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
