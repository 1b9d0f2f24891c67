/*
 * Template counterpart of the financial line. It holds the same amounts, date, account link and
 * job link, but links to a tax code instead of a tax transaction, and registers itself in each
 * related entity's PurchaseOrderLineTemplate collection. Each setter returns early on an equal
 * value, validates where needed, raises PropertyChanging, stores, raises PropertyChanged and then
 * forces change detection. Navigation setters copy the related entity's RealId into the matching
 * id field, or clear it on null, while id setters leave the navigation fields alone. The freight
 * template derives from this class and replaces its type code.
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
    public class PPurchaseOrderFinancialLineTemplate : PPurchaseOrderLineTemplateBase
    {
        #region Field Declarations

        /// <summary>
        /// Id and navigation fields are separate storage: a navigation setter updates its id, but
        /// an id setter never touches the navigation, so TaxCodeId can name a different row than
        /// TaxCode holds.
        /// </summary>
        private int? _AccountId;
        private decimal _Amount;
        private decimal _AmountForeign;
        private int? _JobId;
        private int? _TaxCodeId;
        private DateTime? _Date;

        private PAccount _Account;
        private PJob _Job;
        private PTaxCode _TaxCode;

        /// <summary>
        /// Holds 4 through 9, two codes fewer than the line class's list; it includes 4 set here
        /// and 6 set by the freight template.
        /// </summary>
        [NonSerialized]
        public static IEnumerable<int> PPurchaseOrderFinancialLineTemplate_TypeIds = new List<int>{4,5,6,7,8,9};

        #endregion

        #region Constructors
        public PPurchaseOrderFinancialLineTemplate() : base()
        {
            _Account = null;
            _Job = null;
            _TaxCode = null;
            // Base default; derived template constructors run afterwards and replace it.
            _Type = 4;
        }

        /// <summary>
        /// this() runs first, so defaults exist before the loaders are attached.
        /// </summary>
        public PPurchaseOrderFinancialLineTemplate(ILazyLoader lazyLoader, ILoadInvoker loadInvoker) : this()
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
                // An equal value returns before any notification, so assigning the current id
                // raises neither PropertyChanging nor PropertyChanged.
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
                // decimal is a value type, so there is no null case; every new value goes through
                // the precision check.
                if (this._Amount != value)
                {
                    try
                    {
                        // Checks that the value fits decimal(19,6) and throws away the result, so
                        // the value as given is what gets stored; 9,999,999,999,999.5 fits, with
                        // 13 digits before the point.
                        SqlDecimal.ConvertToPrecScale(new SqlDecimal(value), 19, 6);
                    }
                    catch (Exception e)
                    {
                        // Callers see one exception type for any overflow, and no notification has
                        // fired yet because validation precedes SendPropertyChanging.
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
                        // AmountForeign gets the same precision and scale check as Amount; the two
                        // values are not compared with each other.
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
        
        [Column("TaxCodeId")]
        [Mapped]
        public int? TaxCodeId
        {
            get
            {
                return this._TaxCodeId;
            }
            set
            {
                int? oldValue = this._TaxCodeId;
                if (oldValue != value)
                {
                    this.SendPropertyChanging();
                    this._TaxCodeId = value;
                    SendPropertyChanged("TaxCodeId");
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
                    // Null bypasses the range check.
                    if (value != null)
                    {
                        // The SqlDateTime casts give the limits of the datetime column; a value
                        // outside them throws before any notification.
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
                // Loading is requested by navigation name; entities created with the parameterless
                // constructor have null loaders and return whatever the field holds.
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
                        // Clearing first guards against re-entry: if removal from the old
                        // account's collection sets Account to null here, the comparison finds no
                        // change.
                        this._Account = null;
                        oldValue.PurchaseOrderLineTemplate.Remove(this);
                    }
                    // Set before Add so that a callback from Add that assigns this same account
                    // does nothing.
                    this._Account = value;
                    if (value != null)
                    {
                        value.PurchaseOrderLineTemplate.Add(this);
                        // Stored straight into the field, so no separate "AccountId" notification
                        // is raised.
                        this._AccountId = ((IEntityServices)value).RealId;
                    }
                    else
                    {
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
                // Same two-sided update as Account, using PJob's PurchaseOrderLineTemplate
                // collection.
                PJob oldValue = this._Job;
                if (oldValue != value)
                {
                    this.SendPropertyChanging();
                    if (oldValue != null)
                    {
                        this._Job = null;
                        oldValue.PurchaseOrderLineTemplate.Remove(this);
                    }
                    this._Job = value;
                    if (value != null)
                    {
                        value.PurchaseOrderLineTemplate.Add(this);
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
        public PTaxCode TaxCode
        {
            get
            {
                this._LazyLoader?.Load(this, "TaxCode");
                // Same loading sequence as Account, keyed by the name TaxCode.
                this._LoadInvoker?.Invoke(this._TaxCode);
                return this._TaxCode;
            }
            set
            {
                // Same two-sided update for the tax code; setting TaxCode to null also resets
                // TaxCodeId to null.
                PTaxCode oldValue = this._TaxCode;
                if (oldValue != value)
                {
                    this.SendPropertyChanging();
                    if (oldValue != null)
                    {
                        this._TaxCode = null;
                        oldValue.PurchaseOrderLineTemplate.Remove(this);
                    }
                    this._TaxCode = value;
                    if (value != null)
                    {
                        value.PurchaseOrderLineTemplate.Add(this);
                        this._TaxCodeId = ((IEntityServices)value).RealId;
                    }
                    else
                    {
                        this._TaxCodeId = default(int?);
                    }
                    SendPropertyChanged("TaxCode");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }
    }
}
