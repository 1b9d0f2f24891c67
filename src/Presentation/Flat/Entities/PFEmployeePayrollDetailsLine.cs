/*
 * Maps one row of EmployeePayrollDetailsLine for LINQ to SQL: a typed line with an optional amount
 * and optional hours. It is linked to a PFEmployeePayrollDetails row, a PFPayrollCategory row and,
 * optionally, a PFJob row. Every setter follows one pattern: skip when unchanged, raise
 * PropertyChanging, store, then raise PropertyChanged, so a change-tracking context can record the
 * edit. Each link is stored both as a key column and as an EntityRef. The reference setters move
 * this line between the parents' EmployeePayrollDetailsLine collections and copy the parent's
 * RecordID into the key, while the key setters throw once the reference has a value. Amount and
 * Hours are tested against Decimal(19,6) before being stored.
 */
using System;
using System.Data.Linq;
using System.Data.Linq.Mapping;

namespace VALNEVIK.Huxley.Presentation.Flat.Entities {
	
	
	[global::System.Serializable()]
	[global::System.Data.Linq.Mapping.TableAttribute(Name="EmployeePayrollDetailsLine")]
	public class PFEmployeePayrollDetailsLine : System.ComponentModel.INotifyPropertyChanging, System.ComponentModel.INotifyPropertyChanged
	{
		
		/// <summary>
		/// One argument object with an empty property name is reused for every PropertyChanging
		/// event, so listeners are not told which property is changing.
		/// </summary>
		private static System.ComponentModel.PropertyChangingEventArgs emptyChangingEventArgs = new System.ComponentModel.PropertyChangingEventArgs(String.Empty);
		
		private int _RecordID;
		
		private System.Data.Linq.Binary _ChangeCtr;
		
		private int _Type;
		
		private System.Nullable<decimal> _Amount;
		
		private System.Nullable<decimal> _Hours;
		
		private int _EmployeePayrollDetailsId;
		
		private int _PayrollCategoryId;
		
		/// <summary>
		/// Nullable because the Job link is optional, matching the column's Int type without NOT
		/// NULL; null means no job, whereas the two required keys read 0 when unlinked.
		/// </summary>
		private System.Nullable<int> _JobId;
		
		private EntityRef<PFEmployeePayrollDetails> _EmployeePayrollDetails;
		
		private EntityRef<PFPayrollCategory> _PayrollCategory;
		
		private EntityRef<PFJob> _Job;

		public PFEmployeePayrollDetailsLine()
		{
			this._EmployeePayrollDetails = default(EntityRef<PFEmployeePayrollDetails>);
			this._PayrollCategory = default(EntityRef<PFPayrollCategory>);
			this._Job = default(EntityRef<PFJob>);
		}
		
		/// <summary>
		/// Identity key generated by the database and copied back into this object after insert
		/// because of AutoSync.OnInsert.
		/// </summary>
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
		
		/// <summary>
		/// Database-maintained row version and the only column LINQ to SQL checks for concurrent
		/// updates, since every other column uses UpdateCheck.Never; it is re-read after every
		/// insert and update.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ChangeCtr", AutoSync=AutoSync.Always, DbType="rowversion NOT NULL", CanBeNull=false, IsDbGenerated=true, IsVersion=true, UpdateCheck=UpdateCheck.Never)]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Type", DbType="Int NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public int Type
		{
			get
			{
				return this._Type;
			}
			set
			{
				if ((this._Type != value))
				{
					this.SendPropertyChanging();
					this._Type = value;
					this.SendPropertyChanged("Type");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Amount", DbType="Decimal(19,6)", UpdateCheck=UpdateCheck.Never)]
		public System.Nullable<decimal> Amount
		{
			get
			{
				return this._Amount;
			}
			set
			{
				// This is a lifted comparison: null to a value, or a value to null, counts as a
				// change, while null to null does not.
				if ((this._Amount != value))
				{
					if (value.HasValue)
					{
						try
						{
							// Only tests the fit, and the converted value is thrown away.
							// Decimal(19,6) leaves 13 digits before the point. Any exception from
							// the test becomes a HuxleyDataException with DecimalPrecisionExceeded
							// before any event is raised, and the old amount is kept.
							System.Data.SqlTypes.SqlDecimal.ConvertToPrecScale(new System.Data.SqlTypes.SqlDecimal(value.Value), 19, 6);
						}
						catch (System.Exception ex)
						{
							throw new VALNEVIK.Huxley.API.HuxleyDataException(VALNEVIK.Huxley.API.ExceptionCodes.DecimalPrecisionExceeded, ex);
						}
					}
					this.SendPropertyChanging();
					this._Amount = value;
					this.SendPropertyChanged("Amount");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Hours", DbType="Decimal(19,6)", UpdateCheck=UpdateCheck.Never)]
		public System.Nullable<decimal> Hours
		{
			get
			{
				return this._Hours;
			}
			set
			{
				if ((this._Hours != value))
				{
					// Same fit test as Amount; a null value skips it and is stored directly, which
					// the nullable column allows.
					if (value.HasValue)
					{
						try
						{
							System.Data.SqlTypes.SqlDecimal.ConvertToPrecScale(new System.Data.SqlTypes.SqlDecimal(value.Value), 19, 6);
						}
						catch (System.Exception ex)
						{
							throw new VALNEVIK.Huxley.API.HuxleyDataException(VALNEVIK.Huxley.API.ExceptionCodes.DecimalPrecisionExceeded, ex);
						}
					}
					this.SendPropertyChanging();
					this._Hours = value;
					this.SendPropertyChanged("Hours");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_EmployeePayrollDetailsId", DbType="Int NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public int EmployeePayrollDetailsId
		{
			get
			{
				return this._EmployeePayrollDetailsId;
			}
			set
			{
				if ((this._EmployeePayrollDetailsId != value))
				{
					// While the EmployeePayrollDetails reference is loaded or assigned, the key
					// can only be changed by assigning a different parent through that property.
					if (this._EmployeePayrollDetails.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._EmployeePayrollDetailsId = value;
					this.SendPropertyChanged("EmployeePayrollDetailsId");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PayrollCategoryId", DbType="Int NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public int PayrollCategoryId
		{
			get
			{
				return this._PayrollCategoryId;
			}
			set
			{
				if ((this._PayrollCategoryId != value))
				{
					if (this._PayrollCategory.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._PayrollCategoryId = value;
					this.SendPropertyChanged("PayrollCategoryId");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_JobId", DbType="Int", UpdateCheck=UpdateCheck.Never)]
		public System.Nullable<int> JobId
		{
			get
			{
				return this._JobId;
			}
			set
			{
				if ((this._JobId != value))
				{
					// Same rule for the optional job: while Job is loaded or assigned, JobId,
					// including setting it to null, must be changed through the Job property.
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
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_EmployeePayrollDetailsLine_EmployeePayrollDetails", Storage="_EmployeePayrollDetails", ThisKey="EmployeePayrollDetailsId", OtherKey="RecordID", IsForeignKey=true)]
		public PFEmployeePayrollDetails EmployeePayrollDetails
		{
			get
			{
				return this._EmployeePayrollDetails.Entity;
			}
			set
			{
				PFEmployeePayrollDetails previousValue = this._EmployeePayrollDetails.Entity;
				// The second test makes even a same-value assignment run once on a reference that
				// was never loaded or assigned, so it becomes assigned and the key is set.
				if (((previousValue != value) 
							|| (this._EmployeePayrollDetails.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						// Clearing the reference before Remove means that, if removal sets this
						// property back to null, the re-entered setter sees no change and returns.
						this._EmployeePayrollDetails.Entity = null;
						previousValue.EmployeePayrollDetailsLine.Remove(this);
					}
					this._EmployeePayrollDetails.Entity = value;
					if ((value != null))
					{
						value.EmployeePayrollDetailsLine.Add(this);
						// Writes the backing field directly, bypassing the
						// EmployeePayrollDetailsId setter, which would throw now that the
						// reference is assigned; a null parent sets the key to 0 below.
						this._EmployeePayrollDetailsId = value.RecordID;
					}
					else
					{
						this._EmployeePayrollDetailsId = default(int);
					}
					this.SendPropertyChanged("EmployeePayrollDetails");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_EmployeePayrollDetailsLine_PayrollCategory", Storage="_PayrollCategory", ThisKey="PayrollCategoryId", OtherKey="RecordID", IsForeignKey=true)]
		public PFPayrollCategory PayrollCategory
		{
			get
			{
				return this._PayrollCategory.Entity;
			}
			set
			{
				PFPayrollCategory previousValue = this._PayrollCategory.Entity;
				if (((previousValue != value) 
							|| (this._PayrollCategory.HasLoadedOrAssignedValue == false)))
				{
					// Same steps as EmployeePayrollDetails: leave the old category's line
					// collection, join the new one, then copy its RecordID into PayrollCategoryId,
					// or 0 for null.
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._PayrollCategory.Entity = null;
						previousValue.EmployeePayrollDetailsLine.Remove(this);
					}
					this._PayrollCategory.Entity = value;
					if ((value != null))
					{
						value.EmployeePayrollDetailsLine.Add(this);
						this._PayrollCategoryId = value.RecordID;
					}
					else
					{
						this._PayrollCategoryId = default(int);
					}
					this.SendPropertyChanged("PayrollCategory");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_EmployeePayrollDetailsLine_Job", Storage="_Job", ThisKey="JobId", OtherKey="RecordID", IsForeignKey=true)]
		public PFJob Job
		{
			get
			{
				return this._Job.Entity;
			}
			set
			{
				PFJob previousValue = this._Job.Entity;
				if (((previousValue != value) 
							|| (this._Job.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._Job.Entity = null;
						previousValue.EmployeePayrollDetailsLine.Remove(this);
					}
					this._Job.Entity = value;
					if ((value != null))
					{
						value.EmployeePayrollDetailsLine.Add(this);
						this._JobId = value.RecordID;
					}
					else
					{
						// Clearing the job sets JobId to null rather than 0, so the nullable
						// column records that no job is linked.
						this._JobId = default(Nullable<int>);
					}
					this.SendPropertyChanged("Job");
				}
			}
		}
		
		/// <summary>
		/// Handlers are excluded from serialization, so a deserialized line has no listeners until
		/// they subscribe again; the Send methods tolerate the null event.
		/// </summary>
		[field: System.NonSerialized]
		public event System.ComponentModel.PropertyChangingEventHandler PropertyChanging;
		
		[field: System.NonSerialized]
		public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
		
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		/// <summary>
		/// A new argument object is built per call so listeners learn which property changed,
		/// unlike the shared PropertyChanging argument.
		/// </summary>
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				this.PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
			}
		}
	}
	
}
