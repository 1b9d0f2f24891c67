/*
 * Holds the account, job, tax transaction, amounts and date for quote lines whose _Type is in
 * PSaleQuoteFinancialLine_TypeIds, and is the base of the freight, item and adjustment lines. Each
 * setter returns early on an unchanged value, runs any range check, calls SendPropertyChanging,
 * writes the field, calls SendPropertyChanged and then ForceDetectChanges. Navigation setters also
 * keep the matching id field and the SaleQuoteLine collections of the old and new related entity
 * in step. Navigation getters let the lazy loader fill the field before handing it to the load
 * invoker.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using Microsoft.EntityFrameworkCore.Infrastructure;
using VALNEVIK.Huxley.API;
using VALNEVIK.Huxley.Utilities.Context;

namespace VALNEVIK.Huxley.Presentation.Entities.EF
{
    [Serializable()]
    public class PSaleQuoteFinancialLine : PSaleQuoteLineBase
    {
        #region Members

        /// <summary>
        /// The constructors in this document set 4 here, 6 for freight, 8 for item and 10 for
        /// adjustment, all in this list; the header line's 2 is not in it.
        /// </summary>
        [NonSerialized]
        public static IEnumerable<int> PSaleQuoteFinancialLine_TypeIds = new List<int>(new int[] { 4, 5, 6, 7, 8, 9, 10, 11, 12 });

        private Nullable<System.Int32> _AccountId;
        private Nullable<System.Decimal> _Amount;
        private Nullable<System.Decimal> _AmountForeign;
        private Nullable<System.Int32> _JobId;
        private Nullable<System.Int32> _TaxTransactionId;
        private Nullable<System.DateTime> _Date;

        private PAccount _Account;
        private PJob _Job;
        private PTaxTransaction _TaxTransaction;

        #endregion Members

        #region Constructors

        public PSaleQuoteFinancialLine()
        {
            _Account = null;
            _Job = null;
            _TaxTransaction = null;
            // Derived constructors run after this one and overwrite 4 with their own value.
            _Type = 4;
        }

        /// <summary>
        /// EF Core can bind an ILazyLoader constructor parameter when it materialises an entity;
        /// chaining to this() first sets the null navigations and the type before the services are
        /// stored.
        /// </summary>
        public PSaleQuoteFinancialLine(ILazyLoader lazyLoader, ILoadInvoker loadInvoker)
            : this()
        {
            _LazyLoader = lazyLoader;
            _LoadInvoker = loadInvoker;
        }

        #endregion Constructors

        #region Properties

        [Mapped]
        [Column("AccountId")]
        public Nullable<System.Int32> AccountId
        {
            get { return _AccountId; }

            set
            {
                // Equal ids return early with no notifications. Setting only the id leaves
                // _Account as it is, so the two can refer to different accounts until Account is
                // set.
                if (_AccountId != value)
                {
                    SendPropertyChanging();
                    _AccountId = value;
                    SendPropertyChanged("AccountId");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        [Mapped]
        [Column("Amount")]
        public Nullable<System.Decimal> Amount
        {
            get { return _Amount; }

            set
            {
                // Nullable decimals compare by value, so replacing 1.0 with 1.00 is treated as no
                // change and the held scale stays.
                if (_Amount != value)
                {
                    if (value != null)
                    {
                        try
                        {
                            // ConvertToPrecScale to precision 19, scale 6 is only a range check;
                            // its result is discarded, so the field keeps the caller's value. A
                            // value needing more than 13 digits before the point, such as
                            // 12345678901234, throws; null skips the check.
                            System.Data.SqlTypes.SqlDecimal.ConvertToPrecScale(new System.Data.SqlTypes.SqlDecimal((System.Decimal)value), 19, 6);
                        }
                        catch (Exception ex)
                        {
                            // Any failure is rethrown as HuxleyDataException with
                            // Saving_DataOutsideAllowableRange before SendPropertyChanging, so a
                            // rejected value changes neither the field nor listeners.
                            throw new HuxleyDataException(ExceptionCodes.Saving_DataOutsideAllowableRange, ex);
                        }
                    }
                    SendPropertyChanging();
                    _Amount = value;
                    SendPropertyChanged("Amount");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        [Mapped]
        [Column("AmountForeign")]
        public Nullable<System.Decimal> AmountForeign
        {
            get { return _AmountForeign; }

            set
            {
                if (_AmountForeign != value)
                {
                    if (value != null)
                    {
                        try
                        {
                            // Checked on its own with the same 19,6 limit; nothing here relates it
                            // to Amount.
                            System.Data.SqlTypes.SqlDecimal.ConvertToPrecScale(new System.Data.SqlTypes.SqlDecimal((System.Decimal)value), 19, 6);
                        }
                        catch (Exception ex)
                        {
                            throw new HuxleyDataException(ExceptionCodes.Saving_DataOutsideAllowableRange, ex);
                        }
                    }
                    SendPropertyChanging();
                    _AmountForeign = value;
                    SendPropertyChanged("AmountForeign");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        [Mapped]
        [Column("JobId")]
        public Nullable<System.Int32> JobId
        {
            get { return _JobId; }

            set
            {
                if (_JobId != value)
                {
                    SendPropertyChanging();
                    _JobId = value;
                    SendPropertyChanged("JobId");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        [Mapped]
        [Column("TaxTransactionId")]
        public Nullable<System.Int32> TaxTransactionId
        {
            get { return _TaxTransactionId; }

            set
            {
                // Like AccountId, this changes only the id, not _TaxTransaction.
                if (_TaxTransactionId != value)
                {
                    SendPropertyChanging();
                    _TaxTransactionId = value;
                    SendPropertyChanged("TaxTransactionId");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        [Mapped]
        [Column("Date", TypeName = "datetime")]
        public Nullable<System.DateTime> Date
        {
            get { return _Date; }

            set
            {
                if (_Date != value)
                {
                    // Rejects values outside the SqlDateTime range used by the datetime column:
                    // default(DateTime) falls below SqlDateTime.MinValue and throws with the text
                    // "Invalid Date" and the value, while null passes and clears the date.
                    if (value != null && (value < (DateTime)System.Data.SqlTypes.SqlDateTime.MinValue || value > (DateTime)System.Data.SqlTypes.SqlDateTime.MaxValue))
                        throw new HuxleyDataException(ExceptionCodes.Saving_DataOutsideAllowableRange, "Invalid Date", new object[] { value });

                    SendPropertyChanging();
                    _Date = value;
                    SendPropertyChanged("Date");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        [Mapped]
        public PAccount Account
        {
            get
            {
                // EF Core's lazy loader loads the Account reference if it is not yet loaded; it
                // runs before the invoker so the invoker receives the loaded value. With neither
                // service set the getter just returns the field.
                if (_LazyLoader != null)
                    _LazyLoader.Load(this, "Account");
                if (_LoadInvoker != null)
                    _LoadInvoker.Invoke(_Account);
                return _Account;
            }

            set
            {
                // Reading the field rather than the property keeps this setter from triggering a
                // lazy load.
                PAccount oldAccount = _Account;
                if (oldAccount != value)
                {
                    SendPropertyChanging();
                    if (oldAccount != null)
                    {
                        // Clearing the field before Remove means that if Remove sets this property
                        // to null in turn, the setter finds null already held and returns instead
                        // of recursing.
                        _Account = null;
                        oldAccount.SaleQuoteLine.Remove(this);
                    }
                    // Set before Add for the same reason: a call back here with the new account
                    // finds it already held.
                    _Account = value;
                    if (value != null)
                    {
                        value.SaleQuoteLine.Add(this);
                        // The id comes from RealId and bypasses the AccountId setter, so only the
                        // Account change is announced.
                        _AccountId = ((IEntityServices)value).RealId;
                    }
                    else
                    {
                        // Clearing the navigation also clears AccountId.
                        _AccountId = null;
                    }
                    SendPropertyChanged("Account");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        [Mapped]
        public PJob Job
        {
            get
            {
                // Same load-then-invoke order as Account; the TaxTransaction getter below follows
                // it too.
                if (_LazyLoader != null)
                    _LazyLoader.Load(this, "Job");
                if (_LoadInvoker != null)
                    _LoadInvoker.Invoke(_Job);
                return _Job;
            }

            set
            {
                // Mirrors the Account setter for _Job, _JobId and the SaleQuoteLine collections of
                // the old and new job.
                PJob oldJob = _Job;
                if (oldJob != value)
                {
                    SendPropertyChanging();
                    if (oldJob != null)
                    {
                        _Job = null;
                        oldJob.SaleQuoteLine.Remove(this);
                    }
                    _Job = value;
                    if (value != null)
                    {
                        value.SaleQuoteLine.Add(this);
                        _JobId = ((IEntityServices)value).RealId;
                    }
                    else
                    {
                        _JobId = null;
                    }
                    SendPropertyChanged("Job");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        [Mapped]
        public PTaxTransaction TaxTransaction
        {
            get
            {
                if (_LazyLoader != null)
                    _LazyLoader.Load(this, "TaxTransaction");
                if (_LoadInvoker != null)
                    _LoadInvoker.Invoke(_TaxTransaction);
                return _TaxTransaction;
            }

            set
            {
                // Mirrors the Account setter for _TaxTransaction and _TaxTransactionId.
                PTaxTransaction oldTaxTransaction = _TaxTransaction;
                if (oldTaxTransaction != value)
                {
                    SendPropertyChanging();
                    if (oldTaxTransaction != null)
                    {
                        _TaxTransaction = null;
                        oldTaxTransaction.SaleQuoteLine.Remove(this);
                    }
                    _TaxTransaction = value;
                    if (value != null)
                    {
                        value.SaleQuoteLine.Add(this);
                        _TaxTransactionId = ((IEntityServices)value).RealId;
                    }
                    else
                    {
                        _TaxTransactionId = null;
                    }
                    SendPropertyChanged("TaxTransaction");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }
        #endregion Properties
    }
}
