/*
 * Maps rows of the EventTemplateProperty table to a small LINQ to SQL class hierarchy. The integer
 * Type discriminator picks the subclass, so each row exposes one typed value column (int, string,
 * float, bool or DateTime) next to the shared Name and ValueLong. Every setter compares with the
 * stored field, raises PropertyChanging, writes, then raises PropertyChanged, and these events are
 * how change tracking sees edits. The BusinessEventTemplate association keeps the foreign key and
 * the parent's EventTemplateProperty collection in step. Once that association is loaded or
 * assigned, the raw key setter refuses changes.
 */
using System;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Data;
using System.Collections.Generic;
using System.Linq.Expressions;
using System.ComponentModel;
using System.Diagnostics;
using System.Data.SqlTypes;

namespace VALNEVIK.Huxley.Presentation.Entities
{
	/// <summary>
	/// Type codes 1 to 5 choose the subclass when a row is read. Code 1 (PEventTemplatePropertyInt)
	/// is also the default, so a row whose Type matches none of the listed codes is materialized as
	/// the int variant.
	/// </summary>
	[global::System.Data.Linq.Mapping.TableAttribute(Name="EventTemplateProperty")]
	[InheritanceMapping(Code="1", Type=typeof(global::VALNEVIK.Huxley.Presentation.Entities.PEventTemplatePropertyInt), IsDefault=true)]
	[InheritanceMapping(Code="2", Type=typeof(global::VALNEVIK.Huxley.Presentation.Entities.PEventTemplatePropertyString))]
	[InheritanceMapping(Code="5", Type=typeof(global::VALNEVIK.Huxley.Presentation.Entities.PEventTemplatePropertyDateTime))]
	[InheritanceMapping(Code="3", Type=typeof(global::VALNEVIK.Huxley.Presentation.Entities.PEventTemplatePropertyFloat))]
	[InheritanceMapping(Code="4", Type=typeof(global::VALNEVIK.Huxley.Presentation.Entities.PEventTemplatePropertyBool))]
	[Serializable]	
	public class PEventTemplateProperty : global::System.ComponentModel.INotifyPropertyChanging, global::System.ComponentModel.INotifyPropertyChanged
	{
        /// <summary>
        /// One shared instance with an empty property name is passed on every PropertyChanging, so
        /// listeners learn that something is about to change but not which member; PropertyChanged,
        /// by contrast, carries the member name.
        /// </summary>
        private static global::System.ComponentModel.PropertyChangingEventArgs emptyChangingEventArgs = new global::System.ComponentModel.PropertyChangingEventArgs(String.Empty);

        /// <summary>
        /// Protected, so subclasses can read or write the key directly without going through the
        /// notifying setter.
        /// </summary>
        protected int _RecordID;
        private Binary _ChangeCtr;
		private int _Type;
		private int _BusinessEventTemplateId;
		private string _Name;
		private global::System.Nullable<long> _ValueLong;
		
		/// <summary>
		/// Holds the loaded or assigned parent template; its HasLoadedOrAssignedValue flag decides
		/// whether BusinessEventTemplateId may still be written directly.
		/// </summary>
		private EntityRef<PBusinessEventTemplate> _BusinessEventTemplate;

		[DebuggerNonUserCode()]
		public PEventTemplateProperty()
		{
			this._BusinessEventTemplate = default(EntityRef<PBusinessEventTemplate>);
		}

		/// <summary>
		/// The database generates this identity key, and AutoSync.OnInsert copies the generated
		/// value back into _RecordID after an insert.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_RecordID", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true, UpdateCheck=UpdateCheck.Never)]
		[DebuggerNonUserCode()]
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
		/// This rowversion column is marked IsVersion, so LINQ to SQL uses it for the optimistic
		/// concurrency check on update and delete. AutoSync.Always reloads it after every insert
		/// and update, and the other columns carry UpdateCheck.Never.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ChangeCtr", AutoSync=AutoSync.Always, DbType="rowversion NOT NULL", CanBeNull=false, IsVersion=true, IsDbGenerated=true, UpdateCheck=UpdateCheck.Never)]
		[DebuggerNonUserCode()]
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

		/// <summary>
		/// LINQ to SQL reads this discriminator to choose the subclass for each row, using the
		/// codes listed on the class.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Type", DbType="Int NOT NULL", UpdateCheck=UpdateCheck.Never, IsDiscriminator=true)]
		[DebuggerNonUserCode()]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BusinessEventTemplateId", DbType="Int NOT NULL", UpdateCheck=UpdateCheck.Never)]
		[DebuggerNonUserCode()]
		public int BusinessEventTemplateId
		{
			get
			{
				return this._BusinessEventTemplateId;
			}
			set
			{
				if ((this._BusinessEventTemplateId != value))
				{
					// Once the reference holds an entity, the key has to change through
					// BusinessEventTemplate so the two stay consistent, and a direct write throws
					// ForeignKeyReferenceAlreadyHasValueException. Writing the same value returns
					// earlier and never throws.
					if (this._BusinessEventTemplate.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._BusinessEventTemplateId = value;
					this.SendPropertyChanged("BusinessEventTemplateId");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Name", DbType="NVarChar(255)", UpdateCheck=UpdateCheck.Never)]
		[DebuggerNonUserCode()]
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
		[DebuggerNonUserCode()]
		public global::System.Nullable<long> ValueLong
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

		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_EventTemplateProperty_BusinessEventTemplate", Storage="_BusinessEventTemplate", ThisKey="BusinessEventTemplateId", OtherKey="RecordID", IsForeignKey=true)]
		[DebuggerNonUserCode()]
		public PBusinessEventTemplate BusinessEventTemplate
		{
			get
			{
				return this._BusinessEventTemplate.Entity;
			}
			set
			{
				PBusinessEventTemplate previousValue = this._BusinessEventTemplate.Entity;
				// The setter runs when the parent differs or when the reference has never been
				// loaded or assigned. In the second case, assigning null to an untouched reference
				// still runs, marks it assigned and sets the key to 0.
				if (((previousValue != value) 
							|| (this._BusinessEventTemplate.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						// The reference is cleared before this object leaves the old parent's
						// collection. If that removal calls back into this setter with null, the
						// call sees null on both sides with the reference assigned and does
						// nothing.
						this._BusinessEventTemplate.Entity = null;
						previousValue.EventTemplateProperty.Remove(this);
					}
					this._BusinessEventTemplate.Entity = value;
					if ((value != null))
					{
						((PBusinessEventTemplate)(value)).EventTemplateProperty.Add(this);
						// The key field is written directly, bypassing the guarded key setter,
						// which would now throw. For example, a parent with RecordID 42 leaves
						// BusinessEventTemplateId at 42.
						this._BusinessEventTemplateId = ((PBusinessEventTemplate)(value)).RecordID;
					}
					else
					{
						this._BusinessEventTemplateId = default(int);
					}
					// One PropertyChanged covers the association; no separate notification is
					// raised for BusinessEventTemplateId even though its value changed.
					this.SendPropertyChanged("BusinessEventTemplate");
				}
			}
		}

		/// <summary>
		/// The field-targeted NonSerialized keeps the delegates that hold subscribers out of binary
		/// serialization, so a deserialized copy starts with no listeners.
		/// </summary>
		[field: NonSerialized]
		public event global::System.ComponentModel.PropertyChangingEventHandler PropertyChanging;
		[field: NonSerialized]
		public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}

		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		protected virtual void SendPropertyChanged(String propertyName)
		{
			// With no handler attached, no event args are built; otherwise a new
			// PropertyChangedEventArgs carries the name each setter passes.
			if ((this.PropertyChanged != null))
			{
				this.PropertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
			}
		}
}
	
	/// <summary>
	/// Materialized for Type code 4; adds a Bit column exposed as bool.
	/// </summary>
	[Serializable]
	public class PEventTemplatePropertyBool : global::VALNEVIK.Huxley.Presentation.Entities.PEventTemplateProperty
	{

		private bool _ValueBool;

		[DebuggerNonUserCode()]
		public PEventTemplatePropertyBool()
		{
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ValueBool", DbType="Bit")]
		[DebuggerNonUserCode()]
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
	/// Materialized for Type code 5; adds a DateTime column whose setter enforces the SQL datetime
	/// range.
	/// </summary>
	[Serializable]
	public class PEventTemplatePropertyDateTime : global::VALNEVIK.Huxley.Presentation.Entities.PEventTemplateProperty
	{

		private System.DateTime _ValueDateTime;

		[DebuggerNonUserCode()]
		public PEventTemplatePropertyDateTime()
		{
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ValueDateTime", DbType="DateTime")]
		[DebuggerNonUserCode()]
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
				    // Dates outside the SQL Server datetime range are rejected before any
				    // notification, so a failed set leaves the field and listeners untouched. For
				    // example, default(DateTime), in year 1, is earlier than SqlDateTime.MinValue
				    // (1 January 1753) and throws HuxleyDataException carrying the rejected value.
				    if ((value < SqlDateTime.MinValue.Value || value > SqlDateTime.MaxValue.Value))
				    {
				        throw new API.HuxleyDataException(API.ExceptionCodes.GenericDBInvalidParameter, "Invalid Date", value);
				    }
					this.SendPropertyChanging();
					this._ValueDateTime = value;
					this.SendPropertyChanged("ValueDateTime");
				}
			}
		}
	}
	
	/// <summary>
	/// Materialized for Type code 3; the Float column maps to double.
	/// </summary>
	[Serializable]
	public class PEventTemplatePropertyFloat : global::VALNEVIK.Huxley.Presentation.Entities.PEventTemplateProperty
	{

		private double _ValueFloat;

		[DebuggerNonUserCode()]
		public PEventTemplatePropertyFloat()
		{
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ValueFloat", DbType="Float")]
		[DebuggerNonUserCode()]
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
	/// Materialized for Type code 1 and for any unmatched code, since it is the default mapping.
	/// </summary>
	[Serializable]
	public class PEventTemplatePropertyInt : global::VALNEVIK.Huxley.Presentation.Entities.PEventTemplateProperty
	{

		private int _ValueInt;

		[DebuggerNonUserCode()]
		public PEventTemplatePropertyInt()
		{
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ValueInt", DbType="Int")]
		[DebuggerNonUserCode()]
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
	/// Materialized for Type code 2.
	/// </summary>
	[Serializable]
	public class PEventTemplatePropertyString : global::VALNEVIK.Huxley.Presentation.Entities.PEventTemplateProperty
	{

		private string _ValueString;

		[DebuggerNonUserCode()]
		public PEventTemplatePropertyString()
		{
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ValueString", DbType="NVarChar(255)")]
		[DebuggerNonUserCode()]
		public string ValueString
		{
			get
			{
				return this._ValueString;
			}
			set
			{
				// Unlike the date setter, this one checks no length against NVarChar(255) before
				// storing.
				if ((this._ValueString != value))
				{
					this.SendPropertyChanging();
					this._ValueString = value;
					this.SendPropertyChanged("ValueString");
				}
			}
		}
    }
}
