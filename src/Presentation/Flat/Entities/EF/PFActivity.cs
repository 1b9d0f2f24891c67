/*
 * Maps one row of the Activity table to an Entity Framework Core entity, and keeps its scalar
 * columns, its two parent references and its fourteen child collections in step with each other.
 * Every scalar setter runs the same path: return if the value is unchanged, check the range where
 * one applies, raise PropertyChanging, store the value, raise PropertyChanged, then ask the
 * injected change detector to run. Navigation getters first give the lazy loader and the load
 * invoker a chance to fill the field. The parent setters update both ends of the link and the
 * foreign-key column. Services are injected after construction through the IEntityServices members
 * at the end of the class.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlTypes;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using Microsoft.EntityFrameworkCore.Infrastructure;
using VALNEVIK.Huxley.API;
using VALNEVIK.Huxley.Utilities.Context;

namespace VALNEVIK.Huxley.Presentation.Flat.Entities.EF
{
    /// <summary>
    /// Marked serializable, but the event handlers and the three service fields are excluded from
    /// serialization. A deserialized instance therefore has no lazy loading and no change detection
    /// until IEntityServices.SetServices is called on it again.
    /// </summary>
    [Serializable]
    [Table("Activity")]
    public class PFActivity : IEFFlatPresentationEntity
    {
        #region Primitive Properties
    
        /// <summary>
        /// Primary key. Its setter raises events like any other column, but ResetEntityId writes
        /// the field directly and raises nothing. RealId reads this field, and the Account and
        /// TaxCode setters of related entities copy that value into their own foreign keys.
        /// </summary>
        [Mapped]
        [Key]
        [Column("RecordID")]
        public int RecordID
        {
            get
            {
                return this._RecordID;
            }
            set
            {
                // Every scalar setter begins with this guard. Assigning the current value again
                // raises no events and does not trigger change detection.
                if (this._RecordID != value)
                {
                    this.SendPropertyChanging();
                    this._RecordID = value;
                    this.SendPropertyChanged("RecordID");
                    (this as IEntityServices).ForceDetectChanges();
                }
            }
        }
        private int _RecordID;
    
        /// <summary>
        /// Row-version column used as the concurrency token. byte[] is compared by reference here,
        /// so assigning a new array with the same bytes still counts as a change and raises both
        /// events.
        /// </summary>
        [Mapped]
        [Timestamp]
        [Column("ChangeCtr")]
        public byte[] ChangeCtr
        {
            get
            {
                return this._ChangeCtr;
            }
            set
            {
                // Reference inequality, not a byte-by-byte comparison.
                if (this._ChangeCtr != value)
                {
                    this.SendPropertyChanging();
                    this._ChangeCtr = value;
                    this.SendPropertyChanged("ChangeCtr");
                    (this as IEntityServices).ForceDetectChanges();
                }
            }
        }
        private byte[] _ChangeCtr;
    
        /// <summary>
        /// The StringLength limits on this and the other string columns are annotations only. The
        /// setters do not check length, so an over-long value is stored in memory as is.
        /// </summary>
        [Mapped]
        [StringLength(30)]
        [Column("Identifier")]
        public string Identifier
        {
            get
            {
                return this._Identifier;
            }
            set
            {
                // Strings use ordinal value equality, so setting an equal string from another
                // instance is a no-op. Null and empty are treated as different values.
                if (this._Identifier != value)
                {
                    this.SendPropertyChanging();
                    this._Identifier = value;
                    this.SendPropertyChanged("Identifier");
                    (this as IEntityServices).ForceDetectChanges();
                }
            }
        }
        private string _Identifier;
    
        [Mapped]
        [StringLength(30)]
        [Column("Name")]
        public string Name
        {
            get
            {
                return this._Name;
            }
            set
            {
                if (this._Name != value)
                {
                    this.SendPropertyChanging();
                    this._Name = value;
                    this.SendPropertyChanged("Name");
                    (this as IEntityServices).ForceDetectChanges();
                }
            }
        }
        private string _Name;
    
        [Mapped]
        [StringLength(255)]
        [Column("Description")]
        public string Description
        {
            get
            {
                return this._Description;
            }
            set
            {
                if (this._Description != value)
                {
                    this.SendPropertyChanging();
                    this._Description = value;
                    this.SendPropertyChanged("Description");
                    (this as IEntityServices).ForceDetectChanges();
                }
            }
        }
        private string _Description;
    
        /// <summary>
        /// The bool and int columns below follow the plain setter pattern with no range check. An
        /// int RateToUse defaults to 0 on a new instance.
        /// </summary>
        [Mapped]
        [Column("IsVisible")]
        public bool IsVisible
        {
            get
            {
                return this._IsVisible;
            }
            set
            {
                if (this._IsVisible != value)
                {
                    this.SendPropertyChanging();
                    this._IsVisible = value;
                    this.SendPropertyChanged("IsVisible");
                    (this as IEntityServices).ForceDetectChanges();
                }
            }
        }
        private bool _IsVisible;
    
        [Mapped]
        [Column("UseDescriptionOnSales")]
        public bool UseDescriptionOnSales
        {
            get
            {
                return this._UseDescriptionOnSales;
            }
            set
            {
                if (this._UseDescriptionOnSales != value)
                {
                    this.SendPropertyChanging();
                    this._UseDescriptionOnSales = value;
                    this.SendPropertyChanged("UseDescriptionOnSales");
                    (this as IEntityServices).ForceDetectChanges();
                }
            }
        }
        private bool _UseDescriptionOnSales;
    
        [Mapped]
        [Column("Chargeable")]
        public bool Chargeable
        {
            get
            {
                return this._Chargeable;
            }
            set
            {
                if (this._Chargeable != value)
                {
                    this.SendPropertyChanging();
                    this._Chargeable = value;
                    this.SendPropertyChanged("Chargeable");
                    (this as IEntityServices).ForceDetectChanges();
                }
            }
        }
        private bool _Chargeable;
    
        /// <summary>
        /// The only column whose setter checks a numeric range. A null Rate skips the check and is
        /// stored directly.
        /// </summary>
        [Mapped]
        [Column("Rate")]
        public Nullable<decimal> Rate
        {
            get
            {
                return this._Rate;
            }
            set
            {
    			// Lifted comparison on decimal?. Going from null to a value, or from a value to
    			// null, counts as a change. Two equal decimals with different scales, such as 1.0m
    			// and 1.00m, count as equal, so the setter does nothing.
    			if (this._Rate != value)
                {
                    if (value != null)
                    {
                        try
                        {
                            // The converted result is discarded; the call exists only for the
                            // exception it throws. Precision 19 with scale 6 leaves 13 digits
                            // before the point. For example, 1234567890123.5m fits and is stored
                            // unchanged, while 12345678901234m has 14 integer digits and makes the
                            // conversion throw.
                            SqlDecimal.ConvertToPrecScale(new SqlDecimal(value.Value), 19, 6);
                        }
                        catch (Exception ex)
                        {
    						// The failure is wrapped with the NumericOverflowEx code, and the
    						// original exception is kept as the inner one. Because this happens
    						// before SendPropertyChanging, a rejected value leaves the field and
    						// any listeners untouched.
    						throw new HuxleyDataException(ExceptionCodes.NumericOverflowEx, ex);;
                        }
                    }

                    // The caller's decimal is stored as given, not the value rounded to scale 6.
                    this.SendPropertyChanging();
                    this._Rate = value;
                    this.SendPropertyChanged("Rate");
                    (this as IEntityServices).ForceDetectChanges();
                }
            }
        }
        private Nullable<decimal> _Rate;
    
        [Mapped]
        [Column("UnitType")]
        public Nullable<int> UnitType
        {
            get
            {
                return this._UnitType;
            }
            set
            {
                if (this._UnitType != value)
                {
                    this.SendPropertyChanging();
                    this._UnitType = value;
                    this.SendPropertyChanged("UnitType");
                    (this as IEntityServices).ForceDetectChanges();
                }
            }
        }
        private Nullable<int> _UnitType;
    
        [Mapped]
        [StringLength(5)]
        [Column("UnitDescription")]
        public string UnitDescription
        {
            get
            {
                return this._UnitDescription;
            }
            set
            {
                if (this._UnitDescription != value)
                {
                    this.SendPropertyChanging();
                    this._UnitDescription = value;
                    this.SendPropertyChanged("UnitDescription");
                    (this as IEntityServices).ForceDetectChanges();
                }
            }
        }
        private string _UnitDescription;
    
        [Mapped]
        [Column("RateToUse")]
        public int RateToUse
        {
            get
            {
                return this._RateToUse;
            }
            set
            {
                if (this._RateToUse != value)
                {
                    this.SendPropertyChanging();
                    this._RateToUse = value;
                    this.SendPropertyChanged("RateToUse");
                    (this as IEntityServices).ForceDetectChanges();
                }
            }
        }
        private int _RateToUse;
    
        /// <summary>
        /// A nullable Guid column with the plain setter. Null and Guid.Empty are different values
        /// here, so moving between them raises events.
        /// </summary>
        [Mapped]
        [Column("UID")]
        public Nullable<System.Guid> UID
        {
            get
            {
                return this._UID;
            }
            set
            {
                if (this._UID != value)
                {
                    this.SendPropertyChanging();
                    this._UID = value;
                    this.SendPropertyChanged("UID");
                    (this as IEntityServices).ForceDetectChanges();
                }
            }
        }
        private Nullable<System.Guid> _UID;
    
        /// <summary>
        /// Stored as SQL datetime, so the setter rejects values that type cannot hold. The field
        /// starts at default(DateTime).
        /// </summary>
        [Mapped]
        [Column("LastModified", TypeName = "datetime")]
        public System.DateTime LastModified
        {
            get
            {
                return this._LastModified;
            }
            set
            {
                // The equality check comes before the range check. On a new instance, assigning
                // default(DateTime) matches the field and returns quietly. Once another value has
                // been stored, assigning default(DateTime) again reaches the range check and
                // throws.
                if (this._LastModified != value)
                {
                    // default(DateTime) falls below SqlDateTime.MinValue, so it is rejected here.
                    // Any value between the two SqlDateTime bounds passes unchanged; its precision
                    // is not adjusted.
                    if (value < SqlDateTime.MinValue.Value || value > SqlDateTime.MaxValue.Value)
                    {
                        throw new HuxleyDataException(ExceptionCodes.NumericOverflowEx, "Invalid Date", new object[] { value });
                    }
                    this.SendPropertyChanging();
                    this._LastModified = value;
                    this.SendPropertyChanged("LastModified");
                    (this as IEntityServices).ForceDetectChanges();
                }
            }
        }
        private System.DateTime _LastModified;
    
        /// <summary>
        /// Foreign key behind Account. Setting this directly does not change or reload the Account
        /// reference. Setting Account, however, overwrites this field without raising an
        /// IncomeAccountId event.
        /// </summary>
        [Mapped]
        [Column("IncomeAccountId")]
        public Nullable<int> IncomeAccountId
        {
            get
            {
                return this._IncomeAccountId;
            }
            set
            {
                if (this._IncomeAccountId != value)
                {
                    this.SendPropertyChanging();
                    this._IncomeAccountId = value;
                    this.SendPropertyChanged("IncomeAccountId");
                    (this as IEntityServices).ForceDetectChanges();
                }
            }
        }
        private Nullable<int> _IncomeAccountId;
    
        /// <summary>
        /// Foreign key behind TaxCode. It follows the same rules as IncomeAccountId: the TaxCode
        /// setter writes it directly, and setting it here leaves TaxCode as it was.
        /// </summary>
        [Mapped]
        [Column("SoldTaxCodeId")]
        public Nullable<int> SoldTaxCodeId
        {
            get
            {
                return this._SoldTaxCodeId;
            }
            set
            {
                if (this._SoldTaxCodeId != value)
                {
                    this.SendPropertyChanging();
                    this._SoldTaxCodeId = value;
                    this.SendPropertyChanged("SoldTaxCodeId");
                    (this as IEntityServices).ForceDetectChanges();
                }
            }
        }
        private Nullable<int> _SoldTaxCodeId;

        #endregion
    		#region Navigation Properties
    	
        /// <summary>
        /// Parent reference for IncomeAccountId. The getter may load it on demand; the setter keeps
        /// the parent's Activity collection and the key column in step.
        /// </summary>
        [Mapped]
        public PFAccount Account
        {
            get
            {
                // Without injected services the getter just returns the field. With a lazy loader,
                // EF Core's Load fills the navigation if it has not already been loaded, so the
                // first read may query the database.
                if (_LazyLoader != null)
                {
                    _LazyLoader.Load(this, "Account");
                }
                
    			// Runs after the lazy load, so the invoker receives the value as it stands after
    			// any load, which may still be null.
    			if (_LoadInvoker != null)
    			{
    				_LoadInvoker.Invoke(_Account);
    			}
    				
                return this._Account;
            }
            set
            {
                // Captured before anything changes, so the old parent can still be unlinked after
                // the field is cleared.
                var oldValue = _Account;
    			if (oldValue != value)
                {
                    this.SendPropertyChanging();
                    if (oldValue != null)
                    {
                        // The field is cleared before Remove. If removing this entity from the old
                        // parent's collection leads back into this setter with null, the guard
                        // then sees no change and returns instead of recursing.
                        this._Account = null;
                        oldValue.Activity.Remove(this);
                    }
                    // Assigned before Add for the same reason: a re-entrant assignment of the same
                    // parent finds the field already equal and stops.
                    this._Account = value;
                    if (value != null)
                    {
                        value.Activity.Add(this);
                        // The key is copied from the parent's RealId, which is its RecordID, at
                        // the moment of assignment. If the parent's RecordID changes later, this
                        // key does not follow it.
                        this._IncomeAccountId = ((IEntityServices)value).RealId;
                    }
                    else
                    {
                        // Clearing the reference also clears the key column, so the row is saved
                        // with no income account.
                        this._IncomeAccountId = (Int32?)null;
                    }     				
                    this.SendPropertyChanged("Account");
    				(this as IEntityServices).ForceDetectChanges();
                }
            }
        }
        private PFAccount _Account;
    
        /// <summary>
        /// Mirrors Account, with PFTaxCode and SoldTaxCodeId in place of PFAccount and
        /// IncomeAccountId, and the tax code's Activity collection on the other end.
        /// </summary>
        [Mapped]
        public PFTaxCode TaxCode
        {
            get
            {
                if (_LazyLoader != null)
                {
                    _LazyLoader.Load(this, "TaxCode");
                }
                
    			if (_LoadInvoker != null)
    			{
    				_LoadInvoker.Invoke(_TaxCode);
    			}
    				
                return this._TaxCode;
            }
            set
            {
                var oldValue = _TaxCode;
    			if (oldValue != value)
                {
                    this.SendPropertyChanging();
                    if (oldValue != null)
                    {
                        // Cleared before Remove for the same re-entrancy reason as in the Account
                        // setter.
                        this._TaxCode = null;
                        oldValue.Activity.Remove(this);
                    }
                    this._TaxCode = value;
                    if (value != null)
                    {
                        value.Activity.Add(this);
                        // Copies the tax code's RecordID. A null TaxCode clears SoldTaxCodeId in
                        // the branch below.
                        this._SoldTaxCodeId = ((IEntityServices)value).RealId;
                    }
                    else
                    {
                        this._SoldTaxCodeId = (Int32?)null;
                    }     				
                    this.SendPropertyChanged("TaxCode");
    				(this as IEntityServices).ForceDetectChanges();
                }
            }
        }
        private PFTaxCode _TaxCode;
    
        /// <summary>
        /// Child collection. The getter uses the same lazy-load and invoker steps as the parent
        /// references. The constructor fills it with a NotifyingHashSet wired to
        /// attach_ActivitySlip and detach_ActivitySlip.
        /// </summary>
        [Mapped]
        public ICollection<PFActivitySlip> ActivitySlip
        {
            get
            {
                if (_LazyLoader != null)
                {
                    _LazyLoader.Load(this, "ActivitySlip");
                }
                
    			if (_LoadInvoker != null)
    			{
    				 _LoadInvoker.Invoke(_ActivitySlip);
    			}
    				
                return this._ActivitySlip;
            }
            // Replacing the whole collection raises no change events and does not compare with the
            // old one. A NotifyingHashSet gets this entity's services through
            // InjectEntityServices. Any other ICollection, or null, is stored as is, and the
            // getter then returns it unchanged.
            set
            {
                this._ActivitySlip = value;
    			(value as NotifyingHashSet<PFActivitySlip>)?.InjectEntityServices(this);
                (this as IEntityServices).ForceDetectChanges();
            }
        }
        private ICollection<PFActivitySlip> _ActivitySlip;
    
        /// <summary>
        /// The remaining collection properties repeat the ActivitySlip pattern exactly, each paired
        /// with its own attach and detach methods further down.
        /// </summary>
        [Mapped]
        public ICollection<PFActivityTransactionLine> ActivityTransactionLine
        {
            get
            {
                if (_LazyLoader != null)
                {
                    _LazyLoader.Load(this, "ActivityTransactionLine");
                }
                
    			if (_LoadInvoker != null)
    			{
    				 _LoadInvoker.Invoke(_ActivityTransactionLine);
    			}
    				
                return this._ActivityTransactionLine;
            }
            set
            {
                this._ActivityTransactionLine = value;
    			(value as NotifyingHashSet<PFActivityTransactionLine>)?.InjectEntityServices(this);
                (this as IEntityServices).ForceDetectChanges();
            }
        }
        private ICollection<PFActivityTransactionLine> _ActivityTransactionLine;
    
        [Mapped]
        public ICollection<PFPurchaseOrderLine> PurchaseOrderLine
        {
            get
            {
                if (_LazyLoader != null)
                {
                    _LazyLoader.Load(this, "PurchaseOrderLine");
                }
                
    			if (_LoadInvoker != null)
    			{
    				 _LoadInvoker.Invoke(_PurchaseOrderLine);
    			}
    				
                return this._PurchaseOrderLine;
            }
            set
            {
                this._PurchaseOrderLine = value;
    			(value as NotifyingHashSet<PFPurchaseOrderLine>)?.InjectEntityServices(this);
                (this as IEntityServices).ForceDetectChanges();
            }
        }
        private ICollection<PFPurchaseOrderLine> _PurchaseOrderLine;
    
        [Mapped]
        public ICollection<PFPurchaseOrderLineTemplate> PurchaseOrderLineTemplate
        {
            get
            {
                if (_LazyLoader != null)
                {
                    _LazyLoader.Load(this, "PurchaseOrderLineTemplate");
                }
                
    			if (_LoadInvoker != null)
    			{
    				 _LoadInvoker.Invoke(_PurchaseOrderLineTemplate);
    			}
    				
                return this._PurchaseOrderLineTemplate;
            }
            set
            {
                this._PurchaseOrderLineTemplate = value;
    			(value as NotifyingHashSet<PFPurchaseOrderLineTemplate>)?.InjectEntityServices(this);
                (this as IEntityServices).ForceDetectChanges();
            }
        }
        private ICollection<PFPurchaseOrderLineTemplate> _PurchaseOrderLineTemplate;
    
        [Mapped]
        public ICollection<PFPurchaseQuoteLine> PurchaseQuoteLine
        {
            get
            {
                if (_LazyLoader != null)
                {
                    _LazyLoader.Load(this, "PurchaseQuoteLine");
                }
                
    			if (_LoadInvoker != null)
    			{
    				 _LoadInvoker.Invoke(_PurchaseQuoteLine);
    			}
    				
                return this._PurchaseQuoteLine;
            }
            set
            {
                this._PurchaseQuoteLine = value;
    			(value as NotifyingHashSet<PFPurchaseQuoteLine>)?.InjectEntityServices(this);
                (this as IEntityServices).ForceDetectChanges();
            }
        }
        private ICollection<PFPurchaseQuoteLine> _PurchaseQuoteLine;
    
        [Mapped]
        public ICollection<PFPurchaseQuoteLineTemplate> PurchaseQuoteLineTemplate
        {
            get
            {
                if (_LazyLoader != null)
                {
                    _LazyLoader.Load(this, "PurchaseQuoteLineTemplate");
                }
                
    			if (_LoadInvoker != null)
    			{
    				 _LoadInvoker.Invoke(_PurchaseQuoteLineTemplate);
    			}
    				
                return this._PurchaseQuoteLineTemplate;
            }
            set
            {
                this._PurchaseQuoteLineTemplate = value;
    			(value as NotifyingHashSet<PFPurchaseQuoteLineTemplate>)?.InjectEntityServices(this);
                (this as IEntityServices).ForceDetectChanges();
            }
        }
        private ICollection<PFPurchaseQuoteLineTemplate> _PurchaseQuoteLineTemplate;
    
        [Mapped]
        public ICollection<PFSaleOrderLine> SaleOrderLine
        {
            get
            {
                if (_LazyLoader != null)
                {
                    _LazyLoader.Load(this, "SaleOrderLine");
                }
                
    			if (_LoadInvoker != null)
    			{
    				 _LoadInvoker.Invoke(_SaleOrderLine);
    			}
    				
                return this._SaleOrderLine;
            }
            set
            {
                this._SaleOrderLine = value;
    			(value as NotifyingHashSet<PFSaleOrderLine>)?.InjectEntityServices(this);
                (this as IEntityServices).ForceDetectChanges();
            }
        }
        private ICollection<PFSaleOrderLine> _SaleOrderLine;
    
        [Mapped]
        public ICollection<PFSaleOrderLineTemplate> SaleOrderLineTemplate
        {
            get
            {
                if (_LazyLoader != null)
                {
                    _LazyLoader.Load(this, "SaleOrderLineTemplate");
                }
                
    			if (_LoadInvoker != null)
    			{
    				 _LoadInvoker.Invoke(_SaleOrderLineTemplate);
    			}
    				
                return this._SaleOrderLineTemplate;
            }
            set
            {
                this._SaleOrderLineTemplate = value;
    			(value as NotifyingHashSet<PFSaleOrderLineTemplate>)?.InjectEntityServices(this);
                (this as IEntityServices).ForceDetectChanges();
            }
        }
        private ICollection<PFSaleOrderLineTemplate> _SaleOrderLineTemplate;
    
        [Mapped]
        public ICollection<PFSaleQuoteLine> SaleQuoteLine
        {
            get
            {
                if (_LazyLoader != null)
                {
                    _LazyLoader.Load(this, "SaleQuoteLine");
                }
                
    			if (_LoadInvoker != null)
    			{
    				 _LoadInvoker.Invoke(_SaleQuoteLine);
    			}
    				
                return this._SaleQuoteLine;
            }
            set
            {
                this._SaleQuoteLine = value;
    			(value as NotifyingHashSet<PFSaleQuoteLine>)?.InjectEntityServices(this);
                (this as IEntityServices).ForceDetectChanges();
            }
        }
        private ICollection<PFSaleQuoteLine> _SaleQuoteLine;
    
        [Mapped]
        public ICollection<PFSaleQuoteLineTemplate> SaleQuoteLineTemplate
        {
            get
            {
                if (_LazyLoader != null)
                {
                    _LazyLoader.Load(this, "SaleQuoteLineTemplate");
                }
                
    			if (_LoadInvoker != null)
    			{
    				 _LoadInvoker.Invoke(_SaleQuoteLineTemplate);
    			}
    				
                return this._SaleQuoteLineTemplate;
            }
            set
            {
                this._SaleQuoteLineTemplate = value;
    			(value as NotifyingHashSet<PFSaleQuoteLineTemplate>)?.InjectEntityServices(this);
                (this as IEntityServices).ForceDetectChanges();
            }
        }
        private ICollection<PFSaleQuoteLineTemplate> _SaleQuoteLineTemplate;
    
        [Mapped]
        public ICollection<PFTimeBillingTaskRegisters> TimeBillingTaskRegisters
        {
            get
            {
                if (_LazyLoader != null)
                {
                    _LazyLoader.Load(this, "TimeBillingTaskRegisters");
                }
                
    			if (_LoadInvoker != null)
    			{
    				 _LoadInvoker.Invoke(_TimeBillingTaskRegisters);
    			}
    				
                return this._TimeBillingTaskRegisters;
            }
            set
            {
                this._TimeBillingTaskRegisters = value;
    			(value as NotifyingHashSet<PFTimeBillingTaskRegisters>)?.InjectEntityServices(this);
                (this as IEntityServices).ForceDetectChanges();
            }
        }
        private ICollection<PFTimeBillingTaskRegisters> _TimeBillingTaskRegisters;
    
        /// <summary>
        /// Same collection pattern, holding the PFYearlyActivityHistory rows that refer to this
        /// activity.
        /// </summary>
        [Mapped]
        public ICollection<PFYearlyActivityHistory> YearlyActivityHistory
        {
            get
            {
                if (_LazyLoader != null)
                {
                    _LazyLoader.Load(this, "YearlyActivityHistory");
                }
                
    			if (_LoadInvoker != null)
    			{
    				 _LoadInvoker.Invoke(_YearlyActivityHistory);
    			}
    				
                return this._YearlyActivityHistory;
            }
            set
            {
                this._YearlyActivityHistory = value;
    			(value as NotifyingHashSet<PFYearlyActivityHistory>)?.InjectEntityServices(this);
                (this as IEntityServices).ForceDetectChanges();
            }
        }
        private ICollection<PFYearlyActivityHistory> _YearlyActivityHistory;
    
        [Mapped]
        public ICollection<PFBusinessEventLine> BusinessEventLine
        {
            get
            {
                if (_LazyLoader != null)
                {
                    _LazyLoader.Load(this, "BusinessEventLine");
                }
                
    			if (_LoadInvoker != null)
    			{
    				 _LoadInvoker.Invoke(_BusinessEventLine);
    			}
    				
                return this._BusinessEventLine;
            }
            set
            {
                this._BusinessEventLine = value;
    			(value as NotifyingHashSet<PFBusinessEventLine>)?.InjectEntityServices(this);
                (this as IEntityServices).ForceDetectChanges();
            }
        }
        private ICollection<PFBusinessEventLine> _BusinessEventLine;
    
        [Mapped]
        public ICollection<PFBusinessEventLineTemplate> BusinessEventLineTemplate
        {
            get
            {
                if (_LazyLoader != null)
                {
                    _LazyLoader.Load(this, "BusinessEventLineTemplate");
                }
                
    			if (_LoadInvoker != null)
    			{
    				 _LoadInvoker.Invoke(_BusinessEventLineTemplate);
    			}
    				
                return this._BusinessEventLineTemplate;
            }
            set
            {
                this._BusinessEventLineTemplate = value;
    			(value as NotifyingHashSet<PFBusinessEventLineTemplate>)?.InjectEntityServices(this);
                (this as IEntityServices).ForceDetectChanges();
            }
        }
        private ICollection<PFBusinessEventLineTemplate> _BusinessEventLineTemplate;

        
        #endregion

        #region Entity Services

        /// <summary>
        /// Both events are field-like, and the attribute on the backing field keeps subscribers out
        /// of serialization.
        /// </summary>
        [field: NonSerialized]
        public event PropertyChangingEventHandler PropertyChanging;
        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// EF Core's lazy loader. It is set by the two-argument constructor or by SetServices, and
        /// cleared by ClearServices.
        /// </summary>
        [NonSerialized]
        protected ILazyLoader _LazyLoader;
    	
    	/// <summary>
    	/// Called by every navigation getter with the current field value after any lazy load.
    	/// </summary>
    	[NonSerialized]
    	protected ILoadInvoker _LoadInvoker;
    	
    	/// <summary>
    	/// Only SetServices assigns this. Until it does, the ForceDetectChanges calls in the
    	/// setters do nothing.
    	/// </summary>
    	[NonSerialized]
    	protected IForceDetectChanges _ForceDetectChanges;
    	
        /// <summary>
        /// Parent references start null and every child collection starts as an empty
        /// NotifyingHashSet. The set receives this entity as owner together with the matching
        /// attach and detach methods below.
        /// </summary>
        public PFActivity()
        {
    		this._Account = null;
    		this._TaxCode = null;
            this._ActivitySlip = new NotifyingHashSet<PFActivitySlip>(this, attach_ActivitySlip, detach_ActivitySlip);
            this._ActivityTransactionLine = new NotifyingHashSet<PFActivityTransactionLine>(this, attach_ActivityTransactionLine, detach_ActivityTransactionLine);
            this._PurchaseOrderLine = new NotifyingHashSet<PFPurchaseOrderLine>(this, attach_PurchaseOrderLine, detach_PurchaseOrderLine);
            this._PurchaseOrderLineTemplate = new NotifyingHashSet<PFPurchaseOrderLineTemplate>(this, attach_PurchaseOrderLineTemplate, detach_PurchaseOrderLineTemplate);
            this._PurchaseQuoteLine = new NotifyingHashSet<PFPurchaseQuoteLine>(this, attach_PurchaseQuoteLine, detach_PurchaseQuoteLine);
            this._PurchaseQuoteLineTemplate = new NotifyingHashSet<PFPurchaseQuoteLineTemplate>(this, attach_PurchaseQuoteLineTemplate, detach_PurchaseQuoteLineTemplate);
            this._SaleOrderLine = new NotifyingHashSet<PFSaleOrderLine>(this, attach_SaleOrderLine, detach_SaleOrderLine);
            this._SaleOrderLineTemplate = new NotifyingHashSet<PFSaleOrderLineTemplate>(this, attach_SaleOrderLineTemplate, detach_SaleOrderLineTemplate);
            this._SaleQuoteLine = new NotifyingHashSet<PFSaleQuoteLine>(this, attach_SaleQuoteLine, detach_SaleQuoteLine);
            this._SaleQuoteLineTemplate = new NotifyingHashSet<PFSaleQuoteLineTemplate>(this, attach_SaleQuoteLineTemplate, detach_SaleQuoteLineTemplate);
            this._TimeBillingTaskRegisters = new NotifyingHashSet<PFTimeBillingTaskRegisters>(this, attach_TimeBillingTaskRegisters, detach_TimeBillingTaskRegisters);
            this._YearlyActivityHistory = new NotifyingHashSet<PFYearlyActivityHistory>(this, attach_YearlyActivityHistory, detach_YearlyActivityHistory);
            this._BusinessEventLine = new NotifyingHashSet<PFBusinessEventLine>(this, attach_BusinessEventLine, detach_BusinessEventLine);
            this._BusinessEventLineTemplate = new NotifyingHashSet<PFBusinessEventLineTemplate>(this, attach_BusinessEventLineTemplate, detach_BusinessEventLineTemplate);
        }
    	
    	/// <summary>
    	/// Chaining to this() first means the collections exist before the two services are stored.
    	/// _ForceDetectChanges stays null here, so a later SetServices call still fills it while
    	/// keeping these two.
    	/// </summary>
    	public PFActivity (ILazyLoader lazyLoader, ILoadInvoker loadInvoker) : this()
    	{
        	this._LazyLoader = lazyLoader;
    		this._LoadInvoker = loadInvoker;
    	}
    		
        /// <summary>
        /// The same static empty-named args instance is reused for every property, so a
        /// PropertyChanging listener cannot tell which property is about to change.
        /// </summary>
        protected virtual void SendPropertyChanging()
        {
            if (PropertyChanging != null)
            {
                PropertyChanging(this, emptyChangingEventArgs);
            }
        }
        /// <summary>
        /// Unlike PropertyChanging, each call creates fresh args that carry the property name.
        /// </summary>
        protected virtual void SendPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
        /// <summary>
        /// Static, so it is shared by all instances and is never part of serialized state.
        /// </summary>
        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
        
        /// <summary>
        /// Attach and detach give the child its back reference to this activity, or clear it. They
        /// raise only PropertyChanging on this entity, never a matching PropertyChanged.
        /// </summary>
        private void attach_ActivitySlip(PFActivitySlip entity)
        {
            this.SendPropertyChanging();
            entity.Activity = this;
        }
        /// <summary>
        /// Setting the child's Activity to null clears its link to this entity.
        /// </summary>
        private void detach_ActivitySlip(PFActivitySlip entity)
        {
            this.SendPropertyChanging();
            entity.Activity = null;
        }
        
        /// <summary>
        /// Same pattern as attach_ActivitySlip and detach_ActivitySlip, for transaction lines.
        /// </summary>
        private void attach_ActivityTransactionLine(PFActivityTransactionLine entity)
        {
            this.SendPropertyChanging();
            entity.Activity = this;
        }
        private void detach_ActivityTransactionLine(PFActivityTransactionLine entity)
        {
            this.SendPropertyChanging();
            entity.Activity = null;
        }
        
        /// <summary>
        /// Same pattern for purchase order lines; each collection below has its own pair.
        /// </summary>
        private void attach_PurchaseOrderLine(PFPurchaseOrderLine entity)
        {
            this.SendPropertyChanging();
            entity.Activity = this;
        }
        private void detach_PurchaseOrderLine(PFPurchaseOrderLine entity)
        {
            this.SendPropertyChanging();
            entity.Activity = null;
        }
        
        private void attach_PurchaseOrderLineTemplate(PFPurchaseOrderLineTemplate entity)
        {
            this.SendPropertyChanging();
            entity.Activity = this;
        }
        private void detach_PurchaseOrderLineTemplate(PFPurchaseOrderLineTemplate entity)
        {
            this.SendPropertyChanging();
            entity.Activity = null;
        }
        
        private void attach_PurchaseQuoteLine(PFPurchaseQuoteLine entity)
        {
            this.SendPropertyChanging();
            entity.Activity = this;
        }
        private void detach_PurchaseQuoteLine(PFPurchaseQuoteLine entity)
        {
            this.SendPropertyChanging();
            entity.Activity = null;
        }
        
        private void attach_PurchaseQuoteLineTemplate(PFPurchaseQuoteLineTemplate entity)
        {
            this.SendPropertyChanging();
            entity.Activity = this;
        }
        private void detach_PurchaseQuoteLineTemplate(PFPurchaseQuoteLineTemplate entity)
        {
            this.SendPropertyChanging();
            entity.Activity = null;
        }
        
        private void attach_SaleOrderLine(PFSaleOrderLine entity)
        {
            this.SendPropertyChanging();
            entity.Activity = this;
        }
        private void detach_SaleOrderLine(PFSaleOrderLine entity)
        {
            this.SendPropertyChanging();
            entity.Activity = null;
        }
        
        private void attach_SaleOrderLineTemplate(PFSaleOrderLineTemplate entity)
        {
            this.SendPropertyChanging();
            entity.Activity = this;
        }
        private void detach_SaleOrderLineTemplate(PFSaleOrderLineTemplate entity)
        {
            this.SendPropertyChanging();
            entity.Activity = null;
        }
        
        private void attach_SaleQuoteLine(PFSaleQuoteLine entity)
        {
            this.SendPropertyChanging();
            entity.Activity = this;
        }
        private void detach_SaleQuoteLine(PFSaleQuoteLine entity)
        {
            this.SendPropertyChanging();
            entity.Activity = null;
        }
        
        private void attach_SaleQuoteLineTemplate(PFSaleQuoteLineTemplate entity)
        {
            this.SendPropertyChanging();
            entity.Activity = this;
        }
        private void detach_SaleQuoteLineTemplate(PFSaleQuoteLineTemplate entity)
        {
            this.SendPropertyChanging();
            entity.Activity = null;
        }
        
        private void attach_TimeBillingTaskRegisters(PFTimeBillingTaskRegisters entity)
        {
            this.SendPropertyChanging();
            entity.Activity = this;
        }
        private void detach_TimeBillingTaskRegisters(PFTimeBillingTaskRegisters entity)
        {
            this.SendPropertyChanging();
            entity.Activity = null;
        }
        
        private void attach_YearlyActivityHistory(PFYearlyActivityHistory entity)
        {
            this.SendPropertyChanging();
            entity.Activity = this;
        }
        private void detach_YearlyActivityHistory(PFYearlyActivityHistory entity)
        {
            this.SendPropertyChanging();
            entity.Activity = null;
        }
        
        /// <summary>
        /// Same pattern for business event lines.
        /// </summary>
        private void attach_BusinessEventLine(PFBusinessEventLine entity)
        {
            this.SendPropertyChanging();
            entity.Activity = this;
        }
        private void detach_BusinessEventLine(PFBusinessEventLine entity)
        {
            this.SendPropertyChanging();
            entity.Activity = null;
        }
        
        /// <summary>
        /// Same pattern for the template collection.
        /// </summary>
        private void attach_BusinessEventLineTemplate(PFBusinessEventLineTemplate entity)
        {
            this.SendPropertyChanging();
            entity.Activity = this;
        }
        private void detach_BusinessEventLineTemplate(PFBusinessEventLineTemplate entity)
        {
            this.SendPropertyChanging();
            entity.Activity = null;
        }

        /// <summary>
        /// The arguments are factories, and each one is called only when its slot is empty. Calling
        /// this twice keeps the first services. To replace them, call ClearServices first and then
        /// SetServices.
        /// </summary>
        void IEntityServices.SetServices(Func<ILazyLoader> lazyLoader,
                                         Func<ILoadInvoker> loadInvoker,
                                         Func<IForceDetectChanges> forceDetectChanges)
        {
            // A factory that returns null leaves its slot empty, so the next SetServices call will
            // try that factory again.
            if (_LazyLoader == null) _LazyLoader = lazyLoader();
            if (_LoadInvoker == null) _LoadInvoker = loadInvoker();
            if (_ForceDetectChanges == null) _ForceDetectChanges = forceDetectChanges();
        }

        /// <summary>
        /// Detaches all three services at once. After this, getters stop loading and setters stop
        /// triggering change detection, while the property events still fire.
        /// </summary>
        void IEntityServices.ClearServices()
        {
            _LazyLoader = null;
            _LoadInvoker = null;
            _ForceDetectChanges = null;
        }

        /// <summary>
        /// This is the call every setter makes last, after both events. It is a no-op until
        /// SetServices has supplied a detector.
        /// </summary>
        void IEntityServices.ForceDetectChanges()
        {
            if (_ForceDetectChanges != null)
            {
                _ForceDetectChanges.ForceDetectChanges();
            }
        }
        
        /// <summary>
        /// Writes the key field directly, with no events and no change detection, so listeners see
        /// no RecordID change.
        /// </summary>
        void IEntityServices.ResetEntityId()
        {
            this._RecordID = 0;
        }
        
        /// <summary>
        /// Read by related entities' setters to fill their foreign keys. It returns the raw field,
        /// which is 0 after ResetEntityId or on a new instance.
        /// </summary>
        int IEntityServices.RealId
        {
            get { return _RecordID; }
        }

        #endregion
        
    }
}
