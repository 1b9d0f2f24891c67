/*
 * Maps a deduction payroll category onto LINQ to SQL columns and associations, extending
 * PPayrollCategory with calculation-basis and limit settings. Each scalar setter returns early on
 * an equal value; otherwise it raises a changing notification, stores the field and raises a
 * changed notification. The decimal setters first check that the value fits the mapped
 * Decimal(19,6) column. Two foreign-key pairs link this category to other PPayrollCategoryBase
 * rows, one for its basis and one for its limit, and the reference setters keep each integer id in
 * step with its EntityRef. Two collections of employee deduction lines keep each line's back
 * reference pointing here through attach and detach callbacks.
 */
using System;
using System.Collections.Generic;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Data;
using VALNEVIK.Huxley.API;

namespace VALNEVIK.Huxley.Presentation.Entities
{
	
	[System.SerializableAttribute()]
	public class PDeductionPayrollCategory : PPayrollCategory
	{
		
		private int _CalculationBasis;

		private decimal _CalculationBasisPercentage;

		private decimal _CalculationBasisAmount;

		private int _CalculationBasisPeriod;

		private int _LimitType;

		private decimal _LimitPercentage;

		private decimal _LimitAmount;
		
		private int _LimitBasisPeriod;

		/// <summary>
		/// Foreign key for the basis category. Once _CalculationBasisPayrollCategory holds a loaded
		/// or assigned entity, this key can only change through the CalculationBasisPayrollCategory
		/// setter.
		/// </summary>
		private int _CalculationBasisPayrollCategoryId;
		
		private int _CalculationBasisPayrollCategoryType;

		private int _LimitPayrollCategoryId;
		
		private int _LimitPayrollCategoryType;
		
		private EntityRef<PPayrollCategoryBase> _CalculationBasisPayrollCategory;
		
		private EntityRef<PPayrollCategoryBase> _LimitPayrollCategory;
		
		/// <summary>
		/// Deduction lines whose PayrollCategoryId equals this category's RecordID.
		/// </summary>
		private EntitySet<PEmployeePayrollDetailsDeductionLine> _EmployeePayrollDetailsDeductionLine;

		private EntitySet<PEmployeePayrollDetailsUserDefinedDeductionLine> _EmployeePayrollDetailsUserDefinedDeductionLine;

		public PDeductionPayrollCategory()
		{
			// A default EntityRef starts with nothing loaded or assigned. That lets the id setters
			// change the keys freely until an entity is set.
			this._CalculationBasisPayrollCategory = default(EntityRef<PPayrollCategoryBase>);
			this._LimitPayrollCategory = default(EntityRef<PPayrollCategoryBase>);
			// The callbacks run as lines are added to or removed from the set, so adding a line
			// here also points that line back at this category.
			this._EmployeePayrollDetailsDeductionLine = new EntitySet<PEmployeePayrollDetailsDeductionLine>(new Action<PEmployeePayrollDetailsDeductionLine>(this.attach_EmployeePayrollDetailsDeductionLine), new Action<PEmployeePayrollDetailsDeductionLine>(this.detach_EmployeePayrollDetailsDeductionLine));
			this._EmployeePayrollDetailsUserDefinedDeductionLine = new EntitySet<PEmployeePayrollDetailsUserDefinedDeductionLine>(new Action<PEmployeePayrollDetailsUserDefinedDeductionLine>(this.attach_EmployeePayrollDetailsUserDefinedDeductionLine), new Action<PEmployeePayrollDetailsUserDefinedDeductionLine>(this.detach_EmployeePayrollDetailsUserDefinedDeductionLine));
		}
		
		[System.Data.Linq.Mapping.ColumnAttribute(Storage="_CalculationBasis", DbType="Int")]
		public int CalculationBasis
		{
			get
			{
				return this._CalculationBasis;
			}
			set
			{
				// Assigning the current value returns without raising any notification.
				if ((this._CalculationBasis != value))
				{
					this.SendPropertyChanging();
					this._CalculationBasis = value;
					this.SendPropertyChanged("CalculationBasis");
				}
			}
		}
		
		[System.Data.Linq.Mapping.ColumnAttribute(Storage="_CalculationBasisPercentage", DbType="Decimal(19,6)")]
		public decimal CalculationBasisPercentage
		{
			get
			{
				return this._CalculationBasisPercentage;
			}
			set
			{
				if ((this._CalculationBasisPercentage != value))
				{
					try
					{
						// The converted result is discarded; the call only tests that the value
						// fits 19 digits with 6 after the point, which leaves at most 13 before
						// it. For example, 1234567890123.5 passes, while 12345678901234 has 14
						// integer digits and makes the conversion throw.
						System.Data.SqlTypes.SqlDecimal.ConvertToPrecScale(new System.Data.SqlTypes.SqlDecimal(value), 19, 6);
					}
					catch (Exception ex)
					{
						// Any conversion failure is rethrown as a validation error that carries
						// the original exception. Because this happens before
						// SendPropertyChanging, a rejected value leaves the field unchanged and
						// raises no notification.
						throw new HuxleyDataException(ExceptionCodes.VALIDATION,ex);
					}
					this.SendPropertyChanging();
					this._CalculationBasisPercentage = value;
					this.SendPropertyChanged("CalculationBasisPercentage");
				}
			}
		}
		
		[System.Data.Linq.Mapping.ColumnAttribute(Storage="_CalculationBasisAmount", DbType="Decimal(19,6)")]
		public decimal CalculationBasisAmount
		{
			get
			{
				return this._CalculationBasisAmount;
			}
			set
			{
				if ((this._CalculationBasisAmount != value))
				{
					try
					{
						// Same 19,6 fit check as CalculationBasisPercentage; its result is
						// discarded too.
						System.Data.SqlTypes.SqlDecimal.ConvertToPrecScale(new System.Data.SqlTypes.SqlDecimal(value), 19, 6);
					}
					catch (Exception ex)
					{
						throw new HuxleyDataException(ExceptionCodes.VALIDATION,ex);
					}
					this.SendPropertyChanging();
					this._CalculationBasisAmount = value;
					this.SendPropertyChanged("CalculationBasisAmount");
				}
			}
		}
		
		[System.Data.Linq.Mapping.ColumnAttribute(Storage="_CalculationBasisPeriod", DbType="Int")]
		public int CalculationBasisPeriod
		{
			get
			{
				return this._CalculationBasisPeriod;
			}
			set
			{
				if ((this._CalculationBasisPeriod != value))
				{
					this.SendPropertyChanging();
					this._CalculationBasisPeriod = value;
					this.SendPropertyChanged("CalculationBasisPeriod");
				}
			}
		}
		
		[System.Data.Linq.Mapping.ColumnAttribute(Storage="_LimitType", DbType="Int")]
		public int LimitType
		{
			get
			{
				return this._LimitType;
			}
			set
			{
				if ((this._LimitType != value))
				{
					this.SendPropertyChanging();
					this._LimitType = value;
					this.SendPropertyChanged("LimitType");
				}
			}
		}
		
		[System.Data.Linq.Mapping.ColumnAttribute(Storage="_LimitPercentage", DbType="Decimal(19,6)")]
		public decimal LimitPercentage
		{
			get
			{
				return this._LimitPercentage;
			}
			set
			{
				if ((this._LimitPercentage != value))
				{
					try
					{
						// Same fit check, so a limit percentage with more than 13 integer digits
						// is rejected before any notification.
						System.Data.SqlTypes.SqlDecimal.ConvertToPrecScale(new System.Data.SqlTypes.SqlDecimal(value), 19, 6);
					}
					catch (Exception ex)
					{
						throw new HuxleyDataException(ExceptionCodes.VALIDATION,ex);
					}
					this.SendPropertyChanging();
					this._LimitPercentage = value;
					this.SendPropertyChanged("LimitPercentage");
				}
			}
		}
		
		[System.Data.Linq.Mapping.ColumnAttribute(Storage="_LimitAmount", DbType="Decimal(19,6)")]
		public decimal LimitAmount
		{
			get
			{
				return this._LimitAmount;
			}
			set
			{
				if ((this._LimitAmount != value))
				{
					try
					{
						// Same fit check for the limit amount.
						System.Data.SqlTypes.SqlDecimal.ConvertToPrecScale(new System.Data.SqlTypes.SqlDecimal(value), 19, 6);
					}
					catch (Exception ex)
					{
						throw new HuxleyDataException(ExceptionCodes.VALIDATION,ex);
					}
					this.SendPropertyChanging();
					this._LimitAmount = value;
					this.SendPropertyChanged("LimitAmount");
				}
			}
		}
		
		[System.Data.Linq.Mapping.ColumnAttribute(Storage="_LimitBasisPeriod", DbType="Int")]
		public int LimitBasisPeriod
		{
			get
			{
				return this._LimitBasisPeriod;
			}
			set
			{
				if ((this._LimitBasisPeriod != value))
				{
					this.SendPropertyChanging();
					this._LimitBasisPeriod = value;
					this.SendPropertyChanged("LimitBasisPeriod");
				}
			}
		}
		
		[System.Data.Linq.Mapping.ColumnAttribute(Storage="_CalculationBasisPayrollCategoryId", DbType="Int")]
		public int CalculationBasisPayrollCategoryId
		{
			get
			{
				return this._CalculationBasisPayrollCategoryId;
			}
			set
			{
				if ((this._CalculationBasisPayrollCategoryId != value))
				{
					// While the basis entity is loaded or assigned, the reference owns the key.
					// Changing the id directly would let the two disagree, so it throws instead.
					if (this._CalculationBasisPayrollCategory.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._CalculationBasisPayrollCategoryId = value;
					this.SendPropertyChanged("CalculationBasisPayrollCategoryId");
				}
			}
		}
		
		/// <summary>
		/// Not part of the association key, so this setter has no loaded-entity guard, and setting
		/// CalculationBasisPayrollCategory does not update it.
		/// </summary>
		[System.Data.Linq.Mapping.ColumnAttribute(Storage = "_CalculationBasisPayrollCategoryType", DbType = "Int")]
		public int CalculationBasisPayrollCategoryType
		{
			get
			{
				return this._CalculationBasisPayrollCategoryType;
			}
			set
			{
				if ((this._CalculationBasisPayrollCategoryType != value))
				{
					this.SendPropertyChanging();
					this._CalculationBasisPayrollCategoryType = value;
					this.SendPropertyChanged("CalculationBasisPayrollCategoryType");
				}
			}
		}

		[System.Data.Linq.Mapping.ColumnAttribute(Storage="_LimitPayrollCategoryId", DbType="Int")]
		public int LimitPayrollCategoryId
		{
			get
			{
				return this._LimitPayrollCategoryId;
			}
			set
			{
				if ((this._LimitPayrollCategoryId != value))
				{
					// Same guard as the basis id: once LimitPayrollCategory holds a value, the
					// limit key must change through that property.
					if (this._LimitPayrollCategory.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._LimitPayrollCategoryId = value;
					this.SendPropertyChanged("LimitPayrollCategoryId");
				}
			}
		}
		
		[System.Data.Linq.Mapping.ColumnAttribute(Storage = "_LimitPayrollCategoryType", DbType = "Int")]
		public int LimitPayrollCategoryType
		{
			get
			{
				return this._LimitPayrollCategoryType;
			}
			set
			{
				if ((this._LimitPayrollCategoryType != value))
				{
					this.SendPropertyChanging();
					this._LimitPayrollCategoryType = value;
					this.SendPropertyChanged("LimitPayrollCategoryType");
				}
			}
		}

		[System.Data.Linq.Mapping.AssociationAttribute(Name="FK_PayrollCategory_PayrollCategory", Storage="_CalculationBasisPayrollCategory", ThisKey="CalculationBasisPayrollCategoryId", OtherKey="RecordID", IsForeignKey=true)]
		public PPayrollCategoryBase CalculationBasisPayrollCategory
		{
			get
			{
				return this._CalculationBasisPayrollCategory.Entity;
			}
			set
			{
				PPayrollCategoryBase previousValue = this._CalculationBasisPayrollCategory.Entity;
				// Proceeds when the entity differs, or when nothing has been loaded or assigned
				// yet. In that case even assigning null runs through and marks the reference as
				// assigned.
				if (((previousValue != value) 
							|| (this._CalculationBasisPayrollCategory.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						// The reference here is cleared before this object is removed from the old
						// category's DeductionPayrollCategoryCalculation collection.
						this._CalculationBasisPayrollCategory.Entity = null;
						previousValue.DeductionPayrollCategoryCalculation.Remove(this);
					}
					this._CalculationBasisPayrollCategory.Entity = value;
					if ((value != null))
					{
						value.DeductionPayrollCategoryCalculation.Add(this);
						// The key field is written directly, because the
						// CalculationBasisPayrollCategoryId setter would throw now that the
						// reference holds an assigned value. For example, assigning a category
						// with RecordID 7 sets the id to 7, and assigning null sets it to 0.
						this._CalculationBasisPayrollCategoryId = value.RecordID;
					}
					else
					{
						this._CalculationBasisPayrollCategoryId = default(int);
					}
					this.SendPropertyChanged("CalculationBasisPayrollCategory");
				}
			}
		}

		[System.Data.Linq.Mapping.AssociationAttribute(Name = "FK_PayrollCategory_PayrollCategory1", Storage = "_LimitPayrollCategory", ThisKey = "LimitPayrollCategoryId", OtherKey = "RecordID", IsForeignKey = true)]
		public PPayrollCategoryBase LimitPayrollCategory
		{
			get
			{
				return this._LimitPayrollCategory.Entity;
			}
			set
			{
				PPayrollCategoryBase previousValue = this._LimitPayrollCategory.Entity;
				// Same sequence as CalculationBasisPayrollCategory, but it uses the
				// DeductionPayrollCategoryLimit collections on the old and new category.
				if (((previousValue != value) 
							|| (this._LimitPayrollCategory.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._LimitPayrollCategory.Entity = null;
						previousValue.DeductionPayrollCategoryLimit.Remove(this);
					}
					this._LimitPayrollCategory.Entity = value;
					if ((value != null))
					{
						value.DeductionPayrollCategoryLimit.Add(this);
						// Written to the field for the same reason as the basis id: the
						// LimitPayrollCategoryId setter would throw at this point.
						this._LimitPayrollCategoryId = value.RecordID;
					}
					else
					{
						this._LimitPayrollCategoryId = default(int);
					}
					this.SendPropertyChanged("LimitPayrollCategory");
				}
			}
		}

		/// <summary>
		/// Lines whose PayrollCategoryId matches this RecordID. DeleteRule NO ACTION declares no
		/// cascading delete to them.
		/// </summary>
		[System.Data.Linq.Mapping.AssociationAttribute(Name="FK_EmployeePayrollDetailsLine_PayrollCategory", Storage="_EmployeePayrollDetailsDeductionLine", ThisKey="RecordID", OtherKey="PayrollCategoryId", DeleteRule="NO ACTION")]
		public EntitySet<PEmployeePayrollDetailsDeductionLine> EmployeePayrollDetailsDeductionLine
		{
			get
			{
				return this._EmployeePayrollDetailsDeductionLine;
			}
			set
			{
				// Assign replaces the set's contents with the given lines, so the detach and
				// attach callbacks run for lines removed and added.
				this._EmployeePayrollDetailsDeductionLine.Assign(value);
			}
		}

		/// <summary>
		/// Uses the same association name and keys as EmployeePayrollDetailsDeductionLine, matching
		/// user-defined deduction lines by PayrollCategoryId.
		/// </summary>
		[System.Data.Linq.Mapping.AssociationAttribute(Name="FK_EmployeePayrollDetailsLine_PayrollCategory", Storage="_EmployeePayrollDetailsUserDefinedDeductionLine", ThisKey="RecordID", OtherKey="PayrollCategoryId", DeleteRule="NO ACTION")]
		public EntitySet<PEmployeePayrollDetailsUserDefinedDeductionLine> EmployeePayrollDetailsUserDefinedDeductionLine
		{
			get
			{
				return this._EmployeePayrollDetailsUserDefinedDeductionLine;
			}
			set
			{
				this._EmployeePayrollDetailsUserDefinedDeductionLine.Assign(value);
			}
		}

		private void attach_EmployeePayrollDetailsDeductionLine(PEmployeePayrollDetailsDeductionLine entity)
		{
			// Notifies this category's listeners before the line's back reference is rewritten.
			this.SendPropertyChanging();
			entity.DeductionPayrollCategory = this;
		}

		private void detach_EmployeePayrollDetailsDeductionLine(PEmployeePayrollDetailsDeductionLine entity)
		{
			this.SendPropertyChanging();
			// Clears the back reference of a line removed from the set.
			entity.DeductionPayrollCategory = null;
		}

		private void attach_EmployeePayrollDetailsUserDefinedDeductionLine(PEmployeePayrollDetailsUserDefinedDeductionLine entity)
		{
			this.SendPropertyChanging();
			// Same as the ordinary deduction line callback: points an added user-defined line at
			// this category.
			entity.DeductionPayrollCategory = this;
		}

		private void detach_EmployeePayrollDetailsUserDefinedDeductionLine(PEmployeePayrollDetailsUserDefinedDeductionLine entity)
		{
			this.SendPropertyChanging();
			// Clears the back reference of a removed user-defined line.
			entity.DeductionPayrollCategory = null;
		}

	}
}
#pragma warning restore 1591
