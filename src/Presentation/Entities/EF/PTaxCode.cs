/*
 * Maps one row of the TaxCode table onto an Entity Framework Core entity that reports its own
 * edits. Each scalar setter ignores an unchanged value. Otherwise it raises PropertyChanging,
 * stores the field, raises PropertyChanged with the property name and asks the injected
 * change-detection service to run; Threshold and LastModified also reject values their SQL Server
 * column types cannot hold. Navigation getters first let the injected lazy loader and load invoker
 * work on the backing field, then return it. Collection navigations are NotifyingHashSet instances
 * paired with private attach_ and detach_ methods that point each member's back-reference at this
 * tax code or clear it. The three services arrive through the second constructor or SetServices,
 * and until then they are null, which turns loading and change forcing into no-ops.
 */
using VALNEVIK.Huxley.API;
using VALNEVIK.Huxley.Utilities.Context;
using Microsoft.EntityFrameworkCore.Infrastructure;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data.SqlTypes;
using System.Runtime.CompilerServices;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace VALNEVIK.Huxley.Presentation.Entities.EF
{
    /// <summary>
    /// The scalar and navigation fields take part in runtime serialization, while the services and
    /// event delegates marked NonSerialized are left out and come back null. A deserialized
    /// instance therefore neither lazy-loads nor forces change detection until SetServices is
    /// called on it again.
    /// </summary>
    [Serializable]
	[Table("TaxCode")]
    public class PTaxCode : IEFPresentationEntity, IPresentationTable
    {
        /// <summary>
        /// Primary key value, returned by IEntityServices.RealId and zeroed by ResetEntityId, which
        /// writes the field directly and so raises no events.
        /// </summary>
        private int _RecordID;
        /// <summary>
        /// Row-version bytes, mapped through the Timestamp attribute as a concurrency token.
        /// </summary>
        private byte[] _ChangeCtr;
        private double _Rate;
        /// <summary>
        /// Only values that fit a SQL decimal of precision 19 and scale 6 get past the setter into
        /// this field.
        /// </summary>
        private decimal _Threshold;
        /// <summary>
        /// Nullable key of the related PCard. The Card setter writes this field directly, so a
        /// change made that way raises events named Card only, never CardRecordId.
        /// </summary>
        private int? _CardRecordId;
        private short _TaxCodeType;
        private string _Code;
        private string _Description;
        private bool _IncludeInGstReturn;
        private bool _IsSystem;
        /// <summary>
        /// Stored as a plain integer, as is _PayedBehaviour; the setters accept any int and apply
        /// no range check.
        /// </summary>
        private int _CollectedBehaviour;
        private int _PayedBehaviour;
        /// <summary>
        /// Free text with a declared limit of 255 characters on its property, as with _Code and
        /// _RoundingMethod; the setters themselves check no length.
        /// </summary>
        private string _CalculationMethod;
        private string _RoundingMethod;
        /// <summary>
        /// Nullable identifier; null is a legal stored value, and the setter treats null to null as
        /// no change.
        /// </summary>
        private Guid? _UID;
        /// <summary>
        /// A new instance holds default(DateTime), which lies below the SQL Server datetime range
        /// the setter enforces, until a valid value is assigned.
        /// </summary>
        private DateTime _LastModified;
        /// <summary>
        /// One shared args instance with an empty property name, reused by every PropertyChanging
        /// raise so no allocation happens per change; listeners cannot tell from it which property
        /// is about to change.
        /// </summary>
        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
        
        /// <summary>
        /// Reference to the card whose key CardRecordId holds; the Card setter keeps the two in
        /// step.
        /// </summary>
        private PCard _Card;
        /// <summary>
        /// Back-collections of rows that point at this tax code, one per foreign key. Some element
        /// types appear more than once because those tables hold more than one tax-code column:
        /// PCompanyPreferences fills four collections, and PConsolidatedTaxCode,
        /// PCustomerSellingDetails and PSupplierBuyingDetails fill two each.
        /// </summary>
        private ICollection<PAccount> _Account;
        private ICollection<PActivity> _Activity;
        private ICollection<PBankFeedRuleAllocation> _BankFeedRuleAllocation;
        private ICollection<PBusinessEventLineTemplate> _BusinessEventLineTemplate;
        private ICollection<PCompanyPreferences> _CompanyPreferences;
        private ICollection<PCompanyPreferences> _Record;
        private ICollection<PCompanyPreferences> _CompanyPreferences_SupplierFreightTaxCode;
        private ICollection<PCompanyPreferences> _CompanyPreferences_SupplierTaxStatusTaxCode;
        private ICollection<PConsolidatedTaxCode> _ConsolidatedTaxCode;
        private ICollection<PConsolidatedTaxCode> _ConsoliDatedTaxCode_Owner_TaxCode;
        private ICollection<PCustomerSellingDetails> _CustomerSellingDetails;
        private ICollection<PCustomerSellingDetails> _CustomerSellingDetails_TaxCode1;
        private ICollection<PPurchaseOrderFinancialLineTemplate> _PurchaseOrderLineTemplate;
        private ICollection<PPurchasedItem> _PurchasedItem;
        private ICollection<PPurchaseQuoteFinancialLineTemplate> _PurchaseQuoteLineTemplate;
        private ICollection<PSaleOrderFinancialLineTemplate> _SaleOrderLineTemplate;
        private ICollection<PSaleQuoteFinancialLineTemplate> _SaleQuoteLineTemplate;
        private ICollection<PSoldItem> _SoldItem;
        private ICollection<PSupplierBuyingDetails> _SupplierBuyingDetails;
        private ICollection<PSupplierBuyingDetails> _SupplierBuyingDetails_TaxCode1;
        /// <summary>
        /// One-to-one dependents whose foreign key lives on the dependent, so their setters change
        /// the dependent's TaxCode rather than a key field here.
        /// </summary>
        private PTaxCodeCollectedAccount _TaxCodeCollectedAccount;
        private PTaxCodePaidAccount _TaxCodePaidAccount;
        private ICollection<PTaxTransaction> _TaxTransaction;
        private ICollection<PTaxTransactionComponent> _TaxTransactionComponent;
        
        /// <summary>
        /// Loading service used only through null-conditional calls, so it may be absent; a null
        /// loader means navigation getters return the field as it stands.
        /// </summary>
        [NonSerialized]
        protected ILazyLoader _LazyLoader;
        
        /// <summary>
        /// Receives each navigation value from every navigation getter, after the lazy loader has
        /// had its turn.
        /// </summary>
        [NonSerialized]
        protected ILoadInvoker _LoadInvoker;
        
        /// <summary>
        /// Target of IEntityServices.ForceDetectChanges, which every setter calls after a change.
        /// Unlike the two loading services, it can only be supplied through SetServices, not
        /// through a constructor.
        /// </summary>
        [NonSerialized]
        protected IForceDetectChanges _ForceDetectChanges;
        		
        	
		/// <summary>
		/// Creates every collection navigation up front, so collection getters on a new entity
		/// return empty sets rather than null; the card and both one-to-one accounts start null.
		/// Each NotifyingHashSet receives this entity and a matching attach_ and detach_ pair.
		/// Mixing up a pair would wire a collection to the wrong back-reference property:
		/// attach_Record sets DefaultCustomerTaxStatusTaxCode, while attach_CompanyPreferences sets
		/// TaxCode.
		/// </summary>
		public PTaxCode()
        {
            this._Card = null;
            this._Account = new NotifyingHashSet<PAccount>(this, attach_Account, detach_Account);
            this._Activity = new NotifyingHashSet<PActivity>(this, attach_Activity, detach_Activity);
            this._BankFeedRuleAllocation = new NotifyingHashSet<PBankFeedRuleAllocation>(this, attach_BankFeedRuleAllocation, detach_BankFeedRuleAllocation);
            this._BusinessEventLineTemplate = new NotifyingHashSet<PBusinessEventLineTemplate>(this, attach_BusinessEventLineTemplate, detach_BusinessEventLineTemplate);
            this._CompanyPreferences = new NotifyingHashSet<PCompanyPreferences>(this, attach_CompanyPreferences, detach_CompanyPreferences);
            this._Record = new NotifyingHashSet<PCompanyPreferences>(this, attach_Record, detach_Record);
            this._CompanyPreferences_SupplierFreightTaxCode = new NotifyingHashSet<PCompanyPreferences>(this, attach_CompanyPreferences_SupplierFreightTaxCode, detach_CompanyPreferences_SupplierFreightTaxCode);
            this._CompanyPreferences_SupplierTaxStatusTaxCode = new NotifyingHashSet<PCompanyPreferences>(this, attach_CompanyPreferences_SupplierTaxStatusTaxCode, detach_CompanyPreferences_SupplierTaxStatusTaxCode);
            this._ConsolidatedTaxCode = new NotifyingHashSet<PConsolidatedTaxCode>(this, attach_ConsolidatedTaxCode, detach_ConsolidatedTaxCode);
            this._ConsoliDatedTaxCode_Owner_TaxCode = new NotifyingHashSet<PConsolidatedTaxCode>(this, attach_ConsoliDatedTaxCode_Owner_TaxCode, detach_ConsoliDatedTaxCode_Owner_TaxCode);
            this._CustomerSellingDetails = new NotifyingHashSet<PCustomerSellingDetails>(this, attach_CustomerSellingDetails, detach_CustomerSellingDetails);
            this._CustomerSellingDetails_TaxCode1 = new NotifyingHashSet<PCustomerSellingDetails>(this, attach_CustomerSellingDetails_TaxCode1, detach_CustomerSellingDetails_TaxCode1);
            this._PurchaseOrderLineTemplate = new NotifyingHashSet<PPurchaseOrderFinancialLineTemplate>(this, attach_PurchaseOrderLineTemplate, detach_PurchaseOrderLineTemplate);
            this._PurchasedItem = new NotifyingHashSet<PPurchasedItem>(this, attach_PurchasedItem, detach_PurchasedItem);
            this._PurchaseQuoteLineTemplate = new NotifyingHashSet<PPurchaseQuoteFinancialLineTemplate>(this, attach_PurchaseQuoteLineTemplate, detach_PurchaseQuoteLineTemplate);
            this._SaleOrderLineTemplate = new NotifyingHashSet<PSaleOrderFinancialLineTemplate>(this, attach_SaleOrderLineTemplate, detach_SaleOrderLineTemplate);
            this._SaleQuoteLineTemplate = new NotifyingHashSet<PSaleQuoteFinancialLineTemplate>(this, attach_SaleQuoteLineTemplate, detach_SaleQuoteLineTemplate);
            this._SoldItem = new NotifyingHashSet<PSoldItem>(this, attach_SoldItem, detach_SoldItem);
            this._SupplierBuyingDetails = new NotifyingHashSet<PSupplierBuyingDetails>(this, attach_SupplierBuyingDetails, detach_SupplierBuyingDetails);
            this._SupplierBuyingDetails_TaxCode1 = new NotifyingHashSet<PSupplierBuyingDetails>(this, attach_SupplierBuyingDetails_TaxCode1, detach_SupplierBuyingDetails_TaxCode1);
            this._TaxCodeCollectedAccount = null;
            this._TaxCodePaidAccount = null;
            this._TaxTransaction = new NotifyingHashSet<PTaxTransaction>(this, attach_TaxTransaction, detach_TaxTransaction);
            this._TaxTransactionComponent = new NotifyingHashSet<PTaxTransactionComponent>(this, attach_TaxTransactionComponent, detach_TaxTransactionComponent);
        }
        
        /// <summary>
        /// Runs the parameterless constructor first so the collections exist, then keeps the two
        /// loading services passed in. SetServices later fills only services still null, so these
        /// two are not replaced by it. _ForceDetectChanges stays null here, so setters force no
        /// detection until SetServices supplies it.
        /// </summary>
        public PTaxCode(ILazyLoader lazyLoader, ILoadInvoker loadInvoker) : this()
        {
            this._LazyLoader = lazyLoader;
            this._LoadInvoker = loadInvoker;
        }
    		
		/// <summary>
        /// This property is mapped to the [TaxCode].[RecordID] column.
        ///
        /// Database Column Description:
        /// This is the primary key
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
			// Every scalar setter follows this order: compare, raise PropertyChanging, store,
			// raise PropertyChanged, force change detection. Without the comparison, assigning an
			// equal value would still raise both events and force detection.
			set
			{
                if (this._RecordID != value)
                {
					// Raised before the store, so listeners that take a snapshot at this point
					// still see the old value.
					this.SendPropertyChanging();
                    this._RecordID = value;
                    this.SendPropertyChanged("RecordID");
                    ((IEntityServices)this).ForceDetectChanges();
				}
            }
        }

        /// <summary>
        /// This property is mapped to the [TaxCode].[ChangeCtr] column.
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
                // For byte[] the != is a reference comparison, so assigning a new array holding
                // the same bytes still runs the full change sequence.
                if (this._ChangeCtr != value)
                {
					this.SendPropertyChanging();
                    this._ChangeCtr = value;
                    this.SendPropertyChanged("ChangeCtr");
                    ((IEntityServices)this).ForceDetectChanges();
				}
            }
        }

        /// <summary>
        /// This property is mapped to the [TaxCode].[Rate] column.
        ///
        /// Database Column Description:
        /// This is the tax rate.
        /// </summary>
        [Mapped]
        [Column("Rate")]
        public double Rate
        {
            get
            {
                return this._Rate;
            }
			set
			{
                // Assigning NaN always counts as a change, because NaN never compares equal to
                // itself.
                if (this._Rate != value)
                {
					this.SendPropertyChanging();
                    this._Rate = value;
                    this.SendPropertyChanged("Rate");
                    ((IEntityServices)this).ForceDetectChanges();
				}
            }
        }

        /// <summary>
        /// This property is mapped to the [TaxCode].[Threshold] column.
        ///
        /// Database Column Description:
        /// This is the rate threshold limit, if it is necessary to collect and pay tax according to an imposed rate of limit.
        /// </summary>
        [Mapped]
        [Column("Threshold")]
        public decimal Threshold
        {
            get
            {
                return this._Threshold;
            }
			set
			{
                if (this._Threshold != value)
                {
					// The conversion result is discarded; the call only tests that the value fits
					// precision 19, scale 6, which leaves at most 13 digits before the decimal
					// point. For example, 12345678901234m has 14 integer digits and fails the
					// conversion.
					try
					{
                        SqlDecimal.ConvertToPrecScale(new SqlDecimal(value), 19, 6);
					}
					catch (Exception e)
					{
						// Any failure of the test is rethrown as a HuxleyDataException with the
						// original exception passed along. Because this throw comes before
						// SendPropertyChanging, no events fire and the field keeps its old value.
						throw new HuxleyDataException(ExceptionCodes.GenericDatabaseFailure, e);
					}
					this.SendPropertyChanging();
                    // The caller's exact value is stored, not the converted SqlDecimal.
                    this._Threshold = value;
                    this.SendPropertyChanged("Threshold");
                    ((IEntityServices)this).ForceDetectChanges();
				}
            }
        }

        /// <summary>
        /// This property is mapped to the [TaxCode].[CardRecordId] column.
        ///
        /// Database Column Description:
        /// This coach Card Id
        /// </summary>
        [Mapped]
        [Column("CardRecordId")]
        public int? CardRecordId
        {
            get
            {
                return this._CardRecordId;
            }
			set
			{
                // Nullable comparison: null to 5 or 5 to null counts as a change, null to null
                // does not. This setter leaves _Card untouched, so afterwards Card may still refer
                // to the previously assigned card object.
                if (this._CardRecordId != value)
                {
					this.SendPropertyChanging();
                    this._CardRecordId = value;
                    this.SendPropertyChanged("CardRecordId");
                    ((IEntityServices)this).ForceDetectChanges();
				}
            }
        }

        /// <summary>
        /// This property is mapped to the [TaxCode].[TaxCodeType] column.
        /// </summary>
        [Mapped]
        [Column("TaxCodeType")]
        public short TaxCodeType
        {
            get
            {
                return this._TaxCodeType;
            }
			set
			{
                // Any short is accepted; no mapping to named values happens here.
                if (this._TaxCodeType != value)
                {
					this.SendPropertyChanging();
                    this._TaxCodeType = value;
                    this.SendPropertyChanged("TaxCodeType");
                    ((IEntityServices)this).ForceDetectChanges();
				}
            }
        }

        /// <summary>
        /// This property is mapped to the [TaxCode].[Code] column.
        ///
        /// Database Column Description:
        /// This is the Tax code.
        /// </summary>
        [Mapped]
		[StringLength(255)]
        [Column("Code")]
        public string Code
        {
            get
            {
                return this._Code;
            }
			set
			{
                // String != compares contents, so an equal string from another source is not a
                // change, while null and the empty string are different values and switching
                // between them is.
                if (this._Code != value)
                {
					this.SendPropertyChanging();
                    this._Code = value;
                    this.SendPropertyChanged("Code");
                    ((IEntityServices)this).ForceDetectChanges();
				}
            }
        }

        /// <summary>
        /// This property is mapped to the [TaxCode].[Description] column.
        /// </summary>
        [Mapped]
		[StringLength(4000)]
        [Column("Description")]
        public string Description
        {
            get
            {
                return this._Description;
            }
			set
			{
                // Same flow as Code, with a declared limit of 4000 characters that the setter does
                // not enforce.
                if (this._Description != value)
                {
					this.SendPropertyChanging();
                    this._Description = value;
                    this.SendPropertyChanged("Description");
                    ((IEntityServices)this).ForceDetectChanges();
				}
            }
        }

        /// <summary>
        /// This property is mapped to the [TaxCode].[IncludeInGstReturn] column.
        ///
        /// Database Column Description:
        /// This indicates if the tax amount will be appear on the Gst return form.
        /// </summary>
        [Mapped]
        [Column("IncludeInGstReturn")]
        public bool IncludeInGstReturn
        {
            get
            {
                return this._IncludeInGstReturn;
            }
			set
			{
                if (this._IncludeInGstReturn != value)
                {
					// Toggling the flag in either direction goes through the full notification
					// sequence; no other property is adjusted with it.
					this.SendPropertyChanging();
                    this._IncludeInGstReturn = value;
                    this.SendPropertyChanged("IncludeInGstReturn");
                    ((IEntityServices)this).ForceDetectChanges();
				}
            }
        }

        /// <summary>
        /// This property is mapped to the [TaxCode].[IsSystem] column.
        ///
        /// Database Column Description:
        /// This indicates if the tax code is a system type
        /// </summary>
        [Mapped]
        [Column("IsSystem")]
        public bool IsSystem
        {
            get
            {
                return this._IsSystem;
            }
			set
			{
                if (this._IsSystem != value)
                {
					// Nothing in this setter prevents changing the flag; it is handled like any
					// other column.
					this.SendPropertyChanging();
                    this._IsSystem = value;
                    this.SendPropertyChanged("IsSystem");
                    ((IEntityServices)this).ForceDetectChanges();
				}
            }
        }

        /// <summary>
        /// This property is mapped to the [TaxCode].[CollectedBehaviour] column.
        ///
        /// Database Column Description:
        /// This integer indicates tax code sales behaviour.
        /// </summary>
        [Mapped]
        [Column("CollectedBehaviour")]
        public int CollectedBehaviour
        {
            get
            {
                return this._CollectedBehaviour;
            }
			set
			{
                if (this._CollectedBehaviour != value)
                {
					this.SendPropertyChanging();
                    this._CollectedBehaviour = value;
                    this.SendPropertyChanged("CollectedBehaviour");
                    ((IEntityServices)this).ForceDetectChanges();
				}
            }
        }

        /// <summary>
        /// This property is mapped to the [TaxCode].[PayedBehaviour] column.
        ///
        /// Database Column Description:
        /// This integer indicates tax code purchases behaviour.
        /// </summary>
        [Mapped]
        [Column("PayedBehaviour")]
        public int PayedBehaviour
        {
            get
            {
                return this._PayedBehaviour;
            }
			set
			{
                if (this._PayedBehaviour != value)
                {
					this.SendPropertyChanging();
                    this._PayedBehaviour = value;
                    this.SendPropertyChanged("PayedBehaviour");
                    ((IEntityServices)this).ForceDetectChanges();
				}
            }
        }

        /// <summary>
        /// This property is mapped to the [TaxCode].[CalculationMethod] column.
        /// </summary>
        [Mapped]
		[StringLength(255)]
        [Column("CalculationMethod")]
        public string CalculationMethod
        {
            get
            {
                return this._CalculationMethod;
            }
			set
			{
                if (this._CalculationMethod != value)
                {
					this.SendPropertyChanging();
                    this._CalculationMethod = value;
                    this.SendPropertyChanged("CalculationMethod");
                    ((IEntityServices)this).ForceDetectChanges();
				}
            }
        }

        /// <summary>
        /// This property is mapped to the [TaxCode].[RoundingMethod] column.
        /// </summary>
        [Mapped]
		[StringLength(255)]
        [Column("RoundingMethod")]
        public string RoundingMethod
        {
            get
            {
                return this._RoundingMethod;
            }
			set
			{
                // As with the other string columns, only a different string value passes the test;
                // the content is not validated here.
                if (this._RoundingMethod != value)
                {
					this.SendPropertyChanging();
                    this._RoundingMethod = value;
                    this.SendPropertyChanged("RoundingMethod");
                    ((IEntityServices)this).ForceDetectChanges();
				}
            }
        }

        /// <summary>
        /// This property is mapped to the [TaxCode].[UID] column.
        /// </summary>
        [Mapped]
        [Column("UID")]
        public Guid? UID
        {
            get
            {
                return this._UID;
            }
			set
			{
                if (this._UID != value)
                {
					// A Guid? moves from null to a value or between values only through this
					// check, so reassigning the same Guid raises nothing.
					this.SendPropertyChanging();
                    this._UID = value;
                    this.SendPropertyChanged("UID");
                    ((IEntityServices)this).ForceDetectChanges();
				}
            }
        }

        /// <summary>
        /// This property is mapped to the [TaxCode].[LastModified] column.
        /// </summary>
        [Mapped]
        [Column("LastModified", TypeName = "datetime")]
        public DateTime LastModified
        {
            get
            {
                return this._LastModified;
            }
			set
			{
                // The range check sits inside the inequality test, so reassigning the current
                // value is never checked. A new entity can therefore keep default(DateTime)
                // without error, while assigning default(DateTime) after any valid date throws.
                if (this._LastModified != value)
                {
					// Bounds come from SqlDateTime, the range of the datetime column type named in
					// the Column attribute. A value outside it is rejected before any event fires
					// and is passed to the exception.
					if (value < (DateTime)SqlDateTime.MinValue || value > (DateTime)SqlDateTime.MaxValue) throw new HuxleyDataException(ExceptionCodes.GenericDatabaseFailure, "Invalid Date", value);
					this.SendPropertyChanging();
                    this._LastModified = value;
                    this.SendPropertyChanged("LastModified");
                    ((IEntityServices)this).ForceDetectChanges();
				}
            }
        }

        

        /// <summary>
        /// The [TaxCode].[Card] one-to-many relationship based on PTaxCode.CardRecordId=PCard.RecordID.
        ///
        /// Database Column Description:
        /// This coach Card Id
        /// </summary>
        [Mapped]            
        public PCard Card
        {
            get
            {
                // Asks the lazy loader to load the Card navigation of this entity; EF Core's
                // ILazyLoader skips navigations it already marked loaded. With no loader, as after
                // the parameterless constructor or ClearServices, nothing is loaded.
                this._LazyLoader?.Load(this, "Card");
                // The load invoker gets the value after loading, which can be null when no card is
                // linked.
                this._LoadInvoker?.Invoke(this._Card);
                return this._Card;
            }
            set
            {
                // Keeps both ends of the card link and the foreign key in step. It removes this
                // entity from the old card's TaxCode collection, stores the new card, adds this
                // entity to the new card's collection and copies the card's id into _CardRecordId.
                var previous = this._Card;
                // Reference comparison, so assigning the same card object again does nothing, even
                // if that card's id has changed since.
                if (!ReferenceEquals(previous, value))
                {
                    this.SendPropertyChanging();
                    if (previous != null)
                    {
                        // Cleared before the removal, so any call back into this setter while the
                        // old card's collection lets go of this entity finds _Card already null
                        // and returns at the reference check instead of recursing.
                        this._Card = null;
                        previous.TaxCode.Remove(this);
                    }
                    this._Card = value;
                    if (value != null)
                    {
                        // Added after _Card is stored, so a call back into this setter from the
                        // card's collection sees the same object and stops at the reference check.
                        value.TaxCode.Add(this);
                        // Copies the card's RealId: a card whose RecordID is 42 gives CardRecordId
                        // 42, and a new card still holding 0 gives 0.
                        this._CardRecordId = (int?)((IEntityServices)value).RealId;
                    }
                    else
                    {
                    // Clearing the card also clears the key to null, so an unlinked tax code never
                    // keeps a stale card id this way.
                    this._CardRecordId = default(int?);
                    }
                    this.SendPropertyChanged("Card");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

		
        /// <summary>
        /// The [TaxCode].[Account] many-to-one relationship based on PAccount.TaxCodeRecord=PTaxCode.RecordID
        /// </summary>
        [Mapped]
        public ICollection<PAccount> Account
        {
            get
            {
                // Same load-then-invoke order as the Card getter, applied to the accounts that
                // reference this tax code.
                this._LazyLoader?.Load(this, "Account");
                this._LoadInvoker?.Invoke(this._Account);
                return this._Account;
            }
            set
            {
                // Replacing the whole collection does no equality check and raises no property
                // events. A NotifyingHashSet value is handed this entity's services; any other
                // ICollection is stored without that step.
                this._Account = value;
                                    (value as NotifyingHashSet<PAccount>)?.InjectEntityServices(this);
                                ((IEntityServices)this).ForceDetectChanges();
            }
        }
    				
        /// <summary>
        /// The [TaxCode].[Activity] many-to-one relationship based on PActivity.TaxCodeRecord=PTaxCode.RecordID
        /// </summary>
        [Mapped]
        public ICollection<PActivity> Activity
        {
            get
            {
                this._LazyLoader?.Load(this, "Activity");
                this._LoadInvoker?.Invoke(this._Activity);
                return this._Activity;
            }
            set
            {
                this._Activity = value;
                                    (value as NotifyingHashSet<PActivity>)?.InjectEntityServices(this);
                                ((IEntityServices)this).ForceDetectChanges();
            }
        }
    				
        /// <summary>
        /// The [TaxCode].[BankFeedRuleAllocation] many-to-one relationship based on PBankFeedRuleAllocation.TaxCodeRecord=PTaxCode.RecordID
        /// </summary>
        [Mapped]
        public ICollection<PBankFeedRuleAllocation> BankFeedRuleAllocation
        {
            get
            {
                this._LazyLoader?.Load(this, "BankFeedRuleAllocation");
                this._LoadInvoker?.Invoke(this._BankFeedRuleAllocation);
                return this._BankFeedRuleAllocation;
            }
            set
            {
                this._BankFeedRuleAllocation = value;
                                    (value as NotifyingHashSet<PBankFeedRuleAllocation>)?.InjectEntityServices(this);
                                ((IEntityServices)this).ForceDetectChanges();
            }
        }
    				
        /// <summary>
        /// The [TaxCode].[BusinessEventLineTemplate] many-to-one relationship based on PBusinessEventLineTemplate.TaxCodeRecordID=PTaxCode.RecordID
        /// </summary>
        [Mapped]
        public ICollection<PBusinessEventLineTemplate> BusinessEventLineTemplate
        {
            get
            {
                // Load is called on every access. Repeated reads in a loop rely on the loader to
                // skip a navigation already loaded rather than query again.
                this._LazyLoader?.Load(this, "BusinessEventLineTemplate");
                this._LoadInvoker?.Invoke(this._BusinessEventLineTemplate);
                return this._BusinessEventLineTemplate;
            }
            set
            {
                this._BusinessEventLineTemplate = value;
                                    (value as NotifyingHashSet<PBusinessEventLineTemplate>)?.InjectEntityServices(this);
                                ((IEntityServices)this).ForceDetectChanges();
            }
        }
    				
        /// <summary>
        /// The [TaxCode].[CompanyPreferences] many-to-one relationship based on PCompanyPreferences.AATaxCodeRecordId=PTaxCode.RecordID
        /// </summary>
        [Mapped]
        public ICollection<PCompanyPreferences> CompanyPreferences
        {
            get
            {
                // Members of this set are attached through attach_CompanyPreferences, which sets
                // their TaxCode property, unlike the three other PCompanyPreferences sets below.
                this._LazyLoader?.Load(this, "CompanyPreferences");
                this._LoadInvoker?.Invoke(this._CompanyPreferences);
                return this._CompanyPreferences;
            }
            set
            {
                this._CompanyPreferences = value;
                                    (value as NotifyingHashSet<PCompanyPreferences>)?.InjectEntityServices(this);
                                ((IEntityServices)this).ForceDetectChanges();
            }
        }
    				
        /// <summary>
        /// The [TaxCode].[Record] many-to-one relationship based on PCompanyPreferences.CustomerTaxStatusTaxCodeRecordId=PTaxCode.RecordID
        /// </summary>
        [Mapped]
        public ICollection<PCompanyPreferences> Record
        {
            // This set holds company preferences through their customer tax status default;
            // attach_Record and detach_Record set or clear DefaultCustomerTaxStatusTaxCode.
            get
            {
                this._LazyLoader?.Load(this, "Record");
                this._LoadInvoker?.Invoke(this._Record);
                return this._Record;
            }
            set
            {
                this._Record = value;
                                    (value as NotifyingHashSet<PCompanyPreferences>)?.InjectEntityServices(this);
                                ((IEntityServices)this).ForceDetectChanges();
            }
        }
    				
        /// <summary>
        /// The [TaxCode].[CompanyPreferences_SupplierFreightTaxCode] many-to-one relationship based on PCompanyPreferences.SupplierFreightTaxCodeRecordId=PTaxCode.RecordID
        /// </summary>
        [Mapped]
        public ICollection<PCompanyPreferences> CompanyPreferences_SupplierFreightTaxCode
        {
            get
            {
                this._LazyLoader?.Load(this, "CompanyPreferences_SupplierFreightTaxCode");
                this._LoadInvoker?.Invoke(this._CompanyPreferences_SupplierFreightTaxCode);
                return this._CompanyPreferences_SupplierFreightTaxCode;
            }
            set
            {
                this._CompanyPreferences_SupplierFreightTaxCode = value;
                                    (value as NotifyingHashSet<PCompanyPreferences>)?.InjectEntityServices(this);
                                ((IEntityServices)this).ForceDetectChanges();
            }
        }
    				
        /// <summary>
        /// The [TaxCode].[CompanyPreferences_SupplierTaxStatusTaxCode] many-to-one relationship based on PCompanyPreferences.SupplierTaxStatusTaxCodeRecordId=PTaxCode.RecordID
        /// </summary>
        [Mapped]
        public ICollection<PCompanyPreferences> CompanyPreferences_SupplierTaxStatusTaxCode
        {
            get
            {
                this._LazyLoader?.Load(this, "CompanyPreferences_SupplierTaxStatusTaxCode");
                this._LoadInvoker?.Invoke(this._CompanyPreferences_SupplierTaxStatusTaxCode);
                return this._CompanyPreferences_SupplierTaxStatusTaxCode;
            }
            set
            {
                this._CompanyPreferences_SupplierTaxStatusTaxCode = value;
                                    (value as NotifyingHashSet<PCompanyPreferences>)?.InjectEntityServices(this);
                                ((IEntityServices)this).ForceDetectChanges();
            }
        }
    				
        /// <summary>
        /// The [TaxCode].[ConsolidatedTaxCode] many-to-one relationship based on PConsolidatedTaxCode.TaxCodeRecord=PTaxCode.RecordID
        /// </summary>
        [Mapped]
        public ICollection<PConsolidatedTaxCode> ConsolidatedTaxCode
        {
            get
            {
                this._LazyLoader?.Load(this, "ConsolidatedTaxCode");
                this._LoadInvoker?.Invoke(this._ConsolidatedTaxCode);
                return this._ConsolidatedTaxCode;
            }
            set
            {
                this._ConsolidatedTaxCode = value;
                                    (value as NotifyingHashSet<PConsolidatedTaxCode>)?.InjectEntityServices(this);
                                ((IEntityServices)this).ForceDetectChanges();
            }
        }
    				
        /// <summary>
        /// The [TaxCode].[ConsoliDatedTaxCode_Owner_TaxCode] many-to-one relationship based on PConsolidatedTaxCode.TaxCodeOwnerRecord=PTaxCode.RecordID
        /// </summary>
        [Mapped]
        public ICollection<PConsolidatedTaxCode> ConsoliDatedTaxCode_Owner_TaxCode
        {
            get
            {
                // Members of this set name this tax code as their owner. Their handlers set
                // TaxCodeOwnerRecord, whereas ConsolidatedTaxCode's handlers set TaxCode, so one
                // consolidated row can appear in both sets.
                this._LazyLoader?.Load(this, "ConsoliDatedTaxCode_Owner_TaxCode");
                this._LoadInvoker?.Invoke(this._ConsoliDatedTaxCode_Owner_TaxCode);
                return this._ConsoliDatedTaxCode_Owner_TaxCode;
            }
            set
            {
                this._ConsoliDatedTaxCode_Owner_TaxCode = value;
                                    (value as NotifyingHashSet<PConsolidatedTaxCode>)?.InjectEntityServices(this);
                                ((IEntityServices)this).ForceDetectChanges();
            }
        }
    				
        /// <summary>
        /// The [TaxCode].[CustomerSellingDetails] many-to-one relationship based on PCustomerSellingDetails.TaxCodeRecord=PTaxCode.RecordID
        /// </summary>
        [Mapped]
        public ICollection<PCustomerSellingDetails> CustomerSellingDetails
        {
            get
            {
                this._LazyLoader?.Load(this, "CustomerSellingDetails");
                this._LoadInvoker?.Invoke(this._CustomerSellingDetails);
                return this._CustomerSellingDetails;
            }
            set
            {
                this._CustomerSellingDetails = value;
                                    (value as NotifyingHashSet<PCustomerSellingDetails>)?.InjectEntityServices(this);
                                ((IEntityServices)this).ForceDetectChanges();
            }
        }
    				
        /// <summary>
        /// The [TaxCode].[CustomerSellingDetails_TaxCode1] many-to-one relationship based on PCustomerSellingDetails.FreightTaxCodeRecord=PTaxCode.RecordID
        /// </summary>
        [Mapped]
        public ICollection<PCustomerSellingDetails> CustomerSellingDetails_TaxCode1
        {
            get
            {
                // Freight link: membership here sets or clears FreightTaxCode on the customer
                // selling details, separately from the plain TaxCode link held in
                // CustomerSellingDetails.
                this._LazyLoader?.Load(this, "CustomerSellingDetails_TaxCode1");
                this._LoadInvoker?.Invoke(this._CustomerSellingDetails_TaxCode1);
                return this._CustomerSellingDetails_TaxCode1;
            }
            set
            {
                this._CustomerSellingDetails_TaxCode1 = value;
                                    (value as NotifyingHashSet<PCustomerSellingDetails>)?.InjectEntityServices(this);
                                ((IEntityServices)this).ForceDetectChanges();
            }
        }
    				
        /// <summary>
        /// The [TaxCode].[PurchaseOrderLineTemplate] many-to-one relationship based on PPurchaseOrderFinancialLineTemplate.TaxCodeRecord=PTaxCode.RecordID
        /// </summary>
        [Mapped]
        public ICollection<PPurchaseOrderFinancialLineTemplate> PurchaseOrderLineTemplate
        {
            get
            {
                this._LazyLoader?.Load(this, "PurchaseOrderLineTemplate");
                this._LoadInvoker?.Invoke(this._PurchaseOrderLineTemplate);
                return this._PurchaseOrderLineTemplate;
            }
            set
            {
                this._PurchaseOrderLineTemplate = value;
                                    (value as NotifyingHashSet<PPurchaseOrderFinancialLineTemplate>)?.InjectEntityServices(this);
                                ((IEntityServices)this).ForceDetectChanges();
            }
        }
    				
        /// <summary>
        /// The [TaxCode].[PurchasedItem] many-to-one relationship based on PPurchasedItem.TaxCodeRecord=PTaxCode.RecordID
        /// </summary>
        [Mapped]
        public ICollection<PPurchasedItem> PurchasedItem
        {
            get
            {
                this._LazyLoader?.Load(this, "PurchasedItem");
                this._LoadInvoker?.Invoke(this._PurchasedItem);
                return this._PurchasedItem;
            }
            set
            {
                this._PurchasedItem = value;
                                    (value as NotifyingHashSet<PPurchasedItem>)?.InjectEntityServices(this);
                                ((IEntityServices)this).ForceDetectChanges();
            }
        }
    				
        /// <summary>
        /// The [TaxCode].[PurchaseQuoteLineTemplate] many-to-one relationship based on PPurchaseQuoteFinancialLineTemplate.TaxCodeRecord=PTaxCode.RecordID
        /// </summary>
        [Mapped]
        public ICollection<PPurchaseQuoteFinancialLineTemplate> PurchaseQuoteLineTemplate
        {
            get
            {
                this._LazyLoader?.Load(this, "PurchaseQuoteLineTemplate");
                this._LoadInvoker?.Invoke(this._PurchaseQuoteLineTemplate);
                return this._PurchaseQuoteLineTemplate;
            }
            set
            {
                this._PurchaseQuoteLineTemplate = value;
                                    (value as NotifyingHashSet<PPurchaseQuoteFinancialLineTemplate>)?.InjectEntityServices(this);
                                ((IEntityServices)this).ForceDetectChanges();
            }
        }
    				
        /// <summary>
        /// The [TaxCode].[SaleOrderLineTemplate] many-to-one relationship based on PSaleOrderFinancialLineTemplate.TaxCodeRecord=PTaxCode.RecordID
        /// </summary>
        [Mapped]
        public ICollection<PSaleOrderFinancialLineTemplate> SaleOrderLineTemplate
        {
            get
            {
                this._LazyLoader?.Load(this, "SaleOrderLineTemplate");
                this._LoadInvoker?.Invoke(this._SaleOrderLineTemplate);
                return this._SaleOrderLineTemplate;
            }
            set
            {
                this._SaleOrderLineTemplate = value;
                                    (value as NotifyingHashSet<PSaleOrderFinancialLineTemplate>)?.InjectEntityServices(this);
                                ((IEntityServices)this).ForceDetectChanges();
            }
        }
    				
        /// <summary>
        /// The [TaxCode].[SaleQuoteLineTemplate] many-to-one relationship based on PSaleQuoteFinancialLineTemplate.TaxCodeRecord=PTaxCode.RecordID
        /// </summary>
        [Mapped]
        public ICollection<PSaleQuoteFinancialLineTemplate> SaleQuoteLineTemplate
        {
            get
            {
                this._LazyLoader?.Load(this, "SaleQuoteLineTemplate");
                this._LoadInvoker?.Invoke(this._SaleQuoteLineTemplate);
                return this._SaleQuoteLineTemplate;
            }
            set
            {
                this._SaleQuoteLineTemplate = value;
                                    (value as NotifyingHashSet<PSaleQuoteFinancialLineTemplate>)?.InjectEntityServices(this);
                                ((IEntityServices)this).ForceDetectChanges();
            }
        }
    				
        /// <summary>
        /// The [TaxCode].[SoldItem] many-to-one relationship based on PSoldItem.TaxCodeRecord=PTaxCode.RecordID
        /// </summary>
        [Mapped]
        public ICollection<PSoldItem> SoldItem
        {
            get
            {
                this._LazyLoader?.Load(this, "SoldItem");
                this._LoadInvoker?.Invoke(this._SoldItem);
                return this._SoldItem;
            }
            set
            {
                this._SoldItem = value;
                                    (value as NotifyingHashSet<PSoldItem>)?.InjectEntityServices(this);
                                ((IEntityServices)this).ForceDetectChanges();
            }
        }
    				
        /// <summary>
        /// The [TaxCode].[SupplierBuyingDetails] many-to-one relationship based on PSupplierBuyingDetails.TaxCodeRecord=PTaxCode.RecordID
        /// </summary>
        [Mapped]
        public ICollection<PSupplierBuyingDetails> SupplierBuyingDetails
        {
            get
            {
                this._LazyLoader?.Load(this, "SupplierBuyingDetails");
                this._LoadInvoker?.Invoke(this._SupplierBuyingDetails);
                return this._SupplierBuyingDetails;
            }
            set
            {
                this._SupplierBuyingDetails = value;
                                    (value as NotifyingHashSet<PSupplierBuyingDetails>)?.InjectEntityServices(this);
                                ((IEntityServices)this).ForceDetectChanges();
            }
        }
    				
        /// <summary>
        /// The [TaxCode].[SupplierBuyingDetails_TaxCode1] many-to-one relationship based on PSupplierBuyingDetails.FreightTaxCodeRecord=PTaxCode.RecordID
        /// </summary>
        [Mapped]
        public ICollection<PSupplierBuyingDetails> SupplierBuyingDetails_TaxCode1
        {
            get
            {
                // Supplier counterpart of the freight link, with handlers that set or clear
                // FreightTaxCode on the supplier buying details.
                this._LazyLoader?.Load(this, "SupplierBuyingDetails_TaxCode1");
                this._LoadInvoker?.Invoke(this._SupplierBuyingDetails_TaxCode1);
                return this._SupplierBuyingDetails_TaxCode1;
            }
            set
            {
                this._SupplierBuyingDetails_TaxCode1 = value;
                                    (value as NotifyingHashSet<PSupplierBuyingDetails>)?.InjectEntityServices(this);
                                ((IEntityServices)this).ForceDetectChanges();
            }
        }
    				
        /// <summary>
        /// The [TaxCode].[TaxCodeCollectedAccount] one-to-one relationship based on PTaxCodeCollectedAccount.TaxCode=PTaxCode.RecordID
        /// </summary>
        [Mapped]        
        public PTaxCodeCollectedAccount TaxCodeCollectedAccount
        {
            get
            {
                this._LazyLoader?.Load(this, "TaxCodeCollectedAccount");
                this._LoadInvoker?.Invoke(this._TaxCodeCollectedAccount);
                return this._TaxCodeCollectedAccount;
            }
            set
            {
                // Moves the one-to-one link: the old account loses its TaxCode and the new one
                // gets this entity. Unlike Card, no key field on this entity changes, because the
                // key sits on the account.
                var previous = this._TaxCodeCollectedAccount;
                if (!ReferenceEquals(previous, value))
                {
                    this.SendPropertyChanging();
                    if (previous != null)
                    {
                        // Field cleared before previous.TaxCode is reset, so a call back into this
                        // setter from the account side meets null and stops at the reference
                        // check.
                        this._TaxCodeCollectedAccount = null;
                        previous.TaxCode = null;
                    }
                    this._TaxCodeCollectedAccount = value;
                    if (value != null)
                    {
                        // Runs after the field is stored, so if the account's setter calls back
                        // here it finds the same object and does nothing.
                        value.TaxCode = this;
                    }
                    this.SendPropertyChanged("TaxCodeCollectedAccount");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

    								
        /// <summary>
        /// The [TaxCode].[TaxCodePaidAccount] one-to-one relationship based on PTaxCodePaidAccount.TaxCode=PTaxCode.RecordID
        /// </summary>
        [Mapped]        
        public PTaxCodePaidAccount TaxCodePaidAccount
        {
            get
            {
                this._LazyLoader?.Load(this, "TaxCodePaidAccount");
                this._LoadInvoker?.Invoke(this._TaxCodePaidAccount);
                return this._TaxCodePaidAccount;
            }
            set
            {
                // Mirrors TaxCodeCollectedAccount for the paid account. The two use separate
                // fields, so either can be set or null without affecting the other.
                var previous = this._TaxCodePaidAccount;
                if (!ReferenceEquals(previous, value))
                {
                    this.SendPropertyChanging();
                    if (previous != null)
                    {
                        this._TaxCodePaidAccount = null;
                        previous.TaxCode = null;
                    }
                    this._TaxCodePaidAccount = value;
                    if (value != null)
                    {
                        value.TaxCode = this;
                    }
                    this.SendPropertyChanged("TaxCodePaidAccount");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

    								
        /// <summary>
        /// The [TaxCode].[TaxTransaction] many-to-one relationship based on PTaxTransaction.TaxCodeRecordId=PTaxCode.RecordID
        /// </summary>
        [Mapped]
        public ICollection<PTaxTransaction> TaxTransaction
        {
            get
            {
                this._LazyLoader?.Load(this, "TaxTransaction");
                this._LoadInvoker?.Invoke(this._TaxTransaction);
                return this._TaxTransaction;
            }
            set
            {
                this._TaxTransaction = value;
                                    (value as NotifyingHashSet<PTaxTransaction>)?.InjectEntityServices(this);
                                ((IEntityServices)this).ForceDetectChanges();
            }
        }
    				
        /// <summary>
        /// The [TaxCode].[TaxTransactionComponent] many-to-one relationship based on PTaxTransactionComponent.TaxCodeRecord=PTaxCode.RecordID
        /// </summary>
        [Mapped]
        public ICollection<PTaxTransactionComponent> TaxTransactionComponent
        {
            get
            {
                this._LazyLoader?.Load(this, "TaxTransactionComponent");
                this._LoadInvoker?.Invoke(this._TaxTransactionComponent);
                return this._TaxTransactionComponent;
            }
            set
            {
                this._TaxTransactionComponent = value;
                                    (value as NotifyingHashSet<PTaxTransactionComponent>)?.InjectEntityServices(this);
                                ((IEntityServices)this).ForceDetectChanges();
            }
        }
    				
        /// <summary>
        /// Key value that related entities copy into their foreign keys, as the Card setter does
        /// with a card's RealId. It reads the field directly and never triggers loading.
        /// </summary>
        int IEntityServices.RealId
        {
            get
            {
                return _RecordID;
            }
        }

        /// <summary>
        /// NonSerialized applies to the event's backing field, so a deserialized copy starts with
        /// no PropertyChanging listeners; the same holds for PropertyChanged below.
        /// </summary>
        [field: NonSerialized]
        public event PropertyChangingEventHandler PropertyChanging;

        /// <summary>
        /// Sends the shared empty-name args and does nothing when there are no subscribers. Each
        /// setter that records a change, and each attach_ and detach_ method, calls it before the
        /// change.
        /// </summary>
        protected virtual void SendPropertyChanging()
        {
            if (PropertyChanging != null)
            {
                this.PropertyChanging(this, emptyChangingEventArgs);
            }
        }

        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Allocates new args naming the property, unlike SendPropertyChanging. Only the setters
        /// call it, so attach_ and detach_ methods raise PropertyChanging on this entity without a
        /// matching PropertyChanged.
        /// </summary>
        protected virtual void SendPropertyChanged(String propertyName)
        {
            if (this.PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        /// <summary>
        /// Handler given to the Account set: it raises PropertyChanging on this tax code, then
        /// points the account's TaxCode navigation here through that entity's own setter, so the
        /// account's own change handling follows.
        /// </summary>
        private void attach_Account(PAccount entity)
        {
            this.SendPropertyChanging();
            entity.TaxCode = this;
        }

        /// <summary>
        /// Counterpart that sets the account's TaxCode to null, leaving that account with no tax
        /// code rather than another one.
        /// </summary>
        private void detach_Account(PAccount entity)
        {
            this.SendPropertyChanging();
            entity.TaxCode = null;
        }

        private void attach_Activity(PActivity entity)
        {
            this.SendPropertyChanging();
            entity.TaxCode = this;
        }

        private void detach_Activity(PActivity entity)
        {
            this.SendPropertyChanging();
            entity.TaxCode = null;
        }

        private void attach_BankFeedRuleAllocation(PBankFeedRuleAllocation entity)
        {
            this.SendPropertyChanging();
            entity.TaxCode = this;
        }

        private void detach_BankFeedRuleAllocation(PBankFeedRuleAllocation entity)
        {
            this.SendPropertyChanging();
            entity.TaxCode = null;
        }

        private void attach_BusinessEventLineTemplate(PBusinessEventLineTemplate entity)
        {
            this.SendPropertyChanging();
            entity.TaxCode = this;
        }

        private void detach_BusinessEventLineTemplate(PBusinessEventLineTemplate entity)
        {
            this.SendPropertyChanging();
            entity.TaxCode = null;
        }

        private void attach_CompanyPreferences(PCompanyPreferences entity)
        {
            this.SendPropertyChanging();
            entity.TaxCode = this;
        }

        private void detach_CompanyPreferences(PCompanyPreferences entity)
        {
            this.SendPropertyChanging();
            entity.TaxCode = null;
        }

        /// <summary>
        /// PCompanyPreferences reaches this tax code through four properties, each with its own
        /// handler pair, so one preferences row can sit in several of these sets at once.
        /// </summary>
        private void attach_Record(PCompanyPreferences entity)
        {
            this.SendPropertyChanging();
            entity.DefaultCustomerTaxStatusTaxCode = this;
        }

        private void detach_Record(PCompanyPreferences entity)
        {
            this.SendPropertyChanging();
            entity.DefaultCustomerTaxStatusTaxCode = null;
        }

        private void attach_CompanyPreferences_SupplierFreightTaxCode(PCompanyPreferences entity)
        {
            this.SendPropertyChanging();
            entity.DefaultSupplierFreightTaxCode = this;
        }

        private void detach_CompanyPreferences_SupplierFreightTaxCode(PCompanyPreferences entity)
        {
            this.SendPropertyChanging();
            entity.DefaultSupplierFreightTaxCode = null;
        }

        private void attach_CompanyPreferences_SupplierTaxStatusTaxCode(PCompanyPreferences entity)
        {
            this.SendPropertyChanging();
            entity.DefaultSupplierTaxStatusTaxCode = this;
        }

        private void detach_CompanyPreferences_SupplierTaxStatusTaxCode(PCompanyPreferences entity)
        {
            this.SendPropertyChanging();
            entity.DefaultSupplierTaxStatusTaxCode = null;
        }

        private void attach_ConsolidatedTaxCode(PConsolidatedTaxCode entity)
        {
            this.SendPropertyChanging();
            entity.TaxCode = this;
        }

        private void detach_ConsolidatedTaxCode(PConsolidatedTaxCode entity)
        {
            this.SendPropertyChanging();
            entity.TaxCode = null;
        }

        /// <summary>
        /// Owner link: TaxCodeOwnerRecord is assigned this entity object, not a number.
        /// </summary>
        private void attach_ConsoliDatedTaxCode_Owner_TaxCode(PConsolidatedTaxCode entity)
        {
            this.SendPropertyChanging();
            entity.TaxCodeOwnerRecord = this;
        }

        private void detach_ConsoliDatedTaxCode_Owner_TaxCode(PConsolidatedTaxCode entity)
        {
            this.SendPropertyChanging();
            entity.TaxCodeOwnerRecord = null;
        }

        private void attach_CustomerSellingDetails(PCustomerSellingDetails entity)
        {
            this.SendPropertyChanging();
            entity.TaxCode = this;
        }

        private void detach_CustomerSellingDetails(PCustomerSellingDetails entity)
        {
            this.SendPropertyChanging();
            entity.TaxCode = null;
        }

        /// <summary>
        /// Because these handlers set FreightTaxCode, the same customer selling details row can be
        /// in CustomerSellingDetails and in this set for one tax code at once.
        /// </summary>
        private void attach_CustomerSellingDetails_TaxCode1(PCustomerSellingDetails entity)
        {
            this.SendPropertyChanging();
            entity.FreightTaxCode = this;
        }

        private void detach_CustomerSellingDetails_TaxCode1(PCustomerSellingDetails entity)
        {
            this.SendPropertyChanging();
            entity.FreightTaxCode = null;
        }

        private void attach_PurchaseOrderLineTemplate(PPurchaseOrderFinancialLineTemplate entity)
        {
            this.SendPropertyChanging();
            entity.TaxCode = this;
        }

        private void detach_PurchaseOrderLineTemplate(PPurchaseOrderFinancialLineTemplate entity)
        {
            this.SendPropertyChanging();
            entity.TaxCode = null;
        }

        private void attach_PurchasedItem(PPurchasedItem entity)
        {
            this.SendPropertyChanging();
            entity.TaxCode = this;
        }

        private void detach_PurchasedItem(PPurchasedItem entity)
        {
            this.SendPropertyChanging();
            entity.TaxCode = null;
        }

        private void attach_PurchaseQuoteLineTemplate(PPurchaseQuoteFinancialLineTemplate entity)
        {
            this.SendPropertyChanging();
            entity.TaxCode = this;
        }

        private void detach_PurchaseQuoteLineTemplate(PPurchaseQuoteFinancialLineTemplate entity)
        {
            this.SendPropertyChanging();
            entity.TaxCode = null;
        }

        private void attach_SaleOrderLineTemplate(PSaleOrderFinancialLineTemplate entity)
        {
            this.SendPropertyChanging();
            entity.TaxCode = this;
        }

        private void detach_SaleOrderLineTemplate(PSaleOrderFinancialLineTemplate entity)
        {
            this.SendPropertyChanging();
            entity.TaxCode = null;
        }

        private void attach_SaleQuoteLineTemplate(PSaleQuoteFinancialLineTemplate entity)
        {
            this.SendPropertyChanging();
            entity.TaxCode = this;
        }

        private void detach_SaleQuoteLineTemplate(PSaleQuoteFinancialLineTemplate entity)
        {
            this.SendPropertyChanging();
            entity.TaxCode = null;
        }

        private void attach_SoldItem(PSoldItem entity)
        {
            this.SendPropertyChanging();
            entity.TaxCode = this;
        }

        private void detach_SoldItem(PSoldItem entity)
        {
            this.SendPropertyChanging();
            entity.TaxCode = null;
        }

        private void attach_SupplierBuyingDetails(PSupplierBuyingDetails entity)
        {
            this.SendPropertyChanging();
            entity.TaxCode = this;
        }

        private void detach_SupplierBuyingDetails(PSupplierBuyingDetails entity)
        {
            this.SendPropertyChanging();
            entity.TaxCode = null;
        }

        private void attach_SupplierBuyingDetails_TaxCode1(PSupplierBuyingDetails entity)
        {
            this.SendPropertyChanging();
            entity.FreightTaxCode = this;
        }

        private void detach_SupplierBuyingDetails_TaxCode1(PSupplierBuyingDetails entity)
        {
            this.SendPropertyChanging();
            entity.FreightTaxCode = null;
        }

        /// <summary>
        /// Tax transactions are linked through TaxCode like most other dependents; only the
        /// preferences, owner and freight sets use other properties.
        /// </summary>
        private void attach_TaxTransaction(PTaxTransaction entity)
        {
            this.SendPropertyChanging();
            entity.TaxCode = this;
        }

        private void detach_TaxTransaction(PTaxTransaction entity)
        {
            this.SendPropertyChanging();
            entity.TaxCode = null;
        }

        private void attach_TaxTransactionComponent(PTaxTransactionComponent entity)
        {
            this.SendPropertyChanging();
            entity.TaxCode = this;
        }

        /// <summary>
        /// Clearing TaxCode on the component leaves it with no tax code; this handler removes it
        /// from no other collection.
        /// </summary>
        private void detach_TaxTransactionComponent(PTaxTransactionComponent entity)
        {
            this.SendPropertyChanging();
            entity.TaxCode = null;
        }
        
        /// <summary>
        /// Fills only the services still null, so services passed to the constructor or set by an
        /// earlier call are kept. Each factory is invoked only when its slot is empty, so a factory
        /// for a filled slot is never run.
        /// </summary>
        void IEntityServices.SetServices(Func<ILazyLoader> lazyLoader, Func<ILoadInvoker> loadInvoker, Func<IForceDetectChanges> forceDetectChanges)
        {
            if (this._LazyLoader == null)
            {
            this._LazyLoader = lazyLoader.Invoke();
            }
            if (this._LoadInvoker == null)
            {
            this._LoadInvoker = loadInvoker.Invoke();
            }
            if (this._ForceDetectChanges == null)
            {
            this._ForceDetectChanges = forceDetectChanges.Invoke();
            }
        }
        
        /// <summary>
        /// Drops all three services. Afterwards getters return fields without loading and setters
        /// skip change forcing, and a later SetServices fills all three again.
        /// </summary>
        void IEntityServices.ClearServices()
        {
            this._LazyLoader = null;
            this._LoadInvoker = null;
            this._ForceDetectChanges = null;
        }

        /// <summary>
        /// Called by every setter after a change; with no service set, the null-conditional call
        /// makes it do nothing.
        /// </summary>
        void IEntityServices.ForceDetectChanges()
        {
            this._ForceDetectChanges?.ForceDetectChanges();
        }

        /// <summary>
        /// Zeroes the key field without events or change forcing. RealId then returns 0, so any
        /// entity that copies this id afterwards takes 0.
        /// </summary>
        void IEntityServices.ResetEntityId()
        {
            this._RecordID = default(int);
        }
    }
}
