/*
 * An Entity Framework Core entity that extends a payroll category with superannuation settings: a
 * calculation basis with percentage, amount and period, a limit with its own type, percentage,
 * amount and period, a threshold, an exclusion, and links to two other payroll categories. Each
 * mapped setter compares with the stored value and returns if nothing changed. Otherwise, for
 * decimals it first checks that the value fits SQL precision 19, scale 6. It then raises
 * SendPropertyChanging, stores the value, raises SendPropertyChanged and calls ForceDetectChanges
 * through IEntityServices. The two category links are read through an optional lazy loader and
 * load invoker, and their setters keep the matching id field in step.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.SqlTypes;
using VALNEVIK.Huxley.API;
using VALNEVIK.Huxley.Utilities.Context;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;

namespace VALNEVIK.Huxley.Presentation.Entities.EF {
    /// <summary>
    /// Inherits change notification, _Type, _LazyLoader and _LoadInvoker from PPayrollCategory;
    /// this class only adds columns and the two category links.
    /// </summary>
    [Serializable]
    public class PSuperannuationPayrollCategory : PPayrollCategory {
        private bool _PrintOnPayAdvice;
        /// <summary>
        /// The int fields here hold codes and ids exactly as stored in their columns; no range is
        /// enforced on them.
        /// </summary>
        private int _CalculationBasis;
        private decimal _CalculationBasisPercentage;
        private decimal _CalculationBasisAmount;
        private int _CalculationBasisPeriod;
        private int _LimitType;
        private decimal _LimitPercentage;
        private decimal _LimitAmount;
        private int _LimitBasisPeriod;
        /// <summary>
        /// Each linked category is described by an id and a type; the navigation setters below
        /// update the id field but leave the type field as it was.
        /// </summary>
        private int _CalculationBasisPayrollCategoryId;
        private int _CalculationBasisPayrollCategoryType;
        private int _LimitPayrollCategoryId;
        private int _LimitPayrollCategoryType;
        private decimal _Threshold;
        private decimal _Exclusion;

        /// <summary>
        /// These hold the linked category objects and stay null until assigned or loaded.
        /// </summary>
        private PPayrollCategoryBase _CalculationBasisPayrollCategory;
        private PPayrollCategoryBase _LimitPayrollCategory;

        public PSuperannuationPayrollCategory() : base() {
            _CalculationBasisPayrollCategory = null;
            _LimitPayrollCategory = null;
            // Fixes the type code to 14, which appears in the id list at the end of the class.
            _Type = 14;
        }

        /// <summary>
        /// Chains to the parameterless constructor first, so _Type and the null links are set
        /// before the loaders are stored; EF Core can pass an ILazyLoader through a constructor
        /// parameter like this one.
        /// </summary>
        public PSuperannuationPayrollCategory(ILazyLoader lazyLoader, ILoadInvoker loadInvoker) : this() {
            _LazyLoader = lazyLoader;
            _LoadInvoker = loadInvoker;
        }

        [Mapped]
        [Column(nameof(PrintOnPayAdvice))]
        public bool PrintOnPayAdvice {
            get { return _PrintOnPayAdvice; }
            set {
                // Assigning the current value does nothing, so setting true twice raises the
                // change events only once.
                if (_PrintOnPayAdvice != value) {
                    SendPropertyChanging();
                    _PrintOnPayAdvice = value;
                    SendPropertyChanged(nameof(PrintOnPayAdvice));
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        [Mapped]
        [Column(nameof(CalculationBasis))]
        public int CalculationBasis {
            get { return _CalculationBasis; }
            set {
                if (_CalculationBasis != value) {
                    SendPropertyChanging();
                    _CalculationBasis = value;
                    SendPropertyChanged(nameof(CalculationBasis));
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        [Mapped]
        [Column(nameof(CalculationBasisPercentage))]
        public decimal CalculationBasisPercentage {
            get { return _CalculationBasisPercentage; }
            set {
                if (_CalculationBasisPercentage != value) {
                    try {
                        // The converted result is discarded, so the call serves only as a check.
                        // With precision 19 and scale 6, at most 13 digits fit before the point,
                        // so a value such as 10,000,000,000,000 (14 digits) is rejected.
                        SqlDecimal.ConvertToPrecScale(new SqlDecimal(value), 19, 6);
                    }
                    catch (Exception ex) {
                        // The conversion failure is wrapped as a data error with
                        // INVALID_DECIMAL_VALUE. Because this happens before SendPropertyChanging,
                        // a rejected value leaves the field unchanged and raises no events.
                        throw new HuxleyDataException(ExceptionCodes.INVALID_DECIMAL_VALUE, ex);
                    }

                    SendPropertyChanging();
                    _CalculationBasisPercentage = value;
                    SendPropertyChanged(nameof(CalculationBasisPercentage));
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        [Mapped]
        [Column(nameof(CalculationBasisAmount))]
        public decimal CalculationBasisAmount {
            get { return _CalculationBasisAmount; }
            set {
                if (_CalculationBasisAmount != value) {
                    try {
                        // The same precision 19, scale 6 check as the percentage, so an
                        // out-of-range amount throws before any state changes.
                        SqlDecimal.ConvertToPrecScale(new SqlDecimal(value), 19, 6);
                    }
                    catch (Exception ex) {
                        throw new HuxleyDataException(ExceptionCodes.INVALID_DECIMAL_VALUE, ex);
                    }

                    SendPropertyChanging();
                    _CalculationBasisAmount = value;
                    SendPropertyChanged(nameof(CalculationBasisAmount));
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        [Mapped]
        [Column(nameof(CalculationBasisPeriod))]
        public int CalculationBasisPeriod {
            get { return _CalculationBasisPeriod; }
            set {
                if (_CalculationBasisPeriod != value) {
                    SendPropertyChanging();
                    _CalculationBasisPeriod = value;
                    SendPropertyChanged(nameof(CalculationBasisPeriod));
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        [Mapped]
        [Column(nameof(LimitType))]
        public int LimitType {
            get { return _LimitType; }
            set {
                if (_LimitType != value) {
                    SendPropertyChanging();
                    _LimitType = value;
                    SendPropertyChanged(nameof(LimitType));
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        [Mapped]
        [Column(nameof(LimitPercentage))]
        public decimal LimitPercentage {
            get { return _LimitPercentage; }
            set {
                if (_LimitPercentage != value) {
                    try {
                        // The limit percentage goes through the same check and wrapping as the
                        // other decimals.
                        SqlDecimal.ConvertToPrecScale(new SqlDecimal(value), 19, 6);
                    }
                    catch (Exception ex) {
                        throw new HuxleyDataException(ExceptionCodes.INVALID_DECIMAL_VALUE, ex);
                    }
                    SendPropertyChanging();
                    _LimitPercentage = value;
                    SendPropertyChanged(nameof(LimitPercentage));
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        [Mapped]
        [Column(nameof(LimitAmount))]
        public decimal LimitAmount {
            get { return _LimitAmount; }
            set {
                if (_LimitAmount != value) {
                    try {
                        // The limit amount is held to the same 13-digit integer part as the other
                        // decimals.
                        SqlDecimal.ConvertToPrecScale(new SqlDecimal(value), 19, 6);
                    }
                    catch (Exception ex) {
                        throw new HuxleyDataException(ExceptionCodes.INVALID_DECIMAL_VALUE, ex);
                    }
                    SendPropertyChanging();
                    _LimitAmount = value;
                    SendPropertyChanged(nameof(LimitAmount));
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        [Mapped]
        [Column(nameof(LimitBasisPeriod))]
        public int LimitBasisPeriod {
            get { return _LimitBasisPeriod; }
            set {
                // Like the other int setters, this has no range check; any int is stored and
                // reported.
                if (_LimitBasisPeriod != value) {
                    SendPropertyChanging();
                    _LimitBasisPeriod = value;
                    SendPropertyChanged(nameof(LimitBasisPeriod));
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        [Mapped]
        [Column(nameof(CalculationBasisPayrollCategoryId))]
        public int CalculationBasisPayrollCategoryId {
            get { return _CalculationBasisPayrollCategoryId; }
            set {
                // Setting the id directly does not change or clear
                // _CalculationBasisPayrollCategory. The id and a loaded object can therefore
                // disagree until the link is reloaded or reassigned.
                if (_CalculationBasisPayrollCategoryId != value) {
                    SendPropertyChanging();
                    _CalculationBasisPayrollCategoryId = value;
                    SendPropertyChanged(nameof(CalculationBasisPayrollCategoryId));
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        [Mapped]
        [Column(nameof(CalculationBasisPayrollCategoryType))]
        public int CalculationBasisPayrollCategoryType {
            get { return _CalculationBasisPayrollCategoryType; }
            set {
                if (_CalculationBasisPayrollCategoryType != value) {
                    SendPropertyChanging();
                    _CalculationBasisPayrollCategoryType = value;
                    SendPropertyChanged(nameof(CalculationBasisPayrollCategoryType));
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        [Mapped]
        [Column(nameof(LimitPayrollCategoryId))]
        public int LimitPayrollCategoryId {
            get { return _LimitPayrollCategoryId; }
            set {
                // As with the calculation basis id, changing this id leaves any loaded
                // _LimitPayrollCategory in place.
                if (_LimitPayrollCategoryId != value) {
                    SendPropertyChanging();
                    _LimitPayrollCategoryId = value;
                    SendPropertyChanged(nameof(LimitPayrollCategoryId));
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        [Mapped]
        [Column(nameof(LimitPayrollCategoryType))]
        public int LimitPayrollCategoryType {
            get { return _LimitPayrollCategoryType; }
            set {
                if (_LimitPayrollCategoryType != value) {
                    SendPropertyChanging();
                    _LimitPayrollCategoryType = value;
                    SendPropertyChanged(nameof(LimitPayrollCategoryType));
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        [Mapped]
        [Column(nameof(Threshold))]
        public decimal Threshold {
            get { return _Threshold; }
            set {
                if (_Threshold != value) {
                    try {
                        // The threshold has the same decimal check, so a failed conversion stops
                        // the assignment before notification.
                        SqlDecimal.ConvertToPrecScale(new SqlDecimal(value), 19, 6);
                    }
                    catch (Exception ex) {
                        throw new HuxleyDataException(ExceptionCodes.INVALID_DECIMAL_VALUE, ex);
                    }
                    SendPropertyChanging();
                    _Threshold = value;
                    SendPropertyChanged(nameof(Threshold));
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        [Mapped]
        [Column(nameof(Exclusion))]
        public decimal Exclusion {
            get { return _Exclusion; }
            set {
                if (_Exclusion != value) {
                    try {
                        // The exclusion is checked the same way as every other decimal property
                        // here.
                        SqlDecimal.ConvertToPrecScale(new SqlDecimal(value), 19, 6);
                    }
                    catch (Exception ex) {
                        throw new HuxleyDataException(ExceptionCodes.INVALID_DECIMAL_VALUE, ex);
                    }
                    SendPropertyChanging();
                    _Exclusion = value;
                    SendPropertyChanged(nameof(Exclusion));
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        [Mapped]
        public PPayrollCategoryBase CalculationBasisPayrollCategory {
            get {
                // The loader is asked to fill the link by property name, and then the current
                // field value is handed to the load invoker. Both calls are skipped when their
                // service is null, for example on an entity built with the parameterless
                // constructor, so the getter then just returns the field.
                _LazyLoader?.Load(this, nameof(CalculationBasisPayrollCategory));
                _LoadInvoker?.Invoke(_CalculationBasisPayrollCategory);
                return _CalculationBasisPayrollCategory;
            }
            set {
                // The comparison is by reference as far as the shown code goes, so assigning the
                // same object again raises no events and leaves the id alone.
                if (_CalculationBasisPayrollCategory != value) {
                    SendPropertyChanging();
                    _CalculationBasisPayrollCategory = value;
                    SendPropertyChanged(nameof(CalculationBasisPayrollCategory));
                    // The id is copied from the new category's RealId straight into the field, not
                    // through the id property. As a result, no separate change events are raised
                    // for the id. Clearing the link (null) sets the id to 0.
                    if (value != null) {
                        _CalculationBasisPayrollCategoryId = ((IEntityServices)value).RealId;
                    } else {
                        _CalculationBasisPayrollCategoryId = 0;
                    }
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        [Mapped]
        public PPayrollCategoryBase LimitPayrollCategory {
            get {
                // Same loading order as the calculation basis link: load by name, then invoke on
                // the current value, then return it.
                _LazyLoader?.Load(this, nameof(LimitPayrollCategory));
                _LoadInvoker?.Invoke(_LimitPayrollCategory);
                return _LimitPayrollCategory;
            }
            set {
                if (_LimitPayrollCategory != value) {
                    SendPropertyChanging();
                    _LimitPayrollCategory = value;
                    SendPropertyChanged(nameof(LimitPayrollCategory));
                    // Keeps _LimitPayrollCategoryId matched to the assigned category's RealId, or
                    // 0 when the link is cleared; _LimitPayrollCategoryType is not touched.
                    if (value != null) {
                        _LimitPayrollCategoryId = ((IEntityServices)value).RealId;
                    } else {
                        _LimitPayrollCategoryId = 0;
                    }
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        /// <summary>
        /// A shared static list of five type codes; it includes 14, the value the constructor
        /// assigns to _Type.
        /// </summary>
        [NonSerialized] public static IEnumerable<int> PSuperannuationPayrollCategory_TypeIds = new List<int>() {
            8,
            9,
            10,
            14,
            15
        };
    }
}
