/*
 * Maps one row of the PurchaseQuoteTemplate table to an Entity Framework Core entity that reports
 * its own edits and keeps linked objects consistent. Each scalar setter ignores an equal value,
 * raises PropertyChanging, stores the value, raises PropertyChanged with the property name, and
 * then asks the injected change-detection service to run. Reference setters also move this
 * template between the PurchaseQuoteTemplate collections of the old and new related object and
 * copy the related object's RealId into the matching foreign-key field. Child collections are
 * NotifyingHashSet instances built with this object's attach and detach methods, which set or
 * clear each child's PurchaseQuoteTemplate back-reference. The lazy loader, load invoker and
 * change-detection service come from the lazy constructor or SetServices, and ClearServices
 * removes them.
 */
using Microsoft.EntityFrameworkCore.Infrastructure;
using VALNEVIK.Huxley.API;
using VALNEVIK.Huxley.Utilities.Context;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.SqlTypes;

using VALNEVIK.Huxley.Presentation.Entities.EF;

namespace VALNEVIK.Huxley.Presentation.Entities.EF
{
    /// <summary>
    /// Binary-serializable; the three service fields and both events are excluded from
    /// serialization, so a deserialized copy has no services until SetServices is called.
    /// </summary>
    [Serializable]
    [Table("PurchaseQuoteTemplate")]
    public class PPurchaseQuoteTemplate : IEFPresentationEntity, IEntity, INotifyPropertyChanging, INotifyPropertyChanged, IEntityServices, ICardedObject
    {
        /// <summary>
        /// One shared instance is reused for every PropertyChanging event, so listeners are told
        /// that something is changing but not which property.
        /// </summary>
        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

        /// <summary>
        /// Primary-key value, also exposed as IEntityServices.RealId and set to 0 by ResetEntityId
        /// without going through the RecordID setter.
        /// </summary>
        private int _RecordID;
        /// <summary>
        /// Row-version bytes; the ChangeCtr setter compares the array reference, not its contents.
        /// </summary>
        private byte[] _ChangeCtr;
        private DateTime _DateCreated;
        private string _Description;
        private string _Memo;
        /// <summary>
        /// CategoryId, CardId, ForeignCurrencyId, ShippingMethodId and TermsId are also written
        /// directly by the navigation setters, which skips the foreign-key properties' own events.
        /// </summary>
        private int? _CategoryId;
        private decimal _Amount;
        private decimal _AmountForeign;
        private int? _CardId;
        private string _Address;
        private int? _SessionId;
        private int? _ForeignCurrencyId;
        private string _ForeignCurrencyCode;
        private string _Comment;
        private int? _ShippingMethodId;
        private int? _TermsId;
        private int? _DeliveryIntention;
        private bool _TaxInclusiveAmounts;
        private bool? _SaveChanges;
            
        /// <summary>
        /// Navigation backing fields; the getters return whatever they hold after the optional lazy
        /// load.
        /// </summary>
        private PCard _Card;
        private PCategory _Category;
        private PCurrency _Currency;
        private PShippingMethod _ShippingMethod;
        private PTerm _Term;
        /// <summary>
        /// Child collections, replaced by the constructor with NotifyingHashSet instances wired to
        /// this object's attach and detach methods.
        /// </summary>
        private ICollection<PCreatePurchaseQuoteFromTemplateAction> _Action;
        private ICollection<PPurchaseQuote> _PurchaseQuote;
        private ICollection<PPurchaseQuoteLineTemplateBase> _PurchaseQuoteLineTemplate;
        
        // EF-constructor
        public PPurchaseQuoteTemplate()
        {
            // Parameterless constructor for Entity Framework: references start empty and every
            // collection gets its callbacks, so adding or removing children can update their
            // back-reference from the start.
            _Card = null;
            _Category = null;
            _Currency = null;
            _ShippingMethod = null;
            _Term = null;
            // The set receives this entity and the two methods that set or clear a child's
            // PurchaseQuoteTemplate.
            this._Action = new NotifyingHashSet<PCreatePurchaseQuoteFromTemplateAction>(this, attach_Action, detach_Action);
            this._PurchaseQuote = new NotifyingHashSet<PPurchaseQuote>(this, attach_PurchaseQuote, detach_PurchaseQuote);
            this._PurchaseQuoteLineTemplate = new NotifyingHashSet<PPurchaseQuoteLineTemplateBase>(this, attach_PurchaseQuoteLineTemplate, detach_PurchaseQuoteLineTemplate);
        }
        
        // Lazy-constructor
        public PPurchaseQuoteTemplate(Microsoft.EntityFrameworkCore.Infrastructure.ILazyLoader lazyLoader, ILoadInvoker loadInvoker)
            : this()
        {
            // Only two services come in here; _ForceDetectChanges stays null until SetServices, so
            // until then setters skip the forced change detection.
            _LazyLoader = lazyLoader;
            _LoadInvoker = loadInvoker;
        }
        
        
        /// <summary>
        /// Services are not serialized, so a copy made by serialization loses lazy loading and
        /// forced change detection.
        /// </summary>
        [System.NonSerialized]
        protected ILazyLoader _LazyLoader;
        [System.NonSerialized]
        protected ILoadInvoker _LoadInvoker;
        [System.NonSerialized]
        protected IForceDetectChanges _ForceDetectChanges;
        
        /// <summary>
        /// Key column; changing it on a tracked entity still runs the usual notify-then-detect
        /// sequence.
        /// </summary>
        [Mapped]
        [Key()]
        [Column("RecordID")]
        public int RecordID {
            get { return _RecordID; }
            set {
                // A value equal to the stored one returns without events or change detection, so
                // reassigning the same key costs nothing.
                if (_RecordID != value)
                {
                    // Changing is raised before the field is written and Changed after it, so a
                    // handler on the first event still sees the old value.
                    SendPropertyChanging();
                    _RecordID = value;
                    SendPropertyChanged("RecordID");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        [Mapped]
        [Timestamp]
        [Column("ChangeCtr")]
        public byte[] ChangeCtr {
            get { return _ChangeCtr; }
            set {
                // Because the check compares references, assigning a new array with identical
                // bytes still counts as a change and raises both events.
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
        [Column("DateCreated", TypeName = "datetime")]
        public DateTime DateCreated {
            get { return _DateCreated; }
            set {
                if (_DateCreated != value)
                {
					// SQL Server datetime only holds dates from 1753-01-01 to 9999-12-31; a value
					// outside that range throws before any event is raised and leaves the field as
					// it was. DateTime.MinValue, which is year 1, is also the field's initial
					// value, so assigning it again is a no-op, while assigning it after any other
					// date throws.
					if (value < SqlDateTime.MinValue.Value || value > SqlDateTime.MaxValue.Value) throw new HuxleyDataException(ExceptionCodes.UnspecifiedError, "Invalid Date", value);
                    SendPropertyChanging();
                    _DateCreated = value;
                    SendPropertyChanged("DateCreated");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        /// <summary>
        /// StringLength is a validation and mapping attribute; the setter itself accepts strings of
        /// any length.
        /// </summary>
        [Mapped]
        [StringLength(255)]
        [Column("Description")]
        public string Description {
            get { return _Description; }
            set {
                if (_Description != value)
                {
                    SendPropertyChanging();
                    _Description = value;
                    SendPropertyChanged("Description");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        [Mapped]
        [StringLength(255)]
        [Column("Memo")]
        public string Memo {
            get { return _Memo; }
            set {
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
        [Column("CategoryId")]
        public int? CategoryId {
            get { return _CategoryId; }
            set {
                if (_CategoryId != value)
                {
                    SendPropertyChanging();
                    _CategoryId = value;
                    SendPropertyChanged("CategoryId");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        [Mapped]
        [Column("Amount")]
        public decimal Amount {
            get { return _Amount; }
            set {
                if (_Amount != value)
                {
					// The conversion result is thrown away; the call only checks that the value
					// fits precision 19 and scale 6, which leaves 13 digits before the decimal
					// point. A value with 14 integer digits fails here and is rethrown as
					// HuxleyDataException, and if the check passes the unconverted input is
					// stored.
					try { SqlDecimal.ConvertToPrecScale(value, 19, 6); } catch (Exception ex) { throw new HuxleyDataException(ExceptionCodes.UnspecifiedError, ex); }
                    SendPropertyChanging();
                    _Amount = value;
                    SendPropertyChanged("Amount");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        [Mapped]
        [Column("AmountForeign")]
        public decimal AmountForeign {
            get { return _AmountForeign; }
            set {
                if (_AmountForeign != value)
                {
					// Same precision 19, scale 6 check as Amount: an oversized value throws before
					// any event and the field keeps its previous value.
					try { SqlDecimal.ConvertToPrecScale(value, 19, 6); } catch (Exception ex) { throw new HuxleyDataException(ExceptionCodes.UnspecifiedError, ex); }
                    SendPropertyChanging();
                    _AmountForeign = value;
                    SendPropertyChanged("AmountForeign");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        [Mapped]
        [Column("CardId")]
        public int? CardId {
            get { return _CardId; }
            set {
                if (_CardId != value)
                {
                    SendPropertyChanging();
                    _CardId = value;
                    SendPropertyChanged("CardId");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        /// <summary>
        /// Address allows up to 4000 characters by attribute, the widest text column here; the
        /// setter does not enforce it.
        /// </summary>
        [Mapped]
        [StringLength(4000)]
        [Column("Address")]
        public string Address {
            get { return _Address; }
            set {
                if (_Address != value)
                {
                    SendPropertyChanging();
                    _Address = value;
                    SendPropertyChanged("Address");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        [Mapped]
        [Column("SessionId")]
        public int? SessionId {
            get { return _SessionId; }
            set {
                if (_SessionId != value)
                {
                    SendPropertyChanging();
                    _SessionId = value;
                    SendPropertyChanged("SessionId");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        [Mapped]
        [Column("ForeignCurrencyId")]
        public int? ForeignCurrencyId {
            get { return _ForeignCurrencyId; }
            set {
                if (_ForeignCurrencyId != value)
                {
                    SendPropertyChanging();
                    _ForeignCurrencyId = value;
                    SendPropertyChanged("ForeignCurrencyId");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        /// <summary>
        /// Three-character limit by attribute; nothing in the setter checks length or ties this
        /// code to ForeignCurrencyId or Currency.
        /// </summary>
        [Mapped]
        [StringLength(3)]
        [Column("ForeignCurrencyCode")]
        public string ForeignCurrencyCode {
            get { return _ForeignCurrencyCode; }
            set {
                if (_ForeignCurrencyCode != value)
                {
                    SendPropertyChanging();
                    _ForeignCurrencyCode = value;
                    SendPropertyChanged("ForeignCurrencyCode");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        [Mapped]
        [StringLength(2000)]
        [Column("Comment")]
        public string Comment {
            get { return _Comment; }
            set {
                if (_Comment != value)
                {
                    SendPropertyChanging();
                    _Comment = value;
                    SendPropertyChanged("Comment");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        [Mapped]
        [Column("ShippingMethodId")]
        public int? ShippingMethodId {
            get { return _ShippingMethodId; }
            set {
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
        [Column("TermsId")]
        public int? TermsId {
            get { return _TermsId; }
            set {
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
        [Column("DeliveryIntention")]
        public int? DeliveryIntention {
            get { return _DeliveryIntention; }
            set {
                if (_DeliveryIntention != value)
                {
                    SendPropertyChanging();
                    _DeliveryIntention = value;
                    SendPropertyChanged("DeliveryIntention");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        [Mapped]
        [Column("TaxInclusiveAmounts")]
        public bool TaxInclusiveAmounts {
            get { return _TaxInclusiveAmounts; }
            set {
                if (_TaxInclusiveAmounts != value)
                {
                    SendPropertyChanging();
                    _TaxInclusiveAmounts = value;
                    SendPropertyChanged("TaxInclusiveAmounts");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        /// <summary>
        /// Nullable flag, so the column can hold true, false or no value, and a change between null
        /// and false counts as a change.
        /// </summary>
        [Mapped]
        [Column("SaveChanges")]
        public bool? SaveChanges {
            get { return _SaveChanges; }
            set {
                if (_SaveChanges != value)
                {
                    SendPropertyChanging();
                    _SaveChanges = value;
                    SendPropertyChanged("SaveChanges");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }
        
        
        /// <summary>
        /// Reference to the card; the foreign key CardId is kept in step by this setter.
        /// </summary>
        [Mapped]
        public PCard Card {
            
            get
            {
                // Each read first asks the lazy loader to fill the Card reference, then passes the
                // current field, which may be null, to the load invoker.
                if (_LazyLoader != null) _LazyLoader.Load(this, "Card");
                if (_LoadInvoker != null) _LoadInvoker.Invoke(_Card);
                return _Card;
            }
            set
            {
                // The old reference is captured so that this template can be removed from the old
                // card's collection after the field has been cleared.
                PCard previousValue = _Card;
                if (!Object.ReferenceEquals(previousValue, value))
                {
                    SendPropertyChanging();
                    if (previousValue != null)
                    {
                        // Clearing the field before Remove means that if the removal leads back
                        // into this setter with null, the reference check sees null on both sides
                        // and returns.
                        _Card = null;
                        previousValue.PurchaseQuoteTemplate.Remove(this);
                    }
                    _Card = value;
                    if (value != null)
                    {
                        // Adding to the new card's collection keeps both sides of the link in
                        // agreement with the Card field.
                        value.PurchaseQuoteTemplate.Add(this);
                        // The key comes from the card's RealId, so the card must already know its
                        // own key; the CardId property's events are not raised for this write.
                        _CardId = ((IEntityServices)value).RealId;
                    }
                    else
                    {
                        // Removing the card also clears the foreign key, so CardId and Card stay
                        // in agreement.
                        _CardId = default(Int32?);
                    }
                    SendPropertyChanged("Card");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        /// <summary>
        /// Same pattern as Card: the template moves between categories' PurchaseQuoteTemplate
        /// collections and CategoryId follows the category's RealId.
        /// </summary>
        [Mapped]
        public PCategory Category {
            
            get
            {
                if (_LazyLoader != null) _LazyLoader.Load(this, "Category");
                if (_LoadInvoker != null) _LoadInvoker.Invoke(_Category);
                return _Category;
            }
            set
            {
                PCategory previousValue = _Category;
                if (!Object.ReferenceEquals(previousValue, value))
                {
                    SendPropertyChanging();
                    if (previousValue != null)
                    {
                        _Category = null;
                        previousValue.PurchaseQuoteTemplate.Remove(this);
                    }
                    _Category = value;
                    if (value != null)
                    {
                        value.PurchaseQuoteTemplate.Add(this);
                        _CategoryId = ((IEntityServices)value).RealId;
                    }
                    else
                    {
                        _CategoryId = default(Int32?);
                    }
                    SendPropertyChanged("Category");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        /// <summary>
        /// Reference whose key is stored in ForeignCurrencyId.
        /// </summary>
        [Mapped]
        public PCurrency Currency {
            
            get
            {
                if (_LazyLoader != null) _LazyLoader.Load(this, "Currency");
                if (_LoadInvoker != null) _LoadInvoker.Invoke(_Currency);
                return _Currency;
            }
            set
            {
                PCurrency previousValue = _Currency;
                // PCurrency has no collection updated here, so setting Currency changes only this
                // side of the link.
                if (!object.ReferenceEquals(previousValue, value))
                {
                    SendPropertyChanging();
                    _Currency = value;
                    // Unlike the other reference setters, PropertyChanged is raised before the
                    // foreign key is updated, so a handler running at this point still reads the
                    // old ForeignCurrencyId.
                    SendPropertyChanged("Currency");
                    if (value != null)
                    {
                        _ForeignCurrencyId = ((IEntityServices)value).RealId;
                    }
                    else
                    {
                        _ForeignCurrencyId = default(Int32?);
                    }
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        /// <summary>
        /// Same pattern as Card, tying ShippingMethod to ShippingMethodId and the method's
        /// PurchaseQuoteTemplate collection.
        /// </summary>
        [Mapped]
        public PShippingMethod ShippingMethod {
            
            get
            {
                if (_LazyLoader != null) _LazyLoader.Load(this, "ShippingMethod");
                if (_LoadInvoker != null) _LoadInvoker.Invoke(_ShippingMethod);
                return _ShippingMethod;
            }
            set
            {
                PShippingMethod previousValue = _ShippingMethod;
                if (!Object.ReferenceEquals(previousValue, value))
                {
                    SendPropertyChanging();
                    if (previousValue != null)
                    {
                        _ShippingMethod = null;
                        previousValue.PurchaseQuoteTemplate.Remove(this);
                    }
                    _ShippingMethod = value;
                    if (value != null)
                    {
                        value.PurchaseQuoteTemplate.Add(this);
                        _ShippingMethodId = ((IEntityServices)value).RealId;
                    }
                    else
                    {
                        _ShippingMethodId = default(Int32?);
                    }
                    SendPropertyChanged("ShippingMethod");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        /// <summary>
        /// Same pattern as Card, tying Term to TermsId and the term's PurchaseQuoteTemplate
        /// collection.
        /// </summary>
        [Mapped]
        public PTerm Term {
            
            get
            {
                if (_LazyLoader != null) _LazyLoader.Load(this, "Term");
                if (_LoadInvoker != null) _LoadInvoker.Invoke(_Term);
                return _Term;
            }
            set
            {
                PTerm previousValue = _Term;
                if (!Object.ReferenceEquals(previousValue, value))
                {
                    SendPropertyChanging();
                    if (previousValue != null)
                    {
                        _Term = null;
                        previousValue.PurchaseQuoteTemplate.Remove(this);
                    }
                    _Term = value;
                    if (value != null)
                    {
                        value.PurchaseQuoteTemplate.Add(this);
                        _TermsId = ((IEntityServices)value).RealId;
                    }
                    else
                    {
                        _TermsId = default(Int32?);
                    }
                    SendPropertyChanged("Term");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }
        
        /// <summary>
        /// Collection of actions linked to this template; the getter lazily loads it like the
        /// reference properties.
        /// </summary>
        [Mapped]
        public ICollection<PCreatePurchaseQuoteFromTemplateAction> Action {
            
            get
            {
                if (_LazyLoader != null) _LazyLoader.Load(this, "Action");
                if (_LoadInvoker != null) _LoadInvoker.Invoke(_Action);
                return _Action;
            }
            set 
            {
                // Replacing the collection raises no PropertyChanging or PropertyChanged event;
                // only a NotifyingHashSet gets this entity's services, and any other ICollection
                // is stored without back-reference handling.
                _Action = value;
                ((value as NotifyingHashSet<PCreatePurchaseQuoteFromTemplateAction>))?.InjectEntityServices(this);
                ((IEntityServices)this).ForceDetectChanges();
            }
        }

        /// <summary>
        /// Purchase quotes linked to this template; the setter follows the same rules as Action.
        /// </summary>
        [Mapped]
        public ICollection<PPurchaseQuote> PurchaseQuote {
            
            get
            {
                if (_LazyLoader != null) _LazyLoader.Load(this, "PurchaseQuote");
                if (_LoadInvoker != null) _LoadInvoker.Invoke(_PurchaseQuote);
                return _PurchaseQuote;
            }
            set 
            {
                _PurchaseQuote = value;
                ((value as NotifyingHashSet<PPurchaseQuote>))?.InjectEntityServices(this);
                ((IEntityServices)this).ForceDetectChanges();
            }
        }

        /// <summary>
        /// Line templates of this template; the setter follows the same rules as Action.
        /// </summary>
        [Mapped]
        public ICollection<PPurchaseQuoteLineTemplateBase> PurchaseQuoteLineTemplate {
            
            get
            {
                if (_LazyLoader != null) _LazyLoader.Load(this, "PurchaseQuoteLineTemplate");
                if (_LoadInvoker != null) _LoadInvoker.Invoke(_PurchaseQuoteLineTemplate);
                return _PurchaseQuoteLineTemplate;
            }
            set 
            {
                _PurchaseQuoteLineTemplate = value;
                ((value as NotifyingHashSet<PPurchaseQuoteLineTemplateBase>))?.InjectEntityServices(this);
                ((IEntityServices)this).ForceDetectChanges();
            }
        }
        
        /// <summary>
        /// Identity used by other entities when they copy this template's key into their own
        /// foreign-key fields.
        /// </summary>
        int IEntityServices.RealId { get { return _RecordID; } }

        #region Change Tracking
        /// <summary>
        /// The field-targeted NonSerialized attribute keeps subscribers out of serialization.
        /// </summary>
        [field: NonSerialized]
        public event PropertyChangingEventHandler PropertyChanging;
        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// Called by every setter and by the attach and detach callbacks before a change.
        /// </summary>
        protected virtual void SendPropertyChanging()
        {
            if ((PropertyChanging != null))
            {
                PropertyChanging(this, emptyChangingEventArgs);
            }
        }

        /// <summary>
        /// Builds new event arguments on each call, unlike SendPropertyChanging, so each
        /// notification carries the property name.
        /// </summary>
        protected virtual void SendPropertyChanged(String propertyName)
        {
            if ((PropertyChanged != null))
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        #endregion

        /// <summary>
        /// Attach callback: points the child action back at this template, raising this entity's
        /// PropertyChanging first.
        /// </summary>
        private void attach_Action(PCreatePurchaseQuoteFromTemplateAction entity)
        {
            SendPropertyChanging();
            entity.PurchaseQuoteTemplate = this;
        }
        
        /// <summary>
        /// Detach callback: clears the child's back-reference.
        /// </summary>
        private void detach_Action(PCreatePurchaseQuoteFromTemplateAction entity)
        {
            SendPropertyChanging();
            entity.PurchaseQuoteTemplate = null;
        }

        /// <summary>
        /// Attach callback for purchase quotes: sets the quote's PurchaseQuoteTemplate to this
        /// template.
        /// </summary>
        private void attach_PurchaseQuote(PPurchaseQuote entity)
        {
            SendPropertyChanging();
            entity.PurchaseQuoteTemplate = this;
        }
        
        /// <summary>
        /// Detach callback for purchase quotes: sets the quote's PurchaseQuoteTemplate to null.
        /// </summary>
        private void detach_PurchaseQuote(PPurchaseQuote entity)
        {
            SendPropertyChanging();
            entity.PurchaseQuoteTemplate = null;
        }

        /// <summary>
        /// Attach callback for line templates, with the same behaviour as the other attach methods.
        /// </summary>
        private void attach_PurchaseQuoteLineTemplate(PPurchaseQuoteLineTemplateBase entity)
        {
            SendPropertyChanging();
            entity.PurchaseQuoteTemplate = this;
        }
        
        /// <summary>
        /// Detach callback for line templates, with the same behaviour as the other detach methods.
        /// </summary>
        private void detach_PurchaseQuoteLineTemplate(PPurchaseQuoteLineTemplateBase entity)
        {
            SendPropertyChanging();
            entity.PurchaseQuoteTemplate = null;
        }

        /// <summary>
        /// Fills only services that are still null, so services from the lazy constructor are kept,
        /// and a factory is called only when its field is empty.
        /// </summary>
        void IEntityServices.SetServices(Func<ILazyLoader> lazyLoader, Func<ILoadInvoker> loadInvoker, Func<IForceDetectChanges> forceDetectChanges)
        {
            if (_LazyLoader is null) _LazyLoader = lazyLoader();
            if (_LoadInvoker is null) _LoadInvoker = loadInvoker();
            if (_ForceDetectChanges is null) _ForceDetectChanges = forceDetectChanges();
        }
        /// <summary>
        /// After this call, getters no longer lazy load or invoke the loader, and setters skip
        /// forced change detection, until SetServices is called again.
        /// </summary>
        void IEntityServices.ClearServices()
        {
            _LazyLoader = null;
            _LoadInvoker = null;
            _ForceDetectChanges = null;
        }
        void IEntityServices.ForceDetectChanges()
        {
            // Does nothing when no change-detection service has been set, so setters work on a
            // plain entity that Entity Framework has not loaded.
            if (_ForceDetectChanges != null) _ForceDetectChanges.ForceDetectChanges();
        }
        void IEntityServices.ResetEntityId()
        {
            // Writes the field directly, so no events fire, no change detection runs, and RealId
            // returns 0 from then on.
            _RecordID = 0;
        }
    }
}
