/*
 * Defines an Entity Framework row entity for one allocation line of a profit split: a key, a
 * stamp, a line number, a type and a decimal value, a required parent key and two optional account
 * keys, each with its navigation property. Scalar setters skip equal values, raise the changing
 * and changed events and then request change detection. AllocationValue is first checked against a
 * precision of 19 and a scale of 6. Setting the ProfitSplit navigation also moves this line
 * between the parents' allocation sets and rewrites ProfitSplitRecordId. The two account
 * navigations only rewrite their nullable keys. The services and event plumbing are the same as in
 * the parent entity.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.SqlTypes;
using VALNEVIK.Huxley.API;
using VALNEVIK.Huxley.Utilities;
using VALNEVIK.Huxley.Utilities.Context;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;

namespace VALNEVIK.Huxley.Presentation.Flat.Entities.EF
{
    /// <summary>
    /// ProfitSplitAllocation class.
    /// </summary>
    /// <remarks>
    /// Maps to VALNEVIK.Huxley.Entities.ProfitSplitAllocation Business Entity
    /// </remarks>
    [Serializable]
    [Table("ProfitSplitAllocation")]
    public class PFProfitSplitAllocation : IEFFlatPresentationEntity
    {
        /// <summary>
        /// Navigation fields start null; they are filled by the lazy loader or by assignment.
        /// </summary>
        public PFProfitSplitAllocation()
        {
            _ProfitSplit = null;
            _CurrentEarningsAccount = null;
            _RetainedEarningsAccount = null;
        }
		
        /// <summary>
        /// _ForceDetectChanges is not set here, so change detection waits for SetServices.
        /// </summary>
        public PFProfitSplitAllocation(ILazyLoader lazyLoader, ILoadInvoker loadInvoker)
            : this()
        {
            _LazyLoader = lazyLoader;
            _LoadInvoker = loadInvoker;
        }

        /// <summary>
        /// Equal values return early; the scalar setters in this class all share this shape.
        /// </summary>
        [Mapped]
        [Key]
        [Column("RecordID")]
        public int RecordID
        {
            get => _RecordID;
            set
            {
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
        /// Mapped to RWC.ProfitSplitAllocation.ChangeCtr
        /// </summary>
        [Mapped]
        [Timestamp]
        [Column("ChangeCtr")]
        public byte[] ChangeCtr
        {
            get => _ChangeCtr;
            set
            {
                // byte[] compares by reference, so a fresh copy of the same bytes still counts as
                // a change.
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
        /// Mapped to RWC.ProfitSplitAllocation.LineNumber
        /// </summary>
        [Mapped]
        [Column("LineNumber")]
        public int LineNumber
        {
            get => _LineNumber;
            set
            {
                if (_LineNumber != value)
                {
                    SendPropertyChanging();
                    _LineNumber = value;
                    SendPropertyChanged("LineNumber");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        /// <summary>
        /// Mapped to RWC.ProfitSplitAllocation.AllocationType
        /// </summary>
        [Mapped]
        [Column("AllocationType")]
        public int AllocationType
        {
            get => _AllocationType;
            set
            {
                if (_AllocationType != value)
                {
                    SendPropertyChanging();
                    _AllocationType = value;
                    SendPropertyChanged("AllocationType");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        /// <summary>
        /// Mapped to RWC.ProfitSplitAllocation.AllocationValue
        /// </summary>
        [Mapped]
        [Column("AllocationValue")]
        public decimal AllocationValue
        {
            get => _AllocationValue;
            set
            {
                if (_AllocationValue != value)
                {
                    try
                    {
                        // Only a fit check: the result is discarded, so the stored decimal keeps
                        // its own scale. Precision 19 with scale 6 leaves 13 integer digits, so a
                        // value like 12345678901234m (14 digits) fails here.
                        SqlDecimal.ConvertToPrecScale(new SqlDecimal(value), 19, 6);
                    }
                    catch (Exception ex)
                    {
                        // Any conversion failure is rethrown as a HuxleyDataException with this
                        // code, before any event fires and with the old value kept.
                        throw new HuxleyDataException(ExceptionCodes.Rx10012DatabaseDateTimeOutOfRange, ex);
                    }
                    
                    SendPropertyChanging();
                    _AllocationValue = value;
                    SendPropertyChanged("AllocationValue");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        /// <summary>
        /// Mapped to RWC.ProfitSplitAllocation.ProfitSplitRecordId
        /// </summary>
        [Mapped]
        [Column("ProfitSplitRecordId")]
        public int ProfitSplitRecordId
        {
            // Writing the key directly does not change the ProfitSplit navigation or the parent's
            // set; the key is non-nullable, so "no parent" is stored as 0.
            get => _ProfitSplitRecordId;
            set
            {
                if (_ProfitSplitRecordId != value)
                {
                    SendPropertyChanging();
                    _ProfitSplitRecordId = value;
                    SendPropertyChanged("ProfitSplitRecordId");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        /// <summary>
        /// Mapped to RWC.ProfitSplitAllocation.CurrentEarningsAccountRecordId
        /// </summary>
        [Mapped]
        [Column("CurrentEarningsAccountRecordId")]
        public int? CurrentEarningsAccountRecordId
        {
            // Nullable key: null to null is no change; CurrentEarningsAccount keeps this in step
            // when the navigation is assigned.
            get => _CurrentEarningsAccountRecordId;
            set
            {
                if (_CurrentEarningsAccountRecordId != value)
                {
                    SendPropertyChanging();
                    _CurrentEarningsAccountRecordId = value;
                    SendPropertyChanged("CurrentEarningsAccountRecordId");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        /// <summary>
        /// Mapped to RWC.ProfitSplitAllocation.RetainedEarningsAccountRecordId
        /// </summary>
        [Mapped]
        [Column("RetainedEarningsAccountRecordId")]
        public int? RetainedEarningsAccountRecordId
        {
            get => _RetainedEarningsAccountRecordId;
            set
            {
                if (_RetainedEarningsAccountRecordId != value)
                {
                    SendPropertyChanging();
                    _RetainedEarningsAccountRecordId = value;
                    SendPropertyChanged("RetainedEarningsAccountRecordId");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        /// <summary>
        /// ASSOCIATION...
        /// "Association FK_ProfitSplitAllocation_ProfitSplit" [1 -> *]
        /// </summary>
        [Mapped]
        public PFProfitSplit ProfitSplit
        {
            get
            {
                // The loader may fill _ProfitSplit, so it runs before the field is read and passed
                // to the invoker.
                _LazyLoader?.Load(this, "ProfitSplit");

                if (_LoadInvoker != null)
                {
                    _LoadInvoker.Invoke(_ProfitSplit);
                }

                return _ProfitSplit;
            }
            set
            {
                var previous = _ProfitSplit;
                // Reference comparison; assigning the current parent again does nothing.
                if (previous != value)
                {
                    SendPropertyChanging();
                    if (previous != null)
                    {
                        // Cleared before Remove so that, if the detach hook runs, its call back
                        // into this setter sees null equal to null and returns. Reading
                        // previous.ProfitSplitAllocation may itself lazy-load that set.
                        _ProfitSplit = null;
                        previous.ProfitSplitAllocation.Remove(this);
                    }
                    
                    // Stored before Add for the same reason: the parent's attach hook sets
                    // ProfitSplit to this same value, which returns early.
                    _ProfitSplit = value;
                    if (value != null)
                    {
                        value.ProfitSplitAllocation.Add(this); 
                        // Copies the parent's RealId, so a parent that has not been saved yet
                        // gives 0, the same value as having no parent.
                        _ProfitSplitRecordId = ((IEntityServices)value).RealId;
                    }
                    else
                    {
                        _ProfitSplitRecordId = 0;
                    }
                    
                    // Only ProfitSplit is announced; the rewritten ProfitSplitRecordId raises no
                    // event of its own because its field is written directly.
                    SendPropertyChanged("ProfitSplit");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        /// <summary>
        /// ASSOCIATION...
        /// "Association FK_ProfitSplitAllocation_CurrentEarningAccount" [1] &lt;--&gt; [0..1]
        /// </summary>
        [Mapped]
        public PFAccount CurrentEarningsAccount
        {
            get
            {
                _LazyLoader?.Load(this, "CurrentEarningsAccount");

                if (_LoadInvoker != null)
                {
                    _LoadInvoker.Invoke(_CurrentEarningsAccount);
                }

                return _CurrentEarningsAccount;
            }
            set
            {
                // Only this side and its key are updated; no collection on the account is touched.
                if (_CurrentEarningsAccount != value)
                {
                    SendPropertyChanging();
                    _CurrentEarningsAccount = value;
                    // Raised before the key is rewritten, so a PropertyChanged listener still
                    // reads the old CurrentEarningsAccountRecordId.
                    SendPropertyChanged("CurrentEarningsAccount");
                    
                    // Update Key.
                    if (value != null)
                    {
                        // Takes the account's RealId, which is 0 for an account not yet saved,
                        // giving a key of 0 rather than null.
                        _CurrentEarningsAccountRecordId = ((IEntityServices)value).RealId;
                    }
                    else
                    {
                        // Clearing the navigation makes the key null, matching the optional [0..1]
                        // side.
                        _CurrentEarningsAccountRecordId = default(int?);
                    }

                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        /// <summary>
        /// ASSOCIATION...
        /// "Association FK_ProfitSplitAllocation_RetainedEarningsAccount" [1] &lt;--&gt; [0..1]
        /// </summary>
        [Mapped]
        public PFAccount RetainedEarningsAccount
        {
            get
            {
                _LazyLoader?.Load(this, "RetainedEarningsAccount");

                if (_LoadInvoker != null)
                {
                    _LoadInvoker.Invoke(_RetainedEarningsAccount);
                }

                return _RetainedEarningsAccount;
            }
            set
            {
                if (_RetainedEarningsAccount != value)
                {
                    SendPropertyChanging();
                    _RetainedEarningsAccount = value;
                    // The key below changes after this event, so listeners see the previous
                    // RetainedEarningsAccountRecordId.
                    SendPropertyChanged("RetainedEarningsAccount");
                    
                    // Update Key.
                    if (value != null)
                    {
                        _RetainedEarningsAccountRecordId = ((IEntityServices)value).RealId;
                    }
                    else
                    {
                        _RetainedEarningsAccountRecordId = default(int?);
                    }

                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        #region PropertyChanged

        // This empty changing event args instance is used to avoid allocation
        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
        [field: NonSerialized]
        public event PropertyChangingEventHandler PropertyChanging;
        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// Shared empty-named argument: listeners are not told which property is changing.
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

        #endregion

        #region IEntityRelationContent (Required by the Lazy Loader)

        /// <summary>
        /// Returns the raw key, 0 until saved or after ResetEntityId.
        /// </summary>
        int IEntityServices.RealId => _RecordID;

        /// <summary>
        /// Fills only missing services, keeping any supplied by the constructor.
        /// </summary>
        void IEntityServices.SetServices(Func<ILazyLoader> lazyLoader, Func<ILoadInvoker> loadInvoker, Func<IForceDetectChanges> forceDetectChanges)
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
        /// After clearing, the navigation getters stop loading and setters no longer trigger change
        /// detection.
        /// </summary>
        void IEntityServices.ClearServices()
        {
            _LazyLoader = null;

            _LoadInvoker = null;

            _ForceDetectChanges = null;
        }

        void IEntityServices.ForceDetectChanges()
        {
            _ForceDetectChanges?.ForceDetectChanges();
        }

        /// <summary>
        /// Direct field write: no events and no change detection, unlike assigning RecordID.
        /// </summary>
        void IEntityServices.ResetEntityId()
        {
            _RecordID = 0;
        }

        #endregion

        #region Private fields

        private int _RecordID;
        private byte[] _ChangeCtr;
        private int _LineNumber;
        private int _AllocationType;
        private decimal _AllocationValue;
        private int _ProfitSplitRecordId;
        private int? _CurrentEarningsAccountRecordId;
        private int? _RetainedEarningsAccountRecordId;
        private PFProfitSplit _ProfitSplit;
        private PFAccount _CurrentEarningsAccount;
        private PFAccount _RetainedEarningsAccount;
        
        /// <summary>
        /// Services are not serialized and must be restored with SetServices after deserialization.
        /// </summary>
        [NonSerialized] 
        protected ILazyLoader _LazyLoader;
        [NonSerialized]
        protected ILoadInvoker _LoadInvoker;
        [NonSerialized]
        protected IForceDetectChanges _ForceDetectChanges;
        #endregion
    }
}
