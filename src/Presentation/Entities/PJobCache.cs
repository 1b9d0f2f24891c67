/*
 * Maps one row of the JobCache table for LINQ to SQL, storing six decimal(19,6) amounts for a
 * single job. Each amount setter checks that the value fits the column before raising
 * PropertyChanging, storing it and raising PropertyChanged. Unlike the balance and budget rows,
 * the link to the job is one-to-one. The Job setter writes this row into the job's JobCache
 * property instead of a collection, and copies the job's RecordID into JobId. The rowversion
 * column drives conflict detection on update, since every other column skips the update check.
 */
#pragma warning disable 1591

namespace VALNEVIK.Huxley.Presentation.Entities
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Linq.Expressions;
	using System.ComponentModel;
	using System;

	/// <summary>
	/// Entity class which represents the table 'JobCache'.<br/><br/>
	/// </summary>
	[global::System.Serializable]
	[Table(Name="JobCache")]
	public class PJobCache : INotifyPropertyChanging, INotifyPropertyChanged
	{
		#region Class Member Declarations
		/// <summary>
		/// Identity key filled by the database on insert.
		/// </summary>
		private int _RecordID;
		/// <summary>
		/// Version column: refreshed after every insert and update, and the only column compared
		/// when detecting a conflicting update.
		/// </summary>
		private Binary _ChangeCtr;
		/// <summary>
		/// Foreign key to the job; once Job is loaded or assigned, it is kept in step by the Job
		/// setter rather than set directly.
		/// </summary>
		private int	_JobId;
		private decimal	_Income;
		private decimal	_Expense;
		private decimal	_Cost;
		private decimal	_Income13Period;
		private decimal	_Expense13Period;
		private decimal	_Cost13Period;
		/// <summary>
		/// Single parent reference. The job side holds at most this one cache through its JobCache
		/// property.
		/// </summary>
		private EntityRef<PJob> _Job;
		#endregion

		/// <summary>Initializes a new instance of the <see cref="PJobCache"/> class.</summary>
		public PJobCache()
		{
			// Starting empty leaves JobId writable until a Job is loaded or assigned.
			_Job = default(EntityRef<PJob>);
		}

		#region Entity Properties

		/// <summary>RecordID.<br/><br/>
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
				if (_RecordID != value)
				{
					this.SendPropertyChanging();
					_RecordID = value;
					this.SendPropertyChanged("RecordID");
				}
			}
		}

		/// <summary>ChangeCtr.<br/><br/>
		/// </summary>
				[Column(Storage="_ChangeCtr", AutoSync=AutoSync.Always, DbType="rowversion NOT NULL", CanBeNull=false, IsDbGenerated=true, IsVersion=true, UpdateCheck=UpdateCheck.Never)]
		public Binary ChangeCtr
		{
			get
			{
				return _ChangeCtr;
			}
			set
			{
				if (_ChangeCtr != value)
				{
					this.SendPropertyChanging();
					_ChangeCtr = value;
					this.SendPropertyChanged("ChangeCtr");
				}
			}
		}

		/// <summary>JobId.<br/><br/>
		/// </summary>
				[Column(Storage="_JobId", DbType="Int NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public int JobId
		{
			get
			{
				return _JobId;
			}
			set
			{
				if (_JobId != value)
				{
					// Throws if a job is already attached; change the job through the Job property
					// instead.
					if (this._Job.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					_JobId = value;
					this.SendPropertyChanged("JobId");
				}
			}
		}

		/// <summary>Income.<br/><br/>
		/// </summary>
					[Column(Storage="_Income", DbType="Decimal(19,6) NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public decimal Income
		{
			get
			{
				return _Income;
			}
			set
			{
				if (_Income != value)
				{
					try
					{
						// Fit check for decimal(19,6), which allows 13 digits before the point.
						// 1234567890123.123456 passes, while 12345678901234 overflows and is
						// reported below. The result is thrown away, so the stored value is
						// exactly what was passed.
						System.Data.SqlTypes.SqlDecimal.ConvertToPrecScale(new System.Data.SqlTypes.SqlDecimal(value),19,6);
					}
					catch (Exception exc)
					{
						// Wrapped as NumericFieldOverflow with the original exception inside. The
						// field and its listeners are untouched.
						throw new API.HuxleyDataException(API.ExceptionCodes.NumericFieldOverflow, exc);
					}
					this.SendPropertyChanging();
					_Income = value;
					this.SendPropertyChanged("Income");
				}
			}
		}

		/// <summary>Expense.<br/><br/>
		/// </summary>
					[Column(Storage="_Expense", DbType="Decimal(19,6) NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public decimal Expense
		{
			get
			{
				return _Expense;
			}
			set
			{
				if (_Expense != value)
				{
					try
					{
						// Same bounds as Income; an out-of-range Expense leaves the previous value
						// in place.
						System.Data.SqlTypes.SqlDecimal.ConvertToPrecScale(new System.Data.SqlTypes.SqlDecimal(value),19,6);
					}
					catch (Exception exc)
					{
						throw new API.HuxleyDataException(API.ExceptionCodes.NumericFieldOverflow, exc);
					}
					this.SendPropertyChanging();
					_Expense = value;
					this.SendPropertyChanged("Expense");
				}
			}
		}

		/// <summary>Cost.<br/><br/>
		/// </summary>
					[Column(Storage="_Cost", DbType="Decimal(19,6) NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public decimal Cost
		{
			get
			{
				return _Cost;
			}
			set
			{
				if (_Cost != value)
				{
					try
					{
						// Same bounds check for Cost.
						System.Data.SqlTypes.SqlDecimal.ConvertToPrecScale(new System.Data.SqlTypes.SqlDecimal(value),19,6);
					}
					catch (Exception exc)
					{
						throw new API.HuxleyDataException(API.ExceptionCodes.NumericFieldOverflow, exc);
					}
					this.SendPropertyChanging();
					_Cost = value;
					this.SendPropertyChanged("Cost");
				}
			}
		}

		/// <summary>Income13Period.<br/><br/>
		/// </summary>
					[Column(Storage="_Income13Period", DbType="Decimal(19,6) NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public decimal Income13Period
		{
			get
			{
				return _Income13Period;
			}
			set
			{
				if (_Income13Period != value)
				{
					try
					{
						// The 13Period amounts use the same 19,6 column type and the same check.
						System.Data.SqlTypes.SqlDecimal.ConvertToPrecScale(new System.Data.SqlTypes.SqlDecimal(value),19,6);
					}
					catch (Exception exc)
					{
						throw new API.HuxleyDataException(API.ExceptionCodes.NumericFieldOverflow, exc);
					}
					this.SendPropertyChanging();
					_Income13Period = value;
					this.SendPropertyChanged("Income13Period");
				}
			}
		}

		/// <summary>Expense13Period.<br/><br/>
		/// </summary>
					[Column(Storage="_Expense13Period", DbType="Decimal(19,6) NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public decimal Expense13Period
		{
			get
			{
				return _Expense13Period;
			}
			set
			{
				if (_Expense13Period != value)
				{
					try
					{
						// Same decimal(19,6) check applies to Expense13Period.
						System.Data.SqlTypes.SqlDecimal.ConvertToPrecScale(new System.Data.SqlTypes.SqlDecimal(value),19,6);
					}
					catch (Exception exc)
					{
						throw new API.HuxleyDataException(API.ExceptionCodes.NumericFieldOverflow, exc);
					}
					this.SendPropertyChanging();
					_Expense13Period = value;
					this.SendPropertyChanged("Expense13Period");
				}
			}
		}

		/// <summary>Cost13Period.<br/><br/>
		/// </summary>
					[Column(Storage="_Cost13Period", DbType="Decimal(19,6) NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public decimal Cost13Period
		{
			get
			{
				return _Cost13Period;
			}
			set
			{
				if (_Cost13Period != value)
				{
					try
					{
						// Same decimal(19,6) check applies to Cost13Period.
						System.Data.SqlTypes.SqlDecimal.ConvertToPrecScale(new System.Data.SqlTypes.SqlDecimal(value),19,6);
					}
					catch (Exception exc)
					{
						throw new API.HuxleyDataException(API.ExceptionCodes.NumericFieldOverflow, exc);
					}
					this.SendPropertyChanging();
					_Cost13Period = value;
					this.SendPropertyChanged("Cost13Period");
				}
			}
		}

		/// <summary>Represents the parent object of type <see cref="PJob"/> in a 1:n relation. FK: FK_JobCache_Job, Child Fields: JobId<br/><br/>
		/// </summary>
		[Association(Name="FK_JobCache_Job", Storage="_Job", ThisKey="JobId", OtherKey="RecordID", IsForeignKey=true)]
		public PJob Job
		{
			get
			{
				return _Job.Entity;
			}
			set
			{
				PJob previousValue = _Job.Entity;
				// Skips the update only when the same job is assigned again to a reference that is
				// already loaded or assigned.
				if (((previousValue != value) 
							|| (_Job.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						// The link is cut on this side first, then the old job's single JobCache
						// slot is cleared, rather than removing this row from a list.
						_Job.Entity = null;
						previousValue.JobCache = null;
					}
					_Job.Entity = value;
					if ((value != null))
					{
						// The new job's JobCache slot is pointed at this row, making the pair
						// mutual.
						value.JobCache = this;
						// Copied straight into the field because the JobId setter would throw once
						// _Job holds a value. A job with RecordID 7 gives JobId 7.
						_JobId = value.RecordID;
					}
					else
					{
						// Detaching leaves JobId 0.
						_JobId = default(int);
					}
					this.SendPropertyChanged("Job");
				}
			}
		}

		#endregion

		#region INotifyPropertyChanging Members
		/// <summary>
		/// Shared, empty-named event arguments reused for every PropertyChanging call on any
		/// JobCache.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

		/// <summary>
		/// Excluded from serialization so handlers do not travel with the entity.
		/// </summary>
		[field: global::System.NonSerialized()]
		public event PropertyChangingEventHandler PropertyChanging;
		
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
					this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		#endregion
		
		#region INotifyPropertyChanged Members
		[field: global::System.NonSerialized()]
		public event PropertyChangedEventHandler PropertyChanged;

		/// <summary>
		/// Raised only after the field holds the new value. A rejected amount never reaches this
		/// call.
		/// </summary>
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
		#endregion
	}
}
#pragma warning restore 1591
