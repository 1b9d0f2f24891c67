/*
 * Maps one row of the SupplierBuyingDetails table onto a change-notifying entity. Each scalar
 * setter returns at once when the value is equal. Otherwise it raises an unnamed PropertyChanging,
 * stores the value, raises a named PropertyChanged, then asks an injected detector to force change
 * detection. Decimal setters first check that the value fits SQL precision 19, scale 6. Reference
 * properties lazy-load through an injected loader and keep the related entity's inverse collection
 * and the matching id field in step. The services come from the second constructor or SetServices,
 * ClearServices drops them, and serialization leaves them out.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using VALNEVIK.Huxley.API;
using VALNEVIK.Huxley.Utilities.Context;
using Microsoft.CSharp;
using Microsoft.CSharp.RuntimeBinder;
using Microsoft.EntityFrameworkCore.Infrastructure;

namespace VALNEVIK.Huxley.Presentation.Entities.EF

{
    /// <summary>
    /// Binary serialization skips the three service fields and both event delegates. A deserialized
    /// copy therefore loads nothing and forces no change detection until SetServices runs. Its
    /// reference getters return only what was serialized with it.
    /// </summary>
    [Serializable()]
    [Table("SupplierBuyingDetails")]
    public class PSupplierBuyingDetails : IEFPresentationEntity, IEntity, INotifyPropertyChanging, INotifyPropertyChanged, IEntityServices
    {
        /// <summary>
        /// The one instance with an empty property name is shared by every PropertyChanging raise,
        /// so no allocation happens per set. A handler learns that some property is about to
        /// change, but not which.
        /// </summary>
        private static readonly PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
        /// <summary>
        /// Besides the RecordID setter, ResetEntityId writes this directly, and RealId reads it.
        /// </summary>
        private int _RecordID;

        /// <summary>
        /// Holds the row-version bytes. The setter compares array references, not contents.
        /// </summary>
        private byte[] _ChangeCtr;

        /// <summary>
        /// The Card setter overwrites this directly with the card's RealId, or 0 when cleared, and
        /// raises no SupplierId event.
        /// </summary>
        private int _SupplierId;

        private int _PurchaseLayoutType;

        private int _DeliveryType;

        private string _Memo;

        private decimal _BillingRate;

        private string _ABNNumber;

        private string _ABNBranch;

        private string _TaxIdNumber;

        private bool _UseSupplierTaxCode;

        private decimal _CreditLimit;

        private decimal _CreditLimitForeign;

        /// <summary>
        /// The Term setter overwrites this directly with the term's RealId, or 0.
        /// </summary>
        private int _TermsId;

        /// <summary>
        /// The Account setter writes this directly, so it can change with only an Account event.
        /// </summary>
        private int? _ExpenseAccountId;

        private int? _CommentId;

        private int? _ShippingMethodId;

        /// <summary>
        /// The TaxCode setter writes this directly, and the FreightTaxCode setter writes the field
        /// below.
        /// </summary>
        private int _TaxCodeId;

        private int _FreightTaxCodeId;

        private double? _VolumeDiscount;

        private decimal _CostPerHour;

        private string _PrintedForm;

        private bool _IsReportable;

        private bool? _TaxablePaymentsReporting;

        /// <summary>
        /// Each reference field pairs with an id field that its setter keeps in step. Setting only
        /// the id property leaves the reference untouched, so the two can disagree.
        /// </summary>
        private PAccount _Account;

        private PCard _Card;

        private PComment _Comment;

        private PShippingMethod _ShippingMethod;

        private PTaxCode _TaxCode;

        private PTaxCode _FreightTaxCode;

        private PTerm _Term;

        #region Entity Services

        /// <summary>
        /// Getters copy this to a local before use, and SetServices replaces it only while it is
        /// null.
        /// </summary>
        [NonSerialized]
        protected ILazyLoader _LazyLoader;

        /// <summary>
        /// Each reference getter passes its field to this, loaded or not, before returning it.
        /// </summary>
        [NonSerialized]
        protected ILoadInvoker _LoadInvoker;

        /// <summary>
        /// Only SetServices sets this, since neither constructor takes it. Until then, every
        /// setter's ForceDetectChanges call does nothing.
        /// </summary>
        [NonSerialized]
        protected IForceDetectChanges _ForceDetectChanges;
        #endregion

        /// <summary>
        /// The field: target applies NonSerialized to the compiler-generated delegate field, so
        /// subscribers are not serialized along with the entity.
        /// </summary>
        [field: NonSerialized]
        public event PropertyChangingEventHandler PropertyChanging;
        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// With no services given, reference getters do no loading and setters force no change
        /// detection until SetServices runs. The null assignments match the fields' default values.
        /// </summary>
        public PSupplierBuyingDetails()
        {
            _Account = null;
            _Card = null;
            _Comment = null;
            _ShippingMethod = null;
            _TaxCode = null;
            _FreightTaxCode = null;
            _Term = null;
        }

        /// <summary>
        /// Runs the parameterless constructor first, then stores the loader and invoker.
        /// SetServices uses ??=, so these instances win over its factories later, and the factories
        /// for them are never called.
        /// </summary>
        public PSupplierBuyingDetails(ILazyLoader lazyLoader, ILoadInvoker loadInvoker) : this()
        {
			_LazyLoader = lazyLoader;
			_LoadInvoker = loadInvoker;
        }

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
                // This equality guard, and those in the setters below, mean that re-assigning the
                // current value raises no events. It also skips change detection. Changing is
                // raised before the store so listeners can still read the old value. Changed is
                // raised after it so they see the new one, and change detection comes last.
                if (_RecordID != value)
                {
                    SendPropertyChanging();
                    _RecordID = value;
                    SendPropertyChanged("RecordID");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        /// <summary>
        /// Timestamp marks this as the Entity Framework row-version concurrency token.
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
                // Compares references: assigning a new array with identical bytes still counts as
                // a change and raises both events.
                if (_ChangeCtr != value)
                {
                    SendPropertyChanging();
                    _ChangeCtr = value;
                    SendPropertyChanged("ChangeCtr");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        [Mapped]
        [Column("SupplierId")]
        public int SupplierId
        {
            get
            {
                return _SupplierId;
            }
            set
            {
                if (_SupplierId != value)
                {
                    SendPropertyChanging();
                    _SupplierId = value;
                    SendPropertyChanged("SupplierId");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        [Mapped]
        [Column("PurchaseLayoutType")]
        public int PurchaseLayoutType
        {
            get
            {
                return _PurchaseLayoutType;
            }
            set
            {
                if (_PurchaseLayoutType != value)
                {
                    SendPropertyChanging();
                    _PurchaseLayoutType = value;
                    SendPropertyChanged("PurchaseLayoutType");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        [Mapped]
        [Column("DeliveryType")]
        public int DeliveryType
        {
            get
            {
                return _DeliveryType;
            }
            set
            {
                if (_DeliveryType != value)
                {
                    SendPropertyChanging();
                    _DeliveryType = value;
                    SendPropertyChanged("DeliveryType");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        /// <summary>
        /// StringLength is metadata only; the setter itself accepts any length and null.
        /// </summary>
        [Mapped]
        [StringLength(4000)]
        [Column("Memo")]
        public string Memo
        {
            get
            {
                return _Memo;
            }
            set
            {
                // String inequality compares content, ordinal. Null to null raises nothing, while
                // null to an empty string raises both events.
                if (_Memo != value)
                {
                    SendPropertyChanging();
                    _Memo = value;
                    SendPropertyChanged("Memo");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        [Mapped]
        [Column("BillingRate")]
        public decimal BillingRate
        {
            get
            {
                return _BillingRate;
            }
            set
            {
                // The fit check runs only for a real change, so storing the current value again
                // never throws.
                if (_BillingRate != value)
                {
                    try
                    {
                        // Checks that the value fits SQL decimal(19,6), which allows 13 digits
                        // before the point and 6 after. For example, 1234567890123.5 fits, but
                        // 12345678901234 needs 14 integer digits and cannot fit. The converted
                        // result is discarded, so the field receives value exactly as passed.
                        System.Data.SqlTypes.SqlDecimal.ConvertToPrecScale(new System.Data.SqlTypes.SqlDecimal(value), 19, 6);
                    }
					catch (Exception ex)
					{
                        // The throw comes before SendPropertyChanging, so a failed value raises no
                        // events and leaves the field unchanged. The original exception is kept as
                        // the inner exception.
                        throw new HuxleyDataException(ExceptionCodes.SysDecimalHasTooManyDecimalDigits, ex);
					}
					
                    SendPropertyChanging();
                    _BillingRate = value;
                    SendPropertyChanged("BillingRate");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        [Mapped]
        [StringLength(255)]
        [Column("ABNNumber")]
        public string ABNNumber
        {
            get
            {
                return _ABNNumber;
            }
            set
            {
                if (_ABNNumber != value)
                {
                    SendPropertyChanging();
                    _ABNNumber = value;
                    SendPropertyChanged("ABNNumber");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        [Mapped]
        [StringLength(255)]
        [Column("ABNBranch")]
        public string ABNBranch
        {
            get
            {
                return _ABNBranch;
            }
            set
            {
                if (_ABNBranch != value)
                {
                    SendPropertyChanging();
                    _ABNBranch = value;
                    SendPropertyChanged("ABNBranch");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        [Mapped]
        [StringLength(255)]
        [Column("TaxIdNumber")]
        public string TaxIdNumber
        {
            get
            {
                return _TaxIdNumber;
            }
            set
            {
                if (_TaxIdNumber != value)
                {
                    SendPropertyChanging();
                    _TaxIdNumber = value;
                    SendPropertyChanged("TaxIdNumber");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        [Mapped]
        [Column("UseSupplierTaxCode")]
        public bool UseSupplierTaxCode
        {
            get
            {
                return _UseSupplierTaxCode;
            }
            set
            {
                if (_UseSupplierTaxCode != value)
                {
                    SendPropertyChanging();
                    _UseSupplierTaxCode = value;
                    SendPropertyChanged("UseSupplierTaxCode");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        [Mapped]
        [Column("CreditLimit")]
        public decimal CreditLimit
        {
            get
            {
                return _CreditLimit;
            }
            set
            {
                if (_CreditLimit != value)
                {
                    try
                    {
                        // Uses the same decimal(19,6) fit check as BillingRate. A failure throws
                        // before any event, and the stored value is the unconverted input.
                        System.Data.SqlTypes.SqlDecimal.ConvertToPrecScale(new System.Data.SqlTypes.SqlDecimal(value), 19, 6);
                    }
					catch (Exception ex)
					{
                        throw new HuxleyDataException(ExceptionCodes.SysDecimalHasTooManyDecimalDigits, ex);
					}
					
                    SendPropertyChanging();
                    _CreditLimit = value;
                    SendPropertyChanged("CreditLimit");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        [Mapped]
        [Column("CreditLimitForeign")]
        public decimal CreditLimitForeign
        {
            get
            {
                return _CreditLimitForeign;
            }
            set
            {
                if (_CreditLimitForeign != value)
                {
                    try
                    {
                        // The same decimal(19,6) check applies to the foreign-currency limit as
                        // well.
                        System.Data.SqlTypes.SqlDecimal.ConvertToPrecScale(new System.Data.SqlTypes.SqlDecimal(value), 19, 6);
                    }
					catch (Exception ex)
					{
                        throw new HuxleyDataException(ExceptionCodes.SysDecimalHasTooManyDecimalDigits, ex);
					}
					
                    SendPropertyChanging();
                    _CreditLimitForeign = value;
                    SendPropertyChanged("CreditLimitForeign");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        [Mapped]
        [Column("TermsId")]
        public int TermsId
        {
            get
            {
                return _TermsId;
            }
            set
            {
                if (_TermsId != value)
                {
                    SendPropertyChanging();
                    _TermsId = value;
                    SendPropertyChanged("TermsId");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        [Mapped]
        [Column("ExpenseAccountId")]
        public int? ExpenseAccountId
        {
            get
            {
                return _ExpenseAccountId;
            }
            set
            {
                // Nullable inequality treats null and null as equal, so clearing an already empty
                // id raises nothing, while null to 5 raises both events.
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
        [Column("CommentId")]
        public int? CommentId
        {
            get
            {
                return _CommentId;
            }
            set
            {
                if (_CommentId != value)
                {
                    SendPropertyChanging();
                    _CommentId = value;
                    SendPropertyChanged("CommentId");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        [Mapped]
        [Column("ShippingMethodId")]
        public int? ShippingMethodId
        {
            get
            {
                return _ShippingMethodId;
            }
            set
            {
                if (_ShippingMethodId != value)
                {
                    SendPropertyChanging();
                    _ShippingMethodId = value;
                    SendPropertyChanged("ShippingMethodId");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        [Mapped]
        [Column("TaxCodeId")]
        public int TaxCodeId
        {
            get
            {
                return _TaxCodeId;
            }
            set
            {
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
        [Column("FreightTaxCodeId")]
        public int FreightTaxCodeId
        {
            get
            {
                return _FreightTaxCodeId;
            }
            set
            {
                if (_FreightTaxCodeId != value)
                {
                    SendPropertyChanging();
                    _FreightTaxCodeId = value;
                    SendPropertyChanged("FreightTaxCodeId");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        [Mapped]
        [Column("VolumeDiscount")]
        public double? VolumeDiscount
        {
            get
            {
                return _VolumeDiscount;
            }
            set
            {
                // Double NaN is never equal to itself, so storing NaN over a stored NaN passes
                // this guard and raises events every time.
                if (_VolumeDiscount != value)
                {
                    SendPropertyChanging();
                    _VolumeDiscount = value;
                    SendPropertyChanged("VolumeDiscount");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        [Mapped]
        [Column("CostPerHour")]
        public decimal CostPerHour
        {
            get
            {
                return _CostPerHour;
            }
            set
            {
                if (_CostPerHour != value)
                {
                    try
                    {
                        // This setter uses the same decimal(19,6) fit check and
                        // throw-before-events order as the other decimal setters.
                        System.Data.SqlTypes.SqlDecimal.ConvertToPrecScale(new System.Data.SqlTypes.SqlDecimal(value), 19, 6);
                    }
					catch (Exception ex)
					{
                        throw new HuxleyDataException(ExceptionCodes.SysDecimalHasTooManyDecimalDigits, ex);
					}
					
                    SendPropertyChanging();
                    _CostPerHour = value;
                    SendPropertyChanged("CostPerHour");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        [Mapped]
        [StringLength(255)]
        [Column("PrintedForm")]
        public string PrintedForm
        {
            get
            {
                return _PrintedForm;
            }
            set
            {
                if (_PrintedForm != value)
                {
                    SendPropertyChanging();
                    _PrintedForm = value;
                    SendPropertyChanged("PrintedForm");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        [Mapped]
        [Column("IsReportable")]
        public bool IsReportable
        {
            get
            {
                return _IsReportable;
            }
            set
            {
                if (_IsReportable != value)
                {
                    SendPropertyChanging();
                    _IsReportable = value;
                    SendPropertyChanged("IsReportable");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        [Mapped]
        [Column("TaxablePaymentsReporting")]
        public bool? TaxablePaymentsReporting
        {
            get
            {
                return _TaxablePaymentsReporting;
            }
            set
            {
                // Null, false and true are three distinct states here, so null to false counts as
                // a change.
                if (_TaxablePaymentsReporting != value)
                {
                    SendPropertyChanging();
                    _TaxablePaymentsReporting = value;
                    SendPropertyChanged("TaxablePaymentsReporting");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        [Mapped]
        public PAccount Account
        {
            get
            {
                // Copying the loader to a local means the null check and the call use the same
                // instance even if ClearServices runs in between. The Entity Framework lazy loader
                // loads the navigation named Account for this entity if it is not yet loaded,
                // which may fill _Account.
                ILazyLoader loader = _LazyLoader;
                loader?.Load(this, nameof(Account));
                ILoadInvoker invoker = _LoadInvoker;
                // The invoker receives the field after loading, which may still be null.
                invoker?.Invoke(_Account);
                return _Account;
            }
            set
            {
                PAccount oldValue = _Account;
                // The comparison is by reference, so assigning a different instance for the same
                // account row still counts as a change.
                if (!ReferenceEquals(oldValue, value))
                {
                    SendPropertyChanging();
                    if (oldValue != null)
                    {
                        // The field is nulled before Remove runs. If removing from the old
                        // account's collection leads back into this setter with null, the
                        // reference check sees null and returns at once instead of removing again.
                        _Account = null;
                        oldValue.SupplierBuyingDetails.Remove(this);
                    }
                    _Account = value;
                    if (value != null)
                    {
                        // Adds this entity to the new account's collection and copies the
                        // account's RealId straight into the id field. That raises no
                        // ExpenseAccountId event; listeners get only the Account event below.
                        value.SupplierBuyingDetails.Add(this);
                        _ExpenseAccountId = ((IEntityServices)value).RealId;
                    }
                    else
                    {
                        // Clearing the account also clears the nullable id, so ExpenseAccountId
                        // becomes null.
                        _ExpenseAccountId = default(int?);
                    }
                    SendPropertyChanged("Account");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        [Mapped]
        public PCard Card
        {
            get
            {
                ILazyLoader loader = _LazyLoader;
                loader?.Load(this, nameof(Card));
                ILoadInvoker invoker = _LoadInvoker;
                invoker?.Invoke(_Card);
                return _Card;
            }
            set
            {
                PCard oldValue = _Card;
                if (!ReferenceEquals(oldValue, value))
                {
                    SendPropertyChanging();
                    if (oldValue != null)
                    {
                        // Like Account, the field is nulled before the old card's Remove runs,
                        // which makes a re-entrant clear a no-op.
                        _Card = null;
                        oldValue.SupplierBuyingDetails.Remove(this);
                    }
                    _Card = value;
                    if (value != null)
                    {
                        value.SupplierBuyingDetails.Add(this);
                        // SupplierId follows the card's RealId. The non-nullable id falls back to
                        // 0 when the card is cleared.
                        _SupplierId = ((IEntityServices)value).RealId;
                    }
                    else
                    {
                        _SupplierId = 0;
                    }
                    SendPropertyChanged("Card");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        [Mapped]
        public PComment Comment
        {
            get
            {
                ILazyLoader loader = _LazyLoader;
                loader?.Load(this, nameof(Comment));
                ILoadInvoker invoker = _LoadInvoker;
                invoker?.Invoke(_Comment);
                return _Comment;
            }
            set
            {
                PComment oldValue = _Comment;
                if (!ReferenceEquals(oldValue, value))
                {
                    SendPropertyChanging();
                    if (oldValue != null)
                    {
                        // This setter follows the same steps as Account: null the field, leave the
                        // old collection, join the new one, and copy RealId into the nullable
                        // CommentId.
                        _Comment = null;
                        oldValue.SupplierBuyingDetails.Remove(this);
                    }
                    _Comment = value;
                    if (value != null)
                    {
                        value.SupplierBuyingDetails.Add(this);
                        _CommentId = ((IEntityServices)value).RealId;
                    }
                    else
                    {
                        // A cleared comment leaves CommentId null rather than 0, because the
                        // column is nullable.
                        _CommentId = default(int?);
                    }
                    SendPropertyChanged("Comment");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        [Mapped]
        public PShippingMethod ShippingMethod
        {
            get
            {
                ILazyLoader loader = _LazyLoader;
                loader?.Load(this, nameof(ShippingMethod));
                ILoadInvoker invoker = _LoadInvoker;
                invoker?.Invoke(_ShippingMethod);
                return _ShippingMethod;
            }
            set
            {
                PShippingMethod oldValue = _ShippingMethod;
                if (!ReferenceEquals(oldValue, value))
                {
                    SendPropertyChanging();
                    if (oldValue != null)
                    {
                        // This setter follows the same unlink-then-link order as Account, against
                        // the shipping method's SupplierBuyingDetails collection.
                        _ShippingMethod = null;
                        oldValue.SupplierBuyingDetails.Remove(this);
                    }
                    _ShippingMethod = value;
                    if (value != null)
                    {
                        value.SupplierBuyingDetails.Add(this);
                        _ShippingMethodId = ((IEntityServices)value).RealId;
                    }
                    else
                    {
                        _ShippingMethodId = default(int?);
                    }
                    SendPropertyChanged("ShippingMethod");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        [Mapped]
        public PTaxCode TaxCode
        {
            get
            {
                ILazyLoader loader = _LazyLoader;
                loader?.Load(this, nameof(TaxCode));
                ILoadInvoker invoker = _LoadInvoker;
                invoker?.Invoke(_TaxCode);
                return _TaxCode;
            }
            set
            {
                PTaxCode oldValue = _TaxCode;
                if (!ReferenceEquals(oldValue, value))
                {
                    SendPropertyChanging();
                    if (oldValue != null)
                    {
                        _TaxCode = null;
                        oldValue.SupplierBuyingDetails.Remove(this);
                    }
                    _TaxCode = value;
                    if (value != null)
                    {
                        value.SupplierBuyingDetails.Add(this);
                        // TaxCodeId is not nullable, so a cleared tax code stores 0 in it.
                        _TaxCodeId = ((IEntityServices)value).RealId;
                    }
                    else
                    {
                        _TaxCodeId = 0;
                    }
                    SendPropertyChanged("TaxCode");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        [Mapped]
        public PTaxCode FreightTaxCode
        {
            get
            {
                ILazyLoader loader = _LazyLoader;
                loader?.Load(this, nameof(FreightTaxCode));
                ILoadInvoker invoker = _LoadInvoker;
                invoker?.Invoke(_FreightTaxCode);
                return _FreightTaxCode;
            }
            set
            {
                PTaxCode oldValue = _FreightTaxCode;
                if (!ReferenceEquals(oldValue, value))
                {
                    SendPropertyChanging();
                    if (oldValue != null)
                    {
                        _FreightTaxCode = null;
                        // The freight reference uses the tax code's SupplierBuyingDetails_TaxCode1
                        // collection, not SupplierBuyingDetails. The two links to PTaxCode
                        // therefore keep separate inverse lists. An entity using one tax code for
                        // both appears once in each list.
                        oldValue.SupplierBuyingDetails_TaxCode1.Remove(this);
                    }
                    _FreightTaxCode = value;
                    if (value != null)
                    {
                        value.SupplierBuyingDetails_TaxCode1.Add(this);
                        // Only FreightTaxCodeId is written here; TaxCodeId is left untouched even
                        // when both references point at the same tax code.
                        _FreightTaxCodeId = ((IEntityServices)value).RealId;
                    }
                    else
                    {
                        _FreightTaxCodeId = 0;
                    }
                    SendPropertyChanged("FreightTaxCode");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        [Mapped]
        public PTerm Term
        {
            get
            {
                ILazyLoader loader = _LazyLoader;
                loader?.Load(this, nameof(Term));
                ILoadInvoker invoker = _LoadInvoker;
                invoker?.Invoke(_Term);
                return _Term;
            }
            set
            {
                PTerm oldValue = _Term;
                if (!ReferenceEquals(oldValue, value))
                {
                    SendPropertyChanging();
                    if (oldValue != null)
                    {
                        _Term = null;
                        oldValue.SupplierBuyingDetails.Remove(this);
                    }
                    _Term = value;
                    if (value != null)
                    {
                        value.SupplierBuyingDetails.Add(this);
                        // TermsId takes the term's RealId, or 0 when the term is cleared, with no
                        // TermsId event.
                        _TermsId = ((IEntityServices)value).RealId;
                    }
                    else
                    {
                        _TermsId = 0;
                    }
                    SendPropertyChanged("Term");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        /// <summary>
        /// Reads the raw field, so a zero written by ResetEntityId shows here at once.
        /// </summary>
        int IEntityServices.RealId
        {
            get
            {
                return _RecordID;
            }
        }

        /// <summary>
        /// Raises only when a handler is attached, always with the shared unnamed args. Being
        /// virtual, it can be overridden, and all setters and reference setters route through it.
        /// </summary>
        protected virtual void SendPropertyChanging()
        {
            if (PropertyChanging != null)
            {
                PropertyChanging(this, emptyChangingEventArgs);
            }
        }

        /// <summary>
        /// The handler is copied to a local so that an unsubscribe between the null check and the
        /// call cannot leave a null delegate. Each raise allocates args carrying the given property
        /// name.
        /// </summary>
        protected virtual void SendPropertyChanged(String propertyName)
        {
            PropertyChangedEventHandler handler = PropertyChanged;
            if (handler != null)
            {
                handler(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        void IEntityServices.SetServices(Func<ILazyLoader> lazyLoader, Func<ILoadInvoker> loadInvoker, Func<IForceDetectChanges> forceDetectChanges)
        {
			// With ??=, a factory is called only while its field is null. A second call, or one
			// after the constructor supplied loader and invoker, keeps the existing instances.
			_LazyLoader ??= lazyLoader();
			_LoadInvoker ??= loadInvoker();
			_ForceDetectChanges ??= forceDetectChanges();
        }

        void IEntityServices.ClearServices()
        {
			// Afterwards, reference getters return their fields without loading, and setters still
			// raise both events but force no change detection.
			_LazyLoader = null;
			_LoadInvoker = null;
			_ForceDetectChanges = null;
        }

        void IEntityServices.ForceDetectChanges()
        {
            // Does nothing when no detector has been set or after ClearServices.
            _ForceDetectChanges?.ForceDetectChanges();
        }

        void IEntityServices.ResetEntityId()
        {
            // Writes the key directly, so no events are raised and no change detection is forced.
            // ChangeCtr and the id fields are left as they were.
            _RecordID = 0;
        }
    }
}
