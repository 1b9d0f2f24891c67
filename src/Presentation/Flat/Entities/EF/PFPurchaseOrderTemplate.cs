namespace VALNEVIK.Huxley.Presentation.Flat.Entities.EF
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    using System.Data.SqlTypes;
    using Microsoft.EntityFrameworkCore;
    using Microsoft.EntityFrameworkCore.Infrastructure;
    using VALNEVIK.Huxley.API;
    using VALNEVIK.Huxley.Utilities.Context;
    
    /// <remarks>
    /// This class corresponds to the database table PurchaseOrderTemplate.
    /// </remarks>
    [Serializable]
    [Table("PurchaseOrderTemplate")]
    public class PFPurchaseOrderTemplate : IEFFlatPresentationEntity, INotifyPropertyChanging, INotifyPropertyChanged, IEntityServices
    {
        #region Constructors

        /// <summary>
        /// Initialises a new instance of the <see cref="PFPurchaseOrderTemplate"/> class.
        /// </summary>
        public PFPurchaseOrderTemplate()
        {
            // The references start empty and are filled by loading or by their setters.
            _Category = null;
            _Card = null;
            _Currency = null;
            _ShippingMethod = null;
            _Term = null;

            // Each collection is built with attach and detach callbacks, so adding or removing an
            // item also sets or clears that item's link back to this template.
            _PurchaseOrderLineTemplate =
                new NotifyingHashSet<PFPurchaseOrderLineTemplate>(this, attach_PurchaseOrderLineTemplate, detach_PurchaseOrderLineTemplate);
            _PurchaseOrder =
                new NotifyingHashSet<PFPurchaseOrder>(this, attach_PurchaseOrder, detach_PurchaseOrder);
            _Action =
                new NotifyingHashSet<PFAction>(this, attach_Action, detach_Action);
        }

        /// <summary>
        /// Initialises a new instance of the <see cref="PFPurchaseOrderTemplate"/> class using passed in services.
        /// </summary>
        /// <param name="lazyLoader">The lazy loader.</param>
        /// <param name="loadInvoker">The load invoker.</param>
        public PFPurchaseOrderTemplate(Microsoft.EntityFrameworkCore.Infrastructure.ILazyLoader lazyLoader, ILoadInvoker loadInvoker)
            : this()
        {
            // Services passed here are kept; SetServices later only fills the ones that are still
            // null.
            _LazyLoader = lazyLoader;
            _LoadInvoker = loadInvoker;
        }

        #endregion

        #region Public properties

        /// <summary>
        /// Gets or sets the record identifier.
        /// </summary>
        /// <value>
        /// The record identifier.
        /// </value>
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
                // The equality check means assigning the same value raises no events and no change
                // detection.
                if (_RecordID != value)
                {
                    // Listeners are told before the field changes and again after, so they can
                    // read the old value during PropertyChanging.
                    SendPropertyChanging();
                    _RecordID = value;
                    SendPropertyChanged("RecordID");
                    ((IEntityServices)this).ForceDetectChanges();
                } 
            }
        }
        
        /// <summary>
        /// Gets or sets the change counter.
        /// </summary>
        /// <value>
        /// The change counter.
        /// </value>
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
                // For a byte array this compares references, so a new array with the same bytes
                // still counts as a change and raises events.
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
        /// Gets or sets the date created.
        /// </summary>
        /// <value>
        /// The date created.
        /// </value>
        [Mapped]
        [Column("DateCreated", TypeName = "datetime")]
        public System.DateTime DateCreated 
        {
            get
            {
                return _DateCreated;
            }
            
            set
            {
                if (_DateCreated != value)
                {
                    // The SQL datetime type starts at 1 January 1753, so earlier values, including
                    // an unset default DateTime, are refused here rather than failing when saved.
                    if (value < System.Data.SqlTypes.SqlDateTime.MinValue.Value)
                    {
                        throw new HuxleyDataException(ExceptionCodes.SQLDatabaseException, "Invalid Date", value);
                    }
                    // Values past the SQL datetime upper bound are refused for the same reason;
                    // the field keeps its earlier value when either check throws.
                    if (value > System.Data.SqlTypes.SqlDateTime.MaxValue.Value)
                    {
                        throw new HuxleyDataException(ExceptionCodes.SQLDatabaseException, "Invalid Date", value);
                    }
                    SendPropertyChanging();
                    _DateCreated = value;
                    SendPropertyChanged("DateCreated");
                    ((IEntityServices)this).ForceDetectChanges();
                } 
            }
        }
        
        /// <summary>
        /// Gets or sets the description.
        /// </summary>
        /// <value>
        /// The description.
        /// </value>
        [Mapped]
        [StringLength(255)]
        [Column("Description")]
        public string Description 
        {
            get
            {
                return _Description;
            }
            
            set
            {
                // Length limits from StringLength are not checked in this setter; only the
                // equality check runs before the value is stored.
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
        /// Gets or sets the memo.
        /// </summary>
        /// <value>
        /// The memo.
        /// </value>
        [Mapped]
        [StringLength(255)]
        [Column("Memo")]
        public string Memo 
        {
            get
            {
                return _Memo;
            }
            
            set
            {
                if (_Memo != value)
                {
                    SendPropertyChanging();
                    _Memo = value;
                    SendPropertyChanged("Memo");
                    ((IEntityServices)this).ForceDetectChanges();
                } 
            }
        }
        
        /// <summary>
        /// Gets or sets the amount.
        /// </summary>
        /// <value>
        /// The amount.
        /// </value>
        [Mapped]
        [Column("Amount")]
        public decimal Amount 
        {
            get
            {
                return _Amount;
            }
            
            set
            {
                if (_Amount != value)
                {
                    try
                    {
                        // The converted value is thrown away; the call only checks that the amount
                        // fits the column's precision of 19 and scale of 6, leaving 13 digits
                        // before the point. For example 1234567890123.5 passes, while
                        // 12345678901234 has 14 integer digits and fails.
                        SqlDecimal.ConvertToPrecScale(new SqlDecimal(value), 19, 6);
                    }
                    catch (Exception ex)
                    {
                        // Any failure of the fit check is wrapped as a database exception, and the
                        // stored amount is left unchanged because the assignment below is never
                        // reached.
                        throw new HuxleyDataException(ExceptionCodes.SQLDatabaseException, ex);
                    }
                    SendPropertyChanging();
                    _Amount = value;
                    SendPropertyChanged("Amount");
                    ((IEntityServices)this).ForceDetectChanges();
                } 
            }
        }
        
        /// <summary>
        /// Gets or sets the amount foreign.
        /// </summary>
        /// <value>
        /// The amount foreign.
        /// </value>
        [Mapped]
        [Column("AmountForeign")]
        public decimal AmountForeign 
        {
            get
            {
                return _AmountForeign;
            }
            
            set
            {
                if (_AmountForeign != value)
                {
                    try
                    {
                        // The same fit check as Amount applies: at most 13 digits before the point
                        // and the result of the conversion is discarded.
                        SqlDecimal.ConvertToPrecScale(new SqlDecimal(value), 19, 6);
                    }
                    catch (Exception ex)
                    {
                        throw new HuxleyDataException(ExceptionCodes.SQLDatabaseException, ex);
                    }
                    SendPropertyChanging();
                    _AmountForeign = value;
                    SendPropertyChanged("AmountForeign");
                    ((IEntityServices)this).ForceDetectChanges();
                } 
            }
        }
        
        /// <summary>
        /// Gets or sets the address.
        /// </summary>
        /// <value>
        /// The address.
        /// </value>
        [Mapped]
        [StringLength(4000)]
        [Column("Address")]
        public string Address 
        {
            get
            {
                return _Address;
            }
            
            set
            {
                if (_Address != value)
                {
                    SendPropertyChanging();
                    _Address = value;
                    SendPropertyChanged("Address");
                    ((IEntityServices)this).ForceDetectChanges();
                } 
            }
        }
        
        /// <summary>
        /// Gets or sets the session id.
        /// </summary>
        /// <value>
        /// The session id.
        /// </value>
        [Mapped]
        [Column("SessionId")]
        public int? SessionId 
        {
            get
            {
                return _SessionId;
            }
            
            set
            {
                if (_SessionId != value)
                {
                    SendPropertyChanging();
                    _SessionId = value;
                    SendPropertyChanged("SessionId");
                    ((IEntityServices)this).ForceDetectChanges();
                } 
            }
        }
        
        /// <summary>
        /// Gets or sets the foreign currency code.
        /// </summary>
        /// <value>
        /// The foreign currency code.
        /// </value>
        [Mapped]
        [StringLength(3)]
        [Column("ForeignCurrencyCode")]
        public string ForeignCurrencyCode 
        {
            get
            {
                return _ForeignCurrencyCode;
            }
            
            set
            {
                if (_ForeignCurrencyCode != value)
                {
                    SendPropertyChanging();
                    _ForeignCurrencyCode = value;
                    SendPropertyChanged("ForeignCurrencyCode");
                    ((IEntityServices)this).ForceDetectChanges();
                } 
            }
        }
        
        /// <summary>
        /// Gets or sets the comment.
        /// </summary>
        /// <value>
        /// The comment.
        /// </value>
        [Mapped]
        [StringLength(2000)]
        [Column("Comment")]
        public string Comment 
        {
            get
            {
                return _Comment;
            }
            
            set
            {
                if (_Comment != value)
                {
                    SendPropertyChanging();
                    _Comment = value;
                    SendPropertyChanged("Comment");
                    ((IEntityServices)this).ForceDetectChanges();
                } 
            }
        }
        
        /// <summary>
        /// Gets or sets the delivery intention.
        /// </summary>
        /// <value>
        /// The delivery intention.
        /// </value>
        [Mapped]
        [Column("DeliveryIntention")]
        public int? DeliveryIntention 
        {
            get
            {
                return _DeliveryIntention;
            }
            
            set
            {
                if (_DeliveryIntention != value)
                {
                    SendPropertyChanging();
                    _DeliveryIntention = value;
                    SendPropertyChanged("DeliveryIntention");
                    ((IEntityServices)this).ForceDetectChanges();
                } 
            }
        }
        
        /// <summary>
        /// Gets or sets the tax inclusive amounts.
        /// </summary>
        /// <value>
        /// The tax inclusive amounts.
        /// </value>
        [Mapped]
        [Column("TaxInclusiveAmounts")]
        public bool TaxInclusiveAmounts 
        {
            get
            {
                return _TaxInclusiveAmounts;
            }
            
            set
            {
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
        /// Gets or sets the save changes.
        /// </summary>
        /// <value>
        /// The save changes.
        /// </value>
        [Mapped]
        [Column("SaveChanges")]
        public bool? SaveChanges 
        {
            get
            {
                return _SaveChanges;
            }
            
            set
            {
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
        /// Gets or sets the taxable payments reporting.
        /// </summary>
        /// <value>
        /// The taxable payments reporting.
        /// </value>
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
                if (_TaxablePaymentsReporting != value)
                {
                    SendPropertyChanging();
                    _TaxablePaymentsReporting = value;
                    SendPropertyChanged("TaxablePaymentsReporting");
                    ((IEntityServices)this).ForceDetectChanges();
                } 
            }
        }
        
        /// <summary>
        /// Gets or sets the category id.
        /// </summary>
        /// <value>
        /// The category id.
        /// </value>
        [Mapped]
        [Column("CategoryId")]
        public int? CategoryId 
        {
            get
            {
                return _CategoryId;
            }
            
            set
            {
                if (_CategoryId != value)
                {
                    SendPropertyChanging();
                    _CategoryId = value;
                    SendPropertyChanged("CategoryId");
                    ((IEntityServices)this).ForceDetectChanges();
                } 
            }
        }
        
        /// <summary>
        /// Gets or sets the card id.
        /// </summary>
        /// <value>
        /// The card id.
        /// </value>
        [Mapped]
        [Column("CardId")]
        public int? CardId 
        {
            get
            {
                return _CardId;
            }
            
            set
            {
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
        /// Gets or sets the foreign currency id.
        /// </summary>
        /// <value>
        /// The foreign currency id.
        /// </value>
        [Mapped]
        [Column("ForeignCurrencyId")]
        public int? ForeignCurrencyId 
        {
            get
            {
                return _ForeignCurrencyId;
            }
            
            set
            {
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
        /// Gets or sets the shipping method id.
        /// </summary>
        /// <value>
        /// The shipping method id.
        /// </value>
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
        
        /// <summary>
        /// Gets or sets the terms id.
        /// </summary>
        /// <value>
        /// The terms id.
        /// </value>
        [Mapped]
        [Column("TermsId")]
        public int? TermsId 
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
        
        /// <summary>
        /// Gets or sets the category.
        /// </summary>
        /// <value>
        /// The category.
        /// </value>
        [Mapped]
        public PFCategory Category 
        {
            get
            {
                // The lazy loader fills the navigation from the store before it is read, so every
                // read may reach the database while services are set.
                if (_LazyLoader != null)
                {
                    _LazyLoader.Load(this, "Category");
                }
                
                // The load invoker runs after the lazy loader and gets the value as loaded, which
                // may still be null.
                if (_LoadInvoker != null)
                {
                    _LoadInvoker.Invoke(_Category);
                }
                
                return _Category;
            }
            
            set
            {
                // The field is cleared before removing this from the old category's collection, so
                // any callback that sets Category back to null during the removal finds no change
                // and returns at once instead of running this setter again.
                PFCategory oldValue = _Category;
                if (oldValue != value)
                {
                    SendPropertyChanging();
                    
                    if (oldValue != null)
                    {
                        _Category = null;
						oldValue.PurchaseOrderTemplate.Remove(this);
                    }
                    
                    // The new value is stored before adding this to the category's collection, so
                    // a callback that sets Category to this during the add sees an equal value and
                    // does nothing more.
                    _Category = value;
                    
                    if (value != null)
                    {
                        value.PurchaseOrderTemplate.Add(this);
                        // The foreign key is written to the field directly, so no separate change
                        // event is raised for CategoryId; it follows the id the category reports
                        // through RealId.
                        _CategoryId = ((IEntityServices)value).RealId;
                    }
                    else
                    {
                        // Clearing the category also clears CategoryId, so the key and the
                        // reference never disagree after this setter.
                        _CategoryId = null;
                    }
                    SendPropertyChanged("Category");
                    ((IEntityServices)this).ForceDetectChanges();
                } 
            }
        }
        
        /// <summary>
        /// Gets or sets the card.
        /// </summary>
        /// <value>
        /// The card.
        /// </value>
        [Mapped]
        public PFCard Card 
        {
            get
            {
                if (_LazyLoader != null)
                {
                    _LazyLoader.Load(this, "Card");
                }
                
                if (_LoadInvoker != null)
                {
                    _LoadInvoker.Invoke(_Card);
                }
                
                return _Card;
            }
            
            set
            {
                // The field is cleared before the removal and set before the add so that callbacks
                // from the card's collection meet an unchanged value and do not re-enter this
                // setter.
                PFCard oldValue = _Card;
                if (oldValue != value)
                {
                    SendPropertyChanging();
                    
                    if (oldValue != null)
                    {
                        _Card = null;
						oldValue.PurchaseOrderTemplate.Remove(this);
                    }
                    
                    _Card = value;
                    
                    if (value != null)
                    {
                        value.PurchaseOrderTemplate.Add(this);
                        // CardId is taken from the card's RealId and is written without its own
                        // change event.
                        _CardId = ((IEntityServices)value).RealId;
                    }
                    else
                    {
                        _CardId = null;
                    }
                    SendPropertyChanged("Card");
                    ((IEntityServices)this).ForceDetectChanges();
                } 
            }
        }
        
        /// <summary>
        /// Gets or sets the currency.
        /// </summary>
        /// <value>
        /// The currency.
        /// </value>
        [Mapped]
        public PFCurrency Currency 
        {
            get
            {
                if (_LazyLoader != null)
                {
                    _LazyLoader.Load(this, "Currency");
                }
                
                if (_LoadInvoker != null)
                {
                    _LoadInvoker.Invoke(_Currency);
                }
                
                return _Currency;
            }
            
            set
            {
                // Unlike the other references, this setter touches no collection on the currency
                // side; only the field and ForeignCurrencyId change.
                if (_Currency != value)
                {
                    SendPropertyChanging();
                    _Currency = value;
                    // PropertyChanged is raised here before ForeignCurrencyId is updated, so a
                    // listener reading ForeignCurrencyId during this event still sees the old id.
                    SendPropertyChanged("Currency");
                    if (value != null)
                    {
                        // ForeignCurrencyId follows the currency's RealId; ForeignCurrencyCode is
                        // left as it was.
                        _ForeignCurrencyId = ((IEntityServices)value).RealId;
                    }
                    else
                    {
                        _ForeignCurrencyId = null;
                    }
                    ((IEntityServices)this).ForceDetectChanges();
                } 
            }
        }
        
        /// <summary>
        /// Gets or sets the shipping method.
        /// </summary>
        /// <value>
        /// The shipping method.
        /// </value>
        [Mapped]
        public PFShippingMethod ShippingMethod 
        {
            get
            {
                if (_LazyLoader != null)
                {
                    _LazyLoader.Load(this, "ShippingMethod");
                }
                
                if (_LoadInvoker != null)
                {
                    _LoadInvoker.Invoke(_ShippingMethod);
                }
                
                return _ShippingMethod;
            }
            
            set
            {
                // The old shipping method is kept so this can be removed from its collection after
                // the field is cleared; a callback that sets ShippingMethod to null then finds no
                // change.
                PFShippingMethod oldValue = _ShippingMethod;
                if (oldValue != value)
                {
                    SendPropertyChanging();
                    
                    if (oldValue != null)
                    {
                        _ShippingMethod = null;
						oldValue.PurchaseOrderTemplate.Remove(this);
                    }
                    
                    _ShippingMethod = value;
                    
                    if (value != null)
                    {
                        value.PurchaseOrderTemplate.Add(this);
                        // ShippingMethodId follows the method's RealId and is written without its
                        // own change event.
                        _ShippingMethodId = ((IEntityServices)value).RealId;
                    }
                    else
                    {
                        _ShippingMethodId = null;
                    }
                    SendPropertyChanged("ShippingMethod");
                    ((IEntityServices)this).ForceDetectChanges();
                } 
            }
        }
        
        /// <summary>
        /// Gets or sets the term.
        /// </summary>
        /// <value>
        /// The term.
        /// </value>
        [Mapped]
        public PFTerm Term 
        {
            get
            {
                if (_LazyLoader != null)
                {
                    _LazyLoader.Load(this, "Term");
                }
                
                if (_LoadInvoker != null)
                {
                    _LoadInvoker.Invoke(_Term);
                }
                
                return _Term;
            }
            
            set
            {
                // The old term is kept so this can be removed from its collection after the field
                // is cleared, which stops a callback from re-entering this setter.
                PFTerm oldValue = _Term;
                if (oldValue != value)
                {
                    SendPropertyChanging();
                    
                    if (oldValue != null)
                    {
                        _Term = null;
						oldValue.PurchaseOrderTemplate.Remove(this);
                    }
                    
                    _Term = value;
                    
                    if (value != null)
                    {
                        value.PurchaseOrderTemplate.Add(this);
                        // The key column is TermsId while the reference is Term; both are kept in
                        // step here.
                        _TermsId = ((IEntityServices)value).RealId;
                    }
                    else
                    {
                        _TermsId = null;
                    }
                    SendPropertyChanged("Term");
                    ((IEntityServices)this).ForceDetectChanges();
                } 
            }
        }
        
        /// <summary>
        /// Gets or sets the purchase order line template.
        /// </summary>
        /// <value>
        /// The purchase order line template.
        /// </value>
        [Mapped]
        public ICollection<PFPurchaseOrderLineTemplate> PurchaseOrderLineTemplate 
        {
            get
            {
                if (_LazyLoader != null)
                {
                    // The collection is loaded before it is returned, so enumerating it while
                    // services are set may query the database.
                    _LazyLoader.Load(this, "PurchaseOrderLineTemplate");
                }
                
                if (_LoadInvoker != null)
                {
                    _LoadInvoker.Invoke(_PurchaseOrderLineTemplate);
                }
                
                return _PurchaseOrderLineTemplate;
            }
            
            set
            {
                // There is no equality check, so assigning the same collection still runs change
                // detection.
                _PurchaseOrderLineTemplate = value;
                
                // Only a NotifyingHashSet gets this entity's services; any other collection type
                // is stored as given and keeps no attach or detach callbacks.
                NotifyingHashSet<PFPurchaseOrderLineTemplate> notifyingPurchaseOrderLineTemplate = value as NotifyingHashSet<PFPurchaseOrderLineTemplate>;
                if (notifyingPurchaseOrderLineTemplate != null)
                {
                    notifyingPurchaseOrderLineTemplate.InjectEntityServices(this);
                }
                ((IEntityServices)this).ForceDetectChanges();
            }
        }
        
        /// <summary>
        /// Gets or sets the purchase order.
        /// </summary>
        /// <value>
        /// The purchase order.
        /// </value>
        [Mapped]
        public ICollection<PFPurchaseOrder> PurchaseOrder 
        {
            get
            {
                if (_LazyLoader != null)
                {
                    _LazyLoader.Load(this, "PurchaseOrder");
                }
                
                if (_LoadInvoker != null)
                {
                    _LoadInvoker.Invoke(_PurchaseOrder);
                }
                
                return _PurchaseOrder;
            }
            
            set
            {
                // Assigning a collection that is not a NotifyingHashSet leaves adds and removes on
                // it without back-reference updates.
                _PurchaseOrder = value;
                
                NotifyingHashSet<PFPurchaseOrder> notifyingPurchaseOrder = value as NotifyingHashSet<PFPurchaseOrder>;
                if (notifyingPurchaseOrder != null)
                {
                    notifyingPurchaseOrder.InjectEntityServices(this);
                }
                ((IEntityServices)this).ForceDetectChanges();
            }
        }
        
        /// <summary>
        /// Gets or sets the action.
        /// </summary>
        /// <value>
        /// The action.
        /// </value>
        [Mapped]
        public ICollection<PFAction> Action 
        {
            get
            {
                if (_LazyLoader != null)
                {
                    _LazyLoader.Load(this, "Action");
                }
                
                if (_LoadInvoker != null)
                {
                    _LoadInvoker.Invoke(_Action);
                }
                
                return _Action;
            }
            
            set
            {
                // The collection is replaced as a whole; items in the old collection are not
                // detached.
                _Action = value;
                
                NotifyingHashSet<PFAction> notifyingAction = value as NotifyingHashSet<PFAction>;
                if (notifyingAction != null)
                {
                    notifyingAction.InjectEntityServices(this);
                }
                ((IEntityServices)this).ForceDetectChanges();
            }
        }
        #endregion

        #region EntityId Property

        /// <summary>
        /// Gets the real id.
        /// </summary>
        /// <value>
        /// The real id.
        /// </value>
        int IEntityServices.RealId
        {
            get
            {
                // The real id is the record identifier, and related entities copy it into their
                // foreign keys; it is 0 until the record has an id.
                return _RecordID;
            }
        }
        
        #endregion

        #region INotifyPropertyChanging classes

        /// <summary>
        /// Occurs when [property changing].
        /// </summary>
        [field: NonSerialized]
        public event PropertyChangingEventHandler PropertyChanging;
		
        /// <summary>
        /// Occurs when [property changed].
        /// </summary>
        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;
        
        /// <summary>
        /// Empty changing event args
        /// </summary>
        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

        /// <summary>
        /// Sends the property changing.
        /// </summary>
        protected virtual void SendPropertyChanging()
        {
            if ((PropertyChanging != null))
            {
                // One shared args object with an empty property name is used for every changing
                // event, so listeners cannot tell which property is about to change.
                PropertyChanging(this, emptyChangingEventArgs);
            }
        }

        /// <summary>
        /// Sends the property changed.
        /// </summary>
        /// <param name="propertyName">
        /// Name of the property.
        /// </param>
        protected virtual void SendPropertyChanged(String propertyName)
        {
            if ((PropertyChanged != null))
            {
                // Changed events carry the property name, unlike the changing events.
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        #endregion

        #region Notifying collection event handling

        /// <summary>
        /// Attaches the purchase order line template.
        /// </summary>
        /// <param name="entity">
        /// The entity.
        /// </param>
        private void attach_PurchaseOrderLineTemplate(PFPurchaseOrderLineTemplate entity)
        {
            // The changing event is raised before the item's back reference is set to this
            // template.
            SendPropertyChanging();
            entity.PurchaseOrderTemplate = this;
        }

        /// <summary>
        /// Detaches the purchase order line template.
        /// </summary>
        /// <param name="entity">
        /// The entity.
        /// </param>
        private void detach_PurchaseOrderLineTemplate(PFPurchaseOrderLineTemplate entity)
        {
            SendPropertyChanging();
            // Removing an item from the collection clears its template reference, so it no longer
            // points at this template.
            entity.PurchaseOrderTemplate = null;
        }

        /// <summary>
        /// Attaches the purchase order.
        /// </summary>
        /// <param name="entity">
        /// The entity.
        /// </param>
        private void attach_PurchaseOrder(PFPurchaseOrder entity)
        {
            SendPropertyChanging();
            // Adding a purchase order to the collection makes that order point at this template.
            entity.PurchaseOrderTemplate = this;
        }

        /// <summary>
        /// Detaches the purchase order.
        /// </summary>
        /// <param name="entity">
        /// The entity.
        /// </param>
        private void detach_PurchaseOrder(PFPurchaseOrder entity)
        {
            SendPropertyChanging();
            entity.PurchaseOrderTemplate = null;
        }

        /// <summary>
        /// Attaches the action.
        /// </summary>
        /// <param name="entity">
        /// The entity.
        /// </param>
        private void attach_Action(PFAction entity)
        {
            SendPropertyChanging();
            // Adding an action to the collection makes that action point at this template.
            entity.PurchaseOrderTemplate = this;
        }

        /// <summary>
        /// Detaches the action.
        /// </summary>
        /// <param name="entity">
        /// The entity.
        /// </param>
        private void detach_Action(PFAction entity)
        {
            SendPropertyChanging();
            entity.PurchaseOrderTemplate = null;
        }

        #endregion

        #region EntityServices

        /// <summary>
        /// Sets the services on the entity.
        /// </summary>
        /// <param name="lazyLoader">The lazy loader.</param>
        /// <param name="loadInvoker">The load invoker.</param>
        /// <param name="forceDetectChanges">The force detect changes.</param>
        void IEntityServices.SetServices(Func<ILazyLoader> lazyLoader, Func<ILoadInvoker> loadInvoker, Func<IForceDetectChanges> forceDetectChanges)
        {
            // Each service is set only when still null, so services given to the constructor or
            // set earlier are kept and the factory is not called.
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
        /// Clears the services on the entity.
        /// </summary>
        void IEntityServices.ClearServices()
        {
            // Once cleared, getters no longer load related records and setters no longer force
            // change detection.
            _LazyLoader = null;
            _LoadInvoker = null;
            _ForceDetectChanges = null;
        }

        /// <summary>
        /// Forces the detect changes.
        /// </summary>
        void IEntityServices.ForceDetectChanges()
        {
            // Change detection is forced only while a detector is set; without one, setters just
            // update fields and raise events.
            if (_ForceDetectChanges != null)
            {
                _ForceDetectChanges.ForceDetectChanges();
            }
        }

        /// <summary>
        /// Resets the status and id on the entity.
        /// </summary>
        void IEntityServices.ResetEntityId()
        {
            // The id is reset without raising events or forcing change detection, and related
            // entities keep any foreign key copied from the old id.
            _RecordID = 0;
        }

        #endregion

        /// <summary>
        /// The RecordID
        /// </summary>
        private int _RecordID;
        /// <summary>
        /// The ChangeCtr
        /// </summary>
        private byte[] _ChangeCtr;
        /// <summary>
        /// The DateCreated
        /// </summary>
        private System.DateTime _DateCreated;
        /// <summary>
        /// The Description
        /// </summary>
        private string _Description;
        /// <summary>
        /// The Memo
        /// </summary>
        private string _Memo;
        /// <summary>
        /// The Amount
        /// </summary>
        private decimal _Amount;
        /// <summary>
        /// The AmountForeign
        /// </summary>
        private decimal _AmountForeign;
        /// <summary>
        /// The Address
        /// </summary>
        private string _Address;
        /// <summary>
        /// The SessionId
        /// </summary>
        private int? _SessionId;
        /// <summary>
        /// The ForeignCurrencyCode
        /// </summary>
        private string _ForeignCurrencyCode;
        /// <summary>
        /// The Comment
        /// </summary>
        private string _Comment;
        /// <summary>
        /// The DeliveryIntention
        /// </summary>
        private int? _DeliveryIntention;
        /// <summary>
        /// The TaxInclusiveAmounts
        /// </summary>
        private bool _TaxInclusiveAmounts;
        /// <summary>
        /// The SaveChanges
        /// </summary>
        private bool? _SaveChanges;
        /// <summary>
        /// The TaxablePaymentsReporting
        /// </summary>
        private bool? _TaxablePaymentsReporting;
        /// <summary>
        /// The CategoryId
        /// </summary>
        private int? _CategoryId;
        /// <summary>
        /// The CardId
        /// </summary>
        private int? _CardId;
        /// <summary>
        /// The ForeignCurrencyId
        /// </summary>
        private int? _ForeignCurrencyId;
        /// <summary>
        /// The ShippingMethodId
        /// </summary>
        private int? _ShippingMethodId;
        /// <summary>
        /// The TermsId
        /// </summary>
        private int? _TermsId;
        /// <summary>
        /// The Category
        /// </summary>
        private PFCategory _Category;
        /// <summary>
        /// The Card
        /// </summary>
        private PFCard _Card;
        /// <summary>
        /// The Currency
        /// </summary>
        private PFCurrency _Currency;
        /// <summary>
        /// The ShippingMethod
        /// </summary>
        private PFShippingMethod _ShippingMethod;
        /// <summary>
        /// The Term
        /// </summary>
        private PFTerm _Term;
        /// <summary>
        /// The PurchaseOrderLineTemplate
        /// </summary>
        private ICollection<PFPurchaseOrderLineTemplate> _PurchaseOrderLineTemplate;
        /// <summary>
        /// The PurchaseOrder
        /// </summary>
        private ICollection<PFPurchaseOrder> _PurchaseOrder;
        /// <summary>
        /// The Action
        /// </summary>
        private ICollection<PFAction> _Action;
        /// <summary>
        /// The LazyLoader
        /// </summary>
        [NonSerialized]
        protected ILazyLoader _LazyLoader;
        /// <summary>
        /// The LoadInvoker
        /// </summary>
        [NonSerialized]
        protected ILoadInvoker _LoadInvoker;
        /// <summary>
        /// The ForceDetectChanges
        /// </summary>
        [NonSerialized]
        protected IForceDetectChanges _ForceDetectChanges;
    }
}
