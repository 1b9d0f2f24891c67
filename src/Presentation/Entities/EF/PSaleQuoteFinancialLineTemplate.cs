/*
 * Stores account, job, tax code, two amounts and a date for line templates whose _Type is in
 * PSaleQuoteFinancialLineTemplate_TypeIds, and is the base of the freight template. Setters share
 * one sequence: early return on equal values, optional range check, SendPropertyChanging, field
 * write, SendPropertyChanged and ForceDetectChanges. The three navigations register this template
 * in the SaleQuoteLineTemplate collection of the related PAccount, PJob or PTaxCode and copy that
 * entity's RealId into the id field.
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
    public class PSaleQuoteFinancialLineTemplate : PSaleQuoteLineTemplateBase
    {
        #region Members

        [NonSerialized]
        public static IEnumerable<int> PSaleQuoteFinancialLineTemplate_TypeIds = new List<int>(new int[] { 4, 5, 6, 7, 8, 9, 10 });

        private Nullable<System.Int32> _AccountId;
        /// <summary>
        /// Unlike the line, both amounts are plain decimals: they start at 0 and cannot be null, so
        /// their setters always run the range check.
        /// </summary>
        private Decimal _Amount;
        private Decimal _AmountForeign;
        private Nullable<System.Int32> _JobId;
        private Nullable<System.Int32> _TaxCodeId;
        private Nullable<System.DateTime> _Date;

        private PAccount _Account;
        private PJob _Job;
        private PTaxCode _TaxCode;

        #endregion Members

        #region Constructors

        public PSaleQuoteFinancialLineTemplate()
        {
            _Account = null;
            _Job = null;
            _TaxCode = null;
            // Base value, replaced by the freight template constructor, which runs after this one.
            _Type = 4;
        }

        /// <summary>
        /// Chaining to this() keeps the cleared navigations and type value, then stores the two
        /// load services the navigation getters use.
        /// </summary>
        public PSaleQuoteFinancialLineTemplate(ILazyLoader lazyLoader, ILoadInvoker loadInvoker)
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
                // An id set here is not reflected in _Account; only the Account setter keeps both
                // in step.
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
        public Decimal Amount
        {
            get { return _Amount; }

            set
            {
                // Decimal equality ignores trailing zeros, so setting 2.50 over 2.5 returns here
                // and the field keeps 2.5.
                if (_Amount != value)
                {
                    try
                    {
                        // The 19,6 conversion result is thrown away; it only proves the value fits
                        // 13 integer digits and 6 decimals. For example 1234567890123.5 passes,
                        // while 99999999999999 throws and is rethrown as HuxleyDataException
                        // before any notification.
                        System.Data.SqlTypes.SqlDecimal.ConvertToPrecScale(new System.Data.SqlTypes.SqlDecimal((System.Decimal)value), 19, 6);
                    }
                    catch (Exception ex)
                    {
                        throw new HuxleyDataException(ExceptionCodes.Saving_DataOutsideAllowableRange, ex);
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
        public Decimal AmountForeign
        {
            get { return _AmountForeign; }

            set
            {
                if (_AmountForeign != value)
                {
                    try
                    {
                        // AmountForeign gets the identical check, independent of Amount.
                        System.Data.SqlTypes.SqlDecimal.ConvertToPrecScale(new System.Data.SqlTypes.SqlDecimal((System.Decimal)value), 19, 6);
                    }
                    catch (Exception ex)
                    {
                        throw new HuxleyDataException(ExceptionCodes.Saving_DataOutsideAllowableRange, ex);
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
        [Column("TaxCodeId")]
        public Nullable<System.Int32> TaxCodeId
        {
            get { return _TaxCodeId; }

            set
            {
                // Changes only the id; _TaxCode stays as it was.
                if (_TaxCodeId != value)
                {
                    SendPropertyChanging();
                    _TaxCodeId = value;
                    SendPropertyChanged("TaxCodeId");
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
                    // Null clears the date without a check; a non-null value outside
                    // SqlDateTime.MinValue..MaxValue, such as default(DateTime), throws before the
                    // field or listeners change.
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
                // Each read calls the lazy loader for Account when one is set, then passes the
                // field to the load invoker, so the invoker gets the value after any load.
                if (_LazyLoader != null)
                    _LazyLoader.Load(this, "Account");
                if (_LoadInvoker != null)
                    _LoadInvoker.Invoke(_Account);
                return _Account;
            }

            set
            {
                // Reads the field, not the property, so a set never starts a lazy load.
                PAccount oldAccount = _Account;
                if (oldAccount != value)
                {
                    SendPropertyChanging();
                    if (oldAccount != null)
                    {
                        // Nulling the field before removing from the old account's
                        // SaleQuoteLineTemplate means a call back into this setter with null finds
                        // nothing to change.
                        _Account = null;
                        oldAccount.SaleQuoteLineTemplate.Remove(this);
                    }
                    // Likewise set before Add, so a call back with the new account is a no-op.
                    _Account = value;
                    if (value != null)
                    {
                        value.SaleQuoteLineTemplate.Add(this);
                        // The id is written to the field directly, so no AccountId change is
                        // announced, only Account.
                        _AccountId = ((IEntityServices)value).RealId;
                    }
                    else
                    {
                        // A null account leaves the id null too.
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
                // The Job and TaxCode getters repeat the Account load order.
                if (_LazyLoader != null)
                    _LazyLoader.Load(this, "Job");
                if (_LoadInvoker != null)
                    _LoadInvoker.Invoke(_Job);
                return _Job;
            }

            set
            {
                // Same sequence as Account, keeping _Job, _JobId and the old and new job's
                // template collections aligned.
                PJob oldJob = _Job;
                if (oldJob != value)
                {
                    SendPropertyChanging();
                    if (oldJob != null)
                    {
                        _Job = null;
                        oldJob.SaleQuoteLineTemplate.Remove(this);
                    }
                    _Job = value;
                    if (value != null)
                    {
                        value.SaleQuoteLineTemplate.Add(this);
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
        public PTaxCode TaxCode
        {
            get
            {
                if (_LazyLoader != null)
                    _LazyLoader.Load(this, "TaxCode");
                if (_LoadInvoker != null)
                    _LoadInvoker.Invoke(_TaxCode);
                return _TaxCode;
            }

            set
            {
                // Same sequence for the tax code; the id field kept in step here is _TaxCodeId,
                // where the line keeps a transaction id instead.
                PTaxCode oldTaxCode = _TaxCode;
                if (oldTaxCode != value)
                {
                    SendPropertyChanging();
                    if (oldTaxCode != null)
                    {
                        _TaxCode = null;
                        oldTaxCode.SaleQuoteLineTemplate.Remove(this);
                    }
                    _TaxCode = value;
                    if (value != null)
                    {
                        value.SaleQuoteLineTemplate.Add(this);
                        _TaxCodeId = ((IEntityServices)value).RealId;
                    }
                    else
                    {
                        _TaxCodeId = null;
                    }
                    SendPropertyChanged("TaxCode");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }
        #endregion Properties
    }
}
