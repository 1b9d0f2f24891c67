namespace VALNEVIK.Huxley.Presentation.Flat.Entities
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Linq.Expressions;
	using System.ComponentModel;
	using System;
/// <summary>
/// Entity class which represents the entity 'FileData', which is stored in table 'FileData'.<br/><br/>
/// </summary>
[global::System.Data.Linq.Mapping.TableAttribute(Name="FileData")]
[global::System.Serializable]
public class PFFileData : INotifyPropertyChanging, INotifyPropertyChanged
{
	private int _RecordID;
	private global::System.Data.Linq.Binary _ChangeCtr;
	/// <summary>
	/// NOT NULL, so an unset instance stores Guid.Empty rather than null.
	/// </summary>
	private System.Guid _FileId;
	/// <summary>
	/// Nullable binary of exactly 16 bytes in the database; no length check is made here, so longer
	/// values fail only when submitted.
	/// </summary>
	private global::System.Data.Linq.Binary _FileNumber;
	private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

	/// <summary>
	/// Initializes a new instance of the <see cref="PFFileData"/> class.
	/// </summary>
	public PFFileData()
	{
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
			// No notification when the value is unchanged, so listeners and change tracking see
			// only real changes.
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
	/// Gets or sets the FileId value.
	/// </summary>
	[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_FileId", DbType="UniqueIdentifier NOT NULL", UpdateCheck=UpdateCheck.Never)]
	public System.Guid FileId
	{
		get
		{
			return this._FileId;
		}
		set
		{
			if ((this._FileId != value))
			{
				this.SendPropertyChanging();
				this._FileId = value;
				this.SendPropertyChanged("FileId");
			}
		}
	}
	
	/// <summary>
	/// Gets or sets the FileNumber value.
	/// </summary>
	[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_FileNumber", DbType="Binary(16)", UpdateCheck=UpdateCheck.Never)]
	public global::System.Data.Linq.Binary FileNumber
	{
		get
		{
			return this._FileNumber;
		}
		set
		{
			// Binary compares by content, so assigning an equal byte sequence raises no change
			// events.
			if ((this._FileNumber != value))
			{
				this.SendPropertyChanging();
				this._FileNumber = value;
				this.SendPropertyChanged("FileNumber");
			}
		}
	}

	#region Changing and Changed Handlers
	[field: NonSerialized]
	public event PropertyChangingEventHandler PropertyChanging;

	[field: NonSerialized]
	public event PropertyChangedEventHandler PropertyChanged;
	
	/// <summary>
	/// Called when a property is about to change.
	/// </summary>
	protected virtual void SendPropertyChanging()
	{
		// Local copy guards against a listener unsubscribing between the check and the call.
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
