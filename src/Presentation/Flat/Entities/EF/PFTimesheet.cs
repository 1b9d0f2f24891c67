/*
 * Maps one row of the Timesheet table with two optional links to card records: an employee card
 * held in EmpCardRecord and EmpCardRecordId, and a customer card held in Card and
 * CustCardRecordId. Scalar setters skip unchanged values, otherwise raise PropertyChanging, store,
 * raise PropertyChanged and ask the change-detection service to run. Assigning a card removes the
 * timesheet from the previous card's matching collection, adds it to the new card's,
 * Timesheet_EmpCard or Timesheet, and copies the card's RealId into the key field. Lazy loading,
 * load invocation and change detection go through services that may be absent, in which case those
 * steps are skipped.
 */
namespace VALNEVIK.Huxley.Presentation.Flat.Entities.EF
{
    using VALNEVIK.Huxley.Presentation.Flat.Entities.EF;

    using System;
    using System.CodeDom.Compiler;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Dynamic;
    using System.Linq.Expressions;
    using System.Runtime.CompilerServices;
    using System.Xml.Serialization;

    using Microsoft.EntityFrameworkCore;
    using Microsoft.EntityFrameworkCore.Infrastructure;

    using VALNEVIK.Huxley.Utilities.Context;

    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;

    [Serializable]
    [Table("Timesheet")]
    public class PFTimesheet : IEFFlatPresentationEntity
    {
        /// <summary>
        /// One shared instance with an empty property name, so PropertyChanging never says which
        /// property is about to change.
        /// </summary>
        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

        private int _RecordID;
        private byte[] _ChangeCtr;
        private Nullable<int> _EmpCardRecordId;
        private Nullable<int> _CustCardRecordId;
        private PFCard _EmpCardRecord;
        /// <summary>
        /// The customer card; its key column is CustCardRecordId even though the property is named
        /// Card.
        /// </summary>
        private PFCard _Card;

        [NonSerialized]
        protected ILazyLoader _LazyLoader = null;

        [NonSerialized]
        protected ILoadInvoker _LoadInvoker = null;

        /// <summary>
        /// Services are not serialized, so a deserialized timesheet does no loading or change
        /// detection until SetServices runs.
        /// </summary>
        [NonSerialized]
        protected IForceDetectChanges _ForceDetectChanges = null;

        public PFTimesheet()
        {
            this._EmpCardRecord = default(PFCard);
            this._Card = default(PFCard);
        }

        /// <summary>
        /// Only two services are taken here; change detection stays off until SetServices supplies
        /// it.
        /// </summary>
        public PFTimesheet(ILazyLoader lazyLoader, ILoadInvoker loadInvoker) : this()
        {
            _LazyLoader = lazyLoader;
            _LoadInvoker = loadInvoker;
        }

        [Mapped]
        [Key]
        [Column("RecordID")]
        public int RecordID
        {
            get { return this._RecordID; }
            set
            {
                if (_RecordID != value)
                {
                    SendPropertyChanging();
                    this._RecordID = value;
                    this.SendPropertyChanged("RecordID");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        [Mapped]
        [Timestamp]
        [Column("ChangeCtr")]
        public byte[] ChangeCtr
        {
            get { return this._ChangeCtr; }
            set
            {
                // Compares array references, so a fresh array with identical bytes is still
                // treated as a change.
                if (_ChangeCtr != value)
                {
                    SendPropertyChanging();
                    this._ChangeCtr = value;
                    this.SendPropertyChanged("ChangeCtr");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        [Mapped]
        [Column("EmpCardRecordId")]
        public Nullable<int> EmpCardRecordId
        {
            get { return this._EmpCardRecordId; }
            set
            {
                // Nullable comparison: null to null is no change, while null to 5 or 5 to null is
                // a change.
                if (this._EmpCardRecordId != value)
                {
                    SendPropertyChanging();
                    this._EmpCardRecordId = value;
                    this.SendPropertyChanged("EmpCardRecordId");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        [Mapped]
        [Column("CustCardRecordId")]
        public Nullable<int> CustCardRecordId
        {
            get { return this._CustCardRecordId; }
            set
            {
                if (this._CustCardRecordId != value)
                {
                    SendPropertyChanging();
                    this._CustCardRecordId = value;
                    this.SendPropertyChanged("CustCardRecordId");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        [Mapped]
        public PFCard EmpCardRecord
        {
            get
            {
                // The loader runs first so the invoker sees the field after loading, possibly
                // still null.
                _LazyLoader?.Load(this, "EmpCardRecord");
                _LoadInvoker?.Invoke(_EmpCardRecord);
                return this._EmpCardRecord;
            }
            set
            {
                PFCard previousValue = this._EmpCardRecord;
                // Reference comparison decides whether the card changed.
                if (!Object.ReferenceEquals(previousValue, value))
                {
                    SendPropertyChanging();
                    if (previousValue != null)
                    {
                        // The field is cleared before the old card's collection drops this
                        // timesheet, so the timesheet already reports no employee card during that
                        // removal.
                        _EmpCardRecord = default(PFCard);
                        previousValue.Timesheet_EmpCard.Remove(this);
                    }
                    this._EmpCardRecord = value;
                    if (value != null)
                    {
                        value.Timesheet_EmpCard.Add(this);
                        // The key goes straight into its field without its own event; a card whose
                        // RealId is 7 sets EmpCardRecordId to 7 and only EmpCardRecord is
                        // reported.
                        this._EmpCardRecordId = ((IEntityServices)value).RealId;
                    }
                    else
                    {
                        // Clearing the card sets the key to null rather than 0.
                        this._EmpCardRecordId = default(Nullable<int>);
                    }

                    this.SendPropertyChanged("EmpCardRecord");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        [Mapped]
        public PFCard Card
        {
            get
            {
                _LazyLoader?.Load(this, "Card");
                _LoadInvoker?.Invoke(_Card);
                return this._Card;
            }
            set
            {
                // Same sequence as EmpCardRecord, except the timesheet is listed in the card's
                // Timesheet collection and the key written is CustCardRecordId.
                PFCard previousValue = this._Card;
                if (!Object.ReferenceEquals(previousValue, value))
                {
                    SendPropertyChanging();
                    if (previousValue != null)
                    {
                        _Card = default(PFCard);
                        previousValue.Timesheet.Remove(this);
                    }
                    this._Card = value;
                    if (value != null)
                    {
                        value.Timesheet.Add(this);
                        this._CustCardRecordId = ((IEntityServices)value).RealId;
                    }
                    else
                    {
                        this._CustCardRecordId = default(Nullable<int>);
                    }

                    this.SendPropertyChanged("Card");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        [field:NonSerialized]
        public event PropertyChangingEventHandler PropertyChanging;

        [field:NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Called by each setter after its no-change check and before the field is overwritten.
        /// </summary>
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

        /// <summary>
        /// Reports the stored key; card setters on other entities can read it the same way this
        /// class reads a card's RealId.
        /// </summary>
        int IEntityServices.RealId
        {
            get { return this._RecordID;}
        }

        /// <summary>
        /// Only empty slots are filled and only their factories are called, so services given to
        /// the constructor survive.
        /// </summary>
        void IEntityServices.SetServices(Func<ILazyLoader> lazyLoader, Func<ILoadInvoker> loadInvoker, Func<IForceDetectChanges> forceDetectChanges )
        {
            if (_LazyLoader == null)
                _LazyLoader = lazyLoader();
            if (_LoadInvoker == null)
                _LoadInvoker = loadInvoker();
            if (_ForceDetectChanges == null)
                _ForceDetectChanges = forceDetectChanges();
        }

        /// <summary>
        /// After this, getters stop loading and setters stop change detection, but events still
        /// fire.
        /// </summary>
        void IEntityServices.ClearServices()
        {
            _LazyLoader = null;
            _LoadInvoker = null;
            _ForceDetectChanges = null;
        }

        void IEntityServices.ForceDetectChanges()
        {
            if (_ForceDetectChanges != null)
                _ForceDetectChanges.ForceDetectChanges();
        }

        /// <summary>
        /// Sets the key to 0 without events or change detection.
        /// </summary>
        void IEntityServices.ResetEntityId()
        {
            this._RecordID = 0;
        }
    }
}
