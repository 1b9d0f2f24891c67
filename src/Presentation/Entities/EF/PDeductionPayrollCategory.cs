/*
 * Represents a deduction payroll category as a subtype of PPayrollCategory. It carries
 * calculation-basis and limit settings, two links to other payroll categories and two collections
 * of employee deduction lines. Decimal setters first check that the value fits a SQL decimal(19,6)
 * and wrap any failure in HuxleyDataException before touching state. Reference setters keep both
 * sides of a link in step. They leave the old parent's back collection, join the new parent's
 * collection and copy its RealId into the matching Id field. Each line collection is a
 * NotifyingHashSet given attach and detach callbacks that set or clear the line's
 * DeductionPayrollCategory.
 */
#pragma warning disable 1591
namespace VALNEVIK.Huxley.Presentation.Entities.EF
{
	using System;
    using System.Collections.Generic;
	using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    using VALNEVIK.Huxley.Utilities.Context;
    using VALNEVIK.Huxley.API;
    using Microsoft.EntityFrameworkCore.Infrastructure;

	[Serializable]
    public class PDeductionPayrollCategory : PPayrollCategory
    {
		/// <summary>
		/// Holds the same number the constructor stores in _Type, but the two are separate;
		/// changing this static field does not change _Type.
		/// </summary>
		[NonSerialized]
		public  static int PDeductionPayrollCategory_TypeId = 3;

		#region Constructors

        /// <summary>
        /// Starts with both category links empty. Each line collection receives this entity as its
        /// service source, plus the attach and detach callbacks defined at the end of the class.
        /// </summary>
        public PDeductionPayrollCategory() : base()
        {
			_CalculationBasisPayrollCategory = null;
			_LimitPayrollCategory = null;
			_EmployeePayrollDetailsDeductionLine = new NotifyingHashSet<PEmployeePayrollDetailsDeductionLine>(this as IEntityServices, attach_EmployeePayrollDetailsDeductionLine, detach_EmployeePayrollDetailsDeductionLine); 
			_EmployeePayrollDetailsUserDefinedDeductionLine = new NotifyingHashSet<PEmployeePayrollDetailsUserDefinedDeductionLine>(this as IEntityServices, attach_EmployeePayrollDetailsUserDefinedDeductionLine, detach_EmployeePayrollDetailsUserDefinedDeductionLine); 
			// Assigned after base() has run, so a new instance carries 3 regardless of what the
			// base constructor set.
			_Type = 3;
        }

        /// <summary>
        /// Runs the parameterless constructor first so the collections and _Type exist, then stores
        /// the loader and invoker only.
        /// </summary>
        public PDeductionPayrollCategory(ILazyLoader lazyLoader, ILoadInvoker loadInvoker ) : this()
        {
            _LazyLoader = lazyLoader;
            _LoadInvoker = loadInvoker;
        }
		#endregion 

		#region Events
		#endregion

		#region Value Properties
		#endregion

		#region Value Properties
        private int _CalculationBasis;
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
					(this as IEntityServices).ForceDetectChanges();
				}
			}
		}

        private decimal _CalculationBasisPercentage;
        [Mapped]
        [Column("CalculationBasisPercentage")]
		public decimal CalculationBasisPercentage
		{
			get { return _CalculationBasisPercentage; }
			set
			{
				if (_CalculationBasisPercentage != value)
				{
					try
					{
						// The converted result is discarded; the conversion only tests that the
						// value fits 19 digits with 6 after the point. The original decimal, not a
						// rounded copy, is what gets stored. With 13 digits left for the integer
						// part, 12345678901234.5 (14 integer digits) cannot convert. The exception
						// is rewrapped as HuxleyDataException before any event fires.
						System.Data.SqlTypes.SqlDecimal test = System.Data.SqlTypes.SqlDecimal.ConvertToPrecScale(new System.Data.SqlTypes.SqlDecimal(value), 19, 6);
					}
					catch (Exception ex)
					{
						throw new HuxleyDataException(ExceptionCodes.InvalidData, ex);
					}
					
					SendPropertyChanging();
					_CalculationBasisPercentage = value;
					SendPropertyChanged("CalculationBasisPercentage");
					(this as IEntityServices).ForceDetectChanges();
				}
			}
		}

        private decimal _CalculationBasisAmount;
        [Mapped]
        [Column("CalculationBasisAmount")]
		public decimal CalculationBasisAmount
		{
			get { return _CalculationBasisAmount; }
			set
			{
				if (_CalculationBasisAmount != value)
				{
					try
					{
						// Same decimal(19,6) test as CalculationBasisPercentage; a rejected value
						// leaves the field and its events untouched.
						System.Data.SqlTypes.SqlDecimal test = System.Data.SqlTypes.SqlDecimal.ConvertToPrecScale(new System.Data.SqlTypes.SqlDecimal(value), 19, 6);
					}
					catch (Exception ex)
					{
						throw new HuxleyDataException(ExceptionCodes.InvalidData, ex);
					}
					
					SendPropertyChanging();
					_CalculationBasisAmount = value;
					SendPropertyChanged("CalculationBasisAmount");
					(this as IEntityServices).ForceDetectChanges();
				}
			}
		}

        private int _CalculationBasisPeriod;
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
					(this as IEntityServices).ForceDetectChanges();
				}
			}
		}

        private int _LimitType;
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
					(this as IEntityServices).ForceDetectChanges();
				}
			}
		}

        private decimal _LimitPercentage;
        [Mapped]
        [Column("LimitPercentage")]
		public decimal LimitPercentage
		{
			get { return _LimitPercentage; }
			set
			{
				if (_LimitPercentage != value)
				{
					try
					{
						// Same fit test; on failure the exception is wrapped and the old
						// percentage stays in place.
						System.Data.SqlTypes.SqlDecimal test = System.Data.SqlTypes.SqlDecimal.ConvertToPrecScale(new System.Data.SqlTypes.SqlDecimal(value), 19, 6);
					}
					catch (Exception ex)
					{
						throw new HuxleyDataException(ExceptionCodes.InvalidData, ex);
					}
					
					SendPropertyChanging();
					_LimitPercentage = value;
					SendPropertyChanged("LimitPercentage");
					(this as IEntityServices).ForceDetectChanges();
				}
			}
		}

        private decimal _LimitAmount;
        [Mapped]
        [Column("LimitAmount")]
		public decimal LimitAmount
		{
			get { return _LimitAmount; }
			set
			{
				if (_LimitAmount != value)
				{
					try
					{
						// Same fit test; a rejected amount never reaches the field.
						System.Data.SqlTypes.SqlDecimal test = System.Data.SqlTypes.SqlDecimal.ConvertToPrecScale(new System.Data.SqlTypes.SqlDecimal(value), 19, 6);
					}
					catch (Exception ex)
					{
						throw new HuxleyDataException(ExceptionCodes.InvalidData, ex);
					}
					
					SendPropertyChanging();
					_LimitAmount = value;
					SendPropertyChanged("LimitAmount");
					(this as IEntityServices).ForceDetectChanges();
				}
			}
		}

        private int _LimitBasisPeriod;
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
					(this as IEntityServices).ForceDetectChanges();
				}
			}
		}

        /// <summary>
        /// Written by the CalculationBasisPayrollCategory setter from the parent's RealId. Setting
        /// it directly changes only this field and leaves the navigation reference as it is.
        /// </summary>
        private int _CalculationBasisPayrollCategoryId;
        [Mapped]
        [Column("CalculationBasisPayrollCategoryId")]
		public int CalculationBasisPayrollCategoryId
		{
			get { return _CalculationBasisPayrollCategoryId; }
			set
			{
				if (_CalculationBasisPayrollCategoryId != value)
				{
					SendPropertyChanging();
					_CalculationBasisPayrollCategoryId = value;
					SendPropertyChanged("CalculationBasisPayrollCategoryId");
					(this as IEntityServices).ForceDetectChanges();
				}
			}
		}

        /// <summary>
        /// The CalculationBasisPayrollCategory setter copies only the Id; this type value is set on
        /// its own.
        /// </summary>
        private int _CalculationBasisPayrollCategoryType;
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
					(this as IEntityServices).ForceDetectChanges();
				}
			}
		}

        private int _LimitPayrollCategoryId;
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
					(this as IEntityServices).ForceDetectChanges();
				}
			}
		}

        private int _LimitPayrollCategoryType;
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
					(this as IEntityServices).ForceDetectChanges();
				}
			}
		}

		#endregion
        #region Navigation Properties
        private PPayrollCategoryBase _CalculationBasisPayrollCategory;
        [Mapped]
		public PPayrollCategoryBase CalculationBasisPayrollCategory
		{
			get
			{
				// The lazy loader may fill the field on access. The invoker then receives whatever
				// the field holds, which can still be null.
				if (_LazyLoader != null) { _LazyLoader.Load(this, "CalculationBasisPayrollCategory"); }
                _LoadInvoker?.Invoke(_CalculationBasisPayrollCategory);
                return _CalculationBasisPayrollCategory;
            }
			set
			{
                // The old parent is cached because the field is overwritten before the setter
                // detaches from that parent.
                var p = _CalculationBasisPayrollCategory;
				if (p != value)
				{
					SendPropertyChanging();
					if (p != null)
					{
						// The field is cleared before Remove. If the parent's collection calls
						// back into this setter with null, the equality test finds nothing to
						// change, so the call stops instead of recursing.
						_CalculationBasisPayrollCategory = null;
						p.DeductionPayrollCategoryCalculation.Remove(this);
					}

					_CalculationBasisPayrollCategory = value;
					
					if (value != null)
					{
						// The field already holds value, so a callback that assigns this same
						// parent finds it equal and returns at once.
						value.DeductionPayrollCategoryCalculation.Add(this);
						// The foreign key takes the parent's RealId at this moment; a parent whose
						// key is still 0 gives an Id of 0.
						_CalculationBasisPayrollCategoryId = (value as IEntityServices).RealId;
					}
					else
					{
						// Unlinking resets the Id to 0 by writing the field directly, so no
						// CalculationBasisPayrollCategoryId events are raised.
						_CalculationBasisPayrollCategoryId = default(int);
					}
					
					SendPropertyChanged("CalculationBasisPayrollCategory");
					(this as IEntityServices).ForceDetectChanges();
				}
			}
		}

        private PPayrollCategoryBase _LimitPayrollCategory;
        [Mapped]
		public PPayrollCategoryBase LimitPayrollCategory
		{
			get
			{
				if (_LazyLoader != null) { _LazyLoader.Load(this, "LimitPayrollCategory"); }
                _LoadInvoker?.Invoke(_LimitPayrollCategory);
                return _LimitPayrollCategory;
            }
			set
			{
                // Same two-sided fixup as CalculationBasisPayrollCategory, using the parent's
                // DeductionPayrollCategoryLimit collection and LimitPayrollCategoryId.
                var p = _LimitPayrollCategory;
				if (p != value)
				{
					SendPropertyChanging();
					if (p != null)
					{
						_LimitPayrollCategory = null;
						p.DeductionPayrollCategoryLimit.Remove(this);
					}

					_LimitPayrollCategory = value;
					
					if (value != null)
					{
						value.DeductionPayrollCategoryLimit.Add(this);
						_LimitPayrollCategoryId = (value as IEntityServices).RealId;
					}
					else
					{
						_LimitPayrollCategoryId = default(int);
					}
					
					SendPropertyChanged("LimitPayrollCategory");
					(this as IEntityServices).ForceDetectChanges();
				}
			}
		}

        /// <summary>
        /// Created in the constructor, so a new instance has an empty set here unless a setter
        /// later assigns null.
        /// </summary>
        private ICollection<PEmployeePayrollDetailsDeductionLine> _EmployeePayrollDetailsDeductionLine;
        [Mapped]
		public ICollection<PEmployeePayrollDetailsDeductionLine> EmployeePayrollDetailsDeductionLine
		{
			get
			{
				if (_LazyLoader != null) { _LazyLoader.Load(this, "EmployeePayrollDetailsDeductionLine"); }
                _LoadInvoker?.Invoke(_EmployeePayrollDetailsDeductionLine);
                return _EmployeePayrollDetailsDeductionLine;
            }
			set
			{
                // Has no equality test, so every assignment raises PropertyChanging and change
                // detection, even for the same collection.
                SendPropertyChanging();
                // Only a NotifyingHashSet receives this entity's services; any other ICollection
                // is stored without them.
                _EmployeePayrollDetailsDeductionLine = value;
				(value as NotifyingHashSet<PEmployeePayrollDetailsDeductionLine>)?.InjectEntityServices(this as IEntityServices);
				(this as IEntityServices).ForceDetectChanges();
            }
		}

        private ICollection<PEmployeePayrollDetailsUserDefinedDeductionLine> _EmployeePayrollDetailsUserDefinedDeductionLine;
        [Mapped]
		public ICollection<PEmployeePayrollDetailsUserDefinedDeductionLine> EmployeePayrollDetailsUserDefinedDeductionLine
		{
			get
			{
				if (_LazyLoader != null) { _LazyLoader.Load(this, "EmployeePayrollDetailsUserDefinedDeductionLine"); }
                _LoadInvoker?.Invoke(_EmployeePayrollDetailsUserDefinedDeductionLine);
                return _EmployeePayrollDetailsUserDefinedDeductionLine;
            }
			set
			{
                // Same behaviour as EmployeePayrollDetailsDeductionLine: no equality test, and
                // services are injected only into a NotifyingHashSet.
                SendPropertyChanging();
                _EmployeePayrollDetailsUserDefinedDeductionLine = value;
				(value as NotifyingHashSet<PEmployeePayrollDetailsUserDefinedDeductionLine>)?.InjectEntityServices(this as IEntityServices);
				(this as IEntityServices).ForceDetectChanges();
            }
		}
		#endregion
		#region Foreign Keys
		#endregion
		#region Association Fixup
		/// <summary>
		/// Passed to the collection as its attach callback; it points the line's
		/// DeductionPayrollCategory at this entity so the line's side of the link matches the set.
		/// </summary>
		private void attach_EmployeePayrollDetailsDeductionLine(PEmployeePayrollDetailsDeductionLine entity)
		{
			SendPropertyChanging();
			entity.DeductionPayrollCategory = this;
		}
		
		/// <summary>
		/// Detach counterpart: clears the line's reference after raising this entity's
		/// PropertyChanging.
		/// </summary>
		private void detach_EmployeePayrollDetailsDeductionLine(PEmployeePayrollDetailsDeductionLine entity)
		{
		    SendPropertyChanging();
			entity.DeductionPayrollCategory = null;
		}
		
		/// <summary>
		/// Same attach wiring for user-defined deduction lines, setting their
		/// DeductionPayrollCategory to this entity.
		/// </summary>
		private void attach_EmployeePayrollDetailsUserDefinedDeductionLine(PEmployeePayrollDetailsUserDefinedDeductionLine entity)
		{
			SendPropertyChanging();
			entity.DeductionPayrollCategory = this;
		}
		
		/// <summary>
		/// Clears a user-defined line's reference when the collection detaches it.
		/// </summary>
		private void detach_EmployeePayrollDetailsUserDefinedDeductionLine(PEmployeePayrollDetailsUserDefinedDeductionLine entity)
		{
		    SendPropertyChanging();
			entity.DeductionPayrollCategory = null;
		}
		#endregion
    }
}
#pragma warning restore 1591
