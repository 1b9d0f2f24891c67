using System.Collections.Generic;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Data.Common;
using System;
using System.ComponentModel;
//------------------------------------------------------------------------------
//  This code was generated, if you make changes they could be lost         
//
//  LLBLGen Pro 2011.1 (Build Date: 3/21/2012)       
//  Generated on 19/07/2012 11:33:51 a.m.            
//  Code is generated using LLBLGen Pro version: 3.5
//------------------------------------------------------------------------------
namespace VALNEVIK.Huxley.Presentation.Flat.Entities
{
	/// <summary>
	/// Linq to sql class for entity 'PayRunTimesheetSelection'.	 
	/// </summary>
	[Table (Name = "PayRunTimesheetSelection" )]
	[Serializable]
	public class PFPayRunTimesheetSelection : INotifyPropertyChanging, INotifyPropertyChanged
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
		/// Field for the Entity Property DateStart / First day  of pay run (A version needed to use dates for on and off, not nessecary as was case for Holidays) /
		/// </summary>
		private DateTime _DateStart;
		/// <summary>
		/// Field for the Entity Property Selected / Employee selected to be paid /
		/// </summary>
		private bool _Selected;
		/// <summary>
		/// Field for the foreign key Entity Property EmployeeId / 
		/// </summary>
		private int _EmployeeId;
		/// <summary>
		/// Field for the foreign key Entity Property PayRunId / 
		/// </summary>
		private int _PayRunId;
		private EntityRef<PFCard> _Card;
		private EntityRef<PFPayRun> _PayRun;
		#endregion

		#region Non ReSharper Generated Code
		#region Instance Constructor
		/// <summary> Initializes a new instance of the <see cref="PFPayRunTimesheetSelection"/> class.
		/// </summary>
		/// <remarks>Required by fetch methods.</remarks>
		public PFPayRunTimesheetSelection()
		{						
			_Card = default(EntityRef<PFCard>);
			_PayRun = default(EntityRef<PFPayRun>);
		}
		#endregion

		#endregion

	
		#region Properties and Methods
		
		/// <summary>
		/// The RecordID property of the Entity PayRunTimesheetSelection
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
				if(_RecordID != value)
				{
					SendPropertyChanging();
					_RecordID = value;
					SendPropertyChanged("RecordID");
				}
			}
		}

		/// <summary>
		/// The ChangeCtr property of the Entity PayRunTimesheetSelection
		/// ReadOnly value: False
		/// Nullable: False
		///  /// Primary Key: False
		///  /// Foreign Key: False
		/// Max length: 8
		/// </summary>
		[Column(Storage="_ChangeCtr", AutoSync=AutoSync.Always, DbType="rowversion NOT NULL", CanBeNull=false, IsDbGenerated=true, IsVersion=true, UpdateCheck=UpdateCheck.Never)]		
		public global::System.Data.Linq.Binary ChangeCtr
		{
			get
			{
				return _ChangeCtr;
			}
			set 
			{
				if(_ChangeCtr != value)
				{
					SendPropertyChanging();
					_ChangeCtr = value;
					SendPropertyChanged("ChangeCtr");
				}
			}
		}

		/// <summary>
		/// The DateStart property of the Entity PayRunTimesheetSelection
		/// ReadOnly value: False
		/// Nullable: False
		///  /// Primary Key: False
		///  /// Foreign Key: False
		/// Max length: 8
		/// </summary>
		[Column(Storage="_DateStart", DbType="DateTime NOT NULL", UpdateCheck=UpdateCheck.Never)]		
		public DateTime DateStart
		{
			get
			{
				return _DateStart;
			}
			set 
			{
				// The range check runs only when the value differs, so a fresh entity keeps its
				// default DateStart without throwing until a value is assigned.
				if(_DateStart != value)
				{
					// SQL datetime covers 1 January 1753 to 31 December 9999, so DateTime.MinValue
					// (year 1), the default for an unset DateTime, is rejected here rather than
					// failing later on submit.
					if(value < System.Data.SqlTypes.SqlDateTime.MinValue.Value || value > System.Data.SqlTypes.SqlDateTime.MaxValue.Value)
					{
						// The exception carries the rejected value; the field is left unchanged
						// and no change events are raised.
						throw new Huxley.API.HuxleyDataException(Huxley.API.ExceptionCodes.eEmployeeId,"Invalid Date",value);
					}
					SendPropertyChanging();
					_DateStart = value;
					SendPropertyChanged("DateStart");
				}
			}
		}

		/// <summary>
		/// The Selected property of the Entity PayRunTimesheetSelection
		/// ReadOnly value: False
		/// Nullable: False
		///  /// Primary Key: False
		///  /// Foreign Key: False
		/// Max length: 1
		/// </summary>
		[Column(Storage="_Selected", DbType="Bit NOT NULL", UpdateCheck=UpdateCheck.Never)]		
		public bool Selected
		{
			get
			{
				return _Selected;
			}
			set 
			{
				if(_Selected != value)
				{
					SendPropertyChanging();
					_Selected = value;
					SendPropertyChanged("Selected");
				}
			}
		}

		/// <summary>
		/// The EmployeeId property of the Entity PayRunTimesheetSelection
		/// ReadOnly value: False
		/// Nullable: False
		///  /// Primary Key: False
		///  /// Foreign Key: True
		/// Max length: 4
		/// </summary>
		[Column(Storage="_EmployeeId", DbType="Int NOT NULL", UpdateCheck=UpdateCheck.Never)]		
		public int EmployeeId
		{
			get
			{
				return _EmployeeId;
			}
			set 
			{
				if(_EmployeeId != value)
				{
					// The Card association's key is EmployeeId, so after a Card is loaded or
					// assigned the employee can only be changed through Card.
					if(_Card.HasLoadedOrAssignedValue)
					{
						throw new ForeignKeyReferenceAlreadyHasValueException();
					}
					SendPropertyChanging();
					_EmployeeId = value;
					SendPropertyChanged("EmployeeId");
				}
			}
		}

		/// <summary>
		/// The PayRunId property of the Entity PayRunTimesheetSelection
		/// ReadOnly value: False
		/// Nullable: False
		///  /// Primary Key: False
		///  /// Foreign Key: True
		/// Max length: 4
		/// </summary>
		[Column(Storage="_PayRunId", DbType="Int NOT NULL", UpdateCheck=UpdateCheck.Never)]		
		public int PayRunId
		{
			get
			{
				return _PayRunId;
			}
			set 
			{
				if(_PayRunId != value)
				{
					// After the PayRun reference is loaded or assigned, change the pay run through
					// PayRun rather than this id.
					if(_PayRun.HasLoadedOrAssignedValue)
					{
						throw new ForeignKeyReferenceAlreadyHasValueException();
					}
					SendPropertyChanging();
					_PayRunId = value;
					SendPropertyChanged("PayRunId");
				}
			}
		}

		/// <summary>
		/// Represents the navigator property 'Card' which represents the many-to-one relationship between the PayRunTimesheetSelection and the Card entity.
		/// </summary>
		[Association(Name = "FK_PayRunTimesheetSelection_Card", Storage = "_Card", ThisKey="EmployeeId", OtherKey="RecordID", IsForeignKey=true)]
		public PFCard Card
		{
			get
			{
				return this._Card.Entity;
			}
			set
			{
				PFCard previousValue = this._Card.Entity;
				// The first assignment takes effect even when it matches the current value, so an
				// unloaded reference becomes loaded.
				if(((previousValue != value) || (this._Card.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if((previousValue != null))
					{
						// The link is cleared before leaving the old card's collection, so a
						// callback from that collection sees no current card.
						this._Card.Entity = null;
						previousValue.PayRunTimesheetSelection.Remove(this);
					}
					this._Card.Entity = value;
					if((value != null))
					{
						value.PayRunTimesheetSelection.Add(this);
						// EmployeeId takes the card's RecordID, so this selection follows
						// whichever Card is assigned; a card not yet inserted gives 0 until
						// submit.
						_EmployeeId = value.RecordID;
					}
					else
					{
						// A null card leaves EmployeeId at 0, which cannot be saved against the
						// NOT NULL foreign key.
						_EmployeeId = default(int);
					}
					this.SendPropertyChanged("Card");
				}
			}
		}		
		

		/// <summary>
		/// Represents the navigator property 'PayRun' which represents the many-to-one relationship between the PayRunTimesheetSelection and the PayRun entity.
		/// </summary>
		[Association(Name = "FK_PayRunTimesheetSelection_PayRun", Storage = "_PayRun", ThisKey="PayRunId", OtherKey="RecordID", IsForeignKey=true)]
		public PFPayRun PayRun
		{
			get
			{
				return this._PayRun.Entity;
			}
			set
			{
				PFPayRun previousValue = this._PayRun.Entity;
				if(((previousValue != value) || (this._PayRun.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if((previousValue != null))
					{
						// The PayRun reference is detached first for the same re-entrancy reason
						// as Card.
						this._PayRun.Entity = null;
						previousValue.PayRunTimesheetSelection.Remove(this);
					}
					this._PayRun.Entity = value;
					if((value != null))
					{
						value.PayRunTimesheetSelection.Add(this);
						// PayRunId is taken from the assigned run's RecordID and stays in step
						// only while the association is set through this property.
						_PayRunId = value.RecordID;
					}
					else
					{
						// A null pay run leaves PayRunId at 0, which the NOT NULL foreign key will
						// not accept on submit.
						_PayRunId = default(int);
					}
					this.SendPropertyChanged("PayRun");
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
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		#endregion
}
}
