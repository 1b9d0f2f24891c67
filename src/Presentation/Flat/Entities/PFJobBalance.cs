/*
 * Maps one row of the JobBalance table for LINQ to SQL, holding an opening and a current amount
 * for one job and account pair. Every setter does nothing when the value is unchanged. Otherwise
 * it raises PropertyChanging before storing and PropertyChanged after, which is how a DataContext
 * notices edits. The two amount setters check that the value fits Decimal(19,6) before any event
 * fires, so a rejected value leaves the object untouched. The Job and Account properties keep the
 * foreign key ids and the parents' JobBalance collections in step. Once a parent reference is
 * loaded or assigned, the matching id can no longer be set directly.
 */
using System;
using System.Data;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.ComponentModel;

namespace VALNEVIK.Huxley.Presentation.Flat.Entities
{
	[Serializable()]
	[global::System.Data.Linq.Mapping.TableAttribute(Name="JobBalance")]
	public class PFJobBalance : INotifyPropertyChanging, INotifyPropertyChanged
	{
		private int _RecordID;
		
		private System.Data.Linq.Binary _ChangeCtr;
		
		private decimal _OpeningBalance;
		
		private decimal _CurrentBalance;

		private int _JobId;
		
		private int _AccountId;
		
		/// <summary>
		/// Holds the parent job once it is loaded or assigned; JobId must always agree with it.
		/// </summary>
		private EntityRef<PFJob> _Job;
		
		private EntityRef<PFAccount> _Account;
		
		public PFJobBalance()
		{
			// The default EntityRef reports HasLoadedOrAssignedValue as false, so JobId and
			// AccountId can be set freely until a parent is loaded or assigned.
			this._Job = default(EntityRef<PFJob>);
			this._Account = default(EntityRef<PFAccount>);
		}

		/// <summary>
		/// Identity generated by the database; AutoSync.OnInsert copies the new key back into this
		/// field after an insert, so an unsaved object keeps 0 unless set.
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
					// Raised before the field changes so the change tracker can record the
					// original value.
					this.SendPropertyChanging();
					this._RecordID = value;
					this.SendPropertyChanged("RecordID");
				}
			}
		}
		
		/// <summary>
		/// A rowversion marked IsVersion, so LINQ to SQL uses it for optimistic concurrency on
		/// update and delete. Every other column is UpdateCheck.Never, so this is the only conflict
		/// check. AutoSync.Always reloads it after each insert and update.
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
		
		[Column(Storage="_OpeningBalance", DbType="Decimal(19,6) NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public decimal OpeningBalance
		{
			get
			{
				return this._OpeningBalance;
			}
			set
			{
				if ((this._OpeningBalance != value))
				{
                    try
                    {
                        // The converted result is discarded; the call is only a range check.
                        // Decimal(19,6) leaves 13 digits before the point, so 1234567890123.5
                        // passes while 12345678901234 makes the conversion throw. That error is
                        // rethrown as a HuxleyDataException with DatabaseError_General, and the
                        // unconverted value is what gets stored.
                        System.Data.SqlTypes.SqlDecimal.ConvertToPrecScale(new System.Data.SqlTypes.SqlDecimal(value), 19, 6);
                    }
                    catch (Exception x)
                    {
                        throw new VALNEVIK.Huxley.API.HuxleyDataException(VALNEVIK.Huxley.API.ExceptionCodes.DatabaseError_General, x);
                    }
					this.SendPropertyChanging();
					this._OpeningBalance = value;
					this.SendPropertyChanged("OpeningBalance");
				}
			}
		}
		
		[Column(Storage="_CurrentBalance", DbType="Decimal(19,6) NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public decimal CurrentBalance
		{
			get
			{
				return this._CurrentBalance;
			}
			set
			{
				if ((this._CurrentBalance != value))
				{
                    try
                    {
                        // Same check as OpeningBalance; failing it throws before PropertyChanging,
                        // so listeners see nothing and the old balance stays.
                        System.Data.SqlTypes.SqlDecimal.ConvertToPrecScale(new System.Data.SqlTypes.SqlDecimal(value), 19, 6);
                    }
                    catch (Exception x)
                    {
                        throw new VALNEVIK.Huxley.API.HuxleyDataException(VALNEVIK.Huxley.API.ExceptionCodes.DatabaseError_General, x);
                    }
					this.SendPropertyChanging();
					this._CurrentBalance = value;
					this.SendPropertyChanged("CurrentBalance");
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
					// Once the Job reference is loaded or assigned, only the Job setter may change
					// the id, so this throws rather than let id and reference disagree; to move
					// the row to another job, assign Job instead.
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
		
		[Column(Storage="_AccountId", DbType="Int NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public int AccountId
		{
			get
			{
				return this._AccountId;
			}
			set
			{
				if ((this._AccountId != value))
				{
					// Same rule as JobId: after Account is loaded or assigned, change the account
					// through the Account property.
					if (this._Account.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._AccountId = value;
					this.SendPropertyChanged("AccountId");
				}
			}
		}
		
		[Association(Name="FK_JobBalance_Job", Storage="_Job", ThisKey="JobId", OtherKey="RecordID", IsForeignKey=true)]
		public PFJob Job
		{
			get
			{
				return this._Job.Entity;
			}
			set
			{
				PFJob previousValue = this._Job.Entity;
				// Runs when the parent actually changes, and also when the same parent is set on a
				// reference that was never loaded or assigned, which marks it as assigned.
				if (((previousValue != value) 
							|| (this._Job.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						// The reference is cleared before the old job is asked to drop this row
						// from its collection, and the new job is stored before it is asked to add
						// it, so both sides match when the setter returns.
						this._Job.Entity = null;
						previousValue.JobBalance.Remove(this);
					}
					this._Job.Entity = value;
					if ((value != null))
					{
						value.JobBalance.Add(this);
						// Writes the field directly because the JobId setter would now throw, the
						// reference being assigned.
						this._JobId = value.RecordID;
					}
					else
					{
						// Clearing the job resets JobId to 0.
						this._JobId = default(int);
					}
					this.SendPropertyChanged("Job");
				}
			}
		}
		
		[Association(Name="FK_JobBalance_Account", Storage="_Account", ThisKey="AccountId", OtherKey="RecordID", IsForeignKey=true)]
		public PFAccount Account
		{
			get
			{
				return this._Account.Entity;
			}
			set
			{
				PFAccount previousValue = this._Account.Entity;
				if (((previousValue != value) 
							|| (this._Account.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._Account.Entity = null;
						// The old account's own JobBalance collection is updated, mirroring the
						// Job setter.
						previousValue.JobBalance.Remove(this);
					}
					this._Account.Entity = value;
					if ((value != null))
					{
						value.JobBalance.Add(this);
						this._AccountId = value.RecordID;
					}
					else
					{
						this._AccountId = default(int);
					}
					this.SendPropertyChanged("Account");
				}
			}
		}
		
		/// <summary>
		/// Event fields are not serialized, so subscribers are not carried along with a serialized
		/// copy.
		/// </summary>
		[field: NonSerialized]
		public event PropertyChangingEventHandler PropertyChanging;
		
		[field: NonSerialized]
		public event PropertyChangedEventHandler PropertyChanged;
		
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				// Passes one shared args object with an empty property name, so handlers cannot
				// tell which property is about to change.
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
		/// Allocated once and reused by every PropertyChanging notification of every instance.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
	}
}
#pragma warning restore 1591
