/*
 * Maps one row of the JobRegister table to an object for LINQ to SQL, holding income, cost and
 * expense totals, plus 13-period variants, for a job and account in a given year and month. Most
 * column setters follow one sequence: skip if the value is unchanged, validate where the SQL
 * column limits the range, raise PropertyChanging, store the field, then raise PropertyChanged
 * with the property name. The Job and Account references are EntityRefs kept in step with the
 * JobId and AccountId key fields and with each parent's JobRegister collection. Once a reference
 * has been loaded or assigned, its key can only change through that reference.
 */
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Data;
using System.Collections.Generic;
using System.Linq.Expressions;
using System.ComponentModel;
using System;
using VALNEVIK.Huxley.API;


namespace VALNEVIK.Huxley.Presentation.Flat.Entities
{
	/// <summary>This object contains the job register information which exists for a given month and year.</summary>
	[global::System.Serializable]
	[Table(Name="JobRegister")]
	public class PFJobRegister : INotifyPropertyChanging, INotifyPropertyChanged
	{
		/// <summary>
		/// Identity key generated by the database; it stays at its default of 0 until the row is
		/// inserted and the value is synced back.
		/// </summary>
		private int _RecordID;
		/// <summary>
		/// Row version that LINQ to SQL uses as the optimistic concurrency token; every other
		/// column has UpdateCheck.Never, so an update conflicts only when this value has changed in
		/// the database.
		/// </summary>
		private System.Data.Linq.Binary _ChangeCtr;
		private int _Year;
		private int _Month;
		private decimal _Income;
		private decimal _Cost;
		private decimal _Expense;
		private decimal _Income13Period;
		private decimal _Cost13Period;
		private decimal _Expense13Period;
		private Nullable<System.Guid> _UID;
		private System.DateTime _LastModified;
		/// <summary>
		/// Foreign-key values mirrored by the Job and Account references below; the association
		/// setters write these fields directly, so the guards in the JobId and AccountId setters
		/// are not triggered.
		/// </summary>
		private int _JobId;
		private int _AccountId;
		
		/// <summary>
		/// A default EntityRef has no loaded or assigned value, which both the association setter
		/// and the key setter's guard test.
		/// </summary>
		private EntityRef<PFJob> _Job;
		
		private EntityRef<PFAccount> _Account;


		public PFJobRegister()
		{
			// Leaving both references at their default keeps them unassigned, so JobId and
			// AccountId can still be set directly and the first Job or Account assignment always
			// passes the change check.
			this._Job = default(EntityRef<PFJob>);
			this._Account = default(EntityRef<PFAccount>);
		}
		
		/// <summary>
		/// AutoSync.OnInsert copies the identity value produced on insert back into RecordID after
		/// the row is submitted.
		/// </summary>
		[Column(	Storage="_RecordID", 
					AutoSync=AutoSync.OnInsert, 
					DbType="Int NOT NULL IDENTITY", 
					IsPrimaryKey=true, 
					IsDbGenerated=true, 
					UpdateCheck=UpdateCheck.Never)]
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
		/// AutoSync.Always refreshes the row version after each insert and update, so the next
		/// update carries the current value into its concurrency check.
		/// </summary>
		[Column(	Storage="_ChangeCtr", 
					AutoSync=AutoSync.Always, 
					DbType="rowversion NOT NULL", 
					IsDbGenerated=true, 
					UpdateCheck=UpdateCheck.Never, 
					IsVersion=true, 
					CanBeNull=false)]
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
		
		[Column(	Storage="_Year", 
					DbType="Int NOT NULL", 
					UpdateCheck=UpdateCheck.Never)]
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
		
		[Column(	Storage="_Month", 
					DbType="Int NOT NULL", 
					UpdateCheck=UpdateCheck.Never)]
		public int Month
		{
			get
			{
				return this._Month;
			}
			set
			{
				if ((this._Month != value))
				{
					this.SendPropertyChanging();
					this._Month = value;
					this.SendPropertyChanged("Month");
				}
			}
		}
		
		/// <summary>
		/// Decimal(19,6) leaves room for 13 digits before the decimal point, and the setter tests
		/// the value against that before any event fires.
		/// </summary>
		[Column(	Storage="_Income", 
					DbType="Decimal(19,6) NOT NULL", 
					UpdateCheck=UpdateCheck.Never)]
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
						// The converted SqlDecimal is discarded, so this call is only a range
						// test: 9,999,999,999,999.5 fits, while 10,000,000,000,000 has 14 integer
						// digits and throws.
						System.Data.SqlTypes.SqlDecimal.ConvertToPrecScale(new System.Data.SqlTypes.SqlDecimal(value), 19, 6);
					}
					catch (Exception decimalConvertException)
					{
						// The failure is rethrown as HuxleyDataException with the original as its
						// inner exception; because this happens before SendPropertyChanging, a
						// rejected value leaves the field unchanged and raises no events.
						throw new HuxleyDataException(ExceptionCodes.SQLFieldValueToBig, decimalConvertException);
					}
					this.SendPropertyChanging();


					this._Income = value;
					this.SendPropertyChanged("Income");
				}
			}
		}
		
		[Column(	Storage="_Cost", 
					DbType="Decimal(19,6) NOT NULL", 
					UpdateCheck=UpdateCheck.Never)]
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
						// Same 13-integer-digit range test as Income.
						System.Data.SqlTypes.SqlDecimal.ConvertToPrecScale(new System.Data.SqlTypes.SqlDecimal(value), 19, 6);
					}
					catch (Exception decimalConvertException)
					{
						throw new HuxleyDataException(ExceptionCodes.SQLFieldValueToBig, decimalConvertException);
					}
					this.SendPropertyChanging();


					this._Cost = value;
					this.SendPropertyChanged("Cost");
				}
			}
		}
		
		[Column(	Storage="_Expense", 
					DbType="Decimal(19,6) NOT NULL", 
					UpdateCheck=UpdateCheck.Never)]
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
						// Same range test as Income and Cost.
						System.Data.SqlTypes.SqlDecimal.ConvertToPrecScale(new System.Data.SqlTypes.SqlDecimal(value), 19, 6);
					}
					catch (Exception decimalConvertException)
					{
						throw new HuxleyDataException(ExceptionCodes.SQLFieldValueToBig, decimalConvertException);
					}
					this.SendPropertyChanging();


					this._Expense = value;
					this.SendPropertyChanged("Expense");
				}
			}
		}
		
		/// <summary>
		/// The 13-period totals use the same Decimal(19,6) column shape and the same validation as
		/// Income, Cost and Expense.
		/// </summary>
		[Column(	Storage="_Income13Period", 
					DbType="Decimal(19,6) NOT NULL", 
					UpdateCheck=UpdateCheck.Never)]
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
						System.Data.SqlTypes.SqlDecimal.ConvertToPrecScale(new System.Data.SqlTypes.SqlDecimal(value), 19, 6);
					}
					catch (Exception decimalConvertException)
					{
						throw new HuxleyDataException(ExceptionCodes.SQLFieldValueToBig, decimalConvertException);
					}
					this.SendPropertyChanging();


					this._Income13Period = value;
					this.SendPropertyChanged("Income13Period");
				}
			}
		}
		
		[Column(	Storage="_Cost13Period", 
					DbType="Decimal(19,6) NOT NULL", 
					UpdateCheck=UpdateCheck.Never)]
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
						System.Data.SqlTypes.SqlDecimal.ConvertToPrecScale(new System.Data.SqlTypes.SqlDecimal(value), 19, 6);
					}
					catch (Exception decimalConvertException)
					{
						throw new HuxleyDataException(ExceptionCodes.SQLFieldValueToBig, decimalConvertException);
					}
					this.SendPropertyChanging();


					this._Cost13Period = value;
					this.SendPropertyChanged("Cost13Period");
				}
			}
		}
		
		[Column(	Storage="_Expense13Period", 
					DbType="Decimal(19,6) NOT NULL", 
					UpdateCheck=UpdateCheck.Never)]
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
						System.Data.SqlTypes.SqlDecimal.ConvertToPrecScale(new System.Data.SqlTypes.SqlDecimal(value), 19, 6);
					}
					catch (Exception decimalConvertException)
					{
						throw new HuxleyDataException(ExceptionCodes.SQLFieldValueToBig, decimalConvertException);
					}
					this.SendPropertyChanging();


					this._Expense13Period = value;
					this.SendPropertyChanged("Expense13Period");
				}
			}
		}
		
		[Column(	Storage="_UID", 
					DbType="UniqueIdentifier", 
					UpdateCheck=UpdateCheck.Never)]
		public Nullable<System.Guid> UID
		{
			get
			{
				return this._UID;
			}
			set
			{
				if ((this._UID != value))
				{
					this.SendPropertyChanging();
					this._UID = value;
					this.SendPropertyChanged("UID");
				}
			}
		}
		
		[Column(	Storage="_LastModified", 
					DbType="DateTime NOT NULL", 
					UpdateCheck=UpdateCheck.Never)]
		public System.DateTime LastModified
		{
			get
			{
				return this._LastModified;
			}
			set
			{
				if ((this._LastModified != value))
				{

					// Rejects any DateTime outside the SQL datetime range, including
					// DateTime.MinValue, which is below the SQL minimum.
					if (value < (System.DateTime) System.Data.SqlTypes.SqlDateTime.MinValue || value > (System.DateTime) System.Data.SqlTypes.SqlDateTime.MaxValue)
					{
						// The rejected value goes into the exception's argument array, and no
						// events are raised.
						throw new HuxleyDataException(ExceptionCodes.SQLFieldValueToBig, "Invalid Date", new object[] { value});
					}
					this.SendPropertyChanging();


					this._LastModified = value;
					this.SendPropertyChanged("LastModified");
				}
			}
		}
		
		[Column(	Storage="_JobId", 
					DbType="Int NOT NULL", 
					UpdateCheck=UpdateCheck.Never)]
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

					// After Job is loaded or assigned, the key must change through the Job
					// property; otherwise the number and the reference would disagree.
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
		
		[Column(	Storage="_AccountId", 
					DbType="Int NOT NULL", 
					UpdateCheck=UpdateCheck.Never)]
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

					// Same guard as JobId: once Account is loaded or assigned, assign a different
					// PFAccount instead of a new AccountId.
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
		
		
		
		/// <summary>
		/// Joins JobId to the job's RecordID; IsForeignKey marks this side as the child that holds
		/// the key.
		/// </summary>
		[Association(Name="FK_JobRegister_Job", Storage="_Job", IsForeignKey=true, ThisKey="JobId", OtherKey="RecordID")]
		public PFJob Job
		{
			get
			{
				return this._Job.Entity;
			}
			set
			{
				PFJob previousValue = this._Job.Entity;
				// The setter also runs when the new value equals the current one but the reference
				// has never been loaded or assigned, so a first assignment of null still marks it
				// assigned and zeroes JobId.
				if (((previousValue != value) 
							|| (this._Job.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						// The reference is cleared before Remove. If the parent's collection then
						// calls this setter with null, previousValue and value are both null on an
						// assigned reference, so the call does nothing.
						this._Job.Entity = null;
						previousValue.JobRegister.Remove(this);
					}
					this._Job.Entity = value;
					if ((value != null))
					{
						// Adding to the new job's JobRegister keeps the other side of the relation
						// in step; the key is then copied straight into the field, bypassing the
						// JobId setter, whose guard would now throw.
						value.JobRegister.Add(this);
						this._JobId = value.RecordID;
					}
					else
					{
						// JobId is a non-null int, so clearing the job leaves 0 as the key.
						this._JobId = default(int);
					}
					this.SendPropertyChanged("Job");
				}
			}
		}
		
		[Association(Name="FK_JobRegister_Account", Storage="_Account", IsForeignKey=true, ThisKey="AccountId", OtherKey="RecordID")]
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
						// Accounts also keep a JobRegister collection, so moving a row between
						// accounts removes it from the old one and adds it to the new one.
						previousValue.JobRegister.Remove(this);
					}
					this._Account.Entity = value;
					if ((value != null))
					{
						value.JobRegister.Add(this);
						this._AccountId = value.RecordID;
					}
					else
					{
						// As with Job, a null account leaves AccountId at 0.
						this._AccountId = default(int);
					}
					this.SendPropertyChanged("Account");
				}
			}
		}
		


	
		#region INotifyPropertyChanging, INotifyPropertyChanged



		// Used to supress the empty string that INotifyPropertyChanging Requires.
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);


		/// <summary>
		/// Keeps subscribers out of serialization, so a serialized entity does not carry its
		/// listeners with it.
		/// </summary>
		[field: NonSerialized]
		public event PropertyChangingEventHandler PropertyChanging;


		[field: NonSerialized]
		public event PropertyChangedEventHandler PropertyChanged;



		/// <summary>
		/// Each setter sends the one shared empty-name args object, so PropertyChanging handlers
		/// learn only that something on this entity is about to change, not which property.
		/// </summary>
		protected virtual void SendPropertyChanging() 
		{
			if ((this.PropertyChanging != null)) 
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}

		/// <summary>
		/// Unlike the shared changing args, this creates a new args object carrying the property
		/// name on each call.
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
