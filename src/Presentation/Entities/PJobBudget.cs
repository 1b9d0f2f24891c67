/*
 * Maps one row of the JobBudget table for LINQ to SQL, holding a single decimal(19,6) budget for a
 * job and account pair. Setters raise change events around each store. The Job and Account
 * properties keep the raw id columns and the parents' JobBudget collections consistent with the
 * attached objects. A rowversion column carries the optimistic concurrency check.
 */
#pragma warning disable 1591

namespace VALNEVIK.Huxley.Presentation.Entities
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Collections.Generic;
	using System.Linq.Expressions;
	using System.ComponentModel;
	using System;

	/// <summary>
	/// Entity class which represents the table 'JobBudget'.<br/><br/>
	/// </summary>
	[global::System.Serializable]
	[Table(Name="JobBudget")]
	public class PJobBudget : INotifyPropertyChanging, INotifyPropertyChanged
	{
		#region Class Member Declarations
		private int _RecordID;
		private Binary _ChangeCtr;
		private int	_JobId;
		private int	_AccountId;
		private decimal	_Budget;
		/// <summary>
		/// Whether these hold a loaded or assigned object decides if JobId and AccountId may still
		/// be written directly.
		/// </summary>
		private EntityRef<PAccount> _Account;
		private EntityRef<PJob> _Job;
		#endregion

		/// <summary>Initializes a new instance of the <see cref="PJobBudget"/> class.</summary>
		public PJobBudget()
		{
			_Account = default(EntityRef<PAccount>);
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
				// Equal values return without events, so reassigning the same id raises nothing.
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
					// The same rule as in the other foreign keys applies: after a Job is attached,
					// changing JobId directly throws. Assigning the same id is allowed because the
					// equality check comes first.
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

		/// <summary>AccountId.<br/><br/>
		/// </summary>
				[Column(Storage="_AccountId", DbType="Int NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public int AccountId
		{
			get
			{
				return _AccountId;
			}
			set
			{
				if (_AccountId != value)
				{
					if (this._Account.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					_AccountId = value;
					this.SendPropertyChanged("AccountId");
				}
			}
		}

		/// <summary>Budget.<br/><br/>
		/// </summary>
					[Column(Storage="_Budget", DbType="Decimal(19,6) NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public decimal Budget
		{
			get
			{
				return _Budget;
			}
			set
			{
				if (_Budget != value)
				{
					try
					{
						// Budget must fit 13 integer and 6 fractional digits. For example,
						// 9999999999999.5 passes and 10000000000000 throws. Only the fit is
						// checked; the stored value is not rounded.
						System.Data.SqlTypes.SqlDecimal.ConvertToPrecScale(new System.Data.SqlTypes.SqlDecimal(value),19,6);
					}
					catch (Exception exc)
					{
						// The original exception is kept as the inner exception of the
						// NumericFieldOverflow error.
						throw new API.HuxleyDataException(API.ExceptionCodes.NumericFieldOverflow, exc);
					}
					this.SendPropertyChanging();
					_Budget = value;
					this.SendPropertyChanged("Budget");
				}
			}
		}

		/// <summary>Represents the parent object of type <see cref="PAccount"/> in a 1:n relation. FK: FK_JobBudget_Account, Child Fields: AccountId<br/><br/>
		/// </summary>
		[Association(Name="FK_JobBudget_Account", Storage="_Account", ThisKey="AccountId", OtherKey="RecordID", IsForeignKey=true)]
		public PAccount Account
		{
			get
			{
				return _Account.Entity;
			}
			set
			{
				PAccount previousValue = _Account.Entity;
				// When the same object is assigned again and the reference is already loaded,
				// nothing happens and no events fire.
				if (((previousValue != value) 
							|| (_Account.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						// The old parent is detached first, so the row is never listed under two
						// accounts at once.
						_Account.Entity = null;
						previousValue.JobBudget.Remove(this);
					}
					_Account.Entity = value;
					if ((value != null))
					{
						value.JobBudget.Add(this);
						// The id is copied from the new account's RecordID at assignment time. It
						// bypasses the AccountId setter, which would throw now that the reference
						// is set.
						_AccountId = value.RecordID;
					}
					else
					{
						_AccountId = default(int);
					}
					this.SendPropertyChanged("Account");
				}
			}
		}

		/// <summary>Represents the parent object of type <see cref="PJob"/> in a 1:n relation. FK: FK_JobBudget_Job, Child Fields: JobId<br/><br/>
		/// </summary>
		[Association(Name="FK_JobBudget_Job", Storage="_Job", ThisKey="JobId", OtherKey="RecordID", IsForeignKey=true)]
		public PJob Job
		{
			get
			{
				return _Job.Entity;
			}
			set
			{
				PJob previousValue = _Job.Entity;
				if (((previousValue != value) 
							|| (_Job.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						_Job.Entity = null;
						previousValue.JobBudget.Remove(this);
					}
					_Job.Entity = value;
					if ((value != null))
					{
						value.JobBudget.Add(this);
						// Job assignment follows the same order: detach the old job, attach the
						// new one, then copy its RecordID into _JobId.
						_JobId = value.RecordID;
					}
					else
					{
						// Setting Job to null leaves JobId 0.
						_JobId = default(int);
					}
					this.SendPropertyChanged("Job");
				}
			}
		}

		#endregion

		#region INotifyPropertyChanging Members
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

		[field: global::System.NonSerialized()]
		public event PropertyChangingEventHandler PropertyChanging;
		
		/// <summary>
		/// Every setter calls this before writing a field, so a listener can read the old value.
		/// </summary>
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
