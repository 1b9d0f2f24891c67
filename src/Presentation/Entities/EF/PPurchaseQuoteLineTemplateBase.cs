/*
 * Defines the persisted base type for quote line templates in the PurchaseQuoteLineTemplate table,
 * with a Type discriminator that is fixed at construction and overwritten by subclass
 * constructors. Each mapped setter follows one sequence: return if unchanged, raise
 * PropertyChanging, store, raise PropertyChanged, then ask the attached change detector to rescan.
 * The PurchaseQuoteTemplate navigation keeps both sides of the parent link in step by updating the
 * parent's collection and the foreign key field together. Loader, invoker and change-detection
 * services arrive through IEntityServices and are not serialized, so a deserialized instance has
 * none until SetServices runs again.
 */
namespace VALNEVIK.Huxley.Presentation.Entities.EF
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    using Microsoft.EntityFrameworkCore;
    using Microsoft.EntityFrameworkCore.Infrastructure;
    using Utilities.Context;
    
    
    #region DO NOT MODIFY: Generated Code
    
    [Table("PurchaseQuoteLineTemplate")]
    [Serializable]
    public class PPurchaseQuoteLineTemplateBase : IEFPresentationEntity
    {
        /// <summary>
        /// Discriminator values accepted for this table; the base uses 1 and the subclasses in this
        /// document use 3, 8 and 9.
        /// </summary>
        [field: NonSerialized] 
        public static IEnumerable<int> PPurchaseQuoteLineTemplateBase_TypeIds = new List<int>() { 1, 2, 3, 4, 5, 6, 7, 8, 9 };
        /// <summary>
        /// One shared instance with an empty property name serves every PropertyChanging event, so
        /// listeners learn that something is changing but not which property.
        /// </summary>
        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

        #region Constructors and Private members

        /// <summary>
        /// Subclass constructor bodies run after this one and overwrite _Type with their own
        /// discriminator.
        /// </summary>
        public PPurchaseQuoteLineTemplateBase()
        {
            _PurchaseQuoteTemplate = null;
            _Type = 1;
        }
        
        /// <summary>
        /// Chaining to the parameterless constructor applies the defaults first; the change
        /// detector is not passed here and only arrives through SetServices.
        /// </summary>
        public PPurchaseQuoteLineTemplateBase(ILazyLoader lazyLoader, ILoadInvoker loadInvoker)
            : this()
        {
            _LazyLoader = lazyLoader;
            _LoadInvoker = loadInvoker;
        }
        
        protected Int32 _RecordID;
        private Byte[] _ChangeCtr;
        protected Int32 _Type;
        private String _Description;
        private Int32 _ParentPurchaseQuoteTemplateId;
        private Int32 _LineNumber;
        #endregion
        
        [field:NonSerialized]
        public event PropertyChangingEventHandler PropertyChanging;
        
        [field:NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;
        
        protected virtual void SendPropertyChanging()
        {
            if (PropertyChanging != null)
            {
                PropertyChanging(this, emptyChangingEventArgs);
            }
        }
        
        protected virtual void SendPropertyChanged(String propertyName)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
        
        
        [Mapped]
        [Key]
        [Column("RecordID")]
        public Int32 RecordID
        {
            get { return _RecordID; }
            // Assigning the current id returns without events; ForceDetectChanges does nothing
            // until services are attached.
            set {
                if ((_RecordID != value))
                 {
                    this.SendPropertyChanging();
                    _RecordID = value;
                    this.SendPropertyChanged("RecordID");

                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }
        
        [Mapped]
        [Timestamp]
        [Column("ChangeCtr")]
        public Byte[] ChangeCtr
        {
            get { return _ChangeCtr; }
            set {
                // Byte arrays compare by reference here, so a new array with identical contents
                // still counts as a change and raises both events.
                if ((_ChangeCtr != value))
                 {
                    this.SendPropertyChanging();
                    _ChangeCtr = value;
                    this.SendPropertyChanged("ChangeCtr");

                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }
        
        [Mapped]
        [Column("Type")]
        public Int32 Type
        {
            get { return _Type; }
            // The discriminator cannot change after construction: assigning the current value is
            // silently accepted, any other value throws, e.g. an instance built with _Type 3
            // rejects Type = 8.
            set
            {
                if ((_Type != value))
                 {
                    throw new VALNEVIK.Huxley.API.HuxleyDataException(VALNEVIK.Huxley.API.ExceptionCodes.HUX_Invalid_Discriminator_Value, "Invalid Discriminator Value", value);
                }
            }
        }
        
        /// <summary>
        /// The 1000-character limit is only an annotation; this setter stores longer strings
        /// unchecked.
        /// </summary>
        [Mapped]
        [StringLength(1000)]
        [Column("Description")]
        public String Description
        {
            get { return _Description; }
            set {
                if ((_Description != value))
                 {
                    this.SendPropertyChanging();
                    _Description = value;
                    this.SendPropertyChanged("Description");

                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        #region Associations
        /// <summary>
        /// Writing the id here leaves the PurchaseQuoteTemplate reference untouched; only the
        /// navigation setter keeps both in step.
        /// </summary>
        [Mapped]
        [Column("ParentPurchaseQuoteTemplateId")]
        public Int32 ParentPurchaseQuoteTemplateId
        {
            get { return _ParentPurchaseQuoteTemplateId; }
            set {
                if ((_ParentPurchaseQuoteTemplateId != value))
                 {
                    this.SendPropertyChanging();
                    _ParentPurchaseQuoteTemplateId = value;
                    this.SendPropertyChanged("ParentPurchaseQuoteTemplateId");

                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }
        
        /// <summary>
        /// Other entities read this key to fill their foreign key fields when this instance becomes
        /// their related entity.
        /// </summary>
        Int32 IEntityServices.RealId { get { return _RecordID; } }
        #endregion

        [Mapped]
        [Column("LineNumber")]
        public Int32 LineNumber
        {
            get { return _LineNumber; }
            set {
                if ((_LineNumber != value))
                 {
                    this.SendPropertyChanging();
                    _LineNumber = value;
                    this.SendPropertyChanged("LineNumber");

                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        #region Navigation Properties
        private PPurchaseQuoteTemplate _PurchaseQuoteTemplate;
        [Mapped]
        public PPurchaseQuoteTemplate PurchaseQuoteTemplate
        {
            // Each read asks the lazy loader to load the navigation by name and then passes the
            // result to the load invoker; with no services attached it just returns the field.
            get { _LazyLoader?.Load(this, "PurchaseQuoteTemplate"); _LoadInvoker?.Invoke(_PurchaseQuoteTemplate); return _PurchaseQuoteTemplate; }
            set
            {
                // Reference comparison makes re-assigning the same parent a no-op, while a
                // different but equal instance counts as a change.
                PPurchaseQuoteTemplate oldValue = _PurchaseQuoteTemplate;
                if (!ReferenceEquals(oldValue, value))
                {
                    SendPropertyChanging();
                    if (oldValue != null)
                    {
                        // Clearing the field before Remove means this line no longer points at the
                        // old parent while that parent's collection is modified.
                        _PurchaseQuoteTemplate = null;
                        oldValue.PurchaseQuoteLineTemplate.Remove(this);
                    }
                    _PurchaseQuoteTemplate = value;
                    if (value != null)
                    {
                        value.PurchaseQuoteLineTemplate.Add(this);
                        // The key is written straight to the field, bypassing its setter and
                        // events; a parent with RecordID 42 gives 42, an unsaved parent with
                        // RecordID 0 gives 0.
                        _ParentPurchaseQuoteTemplateId = ((IEntityServices)value).RealId;
                    }
                    else 
                    {
                        _ParentPurchaseQuoteTemplateId = 0;
                    }
                    SendPropertyChanged("PurchaseQuoteTemplate");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }
        #endregion

        /// <summary>
        /// A factory is invoked only for a service that is still null, so services passed to the
        /// constructor or set earlier are kept.
        /// </summary>
        void IEntityServices.SetServices(Func<ILazyLoader> lazyLoader, Func<ILoadInvoker> loadInvoker, Func<IForceDetectChanges> forceDetectChanges)
        {
            if (_LazyLoader == null) { _LazyLoader = lazyLoader(); }
            if (_LoadInvoker == null) { _LoadInvoker = loadInvoker(); }
            if (_ForceDetectChanges == null) { _ForceDetectChanges = forceDetectChanges(); }
        }
        
        /// <summary>
        /// After this, navigation loading and ForceDetectChanges become no-ops until SetServices is
        /// called again.
        /// </summary>
        void IEntityServices.ClearServices()
        {
            _LazyLoader = null;
            _LoadInvoker = null;
            _ForceDetectChanges = null;
        }
        
        void IEntityServices.ForceDetectChanges() { if (_ForceDetectChanges != null) { _ForceDetectChanges.ForceDetectChanges(); } }
        
        /// <summary>
        /// Zeroes the key directly, with no change events or change detection.
        /// </summary>
        void IEntityServices.ResetEntityId() { _RecordID = 0;  }

        [field: NonSerialized] protected ILazyLoader _LazyLoader;
        [field: NonSerialized] protected ILoadInvoker _LoadInvoker;
        [field: NonSerialized] protected IForceDetectChanges _ForceDetectChanges;
    }
    
    #endregion
}
