/*
 * Maps a wage-type payroll category onto LINQ to SQL columns and associations, adding five wage
 * columns and three child collections to PPayrollCategory. Each scalar setter does nothing when
 * the value is unchanged; otherwise it raises the changing notification, stores the value, then
 * raises the changed notification naming the property, so change tracking records the edit. The
 * two decimal setters first check that the value fits a Decimal(19,6) column. Each child
 * collection is an EntitySet wired to private attach and detach callbacks, so adding or removing a
 * child rewrites that child's reference to this category.
 */
using System;
using System.Data;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Linq.Expressions;
using VALNEVIK.Huxley.API;

namespace VALNEVIK.Huxley.Presentation.Entities
{
	[Serializable]
	public class PWagesPayrollCategory : PPayrollCategory
	{
		
		private decimal _PayRateMultiplier;
		
		private decimal _FixedHourlyPayRate;
		
		private int _PayRate;
		
		private bool _AutoAdjustBase;
		
		private System.Nullable<int> _WageType;
		
		private EntitySet<PLinkedPayrollCategoryMap> _LinkedPayrollCategoryMap_PayrollCategory1;
		
		private EntitySet<PEmployeePayrollDetailsHourlyWagesLine> _EmployeePayrollDetailsHourlyWagesLine;
		
		private EntitySet<PEmployeePayrollDetailsLine> _EmployeePayrollDetailsLine;
		
		public PWagesPayrollCategory()
		{
			// The callbacks passed here keep each child's reference in step with set membership;
			// every later add, remove or Assign on these sets runs them.
			this._LinkedPayrollCategoryMap_PayrollCategory1 = new EntitySet<PLinkedPayrollCategoryMap>(new Action<PLinkedPayrollCategoryMap>(this.attach_LinkedPayrollCategoryMap_PayrollCategory1), new Action<PLinkedPayrollCategoryMap>(this.detach_LinkedPayrollCategoryMap_PayrollCategory1));
			this._EmployeePayrollDetailsHourlyWagesLine = new EntitySet<PEmployeePayrollDetailsHourlyWagesLine>(new Action<PEmployeePayrollDetailsHourlyWagesLine>(this.attach_EmployeePayrollDetailsHourlyWagesLine), new Action<PEmployeePayrollDetailsHourlyWagesLine>(this.detach_EmployeePayrollDetailsHourlyWagesLine));
			this._EmployeePayrollDetailsLine = new EntitySet<PEmployeePayrollDetailsLine>(new Action<PEmployeePayrollDetailsLine>(this.attach_EmployeePayrollDetailsLine), new Action<PEmployeePayrollDetailsLine>(this.detach_EmployeePayrollDetailsLine));
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PayRateMultiplier", DbType="Decimal(19,6)")]
		public decimal PayRateMultiplier
		{
			get
			{
				return this._PayRateMultiplier;
			}
			set
			{
				// An unchanged value skips validation and both notifications, so assigning the
				// same number never marks the entity as modified.
				if ((this._PayRateMultiplier != value))
				{
					try
					{
						// Decimal(19,6) leaves 13 digits before the point, so 1234567890123.5
						// converts but 10000000000000 fails; the converted result is discarded and
						// the field keeps the value exactly as passed.
						var sqlValue = new System.Data.SqlTypes.SqlDecimal(value);
						System.Data.SqlTypes.SqlDecimal.ConvertToPrecScale(sqlValue, 19, 6);
					}
					catch (Exception ex)
					{
						// A failed conversion surfaces as a HuxleyDataException with the precision
						// code and the original exception inside, and the field is left unchanged.
						throw new HuxleyDataException(ExceptionCodes.Metadata_InvalidDataTypePrecision, ex);
					}
					this.SendPropertyChanging();
					this._PayRateMultiplier = value;
					this.SendPropertyChanged("PayRateMultiplier");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_FixedHourlyPayRate", DbType="Decimal(19,6)")]
		public decimal FixedHourlyPayRate
		{
			get
			{
				return this._FixedHourlyPayRate;
			}
			set
			{
				if ((this._FixedHourlyPayRate != value))
				{
					try
					{
						// Checked against the same Decimal(19,6) bounds as PayRateMultiplier
						// before the field is changed.
						var sqlValue = new System.Data.SqlTypes.SqlDecimal(value);
						System.Data.SqlTypes.SqlDecimal.ConvertToPrecScale(sqlValue, 19, 6);
					}
					catch (Exception ex)
					{
						throw new HuxleyDataException(ExceptionCodes.Metadata_InvalidDataTypePrecision, ex);
					}
					this.SendPropertyChanging();
					this._FixedHourlyPayRate = value;
					this.SendPropertyChanged("FixedHourlyPayRate");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PayRate", DbType="Int")]
		public int PayRate
		{
			get
			{
				return this._PayRate;
			}
			set
			{
				if ((this._PayRate != value))
				{
					this.SendPropertyChanging();
					this._PayRate = value;
					this.SendPropertyChanged("PayRate");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AutoAdjustBase", DbType="Bit")]
		public bool AutoAdjustBase
		{
			get
			{
				return this._AutoAdjustBase;
			}
			set
			{
				if ((this._AutoAdjustBase != value))
				{
					this.SendPropertyChanging();
					this._AutoAdjustBase = value;
					this.SendPropertyChanged("AutoAdjustBase");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_WageType", DbType="Int")]
		public System.Nullable<int> WageType
		{
			get
			{
				return this._WageType;
			}
			set
			{
				// Nullable comparison treats two nulls as equal, so null to null raises no
				// notification, while null to 0 counts as a change.
				if ((this._WageType != value))
				{
					this.SendPropertyChanging();
					this._WageType = value;
					this.SendPropertyChanged("WageType");
				}
			}
		}

        [global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_LinkedPayrollCategoryMap_PayrollCategory1", Storage="_LinkedPayrollCategoryMap_PayrollCategory1", ThisKey="RecordID", OtherKey="LinkedHourlyWagesPayrollCategoryId", DeleteRule="NO ACTION")]
		public EntitySet<PLinkedPayrollCategoryMap> LinkedPayrollCategoryMap_PayrollCategory1
		{
			get
			{
				return this._LinkedPayrollCategoryMap_PayrollCategory1;
			}
			set
			{
				// Assign replaces the set's contents, so each child leaving passes through the
				// detach callback and each child arriving through attach.
				this._LinkedPayrollCategoryMap_PayrollCategory1.Assign(value);
			}
		}
		
		/// <summary>
		/// Joined on PayrollCategoryId, the same child key used by EmployeePayrollDetailsLine
		/// below; its attach callback sets WagesPayrollCategory on the line.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_EmployeePayrollDetailsLine_PayrollCategory", Storage="_EmployeePayrollDetailsHourlyWagesLine", ThisKey="RecordID", OtherKey="PayrollCategoryId", DeleteRule="NO ACTION")]
		public EntitySet<PEmployeePayrollDetailsHourlyWagesLine> EmployeePayrollDetailsHourlyWagesLine
		{
			get
			{
				return this._EmployeePayrollDetailsHourlyWagesLine;
			}
			set
			{
				this._EmployeePayrollDetailsHourlyWagesLine.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_EmployeePayrollDetailsLine_PayrollCategory", Storage="_EmployeePayrollDetailsLine", ThisKey="RecordID", OtherKey="PayrollCategoryId", DeleteRule="NO ACTION")]
		public EntitySet<PEmployeePayrollDetailsLine> EmployeePayrollDetailsLine
		{
			get
			{
				return this._EmployeePayrollDetailsLine;
			}
			set
			{
				this._EmployeePayrollDetailsLine.Assign(value);
			}
		}

		/// <summary>
		/// Runs when a map is added; raising changing first lets the tracker snapshot this category
		/// before the child's reference is pointed here.
		/// </summary>
		private void attach_LinkedPayrollCategoryMap_PayrollCategory1(PLinkedPayrollCategoryMap entity)
		{
			this.SendPropertyChanging();
			entity.LinkedHourlyWagesPayrollCategory = this;
		}
		
		/// <summary>
		/// Runs when a map is removed; clearing the child's reference stops it from still naming
		/// this category after leaving the set.
		/// </summary>
		private void detach_LinkedPayrollCategoryMap_PayrollCategory1(PLinkedPayrollCategoryMap entity)
		{
			this.SendPropertyChanging();
			entity.LinkedHourlyWagesPayrollCategory = null;
		}
		
		private void attach_EmployeePayrollDetailsHourlyWagesLine(PEmployeePayrollDetailsHourlyWagesLine entity)
		{
			this.SendPropertyChanging();
			entity.WagesPayrollCategory = this;
		}
		
		private void detach_EmployeePayrollDetailsHourlyWagesLine(PEmployeePayrollDetailsHourlyWagesLine entity)
		{
			this.SendPropertyChanging();
			entity.WagesPayrollCategory = null;
		}
		
		private void attach_EmployeePayrollDetailsLine(PEmployeePayrollDetailsLine entity)
		{
			this.SendPropertyChanging();
			entity.PayrollCategory = this;
		}
		
		private void detach_EmployeePayrollDetailsLine(PEmployeePayrollDetailsLine entity)
		{
			this.SendPropertyChanging();
			entity.PayrollCategory = null;
		}
	}
}
