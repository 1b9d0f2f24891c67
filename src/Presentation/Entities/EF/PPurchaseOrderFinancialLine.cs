/*
 * Purchase-order line that carries money amounts, a date and optional links to an account, a job
 * and a tax transaction, and serves as the base class of the freight and item lines. Every setter
 * follows one sequence: stop if the value equals the stored one, validate, raise PropertyChanging,
 * store, raise PropertyChanged, then force change detection through IEntityServices. Navigation
 * setters keep both sides of each link in step. They add this line to, or remove it from, the
 * related entity's PurchaseOrderLine collection and copy that entity's RealId into the matching
 * foreign-key field. Navigation getters first ask the injected loaders, when present, to fill the
 * field.
 */
namespace VALNEVIK.Huxley.Presentation.Entities.EF
{
    using System;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    using System.Data.SqlTypes;
    using System.Collections;
    using System.Collections.Generic;
    using VALNEVIK.Huxley.Utilities.Context;
    using Microsoft.EntityFrameworkCore;
    using Microsoft.EntityFrameworkCore.Infrastructure;
    using System.Runtime.CompilerServices;

    [Serializable]
    public class PPurchaseOrderFinancialLine : PPurchaseOrderLineBase
    {
        #region Field Declarations

        /// <summary>
        /// Foreign-key fields are written both by their own setters and by the navigation setters.
        /// Writing one through its id property leaves the navigation field unchanged, so an id and
        /// its navigation can name different rows.
        /// </summary>
        private int? _AccountId;
        private decimal _Amount;
        private decimal _AmountForeign;
        private int? _JobId;
        private int? _TaxTransactionId;
        private DateTime? _Date;

        private PAccount _Account;
        private PJob _Job;
        private PTaxTransaction _TaxTransaction;

        /// <summary>
        /// Holds 4 through 11. That includes this class's own code 4 and the codes 6 and 7 set by
        /// the freight and item subclasses. The list is static and shared by every instance.
        /// </summary>
        [NonSerialized]
        public static IEnumerable<int> PPurchaseOrderFinancialLine_TypeIds = new List<int>{4,5,6,7,8,9,10,11};

        #endregion

        #region Constructors
        public PPurchaseOrderFinancialLine() : base()
        {
            _Account = null;
            _Job = null;
            _TaxTransaction = null;
            // Default type code for a plain financial line; subclass constructors run after this
            // one and overwrite it.
            _Type = 4;
        }

        /// <summary>
        /// Chains to the parameterless constructor so the type code and null navigations are set
        /// before the loaders are stored; without loaders, navigation getters return the field as
        /// it stands.
        /// </summary>
        public PPurchaseOrderFinancialLine(ILazyLoader lazyLoader, ILoadInvoker loadInvoker) : this()
        {
            this._LazyLoader = lazyLoader;
            this._LoadInvoker = loadInvoker;
        }
        #endregion

        [Column("AccountId")]
        [Mapped]
        public int? AccountId
        {
            get
            {
                return this._AccountId;
            }
            set
            {
                int? oldValue = this._AccountId;
                // Nullable comparison treats null and null as equal, so reassigning null raises no
                // notifications.
                if (oldValue != value)
                {
                    this.SendPropertyChanging();
                    this._AccountId = value;
                    SendPropertyChanged("AccountId");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }
        
        [Column("Amount")]
        [Mapped]
        public decimal Amount
        {
            get
            {
                return this._Amount;
            }
            set
            {
                if (this._Amount != value)
                {
                    try
                    {
                        // Only the exception matters: the converted result is discarded and the
                        // original value is stored. A value must fit precision 19 with scale 6,
                        // which leaves at most 13 digits before the point; 12,345,678,901,234 has
                        // 14 and fails.
                        SqlDecimal.ConvertToPrecScale(new SqlDecimal(value), 19, 6);
                    }
                    catch (Exception e)
                    {
                        // Any failure, whatever its type, is rewrapped as a HuxleyDataException
                        // with the Range code, and the stored value is left untouched with no
                        // notification raised.
                        throw new VALNEVIK.Huxley.API.HuxleyDataException(VALNEVIK.Huxley.API.ExceptionCodes.Range, e);
                    }
                    this.SendPropertyChanging();
                    this._Amount = value;
                    SendPropertyChanged("Amount");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }
        
        [Column("AmountForeign")]
        [Mapped]
        public decimal AmountForeign
        {
            get
            {
                return this._AmountForeign;
            }
            set
            {
                if (this._AmountForeign != value)
                {
                    try
                    {
                        SqlDecimal.ConvertToPrecScale(new SqlDecimal(value), 19, 6);
                    }
                    catch (Exception e)
                    {
                        throw new VALNEVIK.Huxley.API.HuxleyDataException(VALNEVIK.Huxley.API.ExceptionCodes.Range, e);
                    }
                    this.SendPropertyChanging();
                    this._AmountForeign = value;
                    SendPropertyChanged("AmountForeign");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }
        
        [Column("JobId")]
        [Mapped]
        public int? JobId
        {
            get
            {
                return this._JobId;
            }
            set
            {
                int? oldValue = this._JobId;
                if (oldValue != value)
                {
                    this.SendPropertyChanging();
                    this._JobId = value;
                    SendPropertyChanged("JobId");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }
        
        [Column("TaxTransactionId")]
        [Mapped]
        public int? TaxTransactionId
        {
            get
            {
                return this._TaxTransactionId;
            }
            set
            {
                int? oldValue = this._TaxTransactionId;
                if (oldValue != value)
                {
                    this.SendPropertyChanging();
                    this._TaxTransactionId = value;
                    SendPropertyChanged("TaxTransactionId");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }
        
        [Column("Date", TypeName = "datetime")]
        [Mapped]
        public DateTime? Date
        {
            get
            {
                return this._Date;
            }
            set
            {
                DateTime? oldValue = this._Date;
                if (oldValue != value)
                {
                    if (value != null)
                    {
                        // Bounds come from the SQL datetime type named in the Column attribute.
                        // default(DateTime) lies below its minimum and is rejected, while null
                        // skips the check and is stored.
                        if (value.Value < (DateTime)SqlDateTime.MinValue || value.Value > (DateTime)SqlDateTime.MaxValue)
                        {
                            throw new VALNEVIK.Huxley.API.HuxleyDataException(VALNEVIK.Huxley.API.ExceptionCodes.Range, "Invalid Date", value);
                        }
                    }
                    this.SendPropertyChanging();
                    this._Date = value;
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
                // The lazy loader is told the navigation name, then the load invoker is handed the
                // current field. Both calls are null-conditional, so an entity built without them
                // just returns the field.
                this._LazyLoader?.Load(this, "Account");
                this._LoadInvoker?.Invoke(this._Account);
                return this._Account;
            }
            set
            {
                PAccount oldValue = this._Account;
                if (oldValue != value)
                {
                    this.SendPropertyChanging();
                    if (oldValue != null)
                    {
                        // The field is cleared before removal so that, if removing from the old
                        // account's collection calls back into this setter with null, that call
                        // sees no change and returns instead of recursing.
                        this._Account = null;
                        oldValue.PurchaseOrderLine.Remove(this);
                    }
                    // Assigned before Add for the same reason: a callback from Add that sets
                    // Account to this value finds it already equal.
                    this._Account = value;
                    if (value != null)
                    {
                        value.PurchaseOrderLine.Add(this);
                        // The id field is written directly, so only "Account" is announced, not
                        // "AccountId".
                        this._AccountId = ((IEntityServices)value).RealId;
                    }
                    else
                    {
                        // Clearing the link also clears the foreign key.
                        this._AccountId = default(int?);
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
                this._LazyLoader?.Load(this, "Job");
                this._LoadInvoker?.Invoke(this._Job);
                return this._Job;
            }
            set
            {
                // Job and TaxTransaction setters mirror Account: both use the related entity's
                // PurchaseOrderLine collection and keep JobId and TaxTransactionId in step.
                PJob oldValue = this._Job;
                if (oldValue != value)
                {
                    this.SendPropertyChanging();
                    if (oldValue != null)
                    {
                        this._Job = null;
                        oldValue.PurchaseOrderLine.Remove(this);
                    }
                    this._Job = value;
                    if (value != null)
                    {
                        value.PurchaseOrderLine.Add(this);
                        this._JobId = ((IEntityServices)value).RealId;
                    }
                    else
                    {
                        this._JobId = default(int?);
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
                this._LazyLoader?.Load(this, "TaxTransaction");
                this._LoadInvoker?.Invoke(this._TaxTransaction);
                return this._TaxTransaction;
            }
            set
            {
                PTaxTransaction oldValue = this._TaxTransaction;
                if (oldValue != value)
                {
                    this.SendPropertyChanging();
                    if (oldValue != null)
                    {
                        this._TaxTransaction = null;
                        oldValue.PurchaseOrderLine.Remove(this);
                    }
                    this._TaxTransaction = value;
                    if (value != null)
                    {
                        value.PurchaseOrderLine.Add(this);
                        this._TaxTransactionId = ((IEntityServices)value).RealId;
                    }
                    else
                    {
                        this._TaxTransactionId = default(int?);
                    }
                    SendPropertyChanged("TaxTransaction");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }
    }
}
