/*
 * Represents one row of the Timesheet table as an Entity Framework Core entity. Each row has two
 * optional links to PCard rows: Card, stored in CustCardRecordId, and EmpCardRecord, stored in
 * EmpCardRecordId. Setters skip unchanged values, raise PropertyChanging and PropertyChanged
 * around the store, then ask the attached change-detection service to run. Each navigation setter
 * moves this timesheet between the matching collections on the old and new card, either Timesheet
 * or Timesheet_EmpCard, and copies the card's id into the matching nullable foreign key. Services
 * come from the constructor or SetServices and are dropped by ClearServices.
 */
namespace VALNEVIK.Huxley.Presentation.Entities.EF
{
    using Microsoft.EntityFrameworkCore.Infrastructure;
    using System;
    using System.ComponentModel;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    using System.Diagnostics.CodeAnalysis;
    using VALNEVIK.Huxley.Utilities.Context;
    using Microsoft.EntityFrameworkCore;
    
    
    /// <summary>
    /// The service references and event subscribers are NonSerialized, so a deserialized copy needs
    /// SetServices before it can lazy-load or force change detection.
    /// </summary>
    [System.SerializableAttribute()]
    [System.ComponentModel.DataAnnotations.Schema.TableAttribute("Timesheet")]
    public class PTimesheet : IEFPresentationEntity, System.ComponentModel.INotifyPropertyChanging, System.ComponentModel.INotifyPropertyChanged, IEntityServices
    {
        
        private int _RecordID;
        
        /// <summary>
        /// Marked as a Timestamp below, so EF Core uses it as the concurrency token when saving
        /// this row.
        /// </summary>
        private byte[] _ChangeCtr;
        
        /// <summary>
        /// Both foreign keys are nullable, so a timesheet may exist with no employee card, no
        /// customer card, or neither.
        /// </summary>
        private System.Nullable<int> _EmpCardRecordId;
        
        private System.Nullable<int> _CustCardRecordId;
        
        /// <summary>
        /// Both navigation fields point at PCard; which collection on the card is updated depends
        /// on which of the two is set.
        /// </summary>
        private PCard _Card;
        
        private PCard _EmpCardRecord;
        
        [System.NonSerialized()]
        protected ILazyLoader _LazyLoader;
        
        [System.NonSerialized()]
        protected ILoadInvoker _LoadInvoker;
        
        [System.NonSerialized()]
        protected IForceDetectChanges _ForceDetectChanges;

        /// <summary>
        /// Default Constructor for serialization.
        /// </summary>
        public PTimesheet()
        {
            _Card = null;
            _EmpCardRecord = null;
        }
        
        /// <summary>
        /// Constructor outside serialization.
        /// </summary>
        /// <param name="lazyLoader">
        /// The lazy-loader that will load navigations. 
        /// </param>
        /// <param name="loadInvoker">
        /// The helper that invokes mapping logic after a lazy load. 
        /// </param>
        public PTimesheet(ILazyLoader lazyLoader, ILoadInvoker loadInvoker) : 
                this()
        {
            // The change-detection slot is not set here and stays null until SetServices provides
            // it.
            _LazyLoader = lazyLoader;
            _LoadInvoker = loadInvoker;
        }

        /// <summary>
        /// The RecordID property maps to the 'RecordID' column in the database.
        /// </summary>
        [Mapped()]
        [System.ComponentModel.DataAnnotations.KeyAttribute()]
        [System.ComponentModel.DataAnnotations.Schema.ColumnAttribute("RecordID")]
        public int RecordID
        {
            get
            {
                return this._RecordID;
            }
            set
            {
                if ((this._RecordID != value))
                {
                    this.SendPropertyChanging();
                    this._RecordID = value;
                    this.SendPropertyChanged("RecordID");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }
        
        /// <summary>
        /// The ChangeCtr property maps to the 'ChangeCtr' column in the database.
        /// </summary>
        [Mapped()]
        [System.ComponentModel.DataAnnotations.TimestampAttribute()]
        [System.ComponentModel.DataAnnotations.Schema.ColumnAttribute("ChangeCtr")]
        public byte[] ChangeCtr
        {
            get
            {
                return this._ChangeCtr;
            }
            set
            {
                // Byte arrays compare by reference, so a new array with identical contents still
                // raises both events.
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
        /// The EmpCardRecordId property maps to the 'EmpCardRecordId' column in the database.
        /// </summary>
        [Mapped()]
        [System.ComponentModel.DataAnnotations.Schema.ColumnAttribute("EmpCardRecordId")]
        public System.Nullable<int> EmpCardRecordId
        {
            get
            {
                return this._EmpCardRecordId;
            }
            set
            {
                // Lifted nullable comparison: null to null is no change, while null to 0 is a
                // change.
                if ((this._EmpCardRecordId != value))
                {
                    this.SendPropertyChanging();
                    this._EmpCardRecordId = value;
                    this.SendPropertyChanged("EmpCardRecordId");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }
        
        /// <summary>
        /// The CustCardRecordId property maps to the 'CustCardRecordId' column in the database.
        /// </summary>
        [Mapped()]
        [System.ComponentModel.DataAnnotations.Schema.ColumnAttribute("CustCardRecordId")]
        public System.Nullable<int> CustCardRecordId
        {
            get
            {
                return this._CustCardRecordId;
            }
            set
            {
                if ((this._CustCardRecordId != value))
                {
                    this.SendPropertyChanging();
                    this._CustCardRecordId = value;
                    this.SendPropertyChanged("CustCardRecordId");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }
        
        /// <summary>
        /// The Card property maps to the 'Card' relation to the database.
        /// </summary>
        [Mapped()]
        public PCard Card
        {
            get
            {
                if (this._LazyLoader != null)
                {
                    // Every read asks the lazy loader to load Card before the invoker sees the
                    // field and the field is returned.
                    _LazyLoader.Load(this, "Card");
                }
                this._LoadInvoker?.Invoke(this._Card);
                return this._Card;
            }
            set
            {
                PCard previousValue = this._Card;
                if ((previousValue != value))
                {
                    this.SendPropertyChanging();
                    if ((previousValue != null))
                    {
                        // The field is cleared before removal from the old card's Timesheet
                        // collection, so this timesheet no longer references that card while it is
                        // being removed.
                        this._Card = null;
                        previousValue.Timesheet.Remove(this);
                    }
                    this._Card = value;
                    if ((value != null))
                    {
                        value.Timesheet.Add(this);
                        // Card fills CustCardRecordId, not a field named after Card; the field is
                        // written directly, so no CustCardRecordId change event is raised.
                        this._CustCardRecordId = ((IEntityServices)value).RealId;
                    }
                    else
                    {
                        // Clearing the card stores null in the key, unlike the non-nullable keys
                        // elsewhere, which fall back to 0.
                        this._CustCardRecordId = new Nullable<int>();
                    }
                    this.SendPropertyChanged("Card");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }
        
        /// <summary>
        /// The EmpCardRecord property maps to the 'EmpCardRecord' relation to the database.
        /// </summary>
        [Mapped()]
        public PCard EmpCardRecord
        {
            get
            {
                if (this._LazyLoader != null)
                {
                    _LazyLoader.Load(this, "EmpCardRecord");
                }
                this._LoadInvoker?.Invoke(this._EmpCardRecord);
                return this._EmpCardRecord;
            }
            set
            {
                PCard previousValue = this._EmpCardRecord;
                if ((previousValue != value))
                {
                    this.SendPropertyChanging();
                    if ((previousValue != null))
                    {
                        this._EmpCardRecord = null;
                        // This relation uses the card's Timesheet_EmpCard collection, keeping it
                        // separate from the Timesheet collection used by Card, so one card can
                        // appear on both sides.
                        previousValue.Timesheet_EmpCard.Remove(this);
                    }
                    this._EmpCardRecord = value;
                    if ((value != null))
                    {
                        value.Timesheet_EmpCard.Add(this);
                        // The employee card's RealId is copied into EmpCardRecordId without a
                        // separate change event for that property.
                        this._EmpCardRecordId = ((IEntityServices)value).RealId;
                    }
                    else
                    {
                        // Clearing the employee card stores null in EmpCardRecordId.
                        this._EmpCardRecordId = new Nullable<int>();
                    }
                    this.SendPropertyChanged("EmpCardRecord");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        int IEntityServices.RealId
        {
            get
            {
                // Exposes the key through the interface, matching how this class reads RealId from
                // PCard to fill its foreign keys.
                return _RecordID;
            }
        }

        [field: NonSerialized]
        public event PropertyChangingEventHandler PropertyChanging;
        
        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;
        
        protected virtual void SendPropertyChanging()
        {
            if ((this.PropertyChanging != null))
            {
                // The same static argument object is reused on every change, so Changing never
                // names the property.
                this.PropertyChanging(this, emptyChangingEventArgs);
            }
        }
        
        protected virtual void SendPropertyChanged(String propertyName)
        {
            if ((this.PropertyChanged != null))
            {
                this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
        
        void IEntityServices.SetServices(Func<ILazyLoader> lazyLoader, Func<ILoadInvoker> loadInvoker, Func<IForceDetectChanges> forceDetectChanges)
        {
            // Each slot is filled only while it is null, so services passed to the constructor are
            // kept and their factories are skipped.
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
        
        void IEntityServices.ClearServices()
        {
            // With all slots null, getters no longer load and setters no longer force detection.
            _LazyLoader = null;
            _LoadInvoker = null;
            _ForceDetectChanges = null;
        }
        
        void IEntityServices.ForceDetectChanges()
        {
            // Does nothing when no service is attached.
            if (_ForceDetectChanges != null)
            {
                _ForceDetectChanges.ForceDetectChanges();
            }
        }
        
        void IEntityServices.ResetEntityId()
        {
            // Resets the key to 0 silently, raising no events and forcing no detection.
            _RecordID = default(int);
        }

        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
    }
}
