using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Diagnostics;
using System.Data.Common;
using System;
using System.ComponentModel;
//------------------------------------------------------------------------------
//  This code was generated, if you make changes they could be lost         
//
//  LLBLGen Pro 2011.1 (Build Date: 3/21/2012)       
//  Generated on 19/07/2012 11:33:43 a.m.            
//  Code is generated using LLBLGen Pro version: 3.5
//------------------------------------------------------------------------------
namespace VALNEVIK.Huxley.Presentation.Flat.Entities
{
	/// <summary>
	/// Linq to sql class for entity 'PayRunDocument'.	 
	/// </summary>
	[Table (Name = "PayRunDocument" )]
	[Serializable]
	public class PFPayRunDocument : INotifyPropertyChanging, INotifyPropertyChanged
	{
		#region Class Variables
		
		/// <summary>
		/// Field for the Entity Property RecordID / This always autoincrements as primary key /
		/// </summary>
		private int _RecordID;
		/// <summary>
		/// Field for the Entity Property ChangeCtr / A changecounter to force optimistic concurrency. Is not checked for writes /
		/// </summary>
		private global::System.Data.Linq.Binary _ChangeCtr;
		/// <summary>
		/// Field for the Entity Property ActivePayRun / Active Pay Run for the Pay Run Process Screen /
		/// </summary>
		private string _ActivePayRun;
		/// <summary>
		/// Field for the Entity Property ReferenceData / References to other tables (DataSource) after invalidation in key table (Entity Path) /
		/// </summary>
		private string _ReferenceData;
		#endregion

		#region Non ReSharper Generated Code
		#region Instance Constructor
		/// <summary> Initializes a new instance of the <see cref="PFPayRunDocument"/> class.
		/// </summary>
		/// <remarks>Required by fetch methods.</remarks>
		public PFPayRunDocument()
		{
		}
		#endregion

		#endregion

	
		#region Properties and Methods
		
		/// <summary>
		/// The RecordID property of the Entity PayRunDocument
		/// ReadOnly value: False
		/// Nullable: False
		///  /// Primary Key: True
		///  /// Foreign Key: False
		/// Max length: 4
		/// </summary>
		[Column(Storage="_RecordID", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true, UpdateCheck=UpdateCheck.Never)]		
		public int RecordID
		{
			get
			{
				return _RecordID;
			}
			set 
			{
				// Assigning the same value is a no-op and raises no events, so re-binding an
				// unchanged key does not mark the row dirty.
				if(_RecordID != value)
				{
					// Raised before the field is assigned so a DataContext tracking this entity
					// can snapshot the original value; firing it after the write would make the
					// change invisible to SubmitChanges.
					SendPropertyChanging();
					_RecordID = value;
					SendPropertyChanged("RecordID");
				}
			}
		}

		/// <summary>
		/// The ChangeCtr property of the Entity PayRunDocument
		/// ReadOnly value: False
		/// Nullable: False
		///  /// Primary Key: False
		///  /// Foreign Key: False
		/// Max length: 8
		/// </summary>
		[Column(Storage="_ChangeCtr", AutoSync=AutoSync.Always, DbType="rowversion NOT NULL", CanBeNull=false, IsDbGenerated=true, IsVersion=true, UpdateCheck=UpdateCheck.Never)]		
		public global::System.Data.Linq.Binary ChangeCtr
		{
			// The database regenerates this rowversion on every insert and update, and
			// AutoSync.Always reads it back after each submit, so a value set here is replaced on
			// the next SubmitChanges.
			get
			{
				return _ChangeCtr;
			}
			set 
			{
				// Binary compares by content, so copying a counter with the same bytes does not
				// mark the entity changed.
				if(_ChangeCtr != value)
				{
					SendPropertyChanging();
					_ChangeCtr = value;
					SendPropertyChanged("ChangeCtr");
				}
			}
		}

		/// <summary>
		/// The ActivePayRun property of the Entity PayRunDocument
		/// ReadOnly value: False
		/// Nullable: True
		///  /// Primary Key: False
		///  /// Foreign Key: False
		/// Max length: 2147483647
		/// </summary>
		[Column(Storage="_ActivePayRun", DbType="NText", UpdateCheck=UpdateCheck.Never)]		
		public string ActivePayRun
		{
			get
			{
				return _ActivePayRun;
			}
			set 
			{
				// String inequality compares by content, and null differs from an empty string, so
				// moving between null and empty still raises both events.
				if(_ActivePayRun != value)
				{
					SendPropertyChanging();
					_ActivePayRun = value;
					SendPropertyChanged("ActivePayRun");
				}
			}
		}

		/// <summary>
		/// The ReferenceData property of the Entity PayRunDocument
		/// ReadOnly value: False
		/// Nullable: True
		///  /// Primary Key: False
		///  /// Foreign Key: False
		/// Max length: 2147483647
		/// </summary>
		[Column(Storage="_ReferenceData", DbType="NText", UpdateCheck=UpdateCheck.Never)]		
		public string ReferenceData
		{
			get
			{
				return _ReferenceData;
			}
			set 
			{
				if(_ReferenceData != value)
				{
					SendPropertyChanging();
					_ReferenceData = value;
					SendPropertyChanged("ReferenceData");
				}
			}
		}

		/// <summary>Event which is invoked when a property value is changing</summary>
		[field: NonSerialized]
		public event PropertyChangingEventHandler PropertyChanging;
		/// <summary>Event which is invoked when a property value has changed</summary>
		[field: NonSerialized]
		public event PropertyChangedEventHandler PropertyChanged;
		
		/// <summary>
		/// Invokes the PropertyChanging event
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			if((this.PropertyChanging != null))
			{
				// One shared args instance with an empty name is used for every property, so a
				// PropertyChanging listener cannot tell which property is about to change.
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		/// <summary>
		/// Invokes the PropertyChanged event
		/// </summary>
		/// <param name="propertyName">Name of property which has a changed value</param>
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if((this.PropertyChanged != null))
			{
				// A new args object is built per call because the property name differs each time.
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
		
		/// <summary>
		/// Static and immutable, so one instance serves every entity of this type without
		/// per-change allocation.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		#endregion
}
}
