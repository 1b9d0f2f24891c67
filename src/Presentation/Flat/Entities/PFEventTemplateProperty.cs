/*
 * Maps one row of the EventTemplateProperty table for LINQ to SQL. The row holds a Type, a Name
 * and six nullable value columns of different kinds, and links to a PFBusinessEventTemplate by
 * foreign key. Each setter compares the new value, raises PropertyChanging, stores the value, then
 * raises PropertyChanged, which lets a change tracker take a snapshot and then observe the edit.
 * The foreign key id and the BusinessEventTemplate reference share state. Once the reference is
 * loaded or assigned, the id can no longer be set directly. Assigning the reference rewrites the
 * id and updates the parent's collection.
 */
namespace VALNEVIK.Huxley.Presentation.Flat.Entities
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Collections.Generic;
	using System.Linq.Expressions;
	using System.ComponentModel;
	using System;
/// <summary>
/// Entity class which represents the entity 'EventTemplateProperty'.<br/><br/>
/// </summary>
[global::System.Data.Linq.Mapping.TableAttribute(Name="EventTemplateProperty")]
[global::System.Serializable]
public class PFEventTemplateProperty : INotifyPropertyChanging, INotifyPropertyChanged
{
	/// <summary>
	/// Database identity, filled in from the database after insert (AutoSync.OnInsert) rather than
	/// by the caller.
	/// </summary>
	private int _RecordID;
	/// <summary>
	/// Row version stamp. It is the only IsVersion column and every column here uses
	/// UpdateCheck.Never, so it alone decides optimistic concurrency conflicts. It is refreshed
	/// after every insert and update.
	/// </summary>
	private global::System.Data.Linq.Binary _ChangeCtr;
	private int _Type;
	private string _Name;
	private global::System.Nullable<long> _ValueLong;
	private global::System.Nullable<bool> _ValueBool;
	private global::System.Nullable<global::System.DateTime> _ValueDateTime;
	private global::System.Nullable<double> _ValueFloat;
	private global::System.Nullable<int> _ValueInt;
	private string _ValueString;
	/// <summary>
	/// Foreign key to the template's RecordID, kept in step with _BusinessEventTemplate by the
	/// BusinessEventTemplate setter.
	/// </summary>
	private int _BusinessEventTemplateId;
	/// <summary>
	/// Deferred reference to the parent template; its HasLoadedOrAssignedValue flag decides whether
	/// BusinessEventTemplateId may still be set directly.
	/// </summary>
	private EntityRef<PFBusinessEventTemplate>			_BusinessEventTemplate;
	/// <summary>
	/// One shared instance passed with every PropertyChanging notification, so setters allocate
	/// nothing for it.
	/// </summary>
	private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

	/// <summary>
	/// Initializes a new instance of the <see cref="PFEventTemplateProperty"/> class.
	/// </summary>
	public PFEventTemplateProperty()
	{
		// Starts neither loaded nor assigned, so BusinessEventTemplateId can be set freely until
		// the reference is read or assigned.
		this._BusinessEventTemplate = default(EntityRef<PFBusinessEventTemplate>);
	}

	/// <summary>
	/// Gets or sets the RecordID value.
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
			// Setters notify only when the value really differs, so re-assigning the current value
			// raises no events.
			if ((this._RecordID != value))
			{
				// PropertyChanging must fire before the field is written so a change tracker can
				// capture the old state; after the write it would see only the new value.
				this.SendPropertyChanging();
				this._RecordID = value;
				this.SendPropertyChanged("RecordID");
			}
		}
	}
	
	/// <summary>
	/// Gets or sets the ChangeCtr value.
	/// </summary>
	[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ChangeCtr", AutoSync=AutoSync.Always, DbType="rowversion NOT NULL", CanBeNull=false, IsDbGenerated=true, IsVersion=true, UpdateCheck=UpdateCheck.Never)]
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
	/// Gets or sets the Type value.
	/// </summary>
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
	
	/// <summary>
	/// Gets or sets the Name value.
	/// </summary>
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
	
	/// <summary>
	/// Gets or sets the ValueLong value.
	/// </summary>
	[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ValueLong", DbType="BigInt", UpdateCheck=UpdateCheck.Never)]
	public global::System.Nullable<long> ValueLong
	{
		get
		{
			return this._ValueLong;
		}
		set
		{
			// The lifted nullable comparison treats null and null as equal, so writing null over
			// null raises nothing, while null to 5 or 5 to null counts as a change.
			if ((this._ValueLong != value))
			{
				this.SendPropertyChanging();
				this._ValueLong = value;
				this.SendPropertyChanged("ValueLong");
			}
		}
	}
	
	/// <summary>
	/// Gets or sets the ValueBool value.
	/// </summary>
	[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ValueBool", DbType="Bit", UpdateCheck=UpdateCheck.Never)]
	public global::System.Nullable<bool> ValueBool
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
	
	/// <summary>
	/// Gets or sets the ValueDateTime value.
	/// </summary>
	[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ValueDateTime", DbType="DateTime", UpdateCheck=UpdateCheck.Never)]
	public global::System.Nullable<global::System.DateTime> ValueDateTime
	{
		get
		{
			return this._ValueDateTime;
		}
		set
		{
			if ((this._ValueDateTime != value))
			{
				// Only non-null values are range-checked; null simply clears the column.
				if (value.HasValue)
				{
					// Rejects values outside the SQL Server datetime range before they reach the
					// database. For example, default(DateTime) lies below SqlDateTime.MinValue, so
					// it throws, the old value stays and no events are raised.
					if (value.Value < global::System.Data.SqlTypes.SqlDateTime.MinValue.Value || value.Value > global::System.Data.SqlTypes.SqlDateTime.MaxValue.Value)
					{
						throw new VALNEVIK.Huxley.API.HuxleyDataException(VALNEVIK.Huxley.API.ExceptionCodes.InvalidDate, "Invalid Date", new object[] { value });
					}
				}
				this.SendPropertyChanging();
				this._ValueDateTime = value;
				this.SendPropertyChanged("ValueDateTime");
			}
		}
	}
	
	/// <summary>
	/// Gets or sets the ValueFloat value.
	/// </summary>
	[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ValueFloat", DbType="Float", UpdateCheck=UpdateCheck.Never)]
	public global::System.Nullable<double> ValueFloat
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
	
	/// <summary>
	/// Gets or sets the ValueInt value.
	/// </summary>
	[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ValueInt", DbType="Int", UpdateCheck=UpdateCheck.Never)]
	public global::System.Nullable<int> ValueInt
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
	
	/// <summary>
	/// Gets or sets the ValueString value.
	/// </summary>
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
	
	/// <summary>
	/// Gets or sets the BusinessEventTemplateId value.
	/// </summary>
	[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BusinessEventTemplateId", DbType="Int NOT NULL", UpdateCheck=UpdateCheck.Never)]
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
				// Once the reference has been loaded (reading BusinessEventTemplate is enough) or
				// assigned, the id may change only through that property, so the two cannot
				// disagree. Assigning an unchanged value skips this check.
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
	
	#region Children
	/// <summary>
	/// Gets the PFBusinessEventTemplate instance using the ThisKey 'BusinessEventTemplateId' and OtherKey 'RecordID'.
	/// </summary>
	[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_EventTemplateProperty_BusinessEventTemplate", Storage="_BusinessEventTemplate", ThisKey="BusinessEventTemplateId", OtherKey="RecordID", IsForeignKey=true)]
	public PFBusinessEventTemplate BusinessEventTemplate
	{
		get
		{
			return this._BusinessEventTemplate.Entity;
		}
		set
		{
			// Reading Entity here may trigger a deferred load of the current parent.
			PFBusinessEventTemplate previousValue = this._BusinessEventTemplate.Entity;
			// Proceeds on a real change, or on the first assignment even when the value matches.
			// Either way the reference becomes marked as assigned and the id is synced.
			if (((previousValue != value) 
						|| (this._BusinessEventTemplate.HasLoadedOrAssignedValue == false)))
			{
				this.SendPropertyChanging();
				if ((previousValue != null))
				{
					// Entity is cleared before the row is removed from the old parent's
					// collection. If Remove calls back into this setter with null, the guard then
					// sees no change and returns.
					this._BusinessEventTemplate.Entity = null;
					previousValue.EventTemplateProperty.Remove(this);
				}
				this._BusinessEventTemplate.Entity = value;
				if ((value != null))
				{
					value.EventTemplateProperty.Add(this);
					// Writes the field directly, because the guarded id setter would now throw; no
					// separate BusinessEventTemplateId notification is raised. For example,
					// assigning a template with RecordID 42 sets the id to 42.
					this._BusinessEventTemplateId = value.RecordID;
				}
				else
				{
					// Detaching sets the id to 0.
					this._BusinessEventTemplateId = default(int);
				}
				this.SendPropertyChanged("BusinessEventTemplate");
			}
		}
	}
	#endregion

	#region Changing and Changed Handlers
	/// <summary>
	/// Handlers are not serialized with the entity; after deserialization both events are null
	/// until resubscribed.
	/// </summary>
	[field: NonSerialized]
	public event PropertyChangingEventHandler PropertyChanging;

	[field: NonSerialized]
	public event PropertyChangedEventHandler PropertyChanged;
	
	/// <summary>
	/// Called when a property is about to change.
	/// </summary>
	protected virtual void SendPropertyChanging()
	{
		// The delegate is copied before the null check, so an unsubscribe on another thread cannot
		// leave a null invocation.
		PropertyChangingEventHandler propertyChanging = this.PropertyChanging;
		if ((propertyChanging != null))
		{
			propertyChanging(this, emptyChangingEventArgs);
		}
	}
	
	/// <summary>
	/// Called whan a property is changed.
	/// </summary>
	/// <param name="propertyName">Name of the property.</param>
	protected virtual void SendPropertyChanged(String propertyName)
	{
		PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
		if ((propertyChanged != null))
		{
			propertyChanged(this, new PropertyChangedEventArgs(propertyName));
		}
	}
	#endregion
}
}
