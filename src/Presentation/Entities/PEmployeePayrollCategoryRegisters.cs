/*
 * Maps one row of the EmployeePayrollCategoryRegisters table for LINQ to SQL. The row holds a
 * payroll-details key, a payroll-category key, a type and a year, plus a collection of child
 * register rows keyed to its RecordID. Each column setter raises PropertyChanging before writing
 * and PropertyChanged after, so a listener can act while the old value is still in place. The
 * association setters keep the foreign-key ints in step with the referenced entity's RecordID. The
 * collection's attach and detach callbacks point each child back at this instance.
 */
using System;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.ComponentModel;

namespace VALNEVIK.Huxley.Presentation.Entities
{
	[Serializable]
	[global::System.Data.Linq.Mapping.TableAttribute(Name="EmployeePayrollCategoryRegisters")]
	public class PEmployeePayrollCategoryRegisters : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// One shared argument object with an empty property name is reused for every
		/// PropertyChanging raise, so no allocation happens per change, but listeners cannot tell
		/// from it which property is about to change.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _RecordID;
		
		/// <summary>
		/// Flagged IsVersion and refreshed on every insert and update (AutoSync.Always); since
		/// every other column uses UpdateCheck.Never, this rowversion alone serves the optimistic
		/// concurrency check.
		/// </summary>
		private Binary _ChangeCtr;
		
		private int _EmployeePayrollDetailsId;
		
		private int _PayrollCategoryId;
		
		private int _PayrollCategoryType;
		
		private int _Year;
		
		private EntityRef<PEmployeePayrollDetails> _EmployeePayrollDetails;
		
		private EntityRef<PPayrollCategory> _PayrollCategory;
		
		private EntitySet<PEmployeePayrollCategoryRegister> _EmployeePayrollCategoryRegister;
		
		public PEmployeePayrollCategoryRegisters()
		{
			this._EmployeePayrollDetails = default(EntityRef<PEmployeePayrollDetails>);
			this._PayrollCategory = default(EntityRef<PPayrollCategory>);
			// Passing the attach and detach callbacks means adding a child to or removing it from
			// this set rewires the child's back-reference.
			this._EmployeePayrollCategoryRegister = new EntitySet<PEmployeePayrollCategoryRegister>(new Action<PEmployeePayrollCategoryRegister>(this.attach_EmployeePayrollCategoryRegister), new Action<PEmployeePayrollCategoryRegister>(this.detach_EmployeePayrollCategoryRegister));
		}
		
		/// <summary>
		/// An identity column read back only after insert, so a new, unsubmitted instance reports
		/// 0.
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ChangeCtr", AutoSync=AutoSync.Always, DbType="rowversion NOT NULL", CanBeNull=false, IsDbGenerated=true, IsVersion=true, UpdateCheck=UpdateCheck.Never)]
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
					// Once the details reference is loaded or assigned, the int key can't be
					// changed directly; changes must go through the reference property so key and
					// reference never disagree.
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
					// Same guard as the details key: with a loaded or assigned category, change
					// PayrollCategory instead.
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PayrollCategoryType", DbType="Int NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public int PayrollCategoryType
		{
			get
			{
				return this._PayrollCategoryType;
			}
			set
			{
				if ((this._PayrollCategoryType != value))
				{
					this.SendPropertyChanging();
					this._PayrollCategoryType = value;
					this.SendPropertyChanged("PayrollCategoryType");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Year", DbType="Int NOT NULL", UpdateCheck=UpdateCheck.Never)]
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
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_EmployeePayrollCategoryRegisters_EmployeePayrollDetails", Storage="_EmployeePayrollDetails", ThisKey="EmployeePayrollDetailsId", OtherKey="RecordID", IsForeignKey=true)]
		public PEmployeePayrollDetails EmployeePayrollDetails
		{
			get
			{
				return this._EmployeePayrollDetails.Entity;
			}
			set
			{
				PEmployeePayrollDetails previousValue = this._EmployeePayrollDetails.Entity;
				// Also true when the reference was never loaded or assigned, so assigning null to
				// an untouched reference still marks it assigned and sets the key to 0.
				if (((previousValue != value) 
							|| (this._EmployeePayrollDetails.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					// The reference is cleared before removal from the old parent's collection, so
					// if that removal calls back into this setter with null, the comparison finds
					// no change and the call ends there.
					if ((previousValue != null))
					{
						this._EmployeePayrollDetails.Entity = null;
						previousValue.EmployeePayrollCategoryRegisters.Remove(this);
					}
					this._EmployeePayrollDetails.Entity = value;
					if ((value != null))
					{
						// The key is copied from the parent at this moment; a parent whose
						// identity hasn't been generated yet still has RecordID 0.
						value.EmployeePayrollCategoryRegisters.Add(this);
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
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_EmployeePayrollCategoryRegisters_PayrollCategory", Storage="_PayrollCategory", ThisKey="PayrollCategoryId", OtherKey="RecordID", IsForeignKey=true)]
		public PPayrollCategory PayrollCategory
		{
			get
			{
				return this._PayrollCategory.Entity;
			}
			set
			{
				PPayrollCategory previousValue = this._PayrollCategory.Entity;
				// Unlike EmployeePayrollDetails, only reference inequality is checked and no
				// collection on the category is touched, so nothing is added on the category's
				// side.
				if ((previousValue != value))
				{
					this.SendPropertyChanging();
					this._PayrollCategory.Entity = value;
					if ((value != null))
					{
						this._PayrollCategoryId = value.RecordID;
					}
					else
					{
						// Clearing the reference sets the key to 0 rather than keeping the
						// previous key.
						this._PayrollCategoryId = default(int);
					}
					this.SendPropertyChanged("PayrollCategory");
				}
			}
		}

		/// <summary>
		/// Children link through their EmployeePayrollCategoryRegistersId to this RecordID; with NO
		/// ACTION, deleting this row while children exist is left to the database constraint.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_EmployeePayrollCategoryRegister_EmployeePayrollCategoryRegisters", Storage="_EmployeePayrollCategoryRegister", ThisKey="RecordID", OtherKey="EmployeePayrollCategoryRegistersId", DeleteRule="NO ACTION")]
		public EntitySet<PEmployeePayrollCategoryRegister> EmployeePayrollCategoryRegister
		{
			get
			{
				return this._EmployeePayrollCategoryRegister;
			}
			set
			{
				// Assign replaces the contents of the existing set, not the set itself, so the
				// attach and detach callbacks still run for the items.
				this._EmployeePayrollCategoryRegister.Assign(value);
			}
		}

		/// <summary>
		/// Keeping the event backing fields out of serialization stops subscribers from being
		/// serialized with the entity.
		/// </summary>
		[field: NonSerialized]
		public event PropertyChangingEventHandler PropertyChanging;

		[field: NonSerialized]
		public event PropertyChangedEventHandler PropertyChanged;
		
		protected virtual void SendPropertyChanging() 
		{
			if ((this.PropertyChanging != null))
			{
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
		/// Raises PropertyChanging on this parent first, then sets the child's back-reference to
		/// this instance.
		/// </summary>
		private void attach_EmployeePayrollCategoryRegister(PEmployeePayrollCategoryRegister entity)
		{
			this.SendPropertyChanging();
			entity.EmployeePayrollCategoryRegisters = this;
		}
		
		/// <summary>
		/// Raises PropertyChanging on this parent, then clears the child's back-reference.
		/// </summary>
		private void detach_EmployeePayrollCategoryRegister(PEmployeePayrollCategoryRegister entity)
		{
			this.SendPropertyChanging();
			entity.EmployeePayrollCategoryRegisters = null;
		}
	}
}
