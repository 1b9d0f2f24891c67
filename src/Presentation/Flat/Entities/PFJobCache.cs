/*
 * Maps a JobCache row for LINQ to SQL: six Decimal(19,6) amounts (Income, Expense, Cost and their
 * 13Period counterparts) linked to one job. Each amount setter follows the same sequence: skip if
 * unchanged, check the value fits the column, raise PropertyChanging, store, then raise
 * PropertyChanged. A failed check therefore changes nothing and fires no event. The Job property
 * keeps JobId and the job's JobCache collection consistent, and after the reference is loaded or
 * assigned, JobId can change only through Job. Unlike the balance and budget rows, there is no
 * account link.
 */
using System;
using System.Data;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.ComponentModel;

namespace VALNEVIK.Huxley.Presentation.Flat.Entities
{
	[Serializable()]
	[global::System.Data.Linq.Mapping.TableAttribute(Name="JobCache")]
	public class PFJobCache : INotifyPropertyChanging, INotifyPropertyChanged
	{
		private int _RecordID;
		
		private System.Data.Linq.Binary _ChangeCtr;
		
		private decimal _Income;
		
		private decimal _Expense;
		
		private decimal _Cost;
		
		private decimal _Income13Period;
		
		private decimal _Expense13Period;
		
		private decimal _Cost13Period;

		private int _JobId;
		
		/// <summary>
		/// Parent job reference; the only association on this entity.
		/// </summary>
		private EntityRef<PFJob> _Job;

		public PFJobCache()
		{
			// Starts with no loaded or assigned job, so JobId is settable until Job is set or
			// loaded.
			this._Job = default(EntityRef<PFJob>);
		}

		/// <summary>
		/// Identity key generated on insert and copied back by AutoSync.OnInsert.
		/// </summary>
		[Column(Storage="_RecordID", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true, UpdateCheck=UpdateCheck.Never)]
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
		/// Rowversion that LINQ to SQL compares on update and delete for optimistic concurrency;
		/// reloaded after every insert and update.
		/// </summary>
		[Column(Storage="_ChangeCtr", AutoSync=AutoSync.Always, DbType="rowversion NOT NULL", CanBeNull=false, IsDbGenerated=true, IsVersion=true, UpdateCheck=UpdateCheck.Never)]
		public System.Data.Linq.Binary ChangeCtr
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
		
		[Column(Storage="_Income", DbType="Decimal(19,6) NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public decimal Income
		{
			get
			{
				return this._Income;
			}
			set
			{
				if ((this._Income != value))
				{
                    try
                    {
                        // The conversion result is discarded; it only tests that the value fits 19
                        // digits with 6 after the point, so up to 13 before it. 1234567890123.5
                        // passes, while 12345678901234 makes it throw and is reported as a
                        // HuxleyDataException with DatabaseError_General.
                        System.Data.SqlTypes.SqlDecimal.ConvertToPrecScale(new System.Data.SqlTypes.SqlDecimal(value), 19, 6);
                    }
                    catch (Exception x)
                    {
                        throw new VALNEVIK.Huxley.API.HuxleyDataException(VALNEVIK.Huxley.API.ExceptionCodes.DatabaseError_General, x);
                    }
					this.SendPropertyChanging();
					this._Income = value;
					this.SendPropertyChanged("Income");
				}
			}
		}
		
		[Column(Storage="_Expense", DbType="Decimal(19,6) NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public decimal Expense
		{
			get
			{
				return this._Expense;
			}
			set
			{
				if ((this._Expense != value))
				{
                    try
                    {
                        // SqlDecimal keeps the sign apart from the digits, so the check is on
                        // magnitude: -1234567890123.5 passes just as its positive does.
                        System.Data.SqlTypes.SqlDecimal.ConvertToPrecScale(new System.Data.SqlTypes.SqlDecimal(value), 19, 6);
                    }
                    catch (Exception x)
                    {
                        throw new VALNEVIK.Huxley.API.HuxleyDataException(VALNEVIK.Huxley.API.ExceptionCodes.DatabaseError_General, x);
                    }
					this.SendPropertyChanging();
					this._Expense = value;
					this.SendPropertyChanged("Expense");
				}
			}
		}
		
		[Column(Storage="_Cost", DbType="Decimal(19,6) NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public decimal Cost
		{
			get
			{
				return this._Cost;
			}
			set
			{
				if ((this._Cost != value))
				{
                    try
                    {
                        // The catch takes any exception, so whatever the conversion throws is
                        // handed to the HuxleyDataException constructor under the one general
                        // code.
                        System.Data.SqlTypes.SqlDecimal.ConvertToPrecScale(new System.Data.SqlTypes.SqlDecimal(value), 19, 6);
                    }
                    catch (Exception x)
                    {
                        throw new VALNEVIK.Huxley.API.HuxleyDataException(VALNEVIK.Huxley.API.ExceptionCodes.DatabaseError_General, x);
                    }
					this.SendPropertyChanging();
					this._Cost = value;
					this.SendPropertyChanged("Cost");
				}
			}
		}
		
		[Column(Storage="_Income13Period", DbType="Decimal(19,6) NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public decimal Income13Period
		{
			get
			{
				return this._Income13Period;
			}
			set
			{
				if ((this._Income13Period != value))
				{
                    try
                    {
                        // The check runs only when the value differs, so reassigning the stored
                        // amount neither validates nor raises events.
                        System.Data.SqlTypes.SqlDecimal.ConvertToPrecScale(new System.Data.SqlTypes.SqlDecimal(value), 19, 6);
                    }
                    catch (Exception x)
                    {
                        throw new VALNEVIK.Huxley.API.HuxleyDataException(VALNEVIK.Huxley.API.ExceptionCodes.DatabaseError_General, x);
                    }
					this.SendPropertyChanging();
					this._Income13Period = value;
					this.SendPropertyChanged("Income13Period");
				}
			}
		}
		
		[Column(Storage="_Expense13Period", DbType="Decimal(19,6) NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public decimal Expense13Period
		{
			get
			{
				return this._Expense13Period;
			}
			set
			{
				if ((this._Expense13Period != value))
				{
                    try
                    {
                        // The original value is stored, not the converted one, so the column type,
                        // not this setter, decides what is kept when the row is saved.
                        System.Data.SqlTypes.SqlDecimal.ConvertToPrecScale(new System.Data.SqlTypes.SqlDecimal(value), 19, 6);
                    }
                    catch (Exception x)
                    {
                        throw new VALNEVIK.Huxley.API.HuxleyDataException(VALNEVIK.Huxley.API.ExceptionCodes.DatabaseError_General, x);
                    }
					this.SendPropertyChanging();
					this._Expense13Period = value;
					this.SendPropertyChanged("Expense13Period");
				}
			}
		}
		
		[Column(Storage="_Cost13Period", DbType="Decimal(19,6) NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public decimal Cost13Period
		{
			get
			{
				return this._Cost13Period;
			}
			set
			{
				if ((this._Cost13Period != value))
				{
                    try
                    {
                        // Throwing here happens before SendPropertyChanging, so the change tracker
                        // never records a pending change for a rejected amount.
                        System.Data.SqlTypes.SqlDecimal.ConvertToPrecScale(new System.Data.SqlTypes.SqlDecimal(value), 19, 6);
                    }
                    catch (Exception x)
                    {
                        throw new VALNEVIK.Huxley.API.HuxleyDataException(VALNEVIK.Huxley.API.ExceptionCodes.DatabaseError_General, x);
                    }
					this.SendPropertyChanging();
					this._Cost13Period = value;
					this.SendPropertyChanged("Cost13Period");
				}
			}
		}

		[Column(Storage="_JobId", DbType="Int NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public int JobId
		{
			get
			{
				return this._JobId;
			}
			set
			{
				if ((this._JobId != value))
				{
					// Once Job is loaded or assigned, changing JobId here would break the id and
					// reference pairing, so it throws; assign Job instead.
					if (this._Job.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._JobId = value;
					this.SendPropertyChanged("JobId");
				}
			}
		}

		[Association(Name="FK_JobCache_Job", Storage="_Job", ThisKey="JobId", OtherKey="RecordID", IsForeignKey=true)]
		public PFJob Job
		{
			get
			{
				return this._Job.Entity;
			}
			set
			{
				PFJob previousValue = this._Job.Entity;
				// Proceeds on a real change, or when the same job is set on a reference never
				// loaded or assigned, which records the assignment.
				if (((previousValue != value) 
							|| (this._Job.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						// Clears the reference before the old job removes this row from its
						// JobCache collection, and stores the new job before it adds the row, so
						// both sides agree afterwards.
						this._Job.Entity = null;
						previousValue.JobCache.Remove(this);
					}
					this._Job.Entity = value;
					if ((value != null))
					{
						value.JobCache.Add(this);
						// Set on the field because the JobId setter would throw now that the
						// reference is assigned.
						this._JobId = value.RecordID;
					}
					else
					{
						// Setting Job to null leaves JobId at 0.
						this._JobId = default(int);
					}
					this.SendPropertyChanged("Job");
				}
			}
		}
		

		/// <summary>
		/// Handlers are excluded from serialization.
		/// </summary>
		[field: NonSerialized]
		public event PropertyChangingEventHandler PropertyChanging;
		
		[field: NonSerialized]
		public event PropertyChangedEventHandler PropertyChanged;
		
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				// Always passes the shared args with an empty property name.
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}

		/// <summary>
		/// Single static instance shared by all PFJobCache objects.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
	}

}
#pragma warning restore 1591
