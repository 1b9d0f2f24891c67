/*
 * Maps one row of ExemptPayrollCategoryMap for LINQ to SQL, linking two PFPayrollCategory rows
 * through SourcePayrollCategoryId and ExemptPayrollCategoryId, plus an integer type column. Each
 * foreign key id is paired with its own EntityRef. The id setter refuses changes once that
 * reference is loaded or assigned, and the reference setter rewrites the id and moves this row
 * between the old and new category's collections. The two associations use different collections
 * on PFPayrollCategory, so one category can appear on both sides. Setters raise PropertyChanging
 * before and PropertyChanged after each real change.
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
/// Entity class which represents the entity 'ExemptPayrollCategoryMap'.<br/><br/>
/// </summary>
[global::System.Data.Linq.Mapping.TableAttribute(Name="ExemptPayrollCategoryMap")]
[global::System.Serializable]
public class PFExemptPayrollCategoryMap : INotifyPropertyChanging, INotifyPropertyChanged
{
	/// <summary>
	/// Identity key, read back from the database after insert.
	/// </summary>
	private int _RecordID;
	/// <summary>
	/// Row version, the only column checked for concurrency conflicts since every other column uses
	/// UpdateCheck.Never.
	/// </summary>
	private global::System.Data.Linq.Binary _ChangeCtr;
	private int _ExemptPayrollCategoryType;
	/// <summary>
	/// ThisKey of the PayrollCategory association, so this id and its reference property carry
	/// different names.
	/// </summary>
	private int _SourcePayrollCategoryId;
	private int _ExemptPayrollCategoryId;
	/// <summary>
	/// Two references to the same entity type, one per foreign key, each tracking its own loaded or
	/// assigned state.
	/// </summary>
	private EntityRef<PFPayrollCategory>			_PayrollCategory;
	private EntityRef<PFPayrollCategory>			_ExemptPayrollCategory;
	private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

	/// <summary>
	/// Initializes a new instance of the <see cref="PFExemptPayrollCategoryMap"/> class.
	/// </summary>
	public PFExemptPayrollCategoryMap()
	{
		// Both references start unassigned, which leaves both ids freely settable.
		this._PayrollCategory = default(EntityRef<PFPayrollCategory>);
		this._ExemptPayrollCategory = default(EntityRef<PFPayrollCategory>);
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
			if ((this._RecordID != value))
			{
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
	/// Gets or sets the ExemptPayrollCategoryType value.
	/// </summary>
	[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ExemptPayrollCategoryType", DbType="Int NOT NULL", UpdateCheck=UpdateCheck.Never)]
	public int ExemptPayrollCategoryType
	{
		get
		{
			return this._ExemptPayrollCategoryType;
		}
		set
		{
			if ((this._ExemptPayrollCategoryType != value))
			{
				this.SendPropertyChanging();
				this._ExemptPayrollCategoryType = value;
				this.SendPropertyChanged("ExemptPayrollCategoryType");
			}
		}
	}
	
	/// <summary>
	/// Gets or sets the SourcePayrollCategoryId value.
	/// </summary>
	[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SourcePayrollCategoryId", DbType="Int NOT NULL", UpdateCheck=UpdateCheck.Never)]
	public int SourcePayrollCategoryId
	{
		get
		{
			return this._SourcePayrollCategoryId;
		}
		set
		{
			if ((this._SourcePayrollCategoryId != value))
			{
				// Keeps the id and the PayrollCategory reference from disagreeing. Once the
				// reference has been read or assigned, change the source through PayrollCategory
				// instead.
				if (this._PayrollCategory.HasLoadedOrAssignedValue)
				{
					throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
				}
				this.SendPropertyChanging();
				this._SourcePayrollCategoryId = value;
				this.SendPropertyChanged("SourcePayrollCategoryId");
			}
		}
	}
	
	/// <summary>
	/// Gets or sets the ExemptPayrollCategoryId value.
	/// </summary>
	[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ExemptPayrollCategoryId", DbType="Int NOT NULL", UpdateCheck=UpdateCheck.Never)]
	public int ExemptPayrollCategoryId
	{
		get
		{
			return this._ExemptPayrollCategoryId;
		}
		set
		{
			if ((this._ExemptPayrollCategoryId != value))
			{
				// Same rule for the exempt side: after ExemptPayrollCategory is read or assigned,
				// this id changes only through that property.
				if (this._ExemptPayrollCategory.HasLoadedOrAssignedValue)
				{
					throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
				}
				this.SendPropertyChanging();
				this._ExemptPayrollCategoryId = value;
				this.SendPropertyChanged("ExemptPayrollCategoryId");
			}
		}
	}
	
	#region Children
	/// <summary>
	/// Gets the PFPayrollCategory instance using the ThisKey 'SourcePayrollCategoryId' and OtherKey 'RecordID'.
	/// </summary>
	[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_ExemptPayrollCategoryMap_PayrollCategory", Storage="_PayrollCategory", ThisKey="SourcePayrollCategoryId", OtherKey="RecordID", IsForeignKey=true)]
	public PFPayrollCategory PayrollCategory
	{
		get
		{
			return this._PayrollCategory.Entity;
		}
		set
		{
			PFPayrollCategory previousValue = this._PayrollCategory.Entity;
			// Also runs when the value is unchanged but never yet assigned, such as a first
			// assignment of null. The reference then becomes marked as assigned and the id is
			// reset to 0.
			if (((previousValue != value) 
						|| (this._PayrollCategory.HasLoadedOrAssignedValue == false)))
			{
				this.SendPropertyChanging();
				if ((previousValue != null))
				{
					// Cleared before the Remove call, so a callback from Remove, if any, finds
					// this row already detached and the guard stops it.
					this._PayrollCategory.Entity = null;
					previousValue.ExemptPayrollCategoryMap.Remove(this);
				}
				this._PayrollCategory.Entity = value;
				if ((value != null))
				{
					value.ExemptPayrollCategoryMap.Add(this);
					// Set straight into the field, since the guarded id setter would now throw.
					// For example, assigning a category with RecordID 7 makes
					// SourcePayrollCategoryId 7.
					this._SourcePayrollCategoryId = value.RecordID;
				}
				else
				{
					this._SourcePayrollCategoryId = default(int);
				}
				this.SendPropertyChanged("PayrollCategory");
			}
		}
	}
	
	/// <summary>
	/// Gets the PFPayrollCategory instance using the ThisKey 'ExemptPayrollCategoryId' and OtherKey 'RecordID'.
	/// </summary>
	[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_ExemptPayrollCategoryMap_PayrollCategory1", Storage="_ExemptPayrollCategory", ThisKey="ExemptPayrollCategoryId", OtherKey="RecordID", IsForeignKey=true)]
	public PFPayrollCategory ExemptPayrollCategory
	{
		get
		{
			return this._ExemptPayrollCategory.Entity;
		}
		set
		{
			PFPayrollCategory previousValue = this._ExemptPayrollCategory.Entity;
			if (((previousValue != value) 
						|| (this._ExemptPayrollCategory.HasLoadedOrAssignedValue == false)))
			{
				this.SendPropertyChanging();
				if ((previousValue != null))
				{
					this._ExemptPayrollCategory.Entity = null;
					// Uses the parent's second collection rather than ExemptPayrollCategoryMap, so
					// exempt-side links stay apart from source-side ones.
					previousValue.ExemptPayrollCategoryMap_PayrollCategory1.Remove(this);
				}
				this._ExemptPayrollCategory.Entity = value;
				if ((value != null))
				{
					value.ExemptPayrollCategoryMap_PayrollCategory1.Add(this);
					this._ExemptPayrollCategoryId = value.RecordID;
				}
				else
				{
					// Detaching resets the id to 0.
					this._ExemptPayrollCategoryId = default(int);
				}
				this.SendPropertyChanged("ExemptPayrollCategory");
			}
		}
	}
	#endregion

	#region Changing and Changed Handlers
	/// <summary>
	/// Subscribers are not serialized; the events are null after deserialization until handlers are
	/// attached again.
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
		// The local copy keeps a concurrent unsubscribe from turning the null check into a null
		// invocation.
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
