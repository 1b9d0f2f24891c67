/*
 * Maps one row of the TaxCode table as an Entity Framework Core entity that raises change
 * notifications and keeps both sides of its relationships in step. Each scalar setter compares
 * with the stored value and, only on a change, raises PropertyChanging, stores, raises
 * PropertyChanged with the property name, then calls the injected change-detection service.
 * Threshold and LastModified validate before anything is raised and throw HuxleyDataException.
 * Navigation getters let the lazy loader and load invoker act on the backing field before
 * returning it. Reference setters, and the attach/detach callbacks handed to each
 * NotifyingHashSet, point the other entity's navigation back at this one.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlTypes;
using System.Data.SqlClient;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using Microsoft.EntityFrameworkCore.Infrastructure;
using VALNEVIK.Huxley.API;
using VALNEVIK.Huxley.Utilities.Context;

namespace VALNEVIK.Huxley.Presentation.Flat.Entities.EF
{
    /// <summary>
    /// Serializable so a tax code can be copied by binary serialization. The service fields and
    /// both events are excluded from that, so a deserialized copy behaves as if ClearServices had
    /// run: no lazy loading, no change-detection calls, and no subscribers until handlers are
    /// attached again.
    /// </summary>
    [Serializable()]
    [Table("TaxCode")]
    public class PFTaxCode : IEFFlatPresentationEntity, IEntity, INotifyPropertyChanging, INotifyPropertyChanged, IEntityServices
    {
        #region Instance Variables

        /// <summary>
        /// Backing fields for the mapped columns. Setters compare new values against these before
        /// raising events, so writing a field directly skips notification and change detection;
        /// only ResetEntityId in this class does that.
        /// </summary>
        private int _RecordID;
        /// <summary>
        /// Holds the row-version bytes. Its property compares array references, not contents, so
        /// the value is treated as opaque.
        /// </summary>
        private byte[] _ChangeCtr;
        private double _Rate;
        /// <summary>
        /// Accepted only when it fits SQL decimal precision 19, scale 6; the Threshold setter
        /// enforces this before storing.
        /// </summary>
        private decimal _Threshold;
        private short _TaxCodeType;
        private String _Code;
        private String _Description;
        private Boolean _IncludeInGstReturn;
        private Boolean _IsSystem;
        private int _CollectedBehaviour;
        private int _PayedBehaviour;
        private String _CalculationMethod;
        private String _RoundingMethod;
        /// <summary>
        /// Nullable, so a row can have no UID; null compared with null counts as no change in the
        /// setter.
        /// </summary>
        private Guid? _UID;
        /// <summary>
        /// Starts as DateTime.MinValue, the default; the setter only validates values that differ
        /// from what is stored.
        /// </summary>
        private DateTime _LastModified;
        /// <summary>
        /// Foreign key for Card. The Card setter writes this field directly, so the key and the
        /// reference stay in step without a separate CardRecordId notification.
        /// </summary>
        private int? _CardRecordId;
        private PFCard _Card;
        /// <summary>
        /// Each collection below is created in the constructor as a NotifyingHashSet that is given
        /// this entity and its own attach/detach pair. Several share an element type, so the field
        /// a child sits in decides which of the child's properties the callbacks set.
        /// </summary>
        private ICollection<PFAccount> _Account;
        private ICollection<PFActivity> _Activity;
        private ICollection<PFBankFeedRuleAllocation> _BankFeedRuleAllocation;
        private ICollection<PFBusinessEventLineTemplate> _BusinessEventLineTemplate;
        private ICollection<PFCompanyPreferences> _CompanyPreferences;
        /// <summary>
        /// Despite its name, the callbacks for this set write DefaultCustomerTaxStatusTaxCode on
        /// the PFCompanyPreferences child.
        /// </summary>
        private ICollection<PFCompanyPreferences> _Record;
        private ICollection<PFCompanyPreferences> _CompanyPreferences_SupplierFreightTaxCode;
        private ICollection<PFCompanyPreferences> _CompanyPreferences_SupplierTaxStatusTaxCode;
        private ICollection<PFConsolidatedTaxCode> _ConsolidatedTaxCode;
        private ICollection<PFConsolidatedTaxCode> _ConsoliDatedTaxCode_Owner_TaxCode;
        private ICollection<PFCustomerSellingDetails> _CustomerSellingDetails;
        private ICollection<PFCustomerSellingDetails> _CustomerSellingDetails_TaxCode1;
        private ICollection<PFPurchaseOrderLineTemplate> _PurchaseOrderLineTemplate;
        private ICollection<PFPurchasedItem> _PurchasedItem;
        private ICollection<PFPurchaseQuoteLineTemplate> _PurchaseQuoteLineTemplate;
        private ICollection<PFSaleOrderLineTemplate> _SaleOrderLineTemplate;
        private ICollection<PFSaleQuoteLineTemplate> _SaleQuoteLineTemplate;
        private ICollection<PFSoldItem> _SoldItem;
        private ICollection<PFSupplierBuyingDetails> _SupplierBuyingDetails;
        private ICollection<PFSupplierBuyingDetails> _SupplierBuyingDetails_TaxCode1;
        /// <summary>
        /// One-to-one partners. Their setters assign the partner's TaxCode rather than adding to a
        /// collection, and no foreign key field on this class is touched.
        /// </summary>
        private PFTaxCodeCollectedAccount _TaxCodeCollectedAccount;
        private PFTaxCodePaidAccount _TaxCodePaidAccount;
        private ICollection<PFTaxTransaction> _TaxTransaction;
        private ICollection<PFTaxTransactionComponent> _TaxTransactionComponent;

        /// <summary>
        /// Excluded from serialization. Null means navigation getters skip loading and return the
        /// field as it stands.
        /// </summary>
        [NonSerialized]
        protected ILazyLoader _LazyLoader;

        /// <summary>
        /// Called with the field's current value on every navigation get, after the lazy loader.
        /// When it is null that step is skipped.
        /// </summary>
        [NonSerialized]
        protected ILoadInvoker _LoadInvoker;

        /// <summary>
        /// Only set through IEntityServices.SetServices. Every setter in this class calls through
        /// it, and while it is null those calls do nothing.
        /// </summary>
        [NonSerialized]
        protected IForceDetectChanges _ForceDetectChanges;
        #endregion

        #region Constructors
        /// <summary>
        /// Parameterless constructor. It leaves every service null, so a new entity neither lazy
        /// loads nor reports to change detection until services are supplied.
        /// </summary>
        public PFTaxCode()
        {
            // Reference navigations start unset; a NotifyingHashSet is created for every
            // collection here so that getters never return null on a freshly built entity.
            _Card = null;
            // Passing this and the callback pair lets the set run attach_Account or detach_Account
            // against its member, which sets or clears PFAccount.TaxCode.
            _Account = new NotifyingHashSet<PFAccount>(this, attach_Account, detach_Account);
            _Activity = new NotifyingHashSet<PFActivity>(this, attach_Activity, detach_Activity);
            _BankFeedRuleAllocation = new NotifyingHashSet<PFBankFeedRuleAllocation>(this, attach_BankFeedRuleAllocation, detach_BankFeedRuleAllocation);
            _BusinessEventLineTemplate = new NotifyingHashSet<PFBusinessEventLineTemplate>(this, attach_BusinessEventLineTemplate, detach_BusinessEventLineTemplate);
            _CompanyPreferences = new NotifyingHashSet<PFCompanyPreferences>(this, attach_CompanyPreferences, detach_CompanyPreferences);
            _Record = new NotifyingHashSet<PFCompanyPreferences>(this, attach_Record, detach_Record);
            _CompanyPreferences_SupplierFreightTaxCode = new NotifyingHashSet<PFCompanyPreferences>(this, attach_CompanyPreferences_SupplierFreightTaxCode, detach_CompanyPreferences_SupplierFreightTaxCode);
            _CompanyPreferences_SupplierTaxStatusTaxCode = new NotifyingHashSet<PFCompanyPreferences>(this, attach_CompanyPreferences_SupplierTaxStatusTaxCode, detach_CompanyPreferences_SupplierTaxStatusTaxCode);
            _ConsolidatedTaxCode = new NotifyingHashSet<PFConsolidatedTaxCode>(this, attach_ConsolidatedTaxCode, detach_ConsolidatedTaxCode);
            _ConsoliDatedTaxCode_Owner_TaxCode = new NotifyingHashSet<PFConsolidatedTaxCode>(this, attach_ConsoliDatedTaxCode_Owner_TaxCode, detach_ConsoliDatedTaxCode_Owner_TaxCode);
            _CustomerSellingDetails = new NotifyingHashSet<PFCustomerSellingDetails>(this, attach_CustomerSellingDetails, detach_CustomerSellingDetails);
            _CustomerSellingDetails_TaxCode1 = new NotifyingHashSet<PFCustomerSellingDetails>(this, attach_CustomerSellingDetails_TaxCode1, detach_CustomerSellingDetails_TaxCode1);
            _PurchaseOrderLineTemplate = new NotifyingHashSet<PFPurchaseOrderLineTemplate>(this, attach_PurchaseOrderLineTemplate, detach_PurchaseOrderLineTemplate);
            _PurchasedItem = new NotifyingHashSet<PFPurchasedItem>(this, attach_PurchasedItem, detach_PurchasedItem);
            _PurchaseQuoteLineTemplate = new NotifyingHashSet<PFPurchaseQuoteLineTemplate>(this, attach_PurchaseQuoteLineTemplate, detach_PurchaseQuoteLineTemplate);
            _SaleOrderLineTemplate = new NotifyingHashSet<PFSaleOrderLineTemplate>(this, attach_SaleOrderLineTemplate, detach_SaleOrderLineTemplate);
            _SaleQuoteLineTemplate = new NotifyingHashSet<PFSaleQuoteLineTemplate>(this, attach_SaleQuoteLineTemplate, detach_SaleQuoteLineTemplate);
            _SoldItem = new NotifyingHashSet<PFSoldItem>(this, attach_SoldItem, detach_SoldItem);
            _SupplierBuyingDetails = new NotifyingHashSet<PFSupplierBuyingDetails>(this, attach_SupplierBuyingDetails, detach_SupplierBuyingDetails);
            _SupplierBuyingDetails_TaxCode1 = new NotifyingHashSet<PFSupplierBuyingDetails>(this, attach_SupplierBuyingDetails_TaxCode1, detach_SupplierBuyingDetails_TaxCode1);
            // Both one-to-one partners start empty, and their setters will link a partner when one
            // is assigned.
            _TaxCodeCollectedAccount = null;
            _TaxCodePaidAccount = null;
            _TaxTransaction = new NotifyingHashSet<PFTaxTransaction>(this, attach_TaxTransaction, detach_TaxTransaction);
            _TaxTransactionComponent = new NotifyingHashSet<PFTaxTransactionComponent>(this, attach_TaxTransactionComponent, detach_TaxTransactionComponent);

        }

        /// <summary>
        /// Chains to the parameterless constructor first, so all collections exist before the
        /// services are stored. EF Core can supply an ILazyLoader through a constructor parameter.
        /// _ForceDetectChanges is left null here and must come from SetServices.
        /// </summary>
        public PFTaxCode(ILazyLoader lazyLoader, ILoadInvoker loadInvoker) : this()
        {
            // Storing these now means SetServices later keeps them, since it only fills slots that
            // are still null.
            _LazyLoader = lazyLoader;
            _LoadInvoker = loadInvoker;
        }
        #endregion

        #region Mapped Properties

        /// <summary>
        /// Primary key, read back through IEntityServices.RealId. Setting it to the value it
        /// already has raises nothing.
        /// </summary>
        [Mapped]
        [Key]
        [Column("RecordID")]
        public int RecordID
        {
            get
            {
                return _RecordID;
            }
            set
            {
                // Writes that leave the value unchanged return at once. This avoids extra events
                // and change-detection calls when bindings push back the same value.
                if (_RecordID != value)
                {
                    // PropertyChanging is raised before the field changes so subscribers still see
                    // the old value; the shared args carry an empty property name.
                    SendPropertyChanging();
                    _RecordID = value;
                    // PropertyChanged names the property, and only after both events does change
                    // detection run, so handlers see the new value first.
                    SendPropertyChanged("RecordID");
                    ((IEntityServices)this).ForceDetectChanges();
                }

            }
        }

        /// <summary>
        /// Marked with Timestamp, which EF Core treats as a row-version concurrency token that the
        /// database generates.
        /// </summary>
        [Mapped]
        [Timestamp]
        [Column("ChangeCtr")]
        public byte[] ChangeCtr
        {
            get
            {
                return _ChangeCtr;
            }
            set
            {
                // Arrays compare by reference here, so assigning a new array with identical bytes
                // still counts as a change and raises both events.
                if (_ChangeCtr != value)
                {
                    SendPropertyChanging();
                    _ChangeCtr = value;
                    SendPropertyChanged("ChangeCtr");
                    ((IEntityServices)this).ForceDetectChanges();
                }

            }
        }

        /// <summary>
        /// The column is mapped as double.
        /// </summary>
        [Mapped]
        [Column("Rate")]
        public double Rate
        {
            get
            {
                return _Rate;
            }
            set
            {
                // Exact floating-point comparison: 0.1 + 0.2 differs from 0.3 and counts as a
                // change, and since NaN never equals itself, assigning NaN always raises
                // notifications.
                if (_Rate != value)
                {
                    SendPropertyChanging();
                    _Rate = value;
                    SendPropertyChanged("Rate");
                    ((IEntityServices)this).ForceDetectChanges();
                }

            }
        }

        [Mapped]
        [Column("Threshold")]
        public decimal Threshold
        {
            get
            {
                return _Threshold;
            }
            set
            {
                // Validation runs only when the value differs, and it runs before any event, so a
                // rejected value leaves the field and subscribers untouched.
                if (_Threshold != value)
                {
                    // The converted result is discarded; the check only proves the value fits. The
                    // stored value is exactly what the caller passed.
                    try
                    {
                        // Precision 19 with scale 6 leaves 13 digits before the decimal point.
                        // 9999999999999m fits, while 12345678901234.5m, with 14 integer digits,
                        // makes the conversion throw.
                        SqlDecimal.ConvertToPrecScale(new SqlDecimal(value), 19, 6);
                    }
                    catch (Exception e)
                    {
                        // Any failure is wrapped, the SqlDecimal construction included, so callers
                        // only have to handle HuxleyDataException with ParsingError and can read
                        // the original exception as its cause.
                        throw new HuxleyDataException(ExceptionCodes.ParsingError, e);
                    }

                    SendPropertyChanging();
                    _Threshold = value;
                    SendPropertyChanged("Threshold");
                    ((IEntityServices)this).ForceDetectChanges();
                }

            }
        }

        /// <summary>
        /// Stored as a short. The range of its values is not checked here.
        /// </summary>
        [Mapped]
        [Column("TaxCodeType")]
        public short TaxCodeType
        {
            get
            {
                return _TaxCodeType;
            }
            set
            {
                if (_TaxCodeType != value)
                {
                    SendPropertyChanging();
                    _TaxCodeType = value;
                    SendPropertyChanged("TaxCodeType");
                    ((IEntityServices)this).ForceDetectChanges();
                }

            }
        }

        /// <summary>
        /// StringLength(255) is declared for validation and schema mapping; the setter itself does
        /// not check the length.
        /// </summary>
        [Mapped]
        [StringLength(255)]
        [Column("Code")]
        public String Code
        {
            get
            {
                return _Code;
            }
            set
            {
                // String != compares by value, ordinally, so only real content changes notify.
                // Null and the empty string still count as different.
                if (_Code != value)
                {
                    SendPropertyChanging();
                    _Code = value;
                    SendPropertyChanged("Code");
                    ((IEntityServices)this).ForceDetectChanges();
                }

            }
        }

        /// <summary>
        /// The 4000-character limit comes from the attribute alone; the setter does not enforce it.
        /// </summary>
        [Mapped]
        [StringLength(4000)]
        [Column("Description")]
        public String Description
        {
            get
            {
                return _Description;
            }
            set
            {
                if (_Description != value)
                {
                    SendPropertyChanging();
                    _Description = value;
                    SendPropertyChanged("Description");
                    ((IEntityServices)this).ForceDetectChanges();
                }

            }
        }

        /// <summary>
        /// Plain flag column, using the same notify-then-detect pattern as the other scalars.
        /// </summary>
        [Mapped]
        [Column("IncludeInGstReturn")]
        public Boolean IncludeInGstReturn
        {
            get
            {
                return _IncludeInGstReturn;
            }
            set
            {
                if (_IncludeInGstReturn != value)
                {
                    SendPropertyChanging();
                    _IncludeInGstReturn = value;
                    SendPropertyChanged("IncludeInGstReturn");
                    ((IEntityServices)this).ForceDetectChanges();
                }

            }
        }

        /// <summary>
        /// Flag column. Nothing in this class stops a caller from changing it.
        /// </summary>
        [Mapped]
        [Column("IsSystem")]
        public Boolean IsSystem
        {
            get
            {
                return _IsSystem;
            }
            set
            {
                if (_IsSystem != value)
                {
                    SendPropertyChanging();
                    _IsSystem = value;
                    SendPropertyChanged("IsSystem");
                    ((IEntityServices)this).ForceDetectChanges();
                }

            }
        }

        /// <summary>
        /// Stored as an int; which values are valid is not checked here.
        /// </summary>
        [Mapped]
        [Column("CollectedBehaviour")]
        public int CollectedBehaviour
        {
            get
            {
                return _CollectedBehaviour;
            }
            set
            {
                if (_CollectedBehaviour != value)
                {
                    SendPropertyChanging();
                    _CollectedBehaviour = value;
                    SendPropertyChanged("CollectedBehaviour");
                    ((IEntityServices)this).ForceDetectChanges();
                }

            }
        }

        /// <summary>
        /// Same unvalidated int pattern as CollectedBehaviour.
        /// </summary>
        [Mapped]
        [Column("PayedBehaviour")]
        public int PayedBehaviour
        {
            get
            {
                return _PayedBehaviour;
            }
            set
            {
                if (_PayedBehaviour != value)
                {
                    SendPropertyChanging();
                    _PayedBehaviour = value;
                    SendPropertyChanged("PayedBehaviour");
                    ((IEntityServices)this).ForceDetectChanges();
                }

            }
        }

        /// <summary>
        /// Free-form string up to 255 characters, as declared; the setter does not check the value.
        /// </summary>
        [Mapped]
        [StringLength(255)]
        [Column("CalculationMethod")]
        public String CalculationMethod
        {
            get
            {
                return _CalculationMethod;
            }
            set
            {
                if (_CalculationMethod != value)
                {
                    SendPropertyChanging();
                    _CalculationMethod = value;
                    SendPropertyChanged("CalculationMethod");
                    ((IEntityServices)this).ForceDetectChanges();
                }

            }
        }

        /// <summary>
        /// Same pattern as CalculationMethod, with a 255-character limit by annotation only.
        /// </summary>
        [Mapped]
        [StringLength(255)]
        [Column("RoundingMethod")]
        public String RoundingMethod
        {
            get
            {
                return _RoundingMethod;
            }
            set
            {
                if (_RoundingMethod != value)
                {
                    SendPropertyChanging();
                    _RoundingMethod = value;
                    SendPropertyChanged("RoundingMethod");
                    ((IEntityServices)this).ForceDetectChanges();
                }

            }
        }

        /// <summary>
        /// Nullable Guid. Lifted != treats two nulls as equal, and a null against a value as
        /// different.
        /// </summary>
        [Mapped]
        [Column("UID")]
        public Guid? UID
        {
            get
            {
                return _UID;
            }
            set
            {
                if (_UID != value)
                {
                    SendPropertyChanging();
                    _UID = value;
                    SendPropertyChanged("UID");
                    ((IEntityServices)this).ForceDetectChanges();
                }

            }
        }

		/// <summary>
		/// Mapped to the SQL datetime column type, which has a narrower range than DateTime. That
		/// range is why the setter validates.
		/// </summary>
		[Mapped]
		[Column("LastModified", TypeName = "datetime")]
		public DateTime LastModified
		{
			get
			{
				return _LastModified;
			}
			set
			{
				// Assigning the value already stored skips the range check, so putting
				// DateTime.MinValue onto a new entity, whose field already holds it, does not
				// throw.
				if (_LastModified != value)
				{
                    // The bounds are SqlDateTime.MinValue and MaxValue. DateTime.MinValue lies
                    // below the lower bound, so it throws whenever it counts as a change.
                    if (value < (DateTime)System.Data.SqlTypes.SqlDateTime.MinValue || value > (DateTime)System.Data.SqlTypes.SqlDateTime.MaxValue)
                    {
                        // The rejected value is passed along with the error code. The field and
                        // both events stay untouched.
                        throw new HuxleyDataException(ExceptionCodes.ParsingError, "Invalid Date", value);
                    }

					SendPropertyChanging();
					_LastModified = value;
					SendPropertyChanged("LastModified");
					((IEntityServices)this).ForceDetectChanges();
				}

			}
		}

        /// <summary>
        /// Setting the key directly does not load or change the Card reference. Only the Card
        /// setter keeps the two in step.
        /// </summary>
        [Mapped]
        [Column("CardRecordId")]
        public int? CardRecordId
        {
            get
            {
                return _CardRecordId;
            }
            set
            {
                if (_CardRecordId != value)
                {
                    SendPropertyChanging();
                    _CardRecordId = value;
                    SendPropertyChanged("CardRecordId");
                    ((IEntityServices)this).ForceDetectChanges();
                }

            }
        }

        /// <summary>
        /// Reference to the owning card. The setter also updates the card's TaxCode collection and
        /// this entity's foreign key.
        /// </summary>
        [Mapped]
        public PFCard Card
        {
            get
            {
                // The string must match the property name exactly, because EF Core's ILazyLoader
                // finds the navigation by name. If it is already loaded, this does nothing.
                if (_LazyLoader != null) _LazyLoader.Load(this, "Card");
                // The invoker gets the field after loading, so it sees the value that was just
                // loaded, which may be null.
                if (_LoadInvoker != null) _LoadInvoker.Invoke(_Card);
                return _Card;
            }
            set
            {
                // The old value is captured first, because the field is cleared before the old
                // card's collection is touched.
                var previousValue = _Card;

                if (previousValue != value)
                {
                    SendPropertyChanging();
                    if (previousValue != null)
                    {
                        // Clearing the field before Remove means that, if removal assigns Card =
                        // null back on this entity, the setter sees null equal to null and returns
                        // instead of recursing.
                        _Card = null;
                        // Uses the field on the old card rather than its getter, so no lazy load
                        // is triggered on it.
                        previousValue.TaxCode.Remove(this);
                    }

                    // Set before Add for the same reason: an assignment back of Card = value finds
                    // no change and stops.
                    _Card = value;

                    if (value != null)
                    {
                        value.TaxCode.Add(this);
                        // The key is taken from the card's RealId at assignment time. The
                        // CardRecordId setter is not used, so no separate CardRecordId
                        // notification is raised.
                        _CardRecordId = ((IEntityServices)value).RealId;
                    }
                    else
                    {
                        // Clearing the reference also nulls the foreign key, so the relationship
                        // is removed rather than left pointing at the old card.
                        _CardRecordId = default(int?);
                    }

                    // Only "Card" is announced, even though CardRecordId changed as well.
                    SendPropertyChanged("Card");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        /// <summary>
        /// The getter lazily loads and returns the set. The setter replaces it outright, with no
        /// equality check and no PropertyChanging or PropertyChanged events.
        /// </summary>
        [Mapped]
        public ICollection<PFAccount> Account
        {
            get
            {
                if (_LazyLoader != null) _LazyLoader.Load(this, "Account");
                if (_LoadInvoker != null) _LoadInvoker.Invoke(_Account);
                return _Account;
            }
            // EF Core or a caller may assign any ICollection, including null. It is stored as
            // given.
            set
            {
                _Account = value;

                // Only a NotifyingHashSet gets this entity's services. Any other collection type
                // is stored without them, and its members get no attach/detach handling.
                var notifyingSet = value as NotifyingHashSet<PFAccount>;
                // NotifyingHashSet receives this entity through its constructor or through this
                // injection, depending on how the set was created.
                if (notifyingSet != null) notifyingSet.InjectEntityServices(this);

                ((IEntityServices)this).ForceDetectChanges();
            }
        }

        /// <summary>
        /// Same lazy-load getter and replace-and-inject setter as Account, for PFActivity children.
        /// </summary>
        [Mapped]
        public ICollection<PFActivity> Activity
        {
            get
            {
                if (_LazyLoader != null) _LazyLoader.Load(this, "Activity");
                if (_LoadInvoker != null) _LoadInvoker.Invoke(_Activity);
                return _Activity;
            }
            set
            {
                _Activity = value;

                var notifyingSet = value as NotifyingHashSet<PFActivity>;
                if (notifyingSet != null) notifyingSet.InjectEntityServices(this);

                ((IEntityServices)this).ForceDetectChanges();
            }
        }

        /// <summary>
        /// Same pattern; the attach and detach callbacks set or clear
        /// PFBankFeedRuleAllocation.TaxCode.
        /// </summary>
        [Mapped]
        public ICollection<PFBankFeedRuleAllocation> BankFeedRuleAllocation
        {
            get
            {
                if (_LazyLoader != null) _LazyLoader.Load(this, "BankFeedRuleAllocation");
                if (_LoadInvoker != null) _LoadInvoker.Invoke(_BankFeedRuleAllocation);
                return _BankFeedRuleAllocation;
            }
            set
            {
                _BankFeedRuleAllocation = value;

                var notifyingSet = value as NotifyingHashSet<PFBankFeedRuleAllocation>;
                if (notifyingSet != null) notifyingSet.InjectEntityServices(this);

                ((IEntityServices)this).ForceDetectChanges();
            }
        }

        /// <summary>
        /// Same pattern for business event line templates, linked through their TaxCode property.
        /// </summary>
        [Mapped]
        public ICollection<PFBusinessEventLineTemplate> BusinessEventLineTemplate
        {
            get
            {
                if (_LazyLoader != null) _LazyLoader.Load(this, "BusinessEventLineTemplate");
                if (_LoadInvoker != null) _LoadInvoker.Invoke(_BusinessEventLineTemplate);
                return _BusinessEventLineTemplate;
            }
            set
            {
                _BusinessEventLineTemplate = value;

                var notifyingSet = value as NotifyingHashSet<PFBusinessEventLineTemplate>;
                if (notifyingSet != null) notifyingSet.InjectEntityServices(this);

                ((IEntityServices)this).ForceDetectChanges();
            }
        }

        /// <summary>
        /// First of four PFCompanyPreferences collections. This one pairs with the child's TaxCode
        /// property.
        /// </summary>
        [Mapped]
        public ICollection<PFCompanyPreferences> CompanyPreferences
        {
            get
            {
                if (_LazyLoader != null) _LazyLoader.Load(this, "CompanyPreferences");
                if (_LoadInvoker != null) _LoadInvoker.Invoke(_CompanyPreferences);
                return _CompanyPreferences;
            }
            set
            {
                _CompanyPreferences = value;

                var notifyingSet = value as NotifyingHashSet<PFCompanyPreferences>;
                if (notifyingSet != null) notifyingSet.InjectEntityServices(this);

                ((IEntityServices)this).ForceDetectChanges();
            }
        }

        /// <summary>
        /// Pairs with PFCompanyPreferences.DefaultCustomerTaxStatusTaxCode through attach_Record
        /// and detach_Record.
        /// </summary>
        [Mapped]
        public ICollection<PFCompanyPreferences> Record
        {
            get
            {
                // The lazy-load name is "Record", the property name, not the child's navigation
                // name.
                if (_LazyLoader != null) _LazyLoader.Load(this, "Record");
                if (_LoadInvoker != null) _LoadInvoker.Invoke(_Record);
                return _Record;
            }
            set
            {
                _Record = value;

                var notifyingSet = value as NotifyingHashSet<PFCompanyPreferences>;
                if (notifyingSet != null) notifyingSet.InjectEntityServices(this);

                ((IEntityServices)this).ForceDetectChanges();
            }
        }

        /// <summary>
        /// Pairs with PFCompanyPreferences.DefaultSupplierFreightTaxCode.
        /// </summary>
        [Mapped]
        public ICollection<PFCompanyPreferences> CompanyPreferences_SupplierFreightTaxCode
        {
            get
            {
                if (_LazyLoader != null) _LazyLoader.Load(this, "CompanyPreferences_SupplierFreightTaxCode");
                if (_LoadInvoker != null) _LoadInvoker.Invoke(_CompanyPreferences_SupplierFreightTaxCode);
                return _CompanyPreferences_SupplierFreightTaxCode;
            }
            set
            {
                _CompanyPreferences_SupplierFreightTaxCode = value;

                var notifyingSet = value as NotifyingHashSet<PFCompanyPreferences>;
                if (notifyingSet != null) notifyingSet.InjectEntityServices(this);

                ((IEntityServices)this).ForceDetectChanges();
            }
        }

        /// <summary>
        /// Pairs with PFCompanyPreferences.DefaultSupplierTaxStatusTaxCode.
        /// </summary>
        [Mapped]
        public ICollection<PFCompanyPreferences> CompanyPreferences_SupplierTaxStatusTaxCode
        {
            get
            {
                if (_LazyLoader != null) _LazyLoader.Load(this, "CompanyPreferences_SupplierTaxStatusTaxCode");
                if (_LoadInvoker != null) _LoadInvoker.Invoke(_CompanyPreferences_SupplierTaxStatusTaxCode);
                return _CompanyPreferences_SupplierTaxStatusTaxCode;
            }
            set
            {
                _CompanyPreferences_SupplierTaxStatusTaxCode = value;

                var notifyingSet = value as NotifyingHashSet<PFCompanyPreferences>;
                if (notifyingSet != null) notifyingSet.InjectEntityServices(this);

                ((IEntityServices)this).ForceDetectChanges();
            }
        }

        /// <summary>
        /// Consolidated tax codes that refer to this one through their TaxCode property.
        /// </summary>
        [Mapped]
        public ICollection<PFConsolidatedTaxCode> ConsolidatedTaxCode
        {
            get
            {
                if (_LazyLoader != null) _LazyLoader.Load(this, "ConsolidatedTaxCode");
                if (_LoadInvoker != null) _LoadInvoker.Invoke(_ConsolidatedTaxCode);
                return _ConsolidatedTaxCode;
            }
            set
            {
                _ConsolidatedTaxCode = value;

                var notifyingSet = value as NotifyingHashSet<PFConsolidatedTaxCode>;
                if (notifyingSet != null) notifyingSet.InjectEntityServices(this);

                ((IEntityServices)this).ForceDetectChanges();
            }
        }

        /// <summary>
        /// Consolidated tax codes that refer to this one through TaxCodeOwnerRecord. The mixed-case
        /// name must stay exactly as written, because it is also the lazy-load key.
        /// </summary>
        [Mapped]
        public ICollection<PFConsolidatedTaxCode> ConsoliDatedTaxCode_Owner_TaxCode
        {
            get
            {
                if (_LazyLoader != null) _LazyLoader.Load(this, "ConsoliDatedTaxCode_Owner_TaxCode");
                if (_LoadInvoker != null) _LoadInvoker.Invoke(_ConsoliDatedTaxCode_Owner_TaxCode);
                return _ConsoliDatedTaxCode_Owner_TaxCode;
            }
            set
            {
                _ConsoliDatedTaxCode_Owner_TaxCode = value;

                var notifyingSet = value as NotifyingHashSet<PFConsolidatedTaxCode>;
                if (notifyingSet != null) notifyingSet.InjectEntityServices(this);

                ((IEntityServices)this).ForceDetectChanges();
            }
        }

        /// <summary>
        /// Selling details that refer to this code through their TaxCode property.
        /// </summary>
        [Mapped]
        public ICollection<PFCustomerSellingDetails> CustomerSellingDetails
        {
            get
            {
                if (_LazyLoader != null) _LazyLoader.Load(this, "CustomerSellingDetails");
                if (_LoadInvoker != null) _LoadInvoker.Invoke(_CustomerSellingDetails);
                return _CustomerSellingDetails;
            }
            set
            {
                _CustomerSellingDetails = value;

                var notifyingSet = value as NotifyingHashSet<PFCustomerSellingDetails>;
                if (notifyingSet != null) notifyingSet.InjectEntityServices(this);

                ((IEntityServices)this).ForceDetectChanges();
            }
        }

        /// <summary>
        /// Selling details that refer to this code through FreightTaxCode, not TaxCode.
        /// </summary>
        [Mapped]
        public ICollection<PFCustomerSellingDetails> CustomerSellingDetails_TaxCode1
        {
            get
            {
                if (_LazyLoader != null) _LazyLoader.Load(this, "CustomerSellingDetails_TaxCode1");
                if (_LoadInvoker != null) _LoadInvoker.Invoke(_CustomerSellingDetails_TaxCode1);
                return _CustomerSellingDetails_TaxCode1;
            }
            set
            {
                _CustomerSellingDetails_TaxCode1 = value;

                var notifyingSet = value as NotifyingHashSet<PFCustomerSellingDetails>;
                if (notifyingSet != null) notifyingSet.InjectEntityServices(this);

                ((IEntityServices)this).ForceDetectChanges();
            }
        }

        /// <summary>
        /// Purchase order line templates linked through their TaxCode property.
        /// </summary>
        [Mapped]
        public ICollection<PFPurchaseOrderLineTemplate> PurchaseOrderLineTemplate
        {
            get
            {
                if (_LazyLoader != null) _LazyLoader.Load(this, "PurchaseOrderLineTemplate");
                if (_LoadInvoker != null) _LoadInvoker.Invoke(_PurchaseOrderLineTemplate);
                return _PurchaseOrderLineTemplate;
            }
            set
            {
                _PurchaseOrderLineTemplate = value;

                var notifyingSet = value as NotifyingHashSet<PFPurchaseOrderLineTemplate>;
                if (notifyingSet != null) notifyingSet.InjectEntityServices(this);

                ((IEntityServices)this).ForceDetectChanges();
            }
        }

        /// <summary>
        /// Purchased items linked through their TaxCode property.
        /// </summary>
        [Mapped]
        public ICollection<PFPurchasedItem> PurchasedItem
        {
            get
            {
                if (_LazyLoader != null) _LazyLoader.Load(this, "PurchasedItem");
                if (_LoadInvoker != null) _LoadInvoker.Invoke(_PurchasedItem);
                return _PurchasedItem;
            }
            set
            {
                _PurchasedItem = value;

                var notifyingSet = value as NotifyingHashSet<PFPurchasedItem>;
                if (notifyingSet != null) notifyingSet.InjectEntityServices(this);

                ((IEntityServices)this).ForceDetectChanges();
            }
        }

        /// <summary>
        /// Purchase quote line templates linked through their TaxCode property.
        /// </summary>
        [Mapped]
        public ICollection<PFPurchaseQuoteLineTemplate> PurchaseQuoteLineTemplate
        {
            get
            {
                if (_LazyLoader != null) _LazyLoader.Load(this, "PurchaseQuoteLineTemplate");
                if (_LoadInvoker != null) _LoadInvoker.Invoke(_PurchaseQuoteLineTemplate);
                return _PurchaseQuoteLineTemplate;
            }
            set
            {
                _PurchaseQuoteLineTemplate = value;

                var notifyingSet = value as NotifyingHashSet<PFPurchaseQuoteLineTemplate>;
                if (notifyingSet != null) notifyingSet.InjectEntityServices(this);

                ((IEntityServices)this).ForceDetectChanges();
            }
        }

        /// <summary>
        /// Sale order line templates linked through their TaxCode property.
        /// </summary>
        [Mapped]
        public ICollection<PFSaleOrderLineTemplate> SaleOrderLineTemplate
        {
            get
            {
                if (_LazyLoader != null) _LazyLoader.Load(this, "SaleOrderLineTemplate");
                if (_LoadInvoker != null) _LoadInvoker.Invoke(_SaleOrderLineTemplate);
                return _SaleOrderLineTemplate;
            }
            set
            {
                _SaleOrderLineTemplate = value;

                var notifyingSet = value as NotifyingHashSet<PFSaleOrderLineTemplate>;
                if (notifyingSet != null) notifyingSet.InjectEntityServices(this);

                ((IEntityServices)this).ForceDetectChanges();
            }
        }

        /// <summary>
        /// Sale quote line templates linked through their TaxCode property.
        /// </summary>
        [Mapped]
        public ICollection<PFSaleQuoteLineTemplate> SaleQuoteLineTemplate
        {
            get
            {
                if (_LazyLoader != null) _LazyLoader.Load(this, "SaleQuoteLineTemplate");
                if (_LoadInvoker != null) _LoadInvoker.Invoke(_SaleQuoteLineTemplate);
                return _SaleQuoteLineTemplate;
            }
            set
            {
                _SaleQuoteLineTemplate = value;

                var notifyingSet = value as NotifyingHashSet<PFSaleQuoteLineTemplate>;
                if (notifyingSet != null) notifyingSet.InjectEntityServices(this);

                ((IEntityServices)this).ForceDetectChanges();
            }
        }

        /// <summary>
        /// Sold items linked through their TaxCode property.
        /// </summary>
        [Mapped]
        public ICollection<PFSoldItem> SoldItem
        {
            get
            {
                if (_LazyLoader != null) _LazyLoader.Load(this, "SoldItem");
                if (_LoadInvoker != null) _LoadInvoker.Invoke(_SoldItem);
                return _SoldItem;
            }
            set
            {
                _SoldItem = value;

                var notifyingSet = value as NotifyingHashSet<PFSoldItem>;
                if (notifyingSet != null) notifyingSet.InjectEntityServices(this);

                ((IEntityServices)this).ForceDetectChanges();
            }
        }

        /// <summary>
        /// Supplier buying details linked through their TaxCode property.
        /// </summary>
        [Mapped]
        public ICollection<PFSupplierBuyingDetails> SupplierBuyingDetails
        {
            get
            {
                if (_LazyLoader != null) _LazyLoader.Load(this, "SupplierBuyingDetails");
                if (_LoadInvoker != null) _LoadInvoker.Invoke(_SupplierBuyingDetails);
                return _SupplierBuyingDetails;
            }
            set
            {
                _SupplierBuyingDetails = value;

                var notifyingSet = value as NotifyingHashSet<PFSupplierBuyingDetails>;
                if (notifyingSet != null) notifyingSet.InjectEntityServices(this);

                ((IEntityServices)this).ForceDetectChanges();
            }
        }

        /// <summary>
        /// Supplier buying details linked through FreightTaxCode, in the same way as
        /// CustomerSellingDetails_TaxCode1.
        /// </summary>
        [Mapped]
        public ICollection<PFSupplierBuyingDetails> SupplierBuyingDetails_TaxCode1
        {
            get
            {
                if (_LazyLoader != null) _LazyLoader.Load(this, "SupplierBuyingDetails_TaxCode1");
                if (_LoadInvoker != null) _LoadInvoker.Invoke(_SupplierBuyingDetails_TaxCode1);
                return _SupplierBuyingDetails_TaxCode1;
            }
            set
            {
                _SupplierBuyingDetails_TaxCode1 = value;

                var notifyingSet = value as NotifyingHashSet<PFSupplierBuyingDetails>;
                if (notifyingSet != null) notifyingSet.InjectEntityServices(this);

                ((IEntityServices)this).ForceDetectChanges();
            }
        }

        /// <summary>
        /// One-to-one partner. Unlike Card, no foreign key on this class is written, so any key
        /// lives on the partner.
        /// </summary>
        [Mapped]
        public PFTaxCodeCollectedAccount TaxCodeCollectedAccount
        {
            get
            {
                if (_LazyLoader != null) _LazyLoader.Load(this, "TaxCodeCollectedAccount");
                if (_LoadInvoker != null) _LoadInvoker.Invoke(_TaxCodeCollectedAccount);
                return _TaxCodeCollectedAccount;
            }
            set
            {
                // The same sequence as Card: capture the old partner, clear the field, unlink the
                // old partner, store the new one, link it.
                var previousValue = _TaxCodeCollectedAccount;

                if (previousValue != value)
                {
                    SendPropertyChanging();
                    if (previousValue != null)
                    {
                        // Cleared first, so that if the old partner's TaxCode setter assigns this
                        // property back to null, the setter sees no change and stops.
                        _TaxCodeCollectedAccount = null;
                        // Unlinks the old partner by nulling its TaxCode.
                        previousValue.TaxCode = null;
                    }

                    _TaxCodeCollectedAccount = value;

                    if (value != null)
                    {
                        // The field is already set when the partner is linked, so an assignment
                        // back of this same partner is treated as no change.
                        value.TaxCode = this;
                    }

                    SendPropertyChanged("TaxCodeCollectedAccount");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        /// <summary>
        /// Same one-to-one pattern as TaxCodeCollectedAccount, for the paid-side partner.
        /// </summary>
        [Mapped]
        public PFTaxCodePaidAccount TaxCodePaidAccount
        {
            get
            {
                if (_LazyLoader != null) _LazyLoader.Load(this, "TaxCodePaidAccount");
                if (_LoadInvoker != null) _LoadInvoker.Invoke(_TaxCodePaidAccount);
                return _TaxCodePaidAccount;
            }
            set
            {
                var previousValue = _TaxCodePaidAccount;

                if (previousValue != value)
                {
                    SendPropertyChanging();
                    if (previousValue != null)
                    {
                        _TaxCodePaidAccount = null;
                        // Clearing the old partner's TaxCode after nulling the field stops a
                        // callback that assigns back from recursing.
                        previousValue.TaxCode = null;
                    }

                    _TaxCodePaidAccount = value;

                    if (value != null)
                    {
                        value.TaxCode = this;
                    }

                    SendPropertyChanged("TaxCodePaidAccount");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        /// <summary>
        /// Tax transactions linked through their TaxCode property, using the standard lazy-load and
        /// replace-and-inject pattern.
        /// </summary>
        [Mapped]
        public ICollection<PFTaxTransaction> TaxTransaction
        {
            get
            {
                if (_LazyLoader != null) _LazyLoader.Load(this, "TaxTransaction");
                if (_LoadInvoker != null) _LoadInvoker.Invoke(_TaxTransaction);
                return _TaxTransaction;
            }
            set
            {
                _TaxTransaction = value;

                var notifyingSet = value as NotifyingHashSet<PFTaxTransaction>;
                if (notifyingSet != null) notifyingSet.InjectEntityServices(this);

                ((IEntityServices)this).ForceDetectChanges();
            }
        }

        /// <summary>
        /// Tax transaction components linked through their TaxCode property. It is the last of the
        /// collection navigations.
        /// </summary>
        [Mapped]
        public ICollection<PFTaxTransactionComponent> TaxTransactionComponent
        {
            get
            {
                if (_LazyLoader != null) _LazyLoader.Load(this, "TaxTransactionComponent");
                if (_LoadInvoker != null) _LoadInvoker.Invoke(_TaxTransactionComponent);
                return _TaxTransactionComponent;
            }
            set
            {
                _TaxTransactionComponent = value;

                var notifyingSet = value as NotifyingHashSet<PFTaxTransactionComponent>;
                if (notifyingSet != null) notifyingSet.InjectEntityServices(this);

                ((IEntityServices)this).ForceDetectChanges();
            }
        }
        #endregion

        #region Related Properties
        /// <summary>
        /// Returns the stored key without the setter path. The Card setter uses a related entity's
        /// RealId to fill its foreign key.
        /// </summary>
        int IEntityServices.RealId
        {
            get { return _RecordID; }
        }
        #endregion

        #region PropertyChanged Events

        /// <summary>
        /// Field-targeted NonSerialized keeps subscribers out of a serialized copy, so a copy
        /// starts with no handlers.
        /// </summary>
        [field: NonSerialized]
        public event PropertyChangingEventHandler PropertyChanging;

        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Uses one shared args object with an empty property name, because it is raised before the
        /// change and without saying which property changed.
        /// </summary>
        protected virtual void SendPropertyChanging()
        {
            // With no subscribers the event is null and nothing is raised.
            if (PropertyChanging != null) PropertyChanging.Invoke(this, emptyChangingEventArgs);
        }

        /// <summary>
        /// Creates new args on each call, carrying the name passed in, which matches the property's
        /// own name.
        /// </summary>
        protected virtual void SendPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null) PropertyChanged.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        #endregion

        #region Attach and Detach Methods

        /// <summary>
        /// Static and shared by all instances, so raising PropertyChanging never allocates.
        /// </summary>
        private static PropertyChangingEventArgs emptyChangingEventArgs =
            new PropertyChangingEventArgs(String.Empty);

        /// <summary>
        /// Callback the Account set receives for a member: it raises this entity's
        /// PropertyChanging, then points the child's TaxCode here.
        /// </summary>
        private void attach_Account(PFAccount entity)
        {
            SendPropertyChanging();
            entity.TaxCode = this;
        }

        /// <summary>
        /// Clears the child's TaxCode without checking that it currently points here.
        /// </summary>
        private void detach_Account(PFAccount entity)
        {
            SendPropertyChanging();
            entity.TaxCode = null;
        }
        /// <summary>
        /// Same attach pattern for activities.
        /// </summary>
        private void attach_Activity(PFActivity entity)
        {
            SendPropertyChanging();
            entity.TaxCode = this;
        }

        private void detach_Activity(PFActivity entity)
        {
            SendPropertyChanging();
            entity.TaxCode = null;
        }
        /// <summary>
        /// Same attach pattern for bank feed rule allocations.
        /// </summary>
        private void attach_BankFeedRuleAllocation(PFBankFeedRuleAllocation entity)
        {
            SendPropertyChanging();
            entity.TaxCode = this;
        }

        private void detach_BankFeedRuleAllocation(PFBankFeedRuleAllocation entity)
        {
            SendPropertyChanging();
            entity.TaxCode = null;
        }
        private void attach_BusinessEventLineTemplate(PFBusinessEventLineTemplate entity)
        {
            SendPropertyChanging();
            entity.TaxCode = this;
        }

        private void detach_BusinessEventLineTemplate(PFBusinessEventLineTemplate entity)
        {
            SendPropertyChanging();
            entity.TaxCode = null;
        }
        /// <summary>
        /// Attach for the CompanyPreferences set, which writes the child's TaxCode. The next three
        /// pairs write other PFCompanyPreferences properties.
        /// </summary>
        private void attach_CompanyPreferences(PFCompanyPreferences entity)
        {
            SendPropertyChanging();
            entity.TaxCode = this;
        }

        private void detach_CompanyPreferences(PFCompanyPreferences entity)
        {
            SendPropertyChanging();
            entity.TaxCode = null;
        }
        /// <summary>
        /// The Record set targets DefaultCustomerTaxStatusTaxCode, so membership in this set rather
        /// than the element type decides which property is written.
        /// </summary>
        private void attach_Record(PFCompanyPreferences entity)
        {
            SendPropertyChanging();
            entity.DefaultCustomerTaxStatusTaxCode = this;
        }

        private void detach_Record(PFCompanyPreferences entity)
        {
            SendPropertyChanging();
            entity.DefaultCustomerTaxStatusTaxCode = null;
        }
        /// <summary>
        /// Attach for the supplier freight set, which writes DefaultSupplierFreightTaxCode.
        /// </summary>
        private void attach_CompanyPreferences_SupplierFreightTaxCode(PFCompanyPreferences entity)
        {
            SendPropertyChanging();
            entity.DefaultSupplierFreightTaxCode = this;
        }

        private void detach_CompanyPreferences_SupplierFreightTaxCode(PFCompanyPreferences entity)
        {
            SendPropertyChanging();
            entity.DefaultSupplierFreightTaxCode = null;
        }
        /// <summary>
        /// Attach for the supplier tax status set, which writes DefaultSupplierTaxStatusTaxCode.
        /// </summary>
        private void attach_CompanyPreferences_SupplierTaxStatusTaxCode(PFCompanyPreferences entity)
        {
            SendPropertyChanging();
            entity.DefaultSupplierTaxStatusTaxCode = this;
        }

        private void detach_CompanyPreferences_SupplierTaxStatusTaxCode(PFCompanyPreferences entity)
        {
            SendPropertyChanging();
            entity.DefaultSupplierTaxStatusTaxCode = null;
        }
        private void attach_ConsolidatedTaxCode(PFConsolidatedTaxCode entity)
        {
            SendPropertyChanging();
            entity.TaxCode = this;
        }

        private void detach_ConsolidatedTaxCode(PFConsolidatedTaxCode entity)
        {
            SendPropertyChanging();
            entity.TaxCode = null;
        }
        /// <summary>
        /// Owner set: writes TaxCodeOwnerRecord, not TaxCode, on the consolidated tax code.
        /// </summary>
        private void attach_ConsoliDatedTaxCode_Owner_TaxCode(PFConsolidatedTaxCode entity)
        {
            SendPropertyChanging();
            entity.TaxCodeOwnerRecord = this;
        }

        private void detach_ConsoliDatedTaxCode_Owner_TaxCode(PFConsolidatedTaxCode entity)
        {
            SendPropertyChanging();
            entity.TaxCodeOwnerRecord = null;
        }
        private void attach_CustomerSellingDetails(PFCustomerSellingDetails entity)
        {
            SendPropertyChanging();
            entity.TaxCode = this;
        }

        private void detach_CustomerSellingDetails(PFCustomerSellingDetails entity)
        {
            SendPropertyChanging();
            entity.TaxCode = null;
        }
        /// <summary>
        /// The _TaxCode1 selling-details set writes FreightTaxCode.
        /// </summary>
        private void attach_CustomerSellingDetails_TaxCode1(PFCustomerSellingDetails entity)
        {
            SendPropertyChanging();
            entity.FreightTaxCode = this;
        }

        private void detach_CustomerSellingDetails_TaxCode1(PFCustomerSellingDetails entity)
        {
            SendPropertyChanging();
            entity.FreightTaxCode = null;
        }
        /// <summary>
        /// The purchase and sale template, item and transaction callbacks below all follow the
        /// TaxCode attach/detach pattern.
        /// </summary>
        private void attach_PurchaseOrderLineTemplate(PFPurchaseOrderLineTemplate entity)
        {
            SendPropertyChanging();
            entity.TaxCode = this;
        }

        private void detach_PurchaseOrderLineTemplate(PFPurchaseOrderLineTemplate entity)
        {
            SendPropertyChanging();
            entity.TaxCode = null;
        }
        private void attach_PurchasedItem(PFPurchasedItem entity)
        {
            SendPropertyChanging();
            entity.TaxCode = this;
        }

        private void detach_PurchasedItem(PFPurchasedItem entity)
        {
            SendPropertyChanging();
            entity.TaxCode = null;
        }
        private void attach_PurchaseQuoteLineTemplate(PFPurchaseQuoteLineTemplate entity)
        {
            SendPropertyChanging();
            entity.TaxCode = this;
        }

        private void detach_PurchaseQuoteLineTemplate(PFPurchaseQuoteLineTemplate entity)
        {
            SendPropertyChanging();
            entity.TaxCode = null;
        }
        private void attach_SaleOrderLineTemplate(PFSaleOrderLineTemplate entity)
        {
            SendPropertyChanging();
            entity.TaxCode = this;
        }

        private void detach_SaleOrderLineTemplate(PFSaleOrderLineTemplate entity)
        {
            SendPropertyChanging();
            entity.TaxCode = null;
        }
        private void attach_SaleQuoteLineTemplate(PFSaleQuoteLineTemplate entity)
        {
            SendPropertyChanging();
            entity.TaxCode = this;
        }

        private void detach_SaleQuoteLineTemplate(PFSaleQuoteLineTemplate entity)
        {
            SendPropertyChanging();
            entity.TaxCode = null;
        }
        private void attach_SoldItem(PFSoldItem entity)
        {
            SendPropertyChanging();
            entity.TaxCode = this;
        }

        private void detach_SoldItem(PFSoldItem entity)
        {
            SendPropertyChanging();
            entity.TaxCode = null;
        }
        private void attach_SupplierBuyingDetails(PFSupplierBuyingDetails entity)
        {
            SendPropertyChanging();
            entity.TaxCode = this;
        }

        private void detach_SupplierBuyingDetails(PFSupplierBuyingDetails entity)
        {
            SendPropertyChanging();
            entity.TaxCode = null;
        }
        /// <summary>
        /// The _TaxCode1 buying-details set also writes FreightTaxCode.
        /// </summary>
        private void attach_SupplierBuyingDetails_TaxCode1(PFSupplierBuyingDetails entity)
        {
            SendPropertyChanging();
            entity.FreightTaxCode = this;
        }

        private void detach_SupplierBuyingDetails_TaxCode1(PFSupplierBuyingDetails entity)
        {
            SendPropertyChanging();
            entity.FreightTaxCode = null;
        }
        private void attach_TaxTransaction(PFTaxTransaction entity)
        {
            SendPropertyChanging();
            entity.TaxCode = this;
        }

        private void detach_TaxTransaction(PFTaxTransaction entity)
        {
            SendPropertyChanging();
            entity.TaxCode = null;
        }
        private void attach_TaxTransactionComponent(PFTaxTransactionComponent entity)
        {
            SendPropertyChanging();
            entity.TaxCode = this;
        }

        /// <summary>
        /// Last detach pair. Like the others, it raises PropertyChanging on this tax code, not on
        /// the child.
        /// </summary>
        private void detach_TaxTransactionComponent(PFTaxTransactionComponent entity)
        {
            SendPropertyChanging();
            entity.TaxCode = null;
        }
        #endregion

        #region IEntityServices Explicit Implementation

        /// <summary>
        /// Each factory is invoked only for a slot that is still null. Services given to the
        /// constructor are kept, and calling this again does not replace anything already set.
        /// </summary>
        void IEntityServices.SetServices(Func<ILazyLoader> lazyLoader, Func<ILoadInvoker> loadInvoker, Func<IForceDetectChanges> forceDetectChanges)
        {
            if (_LazyLoader == null) _LazyLoader = lazyLoader();
            if (_LoadInvoker == null) _LoadInvoker = loadInvoker();
            // This is the only place the change-detection service is assigned. Until it runs,
            // every setter's ForceDetectChanges call does nothing.
            if (_ForceDetectChanges == null) _ForceDetectChanges = forceDetectChanges();
        }

        /// <summary>
        /// Clears all three services together. Getters then return fields without loading, and
        /// setters stop reporting to change detection, until SetServices runs again.
        /// </summary>
        void IEntityServices.ClearServices()
        {
            _LazyLoader = null;
            _LoadInvoker = null;
            _ForceDetectChanges = null;
        }

        /// <summary>
        /// Delegates to the injected service when there is one. Every mapped setter calls this
        /// after raising its events.
        /// </summary>
        void IEntityServices.ForceDetectChanges()
        {
            if (_ForceDetectChanges != null) _ForceDetectChanges.ForceDetectChanges();
        }

        /// <summary>
        /// Puts the key back to zero, so the entity can be treated as new.
        /// </summary>
        void IEntityServices.ResetEntityId()
        {
            // Writes the field directly, so no change events or change detection are triggered.
            _RecordID = default(int);
        }

        #endregion


    }
}
