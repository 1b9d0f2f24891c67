/*
 * Maps an expense-type payroll category to Entity Framework on top of PPayrollCategory, with
 * columns for calculation basis, limit and threshold settings, and navigations to an expense
 * account, two related payroll categories and the expense lines that use it. Every scalar and
 * reference setter returns early when the value is unchanged; otherwise it raises
 * PropertyChanging, stores the value, raises PropertyChanged and then calls ForceDetectChanges, in
 * that order. Reference setters also update the inverse collection on the old and new targets and
 * copy the new target's RealId into the matching foreign-key field. Decimal setters first check
 * that the value fits SQL precision 19, scale 6. Navigation getters run the lazy loader and then
 * the load invoker before returning the backing field.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.SqlTypes;
using Microsoft.EntityFrameworkCore.Infrastructure;
using VALNEVIK.Huxley.API;
using VALNEVIK.Huxley.Utilities.Context;

namespace VALNEVIK.Huxley.Presentation.Entities.EF
{
    [Serializable]
    public class PExpensePayrollCategory : PPayrollCategory
    {
        private bool _PrintOnPayAdvice;
        private int _CalculationBasis;
        private decimal _CalculationBasisPercentage;
        private decimal _CalculationBasisAmount;
        private int _CalculationBasisPeriod;
        private int _LimitType;
        private decimal _LimitPercentage;
        private decimal _LimitAmount;
        private int _LimitBasisPeriod;
        /// <summary>
        /// Id and type of the payroll category used as calculation basis. The
        /// CalculationBasisPayrollCategory setter writes the Id field directly, and it never
        /// touches the Type field.
        /// </summary>
        private int _CalculationBasisPayrollCategoryId;
        private int _CalculationBasisPayrollCategoryType;
        /// <summary>
        /// Id and type of the limit category. LimitPayrollCategory writes the Id field in the same
        /// way, and it also leaves the Type field unchanged.
        /// </summary>
        private int _LimitPayrollCategoryId;
        private int _LimitPayrollCategoryType;
        private decimal _Threshold;
        /// <summary>
        /// Nullable, unlike the two category ids above: clearing ExpenseAccount sets this to null,
        /// while clearing either category reference sets its id to 0.
        /// </summary>
        private int? _ExpenseAccountId;
        /// <summary>
        /// Static and excluded from serialization. It holds the same value the constructor writes
        /// into _Type.
        /// </summary>
        [NonSerialized] public static int PExpensePayrollCategory_TypeId = 5;
        private PAccount _ExpenseAccount;
        private PPayrollCategoryBase _CalculationBasisPayrollCategory;
        private PPayrollCategoryBase _LimitPayrollCategory;
        private ICollection<PEmployeePayrollDetailsExpensesLine> _EmployeePayrollDetailsExpensesLine;

        /// <summary>
        /// The expense-line set gets this entity and the attach/detach handlers defined at the end
        /// of the class. The three reference fields start null, so lazy loading or a setter must
        /// fill them.
        /// </summary>
        public PExpensePayrollCategory()
        {
            _ExpenseAccount = null;
            _CalculationBasisPayrollCategory = null;
            _LimitPayrollCategory = null;
            _EmployeePayrollDetailsExpensesLine = new NotifyingHashSet<PEmployeePayrollDetailsExpensesLine>(this,
                (entity => attach_EmployeePayrollDetailsExpensesLine(entity)),
                (entity => detach_EmployeePayrollDetailsExpensesLine(entity)));

            // Discriminator stored for this subtype. It equals PExpensePayrollCategory_TypeId.
            _Type = 5;
        }

        /// <summary>
        /// Runs the parameterless constructor first, so the collection and _Type are set up before
        /// the lazy loader and load invoker are stored for the navigation getters.
        /// </summary>
        public PExpensePayrollCategory(ILazyLoader lazyLoader, ILoadInvoker loadInvoker)
            : this()
        {
            this._LazyLoader = lazyLoader;
            this._LoadInvoker = loadInvoker;
        }

        [Mapped]
        [Column("PrintOnPayAdvice")]
        public bool PrintOnPayAdvice
        {
            get { return _PrintOnPayAdvice; }
            set
            {
                // Because of the equality guard, assigning the current value raises no events and
                // forces no change detection. Every scalar setter below has the same guard.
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
        [Column("CalculationBasis")]
        public int CalculationBasis
        {
            get { return _CalculationBasis; }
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
            get { return _CalculationBasisPercentage; }
            set
            {
                if (_CalculationBasisPercentage != value)
                {
                    // The conversion is only a range check and its result is thrown away: the
                    // original decimal is what gets stored. Precision 19 with scale 6 leaves 13
                    // integer digits. 9,999,999,999,999 passes, but 10,000,000,000,000 has 14
                    // integer digits and makes the conversion throw.
                    try
                    {
                        var sqlDecimal = new SqlDecimal(value);
                        sqlDecimal = SqlDecimal.ConvertToPrecScale(sqlDecimal, 19, 6);
                    }
                    catch (Exception e)
                    {
                        // The conversion failure is rethrown as HuxleyDataException with
                        // DecimalValueTooBig. Because this happens before SendPropertyChanging, a
                        // rejected value leaves the field unchanged and raises no events.
                        throw new HuxleyDataException(ExceptionCodes.DecimalValueTooBig, e);
                    }
                    SendPropertyChanging();
                    _CalculationBasisPercentage = value;
                    SendPropertyChanged("CalculationBasisPercentage");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        [Mapped]
        [Column("CalculationBasisAmount")]
        public decimal CalculationBasisAmount
        {
            get { return _CalculationBasisAmount; }
            set
            {
                // Same 19,6 range check as CalculationBasisPercentage, applied before any
                // notification.
                if (_CalculationBasisAmount != value)
                {
                    try
                    {
                        var sqlDecimal = new SqlDecimal(value);
                        sqlDecimal = SqlDecimal.ConvertToPrecScale(sqlDecimal, 19, 6);
                    }
                    catch (Exception e)
                    {
                        throw new HuxleyDataException(ExceptionCodes.DecimalValueTooBig, e);
                    }
                    SendPropertyChanging();
                    _CalculationBasisAmount = value;
                    SendPropertyChanged("CalculationBasisAmount");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        [Mapped]
        [Column("CalculationBasisPeriod")]
        public int CalculationBasisPeriod
        {
            get { return _CalculationBasisPeriod; }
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
        [Column("LimitType")]
        public int LimitType
        {
            get { return _LimitType; }
            set
            {
                if (_LimitType != value)
                {
                    SendPropertyChanging();
                    _LimitType = value;
                    SendPropertyChanged("LimitType");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        [Mapped]
        [Column("LimitPercentage")]
        public decimal LimitPercentage
        {
            get { return _LimitPercentage; }
            set
            {
                // Same 19,6 range check. A failing value leaves _LimitPercentage as it was.
                if (_LimitPercentage != value)
                {
                    try
                    {
                        var sqlDecimal = new SqlDecimal(value);
                        sqlDecimal = SqlDecimal.ConvertToPrecScale(sqlDecimal, 19, 6);
                    }
                    catch (Exception e)
                    {
                        throw new HuxleyDataException(ExceptionCodes.DecimalValueTooBig, e);
                    }
                    SendPropertyChanging();
                    _LimitPercentage = value;
                    SendPropertyChanged("LimitPercentage");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        [Mapped]
        [Column("LimitAmount")]
        public decimal LimitAmount
        {
            get { return _LimitAmount; }
            set
            {
                // Same 19,6 range check as the other decimal columns.
                if (_LimitAmount != value)
                {
                    try
                    {
                        var sqlDecimal = new SqlDecimal(value);
                        sqlDecimal = SqlDecimal.ConvertToPrecScale(sqlDecimal, 19, 6);
                    }
                    catch (Exception e)
                    {
                        throw new HuxleyDataException(ExceptionCodes.DecimalValueTooBig, e);
                    }
                    SendPropertyChanging();
                    _LimitAmount = value;
                    SendPropertyChanged("LimitAmount");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        [Mapped]
        [Column("LimitBasisPeriod")]
        public int LimitBasisPeriod
        {
            get { return _LimitBasisPeriod; }
            set
            {
                if (_LimitBasisPeriod != value)
                {
                    SendPropertyChanging();
                    _LimitBasisPeriod = value;
                    SendPropertyChanged("LimitBasisPeriod");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        [Mapped]
        [Column("CalculationBasisPayrollCategoryId")]
        public int CalculationBasisPayrollCategoryId
        {
            get { return _CalculationBasisPayrollCategoryId; }
            set
            {
                // Changing the id here does not clear or reload _CalculationBasisPayrollCategory.
                // The navigation field keeps whatever object it held.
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
            get { return _CalculationBasisPayrollCategoryType; }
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
        [Column("LimitPayrollCategoryId")]
        public int LimitPayrollCategoryId
        {
            get { return _LimitPayrollCategoryId; }
            set
            {
                if (_LimitPayrollCategoryId != value)
                {
                    SendPropertyChanging();
                    _LimitPayrollCategoryId = value;
                    SendPropertyChanged("LimitPayrollCategoryId");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        [Mapped]
        [Column("LimitPayrollCategoryType")]
        public int LimitPayrollCategoryType
        {
            get { return _LimitPayrollCategoryType; }
            set
            {
                if (_LimitPayrollCategoryType != value)
                {
                    SendPropertyChanging();
                    _LimitPayrollCategoryType = value;
                    SendPropertyChanged("LimitPayrollCategoryType");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        [Mapped]
        [Column("Threshold")]
        public decimal Threshold
        {
            get { return _Threshold; }
            set
            {
                // Same 19,6 range check as the other decimal columns.
                if (_Threshold != value)
                {
                    try
                    {
                        var sqlDecimal = new SqlDecimal(value);
                        sqlDecimal = SqlDecimal.ConvertToPrecScale(sqlDecimal, 19, 6);
                    }
                    catch (Exception e)
                    {
                        throw new HuxleyDataException(ExceptionCodes.DecimalValueTooBig, e);
                    }
                    SendPropertyChanging();
                    _Threshold = value;
                    SendPropertyChanged("Threshold");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        [Mapped]
        [Column("ExpenseAccountId")]
        public int? ExpenseAccountId
        {
            get { return _ExpenseAccountId; }
            set
            {
                if (_ExpenseAccountId != value)
                {
                    SendPropertyChanging();
                    _ExpenseAccountId = value;
                    SendPropertyChanged("ExpenseAccountId");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        [Mapped]
        public PAccount ExpenseAccount
        {
            get
            {
                // The string passed to Load must match the property name. The load invoker then
                // receives whatever the field holds after loading, which may be null.
                if (_LazyLoader != null)
                    _LazyLoader.Load(this, "ExpenseAccount");
                _LoadInvoker?.Invoke(_ExpenseAccount);
                return _ExpenseAccount;
            }

            set
            {
                PAccount entity = _ExpenseAccount;
                // A new value goes through the full sequence. Assigning the account that is
                // already set does nothing, including no inverse-collection change.
                if (entity != value)
                {
                    SendPropertyChanging();
                    if (entity != null)
                    {
                        // The field is nulled before the old account's inverse collection is
                        // changed. If that removal calls back into this setter with null, the
                        // early-return guard sees null against null and stops.
                        _ExpenseAccount = (PAccount)null;
                        entity.ExpensePayrollCategoryExpenseAccount.Remove(this);
                    }
                    _ExpenseAccount = value;
                    if (value != null)
                    {
                        value.ExpensePayrollCategoryExpenseAccount.Add(this);
                        // The foreign key is written to the field directly, so ExpenseAccountId
                        // raises no notification of its own; only "ExpenseAccount" is reported.
                        _ExpenseAccountId = ((IEntityServices)value).RealId;
                    }
                    else
                        _ExpenseAccountId = new int?();
                    SendPropertyChanged("ExpenseAccount");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        [Mapped]
        public PPayrollCategoryBase CalculationBasisPayrollCategory
        {
            get
            {
                if (_LazyLoader != null)
                    _LazyLoader.Load(this, "CalculationBasisPayrollCategory");
                _LoadInvoker?.Invoke(_CalculationBasisPayrollCategory);
                return _CalculationBasisPayrollCategory;
            }

            set
            {
                PPayrollCategoryBase entity = _CalculationBasisPayrollCategory;
                if (entity != value)
                {
                    SendPropertyChanging();
                    if (entity != null)
                    {
                        _CalculationBasisPayrollCategory = (PPayrollCategoryBase)null;
                        // Leaves the old category's ExpensepayrollCategoryCalculationBasis
                        // collection before joining the new one, so this entity is in at most one
                        // of these collections through this setter.
                        entity.ExpensepayrollCategoryCalculationBasis.Remove(this);
                    }
                    _CalculationBasisPayrollCategory = value;
                    if (value != null)
                    {
                        value.ExpensepayrollCategoryCalculationBasis.Add(this);
                        _CalculationBasisPayrollCategoryId = ((IEntityServices)value).RealId;
                    }
                    else
                        _CalculationBasisPayrollCategoryId = 0;
                    SendPropertyChanged("CalculationBasisPayrollCategory");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        /// <summary>
        /// Same pattern as CalculationBasisPayrollCategory, but through each category's
        /// ExpensepayrollCategoryLimit collection and the _LimitPayrollCategoryId field.
        /// </summary>
        [Mapped]
        public PPayrollCategoryBase LimitPayrollCategory
        {
            get
            {
                if (_LazyLoader != null)
                    _LazyLoader.Load(this, "LimitPayrollCategory");
                _LoadInvoker?.Invoke(_LimitPayrollCategory);
                return _LimitPayrollCategory;
            }

            set
            {
                PPayrollCategoryBase entity = _LimitPayrollCategory;
                if (entity != value)
                {
                    SendPropertyChanging();
                    if (entity != null)
                    {
                        _LimitPayrollCategory = (PPayrollCategoryBase)null;
                        entity.ExpensepayrollCategoryLimit.Remove(this);
                    }
                    _LimitPayrollCategory = value;
                    if (value != null)
                    {
                        value.ExpensepayrollCategoryLimit.Add(this);
                        _LimitPayrollCategoryId = ((IEntityServices)value).RealId;
                    }
                    else
                        _LimitPayrollCategoryId = 0;
                    SendPropertyChanged("LimitPayrollCategory");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        [Mapped]
        public ICollection<PEmployeePayrollDetailsExpensesLine> EmployeePayrollDetailsExpensesLine
        {
            get
            {
                if (_LazyLoader != null)
                    _LazyLoader.Load(this, "EmployeePayrollDetailsExpensesLine");
                _LoadInvoker?.Invoke(_EmployeePayrollDetailsExpensesLine);
                return _EmployeePayrollDetailsExpensesLine;
            }

            // Unlike the other setters, this one has no equality check and raises no property
            // events. Only a NotifyingHashSet gets this entity's services injected; any other
            // ICollection is stored as it is.
            set
            {
                _EmployeePayrollDetailsExpensesLine = value;
                (value as NotifyingHashSet<PEmployeePayrollDetailsExpensesLine>)?.InjectEntityServices(this);
                ((IEntityServices)this).ForceDetectChanges();
            }
        }

        /// <summary>
        /// Sets the line's back-reference to this category, after announcing the change on this
        /// entity.
        /// </summary>
        private void attach_EmployeePayrollDetailsExpensesLine(PEmployeePayrollDetailsExpensesLine entity)
        {
            SendPropertyChanging();
            entity.ExpensesPayrollCategory = this;
        }

        /// <summary>
        /// Clears the line's back-reference after raising PropertyChanging on this category.
        /// </summary>
        private void detach_EmployeePayrollDetailsExpensesLine(PEmployeePayrollDetailsExpensesLine entity)
        {
            SendPropertyChanging();
            entity.ExpensesPayrollCategory = null;
        }
    }
}
