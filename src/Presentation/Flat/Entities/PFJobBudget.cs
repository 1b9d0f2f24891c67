/*
 * Maps a JobBudget row for LINQ to SQL: a single Decimal(19,6) Budget amount tied to one job and
 * one account. Each setter raises PropertyChanging before a real change and PropertyChanged after
 * it, so a DataContext can track edits. Budget is range-checked before either event fires. The Job
 * and Account properties update the foreign key ids and the parents' JobBudget collections
 * together. After a parent is loaded or assigned, the matching id setter throws.
 */
using System;
using System.Data;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.ComponentModel;

namespace VALNEVIK.Huxley.Presentation.Flat.Entities
{
	[Serializable()]
	[global::System.Data.Linq.Mapping.TableAttribute(Name="JobBudget")]
	public class PFJobBudget : INotifyPropertyChanging, INotifyPropertyChanged
	{
		private int _RecordID;
		
		private System.Data.Linq.Binary _ChangeCtr;
		
		private decimal _Budget;

		private int _JobId;
		
		private int _AccountId;
		
		/// <summary>
		/// Parent job reference; while it has no loaded or assigned value, JobId may be set on its
		/// own.
		/// </summary>
		private EntityRef<PFJob> _Job;
		
		private EntityRef<PFAccount> _Account;

	
		public PFJobBudget()
		{
			this._Job = default(EntityRef<PFJob>);
			this._Account = default(EntityRef<PFAccount>);
		}

		/// <summary>
		/// Database identity; read back into the field after insert because of AutoSync.OnInsert.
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
		/// Row version used by LINQ to SQL as the sole concurrency check, since the other columns
		/// are UpdateCheck.Never, and refreshed after every insert and update.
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
		
		[Column(Storage="_Budget", DbType="Decimal(19,6) NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public decimal Budget
		{
			get
			{
				return this._Budget;
			}
			set
			{
				if ((this._Budget != value))
				{
                    try
                    {
                        // Only a fit test, as the result is thrown away. For example
                        // 9999999999999.999999 fits the 13 integer and 6 fraction digits, but
                        // 10000000000000 needs 14 integer digits and fails. The failure becomes a
                        // HuxleyDataException before any event, leaving Budget unchanged.
                        System.Data.SqlTypes.SqlDecimal.ConvertToPrecScale(new System.Data.SqlTypes.SqlDecimal(value), 19, 6);
                    }
                    catch (Exception x)
                    {
                        throw new VALNEVIK.Huxley.API.HuxleyDataException(VALNEVIK.Huxley.API.ExceptionCodes.DatabaseError_General, x);
                    }
					this.SendPropertyChanging();
					this._Budget = value;
					this.SendPropertyChanged("Budget");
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
					// Throws once Job is loaded or assigned; reassign Job to change the job so id
					// and reference stay consistent.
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
					// Same lock for the account id once Account is loaded or assigned.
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
		
		[Association(Name="FK_JobBudget_Job", Storage="_Job", ThisKey="JobId", OtherKey="RecordID", IsForeignKey=true)]
		public PFJob Job
		{
			get
			{
				return this._Job.Entity;
			}
			set
			{
				PFJob previousValue = this._Job.Entity;
				// Also proceeds when the same job is set on a never-loaded reference, so the
				// assignment is recorded.
				if (((previousValue != value) 
							|| (this._Job.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						// Detaches from the old job's JobBudget collection before attaching to the
						// new one's, keeping both ends of the link in agreement.
						this._Job.Entity = null;
						previousValue.JobBudget.Remove(this);
					}
					this._Job.Entity = value;
					if ((value != null))
					{
						value.JobBudget.Add(this);
						// Set on the field because the JobId setter would throw now that Job is
						// assigned.
						this._JobId = value.RecordID;
					}
					else
					{
						this._JobId = default(int);
					}
					this.SendPropertyChanged("Job");
				}
			}
		}
		
		[Association(Name="FK_JobBudget_Account", Storage="_Account", ThisKey="AccountId", OtherKey="RecordID", IsForeignKey=true)]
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
						// Removes this row from the previous account's JobBudget collection before
						// linking the new account.
						previousValue.JobBudget.Remove(this);
					}
					this._Account.Entity = value;
					if ((value != null))
					{
						value.JobBudget.Add(this);
						this._AccountId = value.RecordID;
					}
					else
					{
						// A null account leaves AccountId at 0.
						this._AccountId = default(int);
					}
					this.SendPropertyChanged("Account");
				}
			}
		}
		
		

		/// <summary>
		/// Marked NonSerialized so handlers are not serialized with the entity.
		/// </summary>
		[field: NonSerialized]
		public event PropertyChangingEventHandler PropertyChanging;
		
		[field: NonSerialized]
		public event PropertyChangedEventHandler PropertyChanged;
		
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				// Uses the shared empty-named args, so no property name reaches PropertyChanging
				// handlers.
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

		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
	}
}
#pragma warning restore 1591
