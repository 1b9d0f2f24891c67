/*
 * Maps one row of the ConsolidatedTaxCode table as an Entity Framework Core entity that links a
 * sequence number to two tax codes, an owner and an element. Each scalar setter compares the old
 * and new values, raises PropertyChanging, stores the value, raises PropertyChanged and then asks
 * the injected change-detection service to run. The two navigation properties lazy-load when read.
 * When written, they keep the matching collection on each PFTaxCode and the paired foreign-key
 * field in step. The three service fields are filled by the constructor or by
 * IEntityServices.SetServices, and until then loading and change detection do nothing.
 */
namespace VALNEVIK.Huxley.Presentation.Flat.Entities.EF
{
    #region Using Directives

    using global::System;
    using global::System.Collections;
    using global::System.Collections.Generic;
    using global::System.ComponentModel;
    using global::System.ComponentModel.DataAnnotations;
    using global::System.ComponentModel.DataAnnotations.Schema;
    using global::System.Data.SqlTypes;
    using global::Microsoft.EntityFrameworkCore.Infrastructure;

    using global::VALNEVIK.Huxley.API;
    using global::VALNEVIK.Huxley.Utilities;
    using global::VALNEVIK.Huxley.Utilities.Context;

    using global::VALNEVIK.Huxley.Presentation.Flat;
    using global::VALNEVIK.Huxley.Presentation.Flat.Entities.EF;

    #endregion Using Directives

    [Serializable]
    [Table("ConsolidatedTaxCode")]
    public class PFConsolidatedTaxCode : IEFFlatPresentationEntity
    {
        #region Private Members

        /// <summary>
        /// Primary key, also exposed through IEntityServices.RealId.
        /// </summary>
        private int _RecordID;
        private Byte[]? _ChangeCtr;
        private int _SeqNum;
        /// <summary>
        /// Foreign key of the owner tax code. The TaxCodeOwnerRecord setter writes this field
        /// directly, so changing the navigation raises no change events for this id.
        /// </summary>
        private int? _TaxCodeOwnerRecordId;
        /// <summary>
        /// Paired with the TaxCode navigation, whose setter keeps it in step.
        /// </summary>
        private int? _TaxCodeElementRecordId;
        private PFTaxCode _TaxCodeOwnerRecord;
        private PFTaxCode _TaxCode;

        #endregion Private Members

        #region Protected Members

        /// <summary>
        /// The service fields are NonSerialized, so a deserialized copy carries only data and needs
        /// SetServices before lazy loading or change detection work again.
        /// </summary>
        [NonSerialized]
        protected ILazyLoader? _LazyLoader;
        [NonSerialized]
        protected ILoadInvoker? _LoadInvoker;
        [NonSerialized]
        protected IForceDetectChanges? _ForceDetectChanges;

        #endregion Protected Members

        #region Constructors

        public PFConsolidatedTaxCode()
        {
            _TaxCodeOwnerRecord = null;
            _TaxCode = null;
        }

        /// <summary>
        /// EF Core can bind a constructor parameter of type ILazyLoader when it materializes the
        /// entity. Chaining to this() clears the navigation fields first.
        /// </summary>
        public PFConsolidatedTaxCode(ILazyLoader? lazyLoader, ILoadInvoker? loadInvoker): this()
        {
            _LazyLoader = lazyLoader;
            _LoadInvoker = loadInvoker;
        }

        #endregion Constructors

        #region Properties
        
        [Mapped]
        [Key]
        [Column("RecordID")]
        public Int32 RecordID
        {
            get { return _RecordID; }
            // The equality test makes assigning the same value silent: no events and no change
            // detection. ForceDetectChanges runs after PropertyChanged and does nothing while no
            // service is set.
            set { if(_RecordID != value) { SendPropertyChanging(); _RecordID = value; SendPropertyChanged(nameof(RecordID)); ((IEntityServices)this).ForceDetectChanges(); } }
        }

        [Mapped]
        [Timestamp]
        [Column("ChangeCtr")]
        public Byte[]? ChangeCtr
        {
            get { return _ChangeCtr; }
            // Byte arrays compare by reference here, so a different array holding the same bytes
            // still counts as a change and raises both events. [Timestamp] makes EF Core treat
            // this column as a row version for concurrency checks.
            set { if(_ChangeCtr != value) { SendPropertyChanging(); _ChangeCtr = value; SendPropertyChanged(nameof(ChangeCtr)); ((IEntityServices)this).ForceDetectChanges(); } }
        }

        [Mapped]
        [Column("SeqNum")]
        public Int32 SeqNum
        {
            get { return _SeqNum; }
            set { if(_SeqNum != value) { SendPropertyChanging(); _SeqNum = value; SendPropertyChanged(nameof(SeqNum)); ((IEntityServices)this).ForceDetectChanges(); } }
        }

        [Mapped]
        [Column("TaxCodeOwnerRecordId")]
        public Int32? TaxCodeOwnerRecordId
        {
            get { return _TaxCodeOwnerRecordId; }
            set { if(_TaxCodeOwnerRecordId != value) { SendPropertyChanging(); _TaxCodeOwnerRecordId = value; SendPropertyChanged(nameof(TaxCodeOwnerRecordId)); ((IEntityServices)this).ForceDetectChanges(); } }
        }

        [Mapped]
        [Column("TaxCodeElementRecordId")]
        public Int32? TaxCodeElementRecordId
        {
            get { return _TaxCodeElementRecordId; }
            set { if(_TaxCodeElementRecordId != value) { SendPropertyChanging(); _TaxCodeElementRecordId = value; SendPropertyChanged(nameof(TaxCodeElementRecordId)); ((IEntityServices)this).ForceDetectChanges(); } }
        }

        [Mapped]
        public PFTaxCode TaxCodeOwnerRecord
        {
            // Loading runs before the field is read, so the first access can fill
            // _TaxCodeOwnerRecord from the database. Without a loader, the current field value,
            // possibly null, is returned.
            get { _LazyLoader?.Load(this, nameof(TaxCodeOwnerRecord)); _LoadInvoker?.Invoke(_TaxCodeOwnerRecord); return _TaxCodeOwnerRecord; }
            set
            {
                var previous = _TaxCodeOwnerRecord;
                // The casts to object force reference equality, bypassing any == overload on
                // PFTaxCode.
                if ((object)previous != (object)value)
                {
                    SendPropertyChanging();

                    if (previous != null)
                    {
                        // The field is cleared before Remove so that, if removal sets this
                        // property to null again, the nested call sees no change and returns at
                        // once.
                        _TaxCodeOwnerRecord = null;
                        previous.ConsoliDatedTaxCode_Owner_TaxCode.Remove(this);
                    }

                    _TaxCodeOwnerRecord = value;

                    if (value != null)
                    { 
                        // The entity is added first and the key copied after it. If the add
                        // callback assigns this property back to value, the nested set finds the
                        // field already equal and returns. An owner with RecordID 42 sets
                        // _TaxCodeOwnerRecordId to 42, and one still holding RecordID 0 sets it to
                        // 0.
                        value.ConsoliDatedTaxCode_Owner_TaxCode.Add(this);
                        _TaxCodeOwnerRecordId = ((IEntityServices)value).RealId; 
                    }
                    else
                    {
                        // Detaching leaves null, not 0, in the nullable key.
                        _TaxCodeOwnerRecordId = default(int?);
                    }

                    SendPropertyChanged(nameof(TaxCodeOwnerRecord));
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        [Mapped]
        public PFTaxCode TaxCode
        {
            get { _LazyLoader?.Load(this, nameof(TaxCode)); _LoadInvoker?.Invoke(_TaxCode); return _TaxCode; }
            set
            {
                var previous = _TaxCode;
                if ((object)previous != (object)value)
                {
                    SendPropertyChanging();

                    if (previous != null)
                    {
                        _TaxCode = null;
                        // The element side uses the ConsolidatedTaxCode collection, not the one
                        // the owner side uses.
                        previous.ConsolidatedTaxCode.Remove(this);
                    }

                    _TaxCode = value;

                    if (value != null)
                    { 
                        value.ConsolidatedTaxCode.Add(this);
                        // The element key mirrors the tax code's RealId, for example 7 for a tax
                        // code with RecordID 7.
                        _TaxCodeElementRecordId = ((IEntityServices)value).RealId; 
                    }
                    else
                    {
                        _TaxCodeElementRecordId = default(int?);
                    }

                    SendPropertyChanged(nameof(TaxCode));
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        int IEntityServices.RealId => _RecordID;

        #endregion Properties

        #region INotifyPropertyChanging

        /// <summary>
        /// One static args instance is shared by every changing notification of every instance, so
        /// handlers get the same object whichever property is about to change.
        /// </summary>
        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(System.String.Empty);

        [field: NonSerialized]
        public event PropertyChangingEventHandler? PropertyChanging;
        [field: NonSerialized]
        public event PropertyChangedEventHandler? PropertyChanged;

        protected virtual void SendPropertyChanging()
        {
            // Copying the delegate to a local means a subscriber leaving between the null check
            // and the call cannot cause a NullReferenceException.
            var handler = PropertyChanging;
            if (handler != null)
                handler(this, emptyChangingEventArgs);
        }

        protected virtual void SendPropertyChanged(String propertyName)
        {
            var handler = PropertyChanged;
            if (handler != null)
                handler(this, new PropertyChangedEventArgs(propertyName));
        }

        #endregion INotifyPropertyChanging

        #region IEntityServices

        /// <summary>
        /// Only empty slots are filled, and each factory runs only for an empty slot. Loaders given
        /// to the constructor are therefore kept, and repeated calls change nothing.
        /// </summary>
        void IEntityServices.SetServices(Func<ILazyLoader?> lazyLoader, Func<ILoadInvoker?> loadInvoker, Func<IForceDetectChanges?> forceDetectChanges)
        {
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
        /// Afterwards, navigation getters return their fields without loading and setters skip
        /// change detection, until SetServices runs again.
        /// </summary>
        void IEntityServices.ClearServices()
        {
            _LazyLoader = null;
            _LoadInvoker = null;
            _ForceDetectChanges = null;

        }

        void IEntityServices.ForceDetectChanges()
        {
            if(_ForceDetectChanges != null)
            {
                _ForceDetectChanges.ForceDetectChanges();
            }
        }

        /// <summary>
        /// This writes the field directly, so the reset raises no property events and no change
        /// detection, unlike the RecordID setter.
        /// </summary>
        void IEntityServices.ResetEntityId()
        {
            _RecordID = default(int);
        }

        #endregion IEntityServices
    }
}
