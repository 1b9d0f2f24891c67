/*
 * Defines a change-notifying entity that Entity Framework Core maps to the BusinessEventTemplate
 * table, holding scalar columns, foreign-key ids, reference navigations and child collections.
 * Every mapped setter follows the same sequence: compare with the current value, raise
 * PropertyChanging, store, raise PropertyChanged, then ask the injected change-detection service
 * to rescan. Reference navigation setters also keep the matching foreign-key id field and, for all
 * but Currency, the related entity's inverse collection in step. Navigation getters trigger the
 * lazy loader and load invoker before returning the field, so they only load once SetServices or
 * the two-argument constructor has supplied those services. Child collections are NotifyingHashSet
 * instances whose attach and detach callbacks point each child back at this template.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using Microsoft.EntityFrameworkCore.Infrastructure;
using VALNEVIK.Huxley.API;
using VALNEVIK.Huxley.Utilities.Context;

namespace VALNEVIK.Huxley.Presentation.Flat.Entities.EF
{
    /// <summary>
    /// Serializable lets instances be copied with formatter-based serialization. The NonSerialized
    /// markers below keep event subscribers and the injected services out of that copy, so a
    /// deserialized instance has no listeners or services until SetServices runs.
    /// </summary>
    [Serializable]
    [Table("BusinessEventTemplate")]
    public class PFBusinessEventTemplate : IEFFlatPresentationEntity
    {
        
        /// <summary>
        /// One shared, immutable args instance is reused for every PropertyChanging event, so no
        /// allocation happens per change. As a result, listeners are not told which property is
        /// changing; only PropertyChanged carries the name.
        /// </summary>
        private static readonly PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(string.Empty);

        /// <summary>
        /// The field-targeted NonSerialized keeps the delegate list of subscribers out of
        /// serialized data. Otherwise serializing would also try to serialize every listening
        /// object.
        /// </summary>
        [field: NonSerialized]
        public event PropertyChangingEventHandler PropertyChanging;

        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Backing field for the primary key. It is also returned by IEntityServices.RealId and
        /// zeroed by ResetEntityId, neither of which raises notifications.
        /// </summary>
        private int _RecordID;
        /// <summary>
        /// Holds the row-version bytes that EF Core uses as the concurrency token because the
        /// property carries the Timestamp attribute.
        /// </summary>
        private byte[] _ChangeCtr;
        private int _Type;
        private DateTime _DateCreated;
        private string _Description;
        private string _Memo;
        private int? _OnlinePaymentMethod;
        private string _ForeignCurrencyCode;
        private bool _DateOccurredIs13Period;
        private string _Text01;
        private string _Text02;
        private string _Text03;
        private bool _TaxInclusiveAmounts;
        private bool? _SaveChanges;
        private bool? _TaxablePaymentsReporting;
        private decimal? _Amount;
        private decimal? _AmountForeign;
        private bool? _IsCollected;
        private bool? _ChequeAlreadyPrinted;
        private int? _DeliveryIntention;
        private string _Address;
        private string _Comment;
        private string _ReferenceForCard;
        /// <summary>
        /// These nullable foreign-key ids are written in two ways: through their own setters, which
        /// notify, and directly by the matching navigation setters, which raise only the
        /// navigation's events.
        /// </summary>
        private int? _CategoryId;
        private int? _ForeignCurrencyId;
        private int? _SessionId;
        private int? _CardId;
        private int? _AccountId;
        private int? _PaymentDetailsId;
        private int? _ShippingMethodId;
        private int? _TermsId;
        private int? _SalesPersonId;
        private int? _ReferralSourceId;
        
        /// <summary>
        /// Reference navigations start null and are filled by the lazy loader or by assignment.
        /// Their setters keep the id fields above consistent.
        /// </summary>
        private PFCategory _Category;
        private PFCurrency _Currency;
        private PFSession _Session;
        private PFCard _Card;
        private PFAccount _Account;
        private PFPaymentDetails _PaymentDetails;
        private PFShippingMethod _ShippingMethod;
        private PFTerm _Term;
        /// <summary>
        /// A second PFCard reference, separate from _Card. It is linked through a different inverse
        /// collection on PFCard, so one card can be both the card and the salesperson without the
        /// two links colliding.
        /// </summary>
        private PFCard _SalesPerson;
        private PFReferralSource _ReferralSource;
        /// <summary>
        /// The child collections are created in the constructor as NotifyingHashSet instances, so
        /// they are non-null from construction onward unless a setter replaces them with null.
        /// </summary>
        private System.Collections.Generic.ICollection<PFEventTemplateProperty> _EventTemplateProperty;
        private System.Collections.Generic.ICollection<PFBusinessEvent> _BusinessEvent;
        private System.Collections.Generic.ICollection<PFBusinessEventLineTemplate> _BusinessEventLineTemplate;
        private System.Collections.Generic.ICollection<PFAction> _Action;
        
        /// <summary>
        /// Injected services stay null until the two-argument constructor or
        /// IEntityServices.SetServices provides them. While null, getters skip loading and setters
        /// skip change detection.
        /// </summary>
        [NonSerialized]
        protected ILazyLoader _LazyLoader;
        [NonSerialized]
        protected ILoadInvoker _LoadInvoker;
        [NonSerialized]
        protected IForceDetectChanges _ForceDetectChanges;
        
        /// <summary>
        /// Parameterless constructor. The navigation assignments only restate the default null. The
        /// real work is building the four collections with their attach and detach callbacks.
        /// </summary>
        public PFBusinessEventTemplate()
        {
            this._Category = default(PFCategory);
            this._Currency = default(PFCurrency);
            this._Session = default(PFSession);
            this._Card = default(PFCard);
            this._Account = default(PFAccount);
            this._PaymentDetails = default(PFPaymentDetails);
            this._ShippingMethod = default(PFShippingMethod);
            this._Term = default(PFTerm);
            this._SalesPerson = default(PFCard);
            this._ReferralSource = default(PFReferralSource);
			// Each set receives this owner and two callbacks. Adding a child runs the attach
			// callback, which sets the child's BusinessEventTemplate to this template; removing a
			// child runs detach, which clears it.
			this._EventTemplateProperty = new NotifyingHashSet<PFEventTemplateProperty>(this, attach_EventTemplateProperty, detach_EventTemplateProperty);
            this._BusinessEvent = new NotifyingHashSet<PFBusinessEvent>(this, attach_BusinessEvent, detach_BusinessEvent);
            this._BusinessEventLineTemplate = new NotifyingHashSet<PFBusinessEventLineTemplate>(this, attach_BusinessEventLineTemplate, detach_BusinessEventLineTemplate);
            this._Action = new NotifyingHashSet<PFAction>(this, attach_Action, detach_Action);
        }
        
        /// <summary>
        /// Chains to the parameterless constructor first, so the collections exist before the
        /// services are stored. _ForceDetectChanges is not taken here and stays null until
        /// SetServices fills it.
        /// </summary>
        public PFBusinessEventTemplate(ILazyLoader lazyLoader, ILoadInvoker loadInvoker) : this()
        {
            this._LazyLoader = lazyLoader;
            this._LoadInvoker = loadInvoker;
        }
        
        /// <summary>
        /// Raises PropertyChanging with the shared, nameless args. Every setter calls this before
        /// changing state, so listeners see the old value at that moment.
        /// </summary>
        protected virtual void SendPropertyChanging()
        {
            if ((this.PropertyChanging != null))
            {
                this.PropertyChanging(this, emptyChangingEventArgs);
            }
        }
        
        /// <summary>
        /// Allocates new args on each call so the property name reaches listeners. The name strings
        /// passed in must match the property names exactly, or binding listeners will ignore the
        /// event.
        /// </summary>
        protected virtual void SendPropertyChanged(string propertyName)
        {
            if ((this.PropertyChanged != null))
            {
                this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        /// <summary>
        /// Called by the EventTemplateProperty set when a child is added. Pointing the child back
        /// here keeps both ends of the relationship consistent without the caller setting it by
        /// hand.
        /// </summary>
        private void attach_EventTemplateProperty(PFEventTemplateProperty entity)
        {
            this.SendPropertyChanging();
            entity.BusinessEventTemplate = this;
        }

        /// <summary>
        /// Called when a child leaves the set. Clearing its back-reference lets the child's own
        /// setter release its link to this template.
        /// </summary>
        private void detach_EventTemplateProperty(PFEventTemplateProperty entity)
        {
            this.SendPropertyChanging();
            entity.BusinessEventTemplate = null;
        }

        /// <summary>
        /// The BusinessEvent, BusinessEventLineTemplate and Action callbacks below repeat the same
        /// pattern for their sets: raise PropertyChanging on this template, then set or clear the
        /// child's BusinessEventTemplate.
        /// </summary>
        private void attach_BusinessEvent(PFBusinessEvent entity)
        {
            this.SendPropertyChanging();
            entity.BusinessEventTemplate = this;
        }

        private void detach_BusinessEvent(PFBusinessEvent entity)
        {
            this.SendPropertyChanging();
            entity.BusinessEventTemplate = null;
        }

        private void attach_BusinessEventLineTemplate(PFBusinessEventLineTemplate entity)
        {
            this.SendPropertyChanging();
            entity.BusinessEventTemplate = this;
        }

        private void detach_BusinessEventLineTemplate(PFBusinessEventLineTemplate entity)
        {
            this.SendPropertyChanging();
            entity.BusinessEventTemplate = null;
        }

        private void attach_Action(PFAction entity)
        {
            this.SendPropertyChanging();
            entity.BusinessEventTemplate = this;
        }

        private void detach_Action(PFAction entity)
        {
            this.SendPropertyChanging();
            entity.BusinessEventTemplate = null;
        }
        
        /// <summary>
        /// Primary key. The setter notifies like any column, but IEntityServices.ResetEntityId
        /// bypasses it to write zero silently.
        /// </summary>
        [Mapped()]
        [Key()]
        [Column("RecordID")]
        public int RecordID
        {
            get
            {
                return this._RecordID;
            }
            set
            {
                // Equal values return early, so assigning the current id raises no events and
                // forces no change scan.
                if ((this._RecordID != value))
                {

                    // The order matters: PropertyChanging first, so listeners can read the old
                    // value; the store; PropertyChanged with the name; then ForceDetectChanges, so
                    // the tracker sees the committed value.
                    this.SendPropertyChanging();
                    this._RecordID = value;
                    this.SendPropertyChanged("RecordID");
					((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        /// <summary>
        /// Row-version column. EF Core compares it on update to detect concurrent edits.
        /// </summary>
        [Mapped()]
        [Timestamp()]
        [Column("ChangeCtr")]
        public byte[] ChangeCtr
        {
            get
            {
                return this._ChangeCtr;
            }
            set
            {
                // For byte arrays, != compares references rather than contents. Assigning a new
                // array with identical bytes therefore still counts as a change and fires all
                // notifications.
                if ((this._ChangeCtr != value))
                {

                    this.SendPropertyChanging();
                    this._ChangeCtr = value;
                    this.SendPropertyChanged("ChangeCtr");
					((IEntityServices)this).ForceDetectChanges();
                }
            }
        }
        
        /// <summary>
        /// Plain int column. The setter accepts any value; no range is checked here.
        /// </summary>
        [Mapped()]
        [Column("Type")]
        public int Type
        {
            get
            {
                return this._Type;
            }
            set
            {
                if ((this._Type != value))
                {

                    this.SendPropertyChanging();
                    this._Type = value;
                    this.SendPropertyChanged("Type");
					((IEntityServices)this).ForceDetectChanges();
                }
            }
        }
        
        /// <summary>
        /// Mapped to the SQL datetime type. That type's narrower range is why the setter validates
        /// values before storing them.
        /// </summary>
        [Mapped()]
        [Column("DateCreated", TypeName="datetime")]
        public DateTime DateCreated
        {
            get
            {
                return this._DateCreated;
            }
            set
            {
                if ((this._DateCreated != value))
                {
                    // Rejects dates outside SqlDateTime's range, 1753-01-01 to 9999-12-31. For
                    // example, assigning DateTime.MinValue (year 1) throws here, before any event
                    // fires, so the field keeps its old value.
                    if (value < System.Data.SqlTypes.SqlDateTime.MinValue.Value || value > System.Data.SqlTypes.SqlDateTime.MaxValue.Value)
                        throw new HuxleyDataException(ExceptionCodes.DomainDateOutOfRangeError, "Invalid Date", value);

                    this.SendPropertyChanging();
                    this._DateCreated = value;
                    this.SendPropertyChanged("DateCreated");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        /// <summary>
        /// StringLength declares a maximum length of 255 for the model. This setter does not check
        /// length, so a longer string is stored and any failure happens later, outside this class.
        /// </summary>
        [Mapped()]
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
                if ((this._Description != value))
                {

                    this.SendPropertyChanging();
                    this._Description = value;
                    this.SendPropertyChanged("Description");
					((IEntityServices)this).ForceDetectChanges();
                }
            }
        }
        
        [Mapped()]
        [StringLength(255)]
        [Column("Memo")]
        public string Memo
        {
            get
            {
                return this._Memo;
            }
            set
            {
                if ((this._Memo != value))
                {

                    this.SendPropertyChanging();
                    this._Memo = value;
                    this.SendPropertyChanged("Memo");
					((IEntityServices)this).ForceDetectChanges();
                }
            }
        }
        
        /// <summary>
        /// Nullable int column. The comparison below treats null and null as equal, so clearing an
        /// already-null value raises nothing.
        /// </summary>
        [Mapped()]
        [Column("OnlinePaymentMethod")]
        public int? OnlinePaymentMethod
        {
            get
            {
                return this._OnlinePaymentMethod;
            }
            set
            {
                // Lifted equality on int? is true when both values are null, or when both have
                // equal values. Only a real change, such as null to 5 or 5 to null, passes this
                // test.
                if (((this._OnlinePaymentMethod == value) 
                    == false))
                {

                    this.SendPropertyChanging();
                    this._OnlinePaymentMethod = value;
                    this.SendPropertyChanged("OnlinePaymentMethod");
					((IEntityServices)this).ForceDetectChanges();
                }
            }
        }
        
        /// <summary>
        /// A three-character code column. Nothing in this class ties it to the Currency navigation
        /// or ForeignCurrencyId, so those can disagree unless callers set both.
        /// </summary>
        [Mapped()]
        [StringLength(3)]
        [Column("ForeignCurrencyCode")]
        public string ForeignCurrencyCode
        {
            get
            {
                return this._ForeignCurrencyCode;
            }
            set
            {
                if ((this._ForeignCurrencyCode != value))
                {

                    this.SendPropertyChanging();
                    this._ForeignCurrencyCode = value;
                    this.SendPropertyChanged("ForeignCurrencyCode");
					((IEntityServices)this).ForceDetectChanges();
                }
            }
        }
        
        /// <summary>
        /// Non-nullable flag. Setting it to its current value is a no-op.
        /// </summary>
        [Mapped()]
        [Column("DateOccurredIs13Period")]
        public bool DateOccurredIs13Period
        {
            get
            {
                return this._DateOccurredIs13Period;
            }
            set
            {
                if ((this._DateOccurredIs13Period != value))
                {

                    this.SendPropertyChanging();
                    this._DateOccurredIs13Period = value;
                    this.SendPropertyChanged("DateOccurredIs13Period");
					((IEntityServices)this).ForceDetectChanges();
                }
            }
        }
        
        [Mapped()]
        [StringLength(255)]
        [Column("Text01")]
        public string Text01
        {
            get
            {
                return this._Text01;
            }
            set
            {
                if ((this._Text01 != value))
                {

                    this.SendPropertyChanging();
                    this._Text01 = value;
                    this.SendPropertyChanged("Text01");
					((IEntityServices)this).ForceDetectChanges();
                }
            }
        }
        
        [Mapped()]
        [StringLength(255)]
        [Column("Text02")]
        public string Text02
        {
            get
            {
                return this._Text02;
            }
            set
            {
                if ((this._Text02 != value))
                {

                    this.SendPropertyChanging();
                    this._Text02 = value;
                    this.SendPropertyChanged("Text02");
					((IEntityServices)this).ForceDetectChanges();
                }
            }
        }
        
        [Mapped()]
        [StringLength(255)]
        [Column("Text03")]
        public string Text03
        {
            get
            {
                return this._Text03;
            }
            set
            {
                if ((this._Text03 != value))
                {

                    this.SendPropertyChanging();
                    this._Text03 = value;
                    this.SendPropertyChanged("Text03");
					((IEntityServices)this).ForceDetectChanges();
                }
            }
        }
        
        [Mapped()]
        [Column("TaxInclusiveAmounts")]
        public bool TaxInclusiveAmounts
        {
            get
            {
                return this._TaxInclusiveAmounts;
            }
            set
            {
                if ((this._TaxInclusiveAmounts != value))
                {

                    this.SendPropertyChanging();
                    this._TaxInclusiveAmounts = value;
                    this.SendPropertyChanged("TaxInclusiveAmounts");
					((IEntityServices)this).ForceDetectChanges();
                }
            }
        }
        
        /// <summary>
        /// Nullable flag with three states: true, false and null. Moving between any two of them
        /// counts as a change.
        /// </summary>
        [Mapped()]
        [Column("SaveChanges")]
        public bool? SaveChanges
        {
            get
            {
                return this._SaveChanges;
            }
            set
            {
                if (((this._SaveChanges == value) 
                    == false))
                {

                    this.SendPropertyChanging();
                    this._SaveChanges = value;
                    this.SendPropertyChanged("SaveChanges");
					((IEntityServices)this).ForceDetectChanges();
                }
            }
        }
        
        [Mapped()]
        [Column("TaxablePaymentsReporting")]
        public bool? TaxablePaymentsReporting
        {
            get
            {
                return this._TaxablePaymentsReporting;
            }
            set
            {
                if (((this._TaxablePaymentsReporting == value) 
                    == false))
                {

                    this.SendPropertyChanging();
                    this._TaxablePaymentsReporting = value;
                    this.SendPropertyChanged("TaxablePaymentsReporting");
					((IEntityServices)this).ForceDetectChanges();
                }
            }
        }
        
        /// <summary>
        /// Nullable money amount checked against decimal(19,6) before storing. That format allows
        /// at most 13 digits before the decimal point.
        /// </summary>
        [Mapped()]
        [Column("Amount")]
        public decimal? Amount
        {
            get
            {
                return this._Amount;
            }
            set
            {
                if (((this._Amount == value) 
                    == false))
                {
                    // Null skips validation entirely, so clearing the amount always succeeds.
                    if (value.HasValue)
                    {
                        try
                        {
                            // Used only as a fit test; the converted result is discarded and the
                            // original, unrounded value is stored. For example, 1234567890123.5
                            // (13 integer digits) passes, while 10000000000000 (14 digits) throws.
                            System.Data.SqlTypes.SqlDecimal.ConvertToPrecScale(new System.Data.SqlTypes.SqlDecimal(value.Value), 19, 6);
                        }
                        catch (Exception e)
                        {
                            // Any conversion failure is rethrown as HuxleyDataException with the
                            // same code DateCreated uses, and the inner exception is kept. Nothing
                            // has been raised or stored at this point.
                            throw new HuxleyDataException(ExceptionCodes.DomainDateOutOfRangeError, e);
                        }
                    }

                    this.SendPropertyChanging();
                    this._Amount = value;
                    this.SendPropertyChanged("Amount");
					((IEntityServices)this).ForceDetectChanges();
                }
            }
        }
        
        /// <summary>
        /// Foreign-currency amount with the same decimal(19,6) fit test as Amount. The two amounts
        /// are validated and stored independently.
        /// </summary>
        [Mapped()]
        [Column("AmountForeign")]
        public decimal? AmountForeign
        {
            get
            {
                return this._AmountForeign;
            }
            set
            {
                if (((this._AmountForeign == value) 
                    == false))
                {
                    if (value.HasValue)
                    {
                        try
                        {
                            System.Data.SqlTypes.SqlDecimal.ConvertToPrecScale(new System.Data.SqlTypes.SqlDecimal(value.Value), 19, 6);
                        }
                        catch (Exception e)
                        {
                            throw new HuxleyDataException(ExceptionCodes.DomainDateOutOfRangeError, e);
                        }
                    }

                    this.SendPropertyChanging();
                    this._AmountForeign = value;
                    this.SendPropertyChanged("AmountForeign");
					((IEntityServices)this).ForceDetectChanges();
                }
            }
        }
        
        /// <summary>
        /// Nullable flag. This setter follows the standard notify pattern with no extra rules.
        /// </summary>
        [Mapped()]
        [Column("IsCollected")]
        public bool? IsCollected
        {
            get
            {
                return this._IsCollected;
            }
            set
            {
                if (((this._IsCollected == value) 
                    == false))
                {

                    this.SendPropertyChanging();
                    this._IsCollected = value;
                    this.SendPropertyChanged("IsCollected");
					((IEntityServices)this).ForceDetectChanges();
                }
            }
        }
        
        [Mapped()]
        [Column("ChequeAlreadyPrinted")]
        public bool? ChequeAlreadyPrinted
        {
            get
            {
                return this._ChequeAlreadyPrinted;
            }
            set
            {
                if (((this._ChequeAlreadyPrinted == value) 
                    == false))
                {

                    this.SendPropertyChanging();
                    this._ChequeAlreadyPrinted = value;
                    this.SendPropertyChanged("ChequeAlreadyPrinted");
					((IEntityServices)this).ForceDetectChanges();
                }
            }
        }
        
        /// <summary>
        /// Nullable int column. Any int or null is accepted without validation.
        /// </summary>
        [Mapped()]
        [Column("DeliveryIntention")]
        public int? DeliveryIntention
        {
            get
            {
                return this._DeliveryIntention;
            }
            set
            {
                if (((this._DeliveryIntention == value) 
                    == false))
                {

                    this.SendPropertyChanging();
                    this._DeliveryIntention = value;
                    this.SendPropertyChanged("DeliveryIntention");
					((IEntityServices)this).ForceDetectChanges();
                }
            }
        }
        
        [Mapped()]
        [StringLength(255)]
        [Column("Address")]
        public string Address
        {
            get
            {
                return this._Address;
            }
            set
            {
                if ((this._Address != value))
                {

                    this.SendPropertyChanging();
                    this._Address = value;
                    this.SendPropertyChanged("Address");
					((IEntityServices)this).ForceDetectChanges();
                }
            }
        }
        
        /// <summary>
        /// Longest text column, with a declared limit of 2000. As with the other strings, the
        /// setter does not enforce the limit.
        /// </summary>
        [Mapped()]
        [StringLength(2000)]
        [Column("Comment")]
        public string Comment
        {
            get
            {
                return this._Comment;
            }
            set
            {
                if ((this._Comment != value))
                {

                    this.SendPropertyChanging();
                    this._Comment = value;
                    this.SendPropertyChanged("Comment");
					((IEntityServices)this).ForceDetectChanges();
                }
            }
        }
        
        [Mapped()]
        [StringLength(255)]
        [Column("ReferenceForCard")]
        public string ReferenceForCard
        {
            get
            {
                return this._ReferenceForCard;
            }
            set
            {
                if ((this._ReferenceForCard != value))
                {

                    this.SendPropertyChanging();
                    this._ReferenceForCard = value;
                    this.SendPropertyChanged("ReferenceForCard");
					((IEntityServices)this).ForceDetectChanges();
                }
            }
        }
        
        /// <summary>
        /// Writing the id does not touch the Category navigation or its inverse collection. Until
        /// reloaded, the loaded Category may still point at the old row.
        /// </summary>
        [Mapped()]
        [Column("CategoryId")]
        public int? CategoryId
        {
            get
            {
                return this._CategoryId;
            }
            set
            {
                if (((this._CategoryId == value) 
                    == false))
                {

                    this.SendPropertyChanging();
                    this._CategoryId = value;
                    this.SendPropertyChanged("CategoryId");
					((IEntityServices)this).ForceDetectChanges();
                }
            }
        }
        
        /// <summary>
        /// The Currency navigation setter also writes this field directly, without raising
        /// "ForeignCurrencyId" events. Only assignments made through this property notify under
        /// that name.
        /// </summary>
        [Mapped()]
        [Column("ForeignCurrencyId")]
        public int? ForeignCurrencyId
        {
            get
            {
                return this._ForeignCurrencyId;
            }
            set
            {
                if (((this._ForeignCurrencyId == value) 
                    == false))
                {

                    this.SendPropertyChanging();
                    this._ForeignCurrencyId = value;
                    this.SendPropertyChanged("ForeignCurrencyId");
					((IEntityServices)this).ForceDetectChanges();
                }
            }
        }
        
        [Mapped()]
        [Column("SessionId")]
        public int? SessionId
        {
            get
            {
                return this._SessionId;
            }
            set
            {
                if (((this._SessionId == value) 
                    == false))
                {

                    this.SendPropertyChanging();
                    this._SessionId = value;
                    this.SendPropertyChanged("SessionId");
					((IEntityServices)this).ForceDetectChanges();
                }
            }
        }
        
        [Mapped()]
        [Column("CardId")]
        public int? CardId
        {
            get
            {
                return this._CardId;
            }
            set
            {
                if (((this._CardId == value) 
                    == false))
                {

                    this.SendPropertyChanging();
                    this._CardId = value;
                    this.SendPropertyChanged("CardId");
					((IEntityServices)this).ForceDetectChanges();
                }
            }
        }
        
        [Mapped()]
        [Column("AccountId")]
        public int? AccountId
        {
            get
            {
                return this._AccountId;
            }
            set
            {
                if (((this._AccountId == value) 
                    == false))
                {

                    this.SendPropertyChanging();
                    this._AccountId = value;
                    this.SendPropertyChanged("AccountId");
					((IEntityServices)this).ForceDetectChanges();
                }
            }
        }
        
        [Mapped()]
        [Column("PaymentDetailsId")]
        public int? PaymentDetailsId
        {
            get
            {
                return this._PaymentDetailsId;
            }
            set
            {
                if (((this._PaymentDetailsId == value) 
                    == false))
                {

                    this.SendPropertyChanging();
                    this._PaymentDetailsId = value;
                    this.SendPropertyChanged("PaymentDetailsId");
					((IEntityServices)this).ForceDetectChanges();
                }
            }
        }
        
        [Mapped()]
        [Column("ShippingMethodId")]
        public int? ShippingMethodId
        {
            get
            {
                return this._ShippingMethodId;
            }
            set
            {
                if (((this._ShippingMethodId == value) 
                    == false))
                {

                    this.SendPropertyChanging();
                    this._ShippingMethodId = value;
                    this.SendPropertyChanged("ShippingMethodId");
					((IEntityServices)this).ForceDetectChanges();
                }
            }
        }
        
        /// <summary>
        /// Foreign key for the Term navigation. Note the plural "Terms" in the name, which the Term
        /// setter writes.
        /// </summary>
        [Mapped()]
        [Column("TermsId")]
        public int? TermsId
        {
            get
            {
                return this._TermsId;
            }
            set
            {
                if (((this._TermsId == value) 
                    == false))
                {

                    this.SendPropertyChanging();
                    this._TermsId = value;
                    this.SendPropertyChanged("TermsId");
					((IEntityServices)this).ForceDetectChanges();
                }
            }
        }
        
        /// <summary>
        /// Foreign key for SalesPerson, which is a PFCard like CardId but set through a separate
        /// navigation.
        /// </summary>
        [Mapped()]
        [Column("SalesPersonId")]
        public int? SalesPersonId
        {
            get
            {
                return this._SalesPersonId;
            }
            set
            {
                if (((this._SalesPersonId == value) 
                    == false))
                {

                    this.SendPropertyChanging();
                    this._SalesPersonId = value;
                    this.SendPropertyChanged("SalesPersonId");
					((IEntityServices)this).ForceDetectChanges();
                }
            }
        }
        
        [Mapped()]
        [Column("ReferralSourceId")]
        public int? ReferralSourceId
        {
            get
            {
                return this._ReferralSourceId;
            }
            set
            {
                if (((this._ReferralSourceId == value) 
                    == false))
                {

                    this.SendPropertyChanging();
                    this._ReferralSourceId = value;
                    this.SendPropertyChanged("ReferralSourceId");
					((IEntityServices)this).ForceDetectChanges();
                }
            }
        }
        
        /// <summary>
        /// Reference navigation to the category. The getter loads on demand, and the setter keeps
        /// CategoryId and the category's inverse collection in step.
        /// </summary>
        [Mapped()]
        public PFCategory Category
        {
            get
            {
				// Asks the lazy loader to populate the navigation named by this string. The string
				// must match the property name, or nothing is loaded for it.
				if (this._LazyLoader != null)
				{
					this._LazyLoader.Load(this, "Category");
				}
				// After lazy loading, the current field value (possibly still null) is passed to
				// the load invoker. The getter then returns whatever the field holds.
				if (this._LoadInvoker != null)
				{
					this._LoadInvoker.Invoke(this._Category);
				}
                return this._Category;
            }
            set
            {
                // Reference comparison: only assigning a different instance, or switching between
                // null and an instance, counts as a change.
                if ((this._Category != value))
                {
					// The old reference is kept so it can be unlinked after the field has been
					// changed.
					var previousValue = this._Category;

                    this.SendPropertyChanging();

					if (previousValue != null)
					{
						// Clearing the field before removing this template from the old category's
						// collection means that, if that removal sets this property back to null,
						// the setter sees no change and returns instead of recursing.
						this._Category = null;
						previousValue.BusinessEventTemplate.Remove(this);
					}

					this._Category = value;

					if (value != null)
					{
						// Adding this template to the new category's collection happens after the
						// field already holds the value. If the collection's callback assigns this
						// property, it matches and returns at once.
						value.BusinessEventTemplate.Add(this);
						// The foreign key comes from the related entity's RealId at assignment
						// time. A later change to that entity's key is not copied here.
						this._CategoryId = ((IEntityServices)value).RealId;
					}
					else
					{
						// Clearing the navigation also clears the foreign key, so the row ends up
						// with no category.
						this._CategoryId = default(int?);
					}

                    // PropertyChanged fires only after the field, the inverse collection and the
                    // foreign key all agree. Listeners therefore see a consistent state.
                    this.SendPropertyChanged("Category");
					((IEntityServices)this).ForceDetectChanges();
                }
            }
        }
        
        /// <summary>
        /// Unlike the other reference navigations, Currency has no inverse collection to update, so
        /// only the field and ForeignCurrencyId change.
        /// </summary>
        [Mapped()]
        public PFCurrency Currency
        {
            get
            {
				if (this._LazyLoader != null)
				{
					this._LazyLoader.Load(this, "Currency");
				}
				if (this._LoadInvoker != null)
				{
					this._LoadInvoker.Invoke(this._Currency);
				}
                return this._Currency;
            }
            set
            {
                if ((this._Currency != value))
                {

                    this.SendPropertyChanging();
                    this._Currency = value;
                    // PropertyChanged fires here before ForeignCurrencyId is updated. A listener
                    // reading that id from this event still sees the old value.
                    this.SendPropertyChanged("Currency");

					if (value != null)
					{
						this._ForeignCurrencyId = ((IEntityServices)value).RealId;
					}
					else
					{
						this._ForeignCurrencyId = default(int?);
					}
					((IEntityServices)this).ForceDetectChanges();
                }
            }
        }
        
        /// <summary>
        /// Session navigation. It uses the same unlink-then-link sequence as Category and keeps
        /// SessionId in step.
        /// </summary>
        [Mapped()]
        public PFSession Session
        {
            get
            {
				if (this._LazyLoader != null)
				{
					this._LazyLoader.Load(this, "Session");
				}
				if (this._LoadInvoker != null)
				{
					this._LoadInvoker.Invoke(this._Session);
				}
                return this._Session;
            }
            set
            {
                if ((this._Session != value))
                {
					var previousValue = this._Session;

                    this.SendPropertyChanging();

					if (previousValue != null)
					{
						this._Session = null;
						previousValue.BusinessEventTemplate.Remove(this);
					}

					this._Session = value;

					if (value != null)
					{
						value.BusinessEventTemplate.Add(this);
						this._SessionId = ((IEntityServices)value).RealId;
					}
					else
					{
						this._SessionId = default(int?);
					}

                    this.SendPropertyChanged("Session");
					((IEntityServices)this).ForceDetectChanges();
                }
            }
        }
        
        /// <summary>
        /// Card navigation. It is linked through PFCard.BusinessEventTemplate and keeps CardId in
        /// step.
        /// </summary>
        [Mapped()]
        public PFCard Card
        {
            get
            {
				if (this._LazyLoader != null)
				{
					this._LazyLoader.Load(this, "Card");
				}
				if (this._LoadInvoker != null)
				{
					this._LoadInvoker.Invoke(this._Card);
				}
                return this._Card;
            }
            set
            {
                if ((this._Card != value))
                {
					var previousValue = this._Card;

                    this.SendPropertyChanging();

					if (previousValue != null)
					{
						this._Card = null;
						previousValue.BusinessEventTemplate.Remove(this);
					}

					this._Card = value;

					if (value != null)
					{
						value.BusinessEventTemplate.Add(this);
						this._CardId = ((IEntityServices)value).RealId;
					}
					else
					{
						this._CardId = default(int?);
					}

                    this.SendPropertyChanged("Card");
					((IEntityServices)this).ForceDetectChanges();
                }
            }
        }
        
        /// <summary>
        /// Account navigation. It uses the same pattern as Category and writes AccountId.
        /// </summary>
        [Mapped()]
        public PFAccount Account
        {
            get
            {
				if (this._LazyLoader != null)
				{
					this._LazyLoader.Load(this, "Account");
				}
				if (this._LoadInvoker != null)
				{
					this._LoadInvoker.Invoke(this._Account);
				}
                return this._Account;
            }
            set
            {
                if ((this._Account != value))
                {
					var previousValue = this._Account;

                    this.SendPropertyChanging();

					if (previousValue != null)
					{
						this._Account = null;
						previousValue.BusinessEventTemplate.Remove(this);
					}

					this._Account = value;

					if (value != null)
					{
						value.BusinessEventTemplate.Add(this);
						this._AccountId = ((IEntityServices)value).RealId;
					}
					else
					{
						this._AccountId = default(int?);
					}

                    this.SendPropertyChanged("Account");
					((IEntityServices)this).ForceDetectChanges();
                }
            }
        }
        
        /// <summary>
        /// PaymentDetails navigation. It uses the same pattern and writes PaymentDetailsId.
        /// </summary>
        [Mapped()]
        public PFPaymentDetails PaymentDetails
        {
            get
            {
				if (this._LazyLoader != null)
				{
					this._LazyLoader.Load(this, "PaymentDetails");
				}
				if (this._LoadInvoker != null)
				{
					this._LoadInvoker.Invoke(this._PaymentDetails);
				}
                return this._PaymentDetails;
            }
            set
            {
                if ((this._PaymentDetails != value))
                {
					var previousValue = this._PaymentDetails;

                    this.SendPropertyChanging();

					if (previousValue != null)
					{
						this._PaymentDetails = null;
						previousValue.BusinessEventTemplate.Remove(this);
					}

					this._PaymentDetails = value;

					if (value != null)
					{
						value.BusinessEventTemplate.Add(this);
						this._PaymentDetailsId = ((IEntityServices)value).RealId;
					}
					else
					{
						this._PaymentDetailsId = default(int?);
					}

                    this.SendPropertyChanged("PaymentDetails");
					((IEntityServices)this).ForceDetectChanges();
                }
            }
        }
        
        /// <summary>
        /// ShippingMethod navigation. It uses the same pattern and writes ShippingMethodId.
        /// </summary>
        [Mapped()]
        public PFShippingMethod ShippingMethod
        {
            get
            {
				if (this._LazyLoader != null)
				{
					this._LazyLoader.Load(this, "ShippingMethod");
				}
				if (this._LoadInvoker != null)
				{
					this._LoadInvoker.Invoke(this._ShippingMethod);
				}
                return this._ShippingMethod;
            }
            set
            {
                if ((this._ShippingMethod != value))
                {
					var previousValue = this._ShippingMethod;

                    this.SendPropertyChanging();

					if (previousValue != null)
					{
						this._ShippingMethod = null;
						previousValue.BusinessEventTemplate.Remove(this);
					}

					this._ShippingMethod = value;

					if (value != null)
					{
						value.BusinessEventTemplate.Add(this);
						this._ShippingMethodId = ((IEntityServices)value).RealId;
					}
					else
					{
						this._ShippingMethodId = default(int?);
					}

                    this.SendPropertyChanged("ShippingMethod");
					((IEntityServices)this).ForceDetectChanges();
                }
            }
        }
        
        /// <summary>
        /// Term navigation. It uses the same pattern and writes TermsId.
        /// </summary>
        [Mapped()]
        public PFTerm Term
        {
            get
            {
				if (this._LazyLoader != null)
				{
					this._LazyLoader.Load(this, "Term");
				}
				if (this._LoadInvoker != null)
				{
					this._LoadInvoker.Invoke(this._Term);
				}
                return this._Term;
            }
            set
            {
                if ((this._Term != value))
                {
					var previousValue = this._Term;

                    this.SendPropertyChanging();

					if (previousValue != null)
					{
						this._Term = null;
						previousValue.BusinessEventTemplate.Remove(this);
					}

					this._Term = value;

					if (value != null)
					{
						value.BusinessEventTemplate.Add(this);
						this._TermsId = ((IEntityServices)value).RealId;
					}
					else
					{
						this._TermsId = default(int?);
					}

                    this.SendPropertyChanged("Term");
					((IEntityServices)this).ForceDetectChanges();
                }
            }
        }
        
        /// <summary>
        /// Salesperson navigation to a PFCard. It uses a different inverse collection from Card, so
        /// it is tracked separately even when both point at the same card.
        /// </summary>
        [Mapped()]
        public PFCard SalesPerson
        {
            get
            {
				if (this._LazyLoader != null)
				{
					this._LazyLoader.Load(this, "SalesPerson");
				}
				if (this._LoadInvoker != null)
				{
					this._LoadInvoker.Invoke(this._SalesPerson);
				}
                return this._SalesPerson;
            }
            set
            {
                if ((this._SalesPerson != value))
                {
					var previousValue = this._SalesPerson;

                    this.SendPropertyChanging();

					if (previousValue != null)
					{
						this._SalesPerson = null;
						// Removes this template from the salesperson-specific collection, not from
						// PFCard.BusinessEventTemplate, which belongs to the Card link.
						previousValue.BusinessEventTemplateSalesperson_Card.Remove(this);
					}

					this._SalesPerson = value;

					if (value != null)
					{
						value.BusinessEventTemplateSalesperson_Card.Add(this);
						this._SalesPersonId = ((IEntityServices)value).RealId;
					}
					else
					{
						this._SalesPersonId = default(int?);
					}

                    this.SendPropertyChanged("SalesPerson");
					((IEntityServices)this).ForceDetectChanges();
                }
            }
        }
        
        /// <summary>
        /// ReferralSource navigation. It uses the same pattern as Category and writes
        /// ReferralSourceId.
        /// </summary>
        [Mapped()]
        public PFReferralSource ReferralSource
        {
            get
            {
				if (this._LazyLoader != null)
				{
					this._LazyLoader.Load(this, "ReferralSource");
				}
				if (this._LoadInvoker != null)
				{
					this._LoadInvoker.Invoke(this._ReferralSource);
				}
                return this._ReferralSource;
            }
            set
            {
                if ((this._ReferralSource != value))
                {
					var previousValue = this._ReferralSource;

                    this.SendPropertyChanging();

					if (previousValue != null)
					{
						this._ReferralSource = null;
						previousValue.BusinessEventTemplate.Remove(this);
					}

					this._ReferralSource = value;

					if (value != null)
					{
						value.BusinessEventTemplate.Add(this);
						this._ReferralSourceId = ((IEntityServices)value).RealId;
					}
					else
					{
						this._ReferralSourceId = default(int?);
					}

                    this.SendPropertyChanged("ReferralSource");
					((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        /// <summary>
        /// Child properties collection. The getter may lazy-load its contents first, then returns
        /// the set itself, so changes made to it go through the attach and detach callbacks.
        /// </summary>
        [Mapped()]
        public System.Collections.Generic.ICollection<PFEventTemplateProperty> EventTemplateProperty
        {
            get
            {
                if (this._LazyLoader != null)
                {
                    this._LazyLoader.Load(this, "EventTemplateProperty");
                }

                // The null-conditional call skips invocation when no load invoker has been
                // injected.
                this._LoadInvoker?.Invoke(_EventTemplateProperty);

                return this._EventTemplateProperty;
            }
            // Replaces the whole collection without comparing values and without raising
            // PropertyChanging or PropertyChanged. Only the change-detection service hears about
            // it.
            set
            {
                // If the replacement is a NotifyingHashSet, this template's services are injected
                // into it. Any other ICollection is stored as is and gets no attach or detach
                // callbacks, so its children are not pointed back at this template.
                this._EventTemplateProperty = value;
                (value as NotifyingHashSet<PFEventTemplateProperty>)?.InjectEntityServices(this);
				((IEntityServices)this).ForceDetectChanges();
            }
        }

        /// <summary>
        /// BusinessEvent collection, handled the same way as EventTemplateProperty.
        /// </summary>
        [Mapped()]
        public System.Collections.Generic.ICollection<PFBusinessEvent> BusinessEvent
        {
            get
            {
                if (this._LazyLoader != null)
                {
                    this._LazyLoader.Load(this, "BusinessEvent");
                }

                this._LoadInvoker?.Invoke(_BusinessEvent);

                return this._BusinessEvent;
            }
            set
            {
                this._BusinessEvent = value;
                (value as NotifyingHashSet<PFBusinessEvent>)?.InjectEntityServices(this);
				((IEntityServices)this).ForceDetectChanges();
            }
        }
        
        /// <summary>
        /// Line-template collection, handled the same way as EventTemplateProperty.
        /// </summary>
        [Mapped()]
        public System.Collections.Generic.ICollection<PFBusinessEventLineTemplate> BusinessEventLineTemplate
        {
            get
            {
                if (this._LazyLoader != null)
                {
                    this._LazyLoader.Load(this, "BusinessEventLineTemplate");
                }

                this._LoadInvoker?.Invoke(_BusinessEventLineTemplate);

                return this._BusinessEventLineTemplate;
            }
            set
            {
                this._BusinessEventLineTemplate = value;
                (value as NotifyingHashSet<PFBusinessEventLineTemplate>)?.InjectEntityServices(this);
				((IEntityServices)this).ForceDetectChanges();
            }
        }
        
        /// <summary>
        /// Action collection, handled the same way as EventTemplateProperty.
        /// </summary>
        [Mapped()]
        public System.Collections.Generic.ICollection<PFAction> Action
        {
            get
            {
                if (this._LazyLoader != null)
                {
                    this._LazyLoader.Load(this, "Action");
                }

                this._LoadInvoker?.Invoke(_Action);

                return this._Action;
            }
            set
            {
                this._Action = value;
                (value as NotifyingHashSet<PFAction>)?.InjectEntityServices(this);
				((IEntityServices)this).ForceDetectChanges();
            }
        }

		/// <summary>
		/// Exposes the primary key through the services interface. Other entities' navigation
		/// setters read it to fill their foreign keys pointing at this template.
		/// </summary>
		int IEntityServices.RealId
		{
			get
			{
				return _RecordID;
			}
		}

        /// <summary>
        /// Sets the <see cref="IEntityServices"/> for this instance. 
        /// </summary>
        void IEntityServices.SetServices(Func<ILazyLoader> lazyLoader, Func<ILoadInvoker> loadInvoker, Func<IForceDetectChanges> forceDetectChanges)
        {
            // Each slot is filled only while it is empty, so services passed to the two-argument
            // constructor are kept. Each factory is called only when its slot is empty.
            if (_LazyLoader == null)
            {
                _LazyLoader = lazyLoader();
            }

            if (_LoadInvoker == null)
            {
                _LoadInvoker = loadInvoker();
            }

            if (_ForceDetectChanges == null)
            {
                _ForceDetectChanges = forceDetectChanges();
            }
        }

        /// <summary>
        /// Clears the <see cref="IEntityServices"/> on this instance. 
        /// </summary>
        void IEntityServices.ClearServices()
        {
            // After clearing, navigation and collection getters return their fields without
            // loading anything, and ForceDetectChanges does nothing until SetServices runs again.
            this._LazyLoader = null;
            this._LoadInvoker = null;
            this._ForceDetectChanges = null;
        }

        /// <summary>
        /// Informs the service container (if any) that properties have been modified.
        /// </summary>
        void IEntityServices.ForceDetectChanges()
        {
            // When no change-detection service is injected, this does nothing, so setters on a
            // detached instance only raise their events.
            if (_ForceDetectChanges != null)
            {
                this._ForceDetectChanges.ForceDetectChanges();
            }
        }

        /// <summary>
        /// Resets the id to its default value (0)
        /// </summary>
        void IEntityServices.ResetEntityId()
        {
            // Writes the key field directly, so no PropertyChanging or PropertyChanged events fire
            // and no change scan is requested.
            _RecordID = 0;
        }
    }
}
