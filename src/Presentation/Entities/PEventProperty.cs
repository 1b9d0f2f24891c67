/*
 * Maps rows of the EventProperty table, each a named value attached to a business event, to one of
 * five LINQ to SQL entity classes chosen by the Type column. The base class holds the key, a row
 * version, the owning event's id and reference, the name and a nullable long value. Each subclass
 * adds one typed value column: int, string, double, bool or DateTime. Every setter returns early
 * on an equal value; otherwise it raises PropertyChanging, writes the field, then raises
 * PropertyChanged through the base class's two notification methods. The DateTime subclass also
 * rejects values outside the SQL datetime range.
 */
namespace VALNEVIK.Huxley.Presentation.Entities
{
	using System;
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.ComponentModel;
	using System.Data.SqlTypes;
	using VALNEVIK.Huxley.API;

	/// <summary>
	/// Type codes 1 to 5 choose the class a row loads as; code 1 is also the default, so a row
	/// whose Type matches no listed code loads as PEventPropertyInt.
	/// </summary>
	[global::System.Data.Linq.Mapping.TableAttribute(Name="EventProperty")]
	[global::System.Data.Linq.Mapping.InheritanceMappingAttribute(Code="1", Type=typeof(PEventPropertyInt), IsDefault=true)]
	[global::System.Data.Linq.Mapping.InheritanceMappingAttribute(Code="2", Type=typeof(PEventPropertyString))]
	[global::System.Data.Linq.Mapping.InheritanceMappingAttribute(Code="3", Type=typeof(PEventPropertyFloat))]
	[global::System.Data.Linq.Mapping.InheritanceMappingAttribute(Code="4", Type=typeof(PEventPropertyBool))]
	[global::System.Data.Linq.Mapping.InheritanceMappingAttribute(Code="5", Type=typeof(PEventPropertyDateTime))]
	[Serializable]
	public class PEventProperty : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		#region Fields
		
		/// <summary>
		/// One shared instance, so raising PropertyChanging allocates nothing; its empty property
		/// name tells listeners only that some property is about to change.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		protected int _RecordID;
		
		private Binary _ChangeCtr;
		
		private int _Type;
		
		private int _BusinessEventId;
		
		private string _Name;
		
		private System.Nullable<long> _ValueLong;

		private EntityRef<PBusinessEvent> _BusinessEvent;
		#endregion
				
		public PEventProperty()
		{
			this._BusinessEvent = default(EntityRef<PBusinessEvent>);
		}
		
		/// <summary>
		/// Database identity key; AutoSync.OnInsert copies the generated value back into the entity
		/// after insert.
		/// </summary>
		[System.Data.Linq.Mapping.ColumnAttribute(Storage="_RecordID", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true, UpdateCheck=UpdateCheck.Never)]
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
		/// Row version generated by the database and read back after every insert and update; as
		/// the version member it carries the optimistic-concurrency check, so the other columns use
		/// UpdateCheck.Never.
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
					this.SendPropertyChanging();
					this._ChangeCtr = value;
					this.SendPropertyChanged("ChangeCtr");
				}
			}
		}
		
		/// <summary>
		/// Discriminator matched against the InheritanceMapping codes; writing it does not change
		/// the object's CLR class.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Type", DbType="Int NOT NULL", UpdateCheck=UpdateCheck.Never, IsDiscriminator=true)]
		public int Type
		{
			get
			{
				return this._Type;
			}
			set
			{
				if ((this._Type != value))
				{
					this.SendPropertyChanging();
					this._Type = value;
					this.SendPropertyChanged("Type");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BusinessEventId", DbType="Int NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public int BusinessEventId
		{
			get
			{
				return this._BusinessEventId;
			}
			set
			{
				if ((this._BusinessEventId != value))
				{
					// Once the reference has been loaded or assigned, the id may only change
					// through BusinessEvent, which sets id and object together; a direct write
					// throws.
					if (this._BusinessEvent.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._BusinessEventId = value;
					this.SendPropertyChanged("BusinessEventId");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Name", DbType="NVarChar(255)", UpdateCheck=UpdateCheck.Never)]
		public string Name
		{
			get
			{
				return this._Name;
			}
			set
			{
				if ((this._Name != value))
				{
					this.SendPropertyChanging();
					this._Name = value;
					this.SendPropertyChanged("Name");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ValueLong", DbType="BigInt", UpdateCheck=UpdateCheck.Never)]
		public System.Nullable<long> ValueLong
		{
			get
			{
				return this._ValueLong;
			}
			set
			{
				if ((this._ValueLong != value))
				{
					this.SendPropertyChanging();
					this._ValueLong = value;
					this.SendPropertyChanged("ValueLong");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_EventProperty_BusinessEvent", Storage="_BusinessEvent", ThisKey="BusinessEventId", OtherKey="RecordID", IsForeignKey=true)]
		public PBusinessEvent BusinessEvent
		{
			get
			{
				return this._BusinessEvent.Entity;
			}
			set
			{
				PBusinessEvent previousValue = this._BusinessEvent.Entity;
				// The HasLoadedOrAssignedValue test lets a first assignment of null through and
				// marks the reference as assigned.
				if (((previousValue != value) 
							|| (this._BusinessEvent.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						// The reference is cleared before removal from the old event's
						// EventProperty collection, so a callback from that removal that sets this
						// property to null finds it already null.
						this._BusinessEvent.Entity = null;
						previousValue.EventProperty.Remove(this);
					}
					this._BusinessEvent.Entity = value;
					if ((value != null))
					{
						// Adds this to the new event's collection and copies its RecordID as the
						// foreign key; a null event resets the id to 0.
						value.EventProperty.Add(this);
						this._BusinessEventId = value.RecordID;
					}
					else
					{
						this._BusinessEventId = default(int);
					}
					this.SendPropertyChanged("BusinessEvent");
				}
			}
		}
		
		/// <summary>
		/// NonSerialized on the backing delegates keeps subscribers out of serialized copies, so a
		/// deserialized entity starts with no listeners.
		/// </summary>
		[field: NonSerialized]
		public event PropertyChangingEventHandler PropertyChanging;	
		[field: NonSerialized]
		public event PropertyChangedEventHandler PropertyChanged;
		
		/// <summary>
		/// Called by every setter before it writes its field; virtual so subclasses can change how
		/// notifications are raised.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		/// <summary>
		/// Builds a new PropertyChangedEventArgs carrying the changed property's name on each call.
		/// </summary>
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
	}

	/// <summary>
	/// Class for Type 1 and for any unmatched Type value; adds an Int column.
	/// </summary>
	[Serializable]
	public class PEventPropertyInt : PEventProperty
	{
		
		private int _ValueInt;
				
		public PEventPropertyInt()
		{
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ValueInt", DbType="Int")]
		public int ValueInt
		{
			get
			{
				return this._ValueInt;
			}
			set
			{
				if ((this._ValueInt != value))
				{
					this.SendPropertyChanging();
					this._ValueInt = value;
					this.SendPropertyChanged("ValueInt");
				}
			}
		}
	}

	/// <summary>
	/// Class for Type 2; adds an NVarChar(255) column.
	/// </summary>
	[Serializable]
	public class PEventPropertyString : PEventProperty
	{
		private string _ValueString;
				
		public PEventPropertyString()
		{
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ValueString", DbType="NVarChar(255)")]
		public string ValueString
		{
			get
			{
				return this._ValueString;
			}
			set
			{
				if ((this._ValueString != value))
				{
					this.SendPropertyChanging();
					this._ValueString = value;
					this.SendPropertyChanged("ValueString");
				}
			}
		}
    }
	
	/// <summary>
	/// Class for Type 3; a double stored in a Float column.
	/// </summary>
	[Serializable]
	public class PEventPropertyFloat : PEventProperty
	{
		
		private double _ValueFloat;
				
		public PEventPropertyFloat()
		{
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ValueFloat", DbType="Float")]
		public double ValueFloat
		{
			get
			{
				return this._ValueFloat;
			}
			set
			{
				if ((this._ValueFloat != value))
				{
					this.SendPropertyChanging();
					this._ValueFloat = value;
					this.SendPropertyChanged("ValueFloat");
				}
			}
		}
	}
	
	/// <summary>
	/// Class for Type 4; adds a Bit column.
	/// </summary>
	[Serializable]
	public class PEventPropertyBool : PEventProperty
	{
		
		private bool _ValueBool;
				
		public PEventPropertyBool()
		{
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ValueBool", DbType="Bit")]
		public bool ValueBool
		{
			get
			{
				return this._ValueBool;
			}
			set
			{
				if ((this._ValueBool != value))
				{
					this.SendPropertyChanging();
					this._ValueBool = value;
					this.SendPropertyChanged("ValueBool");
				}
			}
		}
	}
	
	/// <summary>
	/// Class for Type 5; adds a DateTime column with a range check.
	/// </summary>
	[Serializable]
	public class PEventPropertyDateTime : PEventProperty
	{
		
		private System.DateTime _ValueDateTime;
				
		public PEventPropertyDateTime()
		{
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ValueDateTime", DbType="DateTime")]
		public System.DateTime ValueDateTime
		{
			get
			{
				return this._ValueDateTime;
			}
			set
			{
				if ((this._ValueDateTime != value))
				{
					// Values outside the SQL datetime range are rejected before anything changes;
					// for example, default(DateTime) lies below SqlDateTime.MinValue and throws
					// FieldLengthExceeded with the message "Invalid Date".
					if ((value < (DateTime)SqlDateTime.MinValue) || (value > (DateTime)SqlDateTime.MaxValue))
					{
						throw new HuxleyDataException(ExceptionCodes.FieldLengthExceeded,"Invalid Date",value);
					}
					this.SendPropertyChanging();
					this._ValueDateTime = value;
					this.SendPropertyChanged("ValueDateTime");
				}
			}
		}
	}
}
