/*
 * Represents a payroll category of the entitlement kind, adding calculation-basis settings and
 * relationships on top of the inherited PPayrollCategory members. It reuses that base class's
 * loader fields, event helpers and _Type. Scalar setters follow the same pattern of equality
 * guard, PropertyChanging, store, PropertyChanged and forced change detection. The two decimal
 * properties are first checked against a precision of 19 and a scale of 6. The
 * CalculationBasisPayrollCategory reference keeps both ends consistent: it moves this entity
 * between the old and new category's EntitlementPayrollCategoryCalculation collections and copies
 * the new category's RealId into CalculationBasisPayrollCategoryId. Three child collections are
 * notifying sets whose callbacks set or clear each child's reference back to this category.
 */
using System;

namespace VALNEVIK.Huxley.Presentation.Entities.EF
{
    using System.Collections.Generic;
    using System.Data.SqlTypes;
    using VALNEVIK.Huxley.API;
    using VALNEVIK.Huxley.Utilities.Context;
    using Microsoft.EntityFrameworkCore.Infrastructure;
    
    using Timestamp = System.ComponentModel.DataAnnotations.TimestampAttribute;
    using Column = System.ComponentModel.DataAnnotations.Schema.ColumnAttribute;

    [Serializable]
    public class PEntitlementPayrollCategory : PPayrollCategory
    {
        private int _CalculationBasis;
        private decimal _CalculationBasisPercentage;
        private int _CalculationBasisPeriod;
        private decimal? _CalculationBasisHours;
        private bool _PrintOnPayAdvice;
        private bool _EndYearCarryOverEntitlement;
        /// <summary>
        /// Written by its own setter and also directly by the CalculationBasisPayrollCategory
        /// setter. Setting it through its own property does not change the navigation reference.
        /// </summary>
        private int _CalculationBasisPayrollCategoryId;
        private int _CalculationBasisPayrollCategoryType;

        /// <summary>
        /// Only the CalculationBasisPayrollCategory setter keeps this field in step with the id
        /// field and with the other category's collection.
        /// </summary>
        private PPayrollCategoryBase _CalculationBasisPayrollCategory;
        private ICollection<PLinkedPayrollCategoryMap> _LinkedPayrollCategoryMap;
        private ICollection<PEmployeePayrollDetailsEntitlementLine> _EmployeePayrollDetailsEntitlementLine;
        private ICollection<PEmployeePayrollDetailsUserDefinedEntitlementLine> _EmployeePayrollDetailsUserDefinedEntitlementLine;
        
        /// <summary>
        /// Builds the three notifying sets with their callbacks and sets the inherited _Type to
        /// Entitlement, so a new instance is typed before any property is assigned.
        /// </summary>
        public PEntitlementPayrollCategory()
        {
            _CalculationBasisPayrollCategory = null;
            _LinkedPayrollCategoryMap = new NotifyingHashSet<PLinkedPayrollCategoryMap>(this, attach_LinkedPayrollCategoryMap, detach_LinkedPayrollCategoryMap);
            _EmployeePayrollDetailsEntitlementLine = new NotifyingHashSet<PEmployeePayrollDetailsEntitlementLine>(this, attach_EmployeePayrollDetailsEntitlementLine, detach_EmployeePayrollDetailsEntitlementLine);
            _EmployeePayrollDetailsUserDefinedEntitlementLine = new NotifyingHashSet<PEmployeePayrollDetailsUserDefinedEntitlementLine>(this, attach_EmployeePayrollDetailsUserDefinedEntitlementLine, detach_EmployeePayrollDetailsUserDefinedEntitlementLine);
            _Type = (int)PPayrollCategoryType.Entitlement;
        }

        /// <summary>
        /// Chains to the parameterless constructor so the collections and _Type are in place before
        /// the inherited loader fields are filled. No change detector is supplied here; that comes
        /// only through the services interface.
        /// </summary>
        public PEntitlementPayrollCategory(ILazyLoader lazyLoader, ILoadInvoker loadInvoker)
            : this()
        {
            _LazyLoader = lazyLoader;
            _LoadInvoker = loadInvoker;
        }

        /// <summary>
        /// Holds the same Entitlement code that the constructor writes to _Type, readable without
        /// an instance.
        /// </summary>
        [NonSerialized]
        public static int PEntitlementPayrollCategory_TypeId = (int)PPayrollCategoryType.Entitlement;

        [Mapped]
        [Column("CalculationBasis")]
        public int CalculationBasis
        {
            get
            {
                return _CalculationBasis;
            }

            set
            {
                if (_CalculationBasis != value)
                {
                    SendPropertyChanging();
                    _CalculationBasis = value;
                    SendPropertyChanged("CalculationBasis");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        [Mapped]
        [Column("CalculationBasisPercentage")]
        public decimal CalculationBasisPercentage
        {
            get
            {
                return _CalculationBasisPercentage;
            }

            set
            {
                if (_CalculationBasisPercentage != value)
                {
                    // ConvertToPrecScale throws when the value needs more than 13 digits before
                    // the decimal point (19 minus 6). For example, 12345678901234 fails while
                    // 1234567890123.5 passes. The converted result is discarded, so the field
                    // keeps the caller's original value.
                    try
                    {
                        _ = SqlDecimal.ConvertToPrecScale(value, 19, 6);
                    }
                    catch (Exception e)
                    {
                        // Any conversion failure is rethrown as an out-of-range data error before
                        // PropertyChanging, so neither the field nor listeners see the rejected
                        // value.
                        throw new HuxleyDataException(ExceptionCodes.Data_DataOutOfRange, e);
                    }

                    SendPropertyChanging();
                    _CalculationBasisPercentage = value;
                    SendPropertyChanged("CalculationBasisPercentage");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        [Mapped]
        [Column("CalculationBasisPeriod")]
        public int CalculationBasisPeriod
        {
            get
            {
                return _CalculationBasisPeriod;
            }

            set
            {
                if (_CalculationBasisPeriod != value)
                {
                    SendPropertyChanging();
                    _CalculationBasisPeriod = value;
                    SendPropertyChanged("CalculationBasisPeriod");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        [Mapped]
        [Column("CalculationBasisHours")]
        public decimal? CalculationBasisHours
        {
            get
            {
                return _CalculationBasisHours;
            }

            set
            {
                if (_CalculationBasisHours != value)
                {
                    // Null skips the precision check and is stored like any other change. Only a
                    // real value is validated, with the same 13-digit limit as
                    // CalculationBasisPercentage.
                    if (value != null)
                    {
                        try
                        {
                            _ = SqlDecimal.ConvertToPrecScale(value.Value, 19, 6);
                        }
                        catch (Exception e)
                        {
                            throw new HuxleyDataException(ExceptionCodes.Data_DataOutOfRange, e);
                        }
                    }

                    SendPropertyChanging();
                    _CalculationBasisHours = value;
                    SendPropertyChanged("CalculationBasisHours");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        [Mapped]
        [Column("PrintOnPayAdvice")]
        public bool PrintOnPayAdvice
        {
            get
            {
                return _PrintOnPayAdvice;
            }

            set
            {
                if (_PrintOnPayAdvice != value)
                {
                    SendPropertyChanging();
                    _PrintOnPayAdvice = value;
                    SendPropertyChanged("PrintOnPayAdvice");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }
        
        [Mapped]
        [Column("EndYearCarryOverEntitlement")]
        public bool EndYearCarryOverEntitlement
        {
            get
            {
                return _EndYearCarryOverEntitlement;
            }

            set
            {
                if (_EndYearCarryOverEntitlement != value)
                {
                    SendPropertyChanging();
                    _EndYearCarryOverEntitlement = value;
                    SendPropertyChanged("EndYearCarryOverEntitlement");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        [Mapped]
        [Column("CalculationBasisPayrollCategoryId")]
        public int CalculationBasisPayrollCategoryId
        {
            get
            {
                return _CalculationBasisPayrollCategoryId;
            }

            set
            {
                if (_CalculationBasisPayrollCategoryId != value)
                {
                    SendPropertyChanging();
                    _CalculationBasisPayrollCategoryId = value;
                    SendPropertyChanged("CalculationBasisPayrollCategoryId");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        [Mapped]
        [Column("CalculationBasisPayrollCategoryType")]
        public int CalculationBasisPayrollCategoryType
        {
            get
            {
                return _CalculationBasisPayrollCategoryType;
            }

            set
            {
                if (_CalculationBasisPayrollCategoryType != value)
                {
                    SendPropertyChanging();
                    _CalculationBasisPayrollCategoryType = value;
                    SendPropertyChanged("CalculationBasisPayrollCategoryType");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }
        
        [Mapped]
        public PPayrollCategoryBase CalculationBasisPayrollCategory
        {
            get
            {
                // Same load order as the collections: the loader fills the field, then the invoker
                // receives the current reference, which may be null.
                _LazyLoader?.Load(this, "CalculationBasisPayrollCategory");
                _LoadInvoker?.Invoke(_CalculationBasisPayrollCategory);
                return _CalculationBasisPayrollCategory;
            }

            set
            {
                // The old category is captured before the field moves on so this entity can be
                // removed from its collection afterwards.
                PPayrollCategoryBase previousCategory = _CalculationBasisPayrollCategory;
                if (previousCategory != value)
                {
                    // A single PropertyChanging covers the whole swap, including the id update.
                    SendPropertyChanging();
                    if (previousCategory != null)
                    {
                        // Clearing the field before Remove means that a nested assignment of null
                        // during the removal finds no change and returns at once.
                        _CalculationBasisPayrollCategory = null;
                        previousCategory.EntitlementPayrollCategoryCalculation.Remove(this);
                    }

                    // Assigned before Add for the same reason: a nested assignment of this same
                    // value during Add hits the equality guard.
                    _CalculationBasisPayrollCategory = value;

                    if (value != null)
                    {
                        value.EntitlementPayrollCategoryCalculation.Add(this);
                        // The id is written to the field, not the property, so only the
                        // CalculationBasisPayrollCategory change event is raised. Example: moving
                        // from a category with RealId 7 to one with RealId 12 removes this from
                        // 7's collection, adds it to 12's and sets the id to 12. Assigning null
                        // instead sets the id to 0.
                        _CalculationBasisPayrollCategoryId = ((IEntityServices)value).RealId;
                    }
                    else
                    {
                        _CalculationBasisPayrollCategoryId = 0;
                    }

                    SendPropertyChanged("CalculationBasisPayrollCategory");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        [Mapped]
        public ICollection<PLinkedPayrollCategoryMap> LinkedPayrollCategoryMap
        {
            get
            {
                _LazyLoader?.Load(this, "LinkedPayrollCategoryMap");
                _LoadInvoker?.Invoke(_LinkedPayrollCategoryMap);
                return _LinkedPayrollCategoryMap;
            }

            set
            {
                // There is no equality guard, so replacing the set always forces change detection.
                // Only a NotifyingHashSet gets this entity's services injected; any other
                // collection is stored as given.
                _LinkedPayrollCategoryMap = value;

                if (value is NotifyingHashSet<PLinkedPayrollCategoryMap> notifyingSet)
                {
                    notifyingSet.InjectEntityServices(this);
                }

                ((IEntityServices)this).ForceDetectChanges();
            }
        }

        [Mapped]
        public ICollection<PEmployeePayrollDetailsEntitlementLine> EmployeePayrollDetailsEntitlementLine
        {
            get
            {
                _LazyLoader?.Load(this, "EmployeePayrollDetailsEntitlementLine");
                _LoadInvoker?.Invoke(_EmployeePayrollDetailsEntitlementLine);
                return _EmployeePayrollDetailsEntitlementLine;
            }

            set
            {
                _EmployeePayrollDetailsEntitlementLine = value;

                if (value is NotifyingHashSet<PEmployeePayrollDetailsEntitlementLine> notifyingSet)
                {
                    notifyingSet.InjectEntityServices(this);
                }

                ((IEntityServices)this).ForceDetectChanges();
            }
        }

        [Mapped]
        public ICollection<PEmployeePayrollDetailsUserDefinedEntitlementLine> EmployeePayrollDetailsUserDefinedEntitlementLine
        {
            get
            {
                _LazyLoader?.Load(this, "EmployeePayrollDetailsUserDefinedEntitlementLine");
                _LoadInvoker?.Invoke(_EmployeePayrollDetailsUserDefinedEntitlementLine);
                return _EmployeePayrollDetailsUserDefinedEntitlementLine;
            }

            set
            {
                _EmployeePayrollDetailsUserDefinedEntitlementLine = value;

                if (value is NotifyingHashSet<PEmployeePayrollDetailsUserDefinedEntitlementLine> notifyingSet)
                {
                    notifyingSet.InjectEntityServices(this);
                }

                ((IEntityServices)this).ForceDetectChanges();
            }
        }

        /// <summary>
        /// Callback for the LinkedPayrollCategoryMap set: raises PropertyChanging on this category,
        /// then sets the map's PayrollCategory to it. The detach counterpart sets it to null.
        /// </summary>
        private void attach_LinkedPayrollCategoryMap(PLinkedPayrollCategoryMap entity)
        {
            SendPropertyChanging();
            entity.PayrollCategory = this;
        }

        private void detach_LinkedPayrollCategoryMap(PLinkedPayrollCategoryMap entity)
        {
            SendPropertyChanging();
            entity.PayrollCategory = null;
        }
        /// <summary>
        /// Callback for the entitlement line set: raises PropertyChanging here, then points the
        /// line's EntitlementPayrollCategory at this category. Its detach partner clears that
        /// reference.
        /// </summary>
        private void attach_EmployeePayrollDetailsEntitlementLine(PEmployeePayrollDetailsEntitlementLine entity)
        {
            SendPropertyChanging();
            entity.EntitlementPayrollCategory = this;
        }

        private void detach_EmployeePayrollDetailsEntitlementLine(PEmployeePayrollDetailsEntitlementLine entity)
        {
            SendPropertyChanging();
            entity.EntitlementPayrollCategory = null;
        }
        /// <summary>
        /// Same pattern for user-defined entitlement lines. Both the attach and detach callbacks
        /// raise PropertyChanging on this category before changing the line's
        /// EntitlementPayrollCategory.
        /// </summary>
        private void attach_EmployeePayrollDetailsUserDefinedEntitlementLine(PEmployeePayrollDetailsUserDefinedEntitlementLine entity)
        {
            SendPropertyChanging();
            entity.EntitlementPayrollCategory = this;
        }

        private void detach_EmployeePayrollDetailsUserDefinedEntitlementLine(PEmployeePayrollDetailsUserDefinedEntitlementLine entity)
        {
            SendPropertyChanging();
            entity.EntitlementPayrollCategory = null;
        }
    }
}
