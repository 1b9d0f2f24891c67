/*
 * Maps a PayRunTimesheetSelection row: a Selected flag for one card, start date and pay run. The
 * two foreign keys, EmployeeId and PayRunId, are tied to the Card and PayRun references.
 * Reassigning a reference keeps both the raw key and each parent's PayRunTimesheetSelection
 * collection in step. DateStart is checked against the range a SQL Server datetime column can hold
 * before anything is notified or stored. All other setters compare, raise PropertyChanging, store,
 * then raise PropertyChanged.
 */
namespace VALNEVIK.Huxley.Presentation.Entities
{
	using System;
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Collections.Generic;
	using System.Linq.Expressions;
	using System.ComponentModel;

	[global::System.Serializable()]
	[global::System.Data.Linq.Mapping.TableAttribute(Name="PayRunTimesheetSelection")]
	public class PPayRunTimesheetSelection : INotifyPropertyChanging, INotifyPropertyChanged
	{
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

		private int _RecordID;

		private Binary _ChangeCtr;

		private int _EmployeeId;

		private System.DateTime _DateStart;

		private bool _Selected;

		private int _PayRunId;

		/// <summary>
		/// Joined to PCard.RecordID through EmployeeId; see the Card association below.
		/// </summary>
		private EntityRef<PCard> _Card;

		private EntityRef<PPayRun> _PayRun;

		public PPayRunTimesheetSelection()
		{
			this._Card = default(EntityRef<PCard>);
			this._PayRun = default(EntityRef<PPayRun>);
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

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ChangeCtr", AutoSync=AutoSync.Always, DbType="rowversion NOT NULL", CanBeNull=false, UpdateCheck=UpdateCheck.Never, IsDbGenerated=true, IsVersion=true)]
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

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_EmployeeId", DbType="Int NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public int EmployeeId
		{
			get
			{
				return this._EmployeeId;
			}
			set
			{
				if ((this._EmployeeId != value))
				{
					// EmployeeId is the key behind the Card reference. Once Card has been loaded
					// or assigned, the key can change only by assigning Card, or the two would
					// disagree.
					if (this._Card.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._EmployeeId = value;
					this.SendPropertyChanged("EmployeeId");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DateStart", DbType="DateTime NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public System.DateTime DateStart
		{
			get
			{
				return this._DateStart;
			}
			set
			{
				if ((this._DateStart != value))
				{
					// SqlDateTime bounds are narrower than DateTime's: default(DateTime) lies
					// below SqlDateTime.MinValue, so assigning it to a row that holds a valid date
					// throws. On a new row the field already holds default(DateTime), so assigning
					// that same value passes the equality test and never reaches this check.
					if (((value < System.Data.SqlTypes.SqlDateTime.MinValue.Value)
								|| (value > System.Data.SqlTypes.SqlDateTime.MaxValue.Value)))
					{
						// The exception is thrown before SendPropertyChanging, so a rejected date
						// leaves the field unchanged and raises no events. The rejected value
						// travels with the InvalidDate code.
						throw new VALNEVIK.Huxley.API.HuxleyDataException(VALNEVIK.Huxley.API.ExceptionCodes.InvalidDate, "Invalid Date", value);
					}
					this.SendPropertyChanging();
					this._DateStart = value;
					this.SendPropertyChanged("DateStart");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Selected", DbType="Bit NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public bool Selected
		{
			get
			{
				return this._Selected;
			}
			set
			{
				if ((this._Selected != value))
				{
					this.SendPropertyChanging();
					this._Selected = value;
					this.SendPropertyChanged("Selected");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PayRunId", DbType="Int NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public int PayRunId
		{
			get
			{
				return this._PayRunId;
			}
			set
			{
				if ((this._PayRunId != value))
				{
					if (this._PayRun.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._PayRunId = value;
					this.SendPropertyChanged("PayRunId");
				}
			}
		}

		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_PayRunTimesheetSelection_Card", Storage="_Card", ThisKey="EmployeeId", OtherKey="RecordID", IsForeignKey=true)]
		public PCard Card
		{
			get
			{
				return this._Card.Entity;
			}
			set
			{
				PCard previousValue = this._Card.Entity;
				// The HasLoadedOrAssignedValue test lets a first assignment of null on a new row
				// proceed, which marks the reference as assigned and sets EmployeeId to 0.
				if (((previousValue != value) 
							|| (this._Card.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						// The reference is cleared before removing this row from the old card's
						// collection. If the removal calls back into this setter with null, the
						// setter finds nothing left to change.
						this._Card.Entity = null;
						previousValue.PayRunTimesheetSelection.Remove(this);
					}
					this._Card.Entity = value;
					if ((value != null))
					{
						value.PayRunTimesheetSelection.Add(this);
						// Writes the field rather than the EmployeeId property, which would throw
						// because the reference is now assigned. A card with RecordID 42 gives
						// EmployeeId 42.
						this._EmployeeId = value.RecordID;
					}
					else
					{
						this._EmployeeId = default(int);
					}
					this.SendPropertyChanged("Card");
				}
			}
		}

		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_PayRunTimesheetSelection_PayRun", Storage="_PayRun", ThisKey="PayRunId", OtherKey="RecordID", IsForeignKey=true)]
		public PPayRun PayRun
		{
			get
			{
				return this._PayRun.Entity;
			}
			set
			{
				PPayRun previousValue = this._PayRun.Entity;
				// Runs the same sequence as Card, for the PayRun reference and PayRunId. A pay run
				// with RecordID 3 gives PayRunId 3, and null gives 0.
				if (((previousValue != value) 
							|| (this._PayRun.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._PayRun.Entity = null;
						previousValue.PayRunTimesheetSelection.Remove(this);
					}
					this._PayRun.Entity = value;
					if ((value != null))
					{
						value.PayRunTimesheetSelection.Add(this);
						this._PayRunId = value.RecordID;
					}
					else
					{
						this._PayRunId = default(int);
					}
					this.SendPropertyChanged("PayRun");
				}
			}
		}

		#region INotifyPropertyChanging Members

		/// <summary>
		/// NonSerialized leaves listeners out of serialization, so a deserialized copy starts with
		/// no subscribers.
		/// </summary>
		[field: NonSerialized]
		public event PropertyChangingEventHandler PropertyChanging;

		#endregion

		#region INotifyPropertyChanged Members

		[field: NonSerialized]
		public event PropertyChangedEventHandler PropertyChanged;

		#endregion

		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}

		protected virtual void SendPropertyChanged(string propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
	}
}
#pragma warning restore 1591
