using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Diagnostics;
using System.Linq.Expressions;

namespace VALNEVIK.Huxley.Presentation.Entities
{
	/// <summary>
	/// Yearly history row for one activity and year; owns its periodic history rows.
	/// </summary>
	[Serializable]
	[Table(Name="YearlyActivityHistory")]
	public class PYearlyActivityHistory : INotifyPropertyChanging, INotifyPropertyChanged
	{
		/// <summary>
		/// One shared instance with an empty property name serves every changing notice, so
		/// listeners cannot tell which property is about to change.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

		#region Variables

		private int _RecordID;
		
		private global::System.Data.Linq.Binary _ChangeCtr;
		
		private int _ActivityId;
		
		private int _Year;
		
		/// <summary>
		/// There is a one to many relationship between the Activity and this entity .
		/// </summary>
		private EntityRef<PActivity> _Activity;
		
		/// <summary>
		/// There is a one to many relationship between this entity and PeriodicActivityHistory
		/// </summary>
		private EntitySet<PPeriodicActivityHistory> _PeriodicActivityHistory;
		
		#endregion


		#region Constructors

		/// <summary>
		/// Initializes the association fields.
		/// </summary>
		public PYearlyActivityHistory()
		{
			this._Activity = default(EntityRef<PActivity>);
			this._PeriodicActivityHistory = new EntitySet<PPeriodicActivityHistory>(new Action<PPeriodicActivityHistory>(this.attach_PeriodicActivityHistory), new Action<PPeriodicActivityHistory>(this.detach_PeriodicActivityHistory));
		}

		#endregion


		#region Properties

		/// <summary>
		/// RecordID has associated table with the database
		/// </summary>
		[Column(Storage="_RecordID", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey = true, IsDbGenerated=true, UpdateCheck=UpdateCheck.Never)]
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
		/// ChangeCtr has associated table with the database
		/// </summary>
		[Column(Storage="_ChangeCtr", AutoSync=AutoSync.Always, DbType="rowversion NOT NULL", CanBeNull=false, IsDbGenerated=true, IsVersion=true, UpdateCheck=UpdateCheck.Never)]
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
		/// ActivityId has associated table with the database
		/// </summary>
		[Column(Storage="_ActivityId", DbType="Int NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public int ActivityId
		{
			get
			{
				return this._ActivityId;
			}
			set
			{
				if ((this._ActivityId != value))
				{
					// Once Activity is loaded or set, ActivityId may only change through Activity,
					// keeping the key and the reference in step.
					if (this._Activity.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}					
					this.SendPropertyChanging();
					this._ActivityId = value;
					this.SendPropertyChanged("ActivityId");	
				}
			}
		}
		
		/// <summary>
		/// Year has associated table with the database
		/// </summary>
		[Column(Storage="_Year", DbType="Int NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public int Year
		{
			get
			{
				return this._Year;
			}
			set
			{
				if ((this._Year != value))
				{					
					this.SendPropertyChanging();
					this._Year = value;
					this.SendPropertyChanged("Year");	
				}
			}
		}

		/// <summary>
		/// There is a one to many relationship between the Activity and this entity
		/// </summary>
		[Association(Name="FK_YearlyActivityHistory_Activity", Storage="_Activity", ThisKey="ActivityId", OtherKey="RecordID", IsForeignKey=true)]
		public PActivity Activity
		{
			get
			{
				return this._Activity.Entity;
			}
			set
			{
				PActivity previousValue = this._Activity.Entity;
				// Runs when the activity differs or the reference has never been assigned, so a
				// first null assignment still marks it as set.
				if (((previousValue != value) 
							|| (this._Activity.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						// Clearing the reference before removing from the old activity's set stops
						// the detach callback from calling back into this setter.
						this._Activity.Entity = null;
						previousValue.YearlyActivityHistory.Remove(this);
					}
					
					this._Activity.Entity = value;
					
					if ((value != null))
					{
						value.YearlyActivityHistory.Add(this);
						// The key is copied from the new activity; if that activity is not yet
						// saved, the copied id is its current RecordID, 0 for a new one.
						this._ActivityId = value.RecordID;
					}
					else
					{
						// With no activity, the key goes back to 0, which still has to resolve to
						// a valid row when saved because the column is NOT NULL.
						this._ActivityId = default(int);
					}
					this.SendPropertyChanged("Activity");
				}
			}
		}

		/// <summary>
		/// There is a one to many relationship between this entity and PeriodicActivityHistory.
		/// </summary>
		[Association(Name="FK_PeriodicActivityHistory_YearlyActivityHistory", Storage="_PeriodicActivityHistory", ThisKey="RecordID", OtherKey="YearlyActivityHistoryId", DeleteRule="NO ACTION")]
		public EntitySet<PPeriodicActivityHistory> PeriodicActivityHistory
		{
			get
			{
				return this._PeriodicActivityHistory;
			}
			set
			{
				// Assign sends every removed and added row through the detach and attach callbacks
				// below.
				this._PeriodicActivityHistory.Assign(value);
			}
		}	
		#endregion


		#region Events & Event Handlers

		/// <summary>
		/// This event will be raised before a property value changes
		/// </summary>
		[field: NonSerialized]
		public event PropertyChangingEventHandler PropertyChanging;

		/// <summary>
		/// This event handler will be invoked when a property is successfully changed
		/// </summary>
		[field: NonSerialized]
		public event PropertyChangedEventHandler PropertyChanged;
		
		/// <summary>
		/// This method when called will raise the PropertyChanging event
		/// </summary>
		protected virtual void SendPropertyChanging() 
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		/// <summary>
		/// This method when called will invoke the event handler with the property name
		/// </summary>
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
		#endregion
		

		#region Private Helpers
		/// <summary>
		/// This method will attach the PeriodicActivityHistory
		/// </summary>
		private void attach_PeriodicActivityHistory(PPeriodicActivityHistory entity)
		{
			this.SendPropertyChanging();
			// Setting the row's back reference keeps its YearlyActivityHistoryId in step with this
			// record.
			entity.YearlyActivityHistory = this;
		}
		
		/// <summary>
		/// This method will detach the PeriodicActivityHistory
		/// </summary>
		private void detach_PeriodicActivityHistory(PPeriodicActivityHistory entity)
		{
			this.SendPropertyChanging();
			entity.YearlyActivityHistory = null;
		}
		#endregion
	}
}
