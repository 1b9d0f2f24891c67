/*
 * Models a wages payroll category as an EF Core entity derived from the payroll category base,
 * with the inherited discriminator set to 2 by its constructor. Each scalar setter ignores an
 * equal value. Otherwise it raises the changing event, stores the value, raises changed with the
 * property name and then forces change detection. The two decimal setters first check that the
 * value fits SQL decimal(19,6). Three child collections are notifying hash sets whose attach and
 * detach callbacks set or clear each child's reference back to this category. Collection getters
 * run the lazy loader and then the load invoker before returning the field.
 */
namespace VALNEVIK.Huxley.Presentation.Entities.EF
{
    using System;
    using System.Collections;
    using System.Collections.Generic;

    using Microsoft.EntityFrameworkCore.Infrastructure;

    using VALNEVIK.Huxley.API;
    using VALNEVIK.Huxley.API.Core;
    using VALNEVIK.Huxley.Presentation.API;
    using VALNEVIK.Huxley.Utilities.Context;
    
	[Serializable]
    public class PWagesPayrollCategory : PPayrollCategory
    {
        /// <summary>
        /// Holds the same number that the constructor writes as a literal into the inherited _Type
        /// discriminator.
        /// </summary>
        [NonSerialized]
        public static int PWagesPayrollCategory_TypeId = 2;

    	private decimal _PayRateMultiplier;
    	private decimal _FixedHourlyPayRate;
    	private int _PayRate;
    	private bool _AutoAdjustBase;
    	private Int32? _WageType;
    	private Int32? _BackFillYear;
    	/// <summary>
    	/// Children whose LinkedHourlyWagesPayrollCategory points at this category; the attach and
    	/// detach callbacks below keep that reference in step.
    	/// </summary>
    	private ICollection<PLinkedPayrollCategoryMap> _LinkedPayrollCategoryMap_PayrollCategory1;
    	private ICollection<PEmployeePayrollDetailsHourlyWagesLine> _EmployeePayrollDetailsHourlyWagesLine;
    	private ICollection<PEmployeePayrollDetailsLine> _EmployeePayrollDetailsLine;
    	
/// <summary>
/// Each collection is created with this entity as owner plus attach and detach callbacks. Adding or
/// removing a child through the set therefore updates the child's reference to this category
/// without extra code.
/// </summary>
public PWagesPayrollCategory() : base()
        {
            this._LinkedPayrollCategoryMap_PayrollCategory1 = new VALNEVIK.Huxley.Utilities.Context.NotifyingHashSet<PLinkedPayrollCategoryMap>(this, attach_LinkedPayrollCategoryMap_PayrollCategory1, detach_LinkedPayrollCategoryMap_PayrollCategory1);
            this._EmployeePayrollDetailsHourlyWagesLine = new VALNEVIK.Huxley.Utilities.Context.NotifyingHashSet<PEmployeePayrollDetailsHourlyWagesLine>(this, attach_EmployeePayrollDetailsHourlyWagesLine, detach_EmployeePayrollDetailsHourlyWagesLine);
            this._EmployeePayrollDetailsLine = new VALNEVIK.Huxley.Utilities.Context.NotifyingHashSet<PEmployeePayrollDetailsLine>(this, attach_EmployeePayrollDetailsLine, detach_EmployeePayrollDetailsLine);
                // Fixes the inherited discriminator at 2 after base construction, so this subtype
                // is stored with type 2.
                this._Type = 2;
        }

/// <summary>
/// Chains to the parameterless constructor so the collections and discriminator exist before the
/// loader and invoker are stored in the inherited fields.
/// </summary>
public PWagesPayrollCategory(ILazyLoader lazyLoader, VALNEVIK.Huxley.Utilities.Context.ILoadInvoker loadInvoker) : this()
        {
            this._LazyLoader = lazyLoader;
            this._LoadInvoker = loadInvoker;
        }

		[Mapped]
		[System.ComponentModel.DataAnnotations.Schema.Column("PayRateMultiplier")]
		public decimal PayRateMultiplier
		{
			get
			{
				return this._PayRateMultiplier;
			}
			set
			{
				// An equal value returns at once, so no event fires and change detection is not
				// forced.
				if (this._PayRateMultiplier != value)
				{
                    try
                    {
                        // Precision 19 with scale 6 leaves 13 digits before the point. For
                        // example, 1234567890123.5 passes, while 12345678901234 overflows and
                        // throws. The converted result is discarded, so the original value is the
                        // one stored.
                        System.Data.SqlTypes.SqlDecimal.ConvertToPrecScale(new System.Data.SqlTypes.SqlDecimal(value), 19, 6);
                    }
                    catch (Exception ex)
                    {
                        // Any failure of the range check is rethrown as a HuxleyDataException with
                        // code HDT03, wrapping the original. The field and listeners are left
                        // untouched.
                        throw new VALNEVIK.Huxley.API.HuxleyDataException(VALNEVIK.Huxley.API.ExceptionCodes.HDT03, ex);
                    } 
					// Changing is raised before the store and changed after it, so listeners can
					// read the old value first. ForceDetectChanges then runs only if a
					// change-detection service has been set.
					this.SendPropertyChanging();
					this._PayRateMultiplier = value;
					this.SendPropertyChanged("PayRateMultiplier");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}
    	
		[Mapped]
		[System.ComponentModel.DataAnnotations.Schema.Column("FixedHourlyPayRate")]
		public decimal FixedHourlyPayRate
		{
			get
			{
				return this._FixedHourlyPayRate;
			}
			set
			{
				if (this._FixedHourlyPayRate != value)
				{
                    try
                    {
                        // Same decimal(19,6) check as PayRateMultiplier; a value with more than 13
                        // integer digits raises HDT03 before any notification.
                        System.Data.SqlTypes.SqlDecimal.ConvertToPrecScale(new System.Data.SqlTypes.SqlDecimal(value), 19, 6);
                    }
                    catch (Exception ex)
                    {
                        throw new VALNEVIK.Huxley.API.HuxleyDataException(VALNEVIK.Huxley.API.ExceptionCodes.HDT03, ex);
                    } 
					this.SendPropertyChanging();
					this._FixedHourlyPayRate = value;
					this.SendPropertyChanged("FixedHourlyPayRate");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}
    	
		[Mapped]
		[System.ComponentModel.DataAnnotations.Schema.Column("PayRate")]
		public int PayRate
		{
			get
			{
				return this._PayRate;
			}
			set
			{
				// PayRate has no range check; any int is stored.
				if (this._PayRate != value)
				{
					this.SendPropertyChanging();
					this._PayRate = value;
					this.SendPropertyChanged("PayRate");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}
    	
		[Mapped]
		[System.ComponentModel.DataAnnotations.Schema.Column("AutoAdjustBase")]
		public bool AutoAdjustBase
		{
			get
			{
				return this._AutoAdjustBase;
			}
			set
			{
				if (this._AutoAdjustBase != value)
				{
					this.SendPropertyChanging();
					this._AutoAdjustBase = value;
					this.SendPropertyChanged("AutoAdjustBase");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}
    	
		[Mapped]
		[System.ComponentModel.DataAnnotations.Schema.Column("WageType")]
		public Int32? WageType
		{
			get
			{
				return this._WageType;
			}
			set
			{
				// Nullable comparison treats null against null as equal and null against any
				// number as a change.
				if (this._WageType != value)
				{
					this.SendPropertyChanging();
					this._WageType = value;
					this.SendPropertyChanged("WageType");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}
    	
		[Mapped]
		[System.ComponentModel.DataAnnotations.Schema.Column("BackFillYear")]
		public Int32? BackFillYear
		{
			get
			{
				return this._BackFillYear;
			}
			set
			{
				if (this._BackFillYear != value)
				{
					this.SendPropertyChanging();
					this._BackFillYear = value;
					this.SendPropertyChanged("BackFillYear");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}
    	
		[Mapped]
		public ICollection<PLinkedPayrollCategoryMap> LinkedPayrollCategoryMap_PayrollCategory1
		{
			get
			{
				// When a lazy loader was injected, it is asked to load this navigation by its
				// property name before the field is read, so the string must match the property
				// name.
				if (this._LazyLoader != null)
				{
					this._LazyLoader.Load(this, "LinkedPayrollCategoryMap_PayrollCategory1");
				}
				// The load invoker then receives whatever set the field holds after any lazy load.
				if (this._LoadInvoker != null)
				{
					this._LoadInvoker.Invoke(this._LinkedPayrollCategoryMap_PayrollCategory1);
				}
				return this._LinkedPayrollCategoryMap_PayrollCategory1;
			}
			set
			{
				// The setter does not compare against the old set or raise property events. A
				// NotifyingHashSet value gets this entity injected through InjectEntityServices. A
				// null or any other ICollection is stored as is, and the cast yields null so
				// nothing is injected.
				this._LinkedPayrollCategoryMap_PayrollCategory1 = value;
				(value as VALNEVIK.Huxley.Utilities.Context.NotifyingHashSet<PLinkedPayrollCategoryMap>)?.InjectEntityServices(this);
				((IEntityServices)this).ForceDetectChanges();
			}
		}
    	
		/// <summary>
		/// Foreign key reference to PWagesPayrollCategory, used for Hourly Pay Rate
		/// </summary>
		[Mapped]
		public ICollection<PEmployeePayrollDetailsHourlyWagesLine> EmployeePayrollDetailsHourlyWagesLine
		{
			get
			{
				if (this._LazyLoader != null)
				{
					this._LazyLoader.Load(this, "EmployeePayrollDetailsHourlyWagesLine");
				}
				if (this._LoadInvoker != null)
				{
					this._LoadInvoker.Invoke(this._EmployeePayrollDetailsHourlyWagesLine);
				}
				return this._EmployeePayrollDetailsHourlyWagesLine;
			}
			set
			{
				// Like the other collection setters, this skips change events and wires services
				// only into a NotifyingHashSet.
				this._EmployeePayrollDetailsHourlyWagesLine = value;
				(value as VALNEVIK.Huxley.Utilities.Context.NotifyingHashSet<PEmployeePayrollDetailsHourlyWagesLine>)?.InjectEntityServices(this);
				((IEntityServices)this).ForceDetectChanges();
			}
		}
    	
		/// <summary>
		/// Wages are categories can only be of type PayrollCategoryType.Wages. Foreign Key Reference to PPayrollCategory
		/// </summary>
		[Mapped]
		public ICollection<PEmployeePayrollDetailsLine> EmployeePayrollDetailsLine
		{
			get
			{
				if (this._LazyLoader != null)
				{
					this._LazyLoader.Load(this, "EmployeePayrollDetailsLine");
				}
				if (this._LoadInvoker != null)
				{
					this._LoadInvoker.Invoke(this._EmployeePayrollDetailsLine);
				}
				return this._EmployeePayrollDetailsLine;
			}
			set
			{
				// Same storage rule as the other collection setters: no change events, and
				// services are injected only for a NotifyingHashSet.
				this._EmployeePayrollDetailsLine = value;
				(value as VALNEVIK.Huxley.Utilities.Context.NotifyingHashSet<PEmployeePayrollDetailsLine>)?.InjectEntityServices(this);
				((IEntityServices)this).ForceDetectChanges();
			}
		}

    	
    	// Custom code for association LinkedPayrollCategoryMap_PayrollCategory1

        private void attach_LinkedPayrollCategoryMap_PayrollCategory1(PLinkedPayrollCategoryMap entity)
        {
            // Called by the notifying set when a child is added. It raises this category's
            // changing event, then points the child's LinkedHourlyWagesPayrollCategory at this
            // category.
            this.SendPropertyChanging();
            entity.LinkedHourlyWagesPayrollCategory = this;
        }

        private void detach_LinkedPayrollCategoryMap_PayrollCategory1(PLinkedPayrollCategoryMap entity)
        {
            // Called on removal; it clears the child's back reference to null after raising
            // changing.
            this.SendPropertyChanging();
            entity.LinkedHourlyWagesPayrollCategory = null;
        }
    	
    	// Custom code for association EmployeePayrollDetailsHourlyWagesLine

        private void attach_EmployeePayrollDetailsHourlyWagesLine(PEmployeePayrollDetailsHourlyWagesLine entity)
        {
            this.SendPropertyChanging();
            // Adding an hourly wages line through the collection makes this category its
            // WagesPayrollCategory.
            entity.WagesPayrollCategory = this;
        }

        private void detach_EmployeePayrollDetailsHourlyWagesLine(PEmployeePayrollDetailsHourlyWagesLine entity)
        {
            this.SendPropertyChanging();
            // Removing the line from the collection clears its WagesPayrollCategory.
            entity.WagesPayrollCategory = null;
        }
    	
    	// Custom code for association EmployeePayrollDetailsLine

        private void attach_EmployeePayrollDetailsLine(PEmployeePayrollDetailsLine entity)
        {
            this.SendPropertyChanging();
            // Adding a details line through the collection sets its PayrollCategory to this
            // category.
            entity.PayrollCategory = this;
        }

        private void detach_EmployeePayrollDetailsLine(PEmployeePayrollDetailsLine entity)
        {
            this.SendPropertyChanging();
            // Removing the details line from the collection sets its PayrollCategory to null.
            entity.PayrollCategory = null;
        }
    }
    
}
