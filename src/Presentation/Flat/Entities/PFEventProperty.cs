/*
 * Maps rows of the EventProperty table to a LINQ to SQL entity owned by one business event. It
 * carries an int Type, a Name and six nullable value columns of different kinds; nothing in this
 * class links Type to which value column is filled. The BusinessEvent setter moves this object
 * between the old and new owner's EventProperty collections and copies the owner's RecordID into
 * BusinessEventId. Because of that, BusinessEventId can be set directly only while no business
 * event has been loaded or assigned.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Data;
using System.Data.SqlTypes;
using System.Linq.Expressions;
using VALNEVIK.Huxley.API;

namespace VALNEVIK.Huxley.Presentation.Flat.Entities
{
	[global::System.Data.Linq.Mapping.TableAttribute(Name="EventProperty")]
	[global::System.SerializableAttribute()]
	public class PFEventProperty : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _RecordID;
		
		private System.Data.Linq.Binary _ChangeCtr;
		
		private int _Type;
		
		private string _Name;
		
		private System.Nullable<long> _ValueLong;
		
		private System.Nullable<bool> _ValueBool;
		
		private System.Nullable<System.DateTime> _ValueDateTime;
		
		private System.Nullable<double> _ValueFloat;
		
		private System.Nullable<int> _ValueInt;
		
		private string _ValueString;
		
		private int _BusinessEventId;

		/// <summary>
		/// Holds the owning event and records whether a value has been loaded or assigned. Both the
		/// BusinessEventId and BusinessEvent setters consult that flag.
		/// </summary>
		private EntityRef<PFBusinessEvent> _BusinessEvent;
		
		public PFEventProperty()
		{
			// A default EntityRef starts empty, with nothing loaded or assigned, so
			// BusinessEventId stays freely settable until the owner is touched.
			this._BusinessEvent = default(EntityRef<PFBusinessEvent>);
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Type", DbType="Int NOT NULL", UpdateCheck=UpdateCheck.Never)]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ValueBool", DbType="Bit", UpdateCheck=UpdateCheck.Never)]
		public System.Nullable<bool> ValueBool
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ValueDateTime", DbType="DateTime", UpdateCheck=UpdateCheck.Never)]
		public System.Nullable<System.DateTime> ValueDateTime
		{
			get
			{
				return this._ValueDateTime;
			}
			set
			{
				if ((this._ValueDateTime != value))
				{
					// Null clears the stored date without a range check. Only an actual value must
					// fall inside SqlDateTime's range, so 1500-01-01 throws while null is
					// accepted.
					if (value.HasValue)
					{
						if (((value.Value < (System.DateTime)SqlDateTime.MinValue) || (value.Value > (System.DateTime)SqlDateTime.MaxValue)))
						{
							throw new HuxleyDataException(ExceptionCodes.InvalidDate, "Invalid Date", new object[] { value });
						}
					}
					this.SendPropertyChanging();
					this._ValueDateTime = value;
					this.SendPropertyChanged("ValueDateTime");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ValueFloat", DbType="Float", UpdateCheck=UpdateCheck.Never)]
		public System.Nullable<double> ValueFloat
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ValueInt", DbType="Int", UpdateCheck=UpdateCheck.Never)]
		public System.Nullable<int> ValueInt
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ValueString", DbType="NVarChar(255)", UpdateCheck=UpdateCheck.Never)]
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
					// Once the owner is loaded or assigned, the key must change through
					// BusinessEvent so that the reference and the id cannot disagree; changing it
					// here throws. Setting the same id still passes, because equal values return
					// before this check.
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

		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_EventProperty_BusinessEvent", Storage="_BusinessEvent", ThisKey="BusinessEventId", OtherKey="RecordID", IsForeignKey=true)]
		public PFBusinessEvent BusinessEvent
		{
			get
			{
				return this._BusinessEvent.Entity;
			}
			set
			{
				PFBusinessEvent previousValue = this._BusinessEvent.Entity;
				// Also runs when the value is unchanged but the reference was never loaded or
				// assigned. So setting null on a fresh object still marks the reference as
				// assigned and raises events.
				if (((previousValue != value) 
							|| (this._BusinessEvent.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						// The reference is cleared before Remove, so if removal re-enters this
						// setter it finds null already stored and does nothing further.
						this._BusinessEvent.Entity = null;
						previousValue.EventProperty.Remove(this);
					}
					// Stored before Add for the same reason: a re-entrant set to this value sees
					// no change.
					this._BusinessEvent.Entity = value;
					if ((value != null))
					{
						value.EventProperty.Add(this);
						// Writes the field directly because the BusinessEventId setter would now
						// throw, the reference having just been assigned. For example, an owner
						// with RecordID 42 gives BusinessEventId 42, and an owner not yet inserted
						// gives 0.
						this._BusinessEventId = value.RecordID;
					}
					else
					{
						// Leaving any owner resets the key to 0, the int default.
						this._BusinessEventId = default(int);
					}
					this.SendPropertyChanged("BusinessEvent");
				}
			}
		}
		
		[field: NonSerialized]
		public event PropertyChangingEventHandler PropertyChanging;
		
		[field: NonSerialized]
		public event PropertyChangedEventHandler PropertyChanged;
		
		/// <summary>
		/// Raised before any field changes, using shared args that name no property.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		/// <summary>
		/// Sent after the store with the changed property's name; for the association this is
		/// "BusinessEvent", not "BusinessEventId".
		/// </summary>
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
	}
}
