/*
 * Maps one row of the EmployeePayAllocation table as a self-notifying Entity Framework entity
 * holding an allocation type, amount and index plus two integer key columns. The Card and
 * BankingDetails references each keep the related entity's EmployeePayAllocation collection and
 * one key column in step when assigned. Every mapped setter raises PropertyChanging, stores,
 * raises PropertyChanged and forces change detection through an injected service. AllocationAmount
 * first rejects values that do not fit the column's precision. Reference getters run the lazy
 * loader and load invoker first, which do nothing until services are supplied.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.SqlTypes;
using Microsoft.EntityFrameworkCore.Infrastructure;
using VALNEVIK.Huxley.Utilities.Context;

namespace VALNEVIK.Huxley.Presentation.Flat.Entities.EF
{
    /// <summary>
    /// The events carry field-level NonSerialized attributes, so subscribers are not carried into a
    /// serialized copy.
    /// </summary>
    [Serializable]
    [Table("EmployeePayAllocation")]
    public class PFEmployeePayAllocation: IEFFlatPresentationEntity, IEntity, INotifyPropertyChanging, INotifyPropertyChanged, IEntityServices
    {
        private int _RecordID;
        private byte[] _ChangeCtr;
        private int _AllocationType;
        private decimal _AllocationAmount;
        private int _AllocationIndex;
        /// <summary>
        /// Both integer keys default to 0 rather than null, and clearing either reference also
        /// returns its key to 0.
        /// </summary>
        private int _EmployeeId;
        private int _BankingDetailsId;
        private PFCard _Card;
        private PFBankingDetails _BankingDetails;
      
        [NonSerialized] protected ILazyLoader _LazyLoader;
        [NonSerialized] protected ILoadInvoker _LoadInvoker;
        /// <summary>
        /// Set only through SetServices; the two-argument constructor leaves it null, so forced
        /// detection stays off until then.
        /// </summary>
        [NonSerialized] protected IForceDetectChanges _ForceDetectChanges;

        public PFEmployeePayAllocation() 
        {
            _Card = null;
            _BankingDetails = null;
        }

        public PFEmployeePayAllocation(ILazyLoader lazyLoader, ILoadInvoker loadInvoker) : this()
        {
            _LazyLoader = lazyLoader;
            _LoadInvoker = loadInvoker;
        }


        [Mapped]
        [Key]
        [Column("RecordID")]
        public int RecordID
        {
            get {  return _RecordID; }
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

        [Mapped]
        [Timestamp]
        [Column("ChangeCtr")]
        public byte[] ChangeCtr
        {
            get {  return _ChangeCtr; }
            set
            {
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
        [Column("AllocationType")]
        public int AllocationType
        {
            get {  return _AllocationType; }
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
        
        [Mapped]
        [Column("AllocationAmount")]
        public decimal AllocationAmount
        {
            get { return _AllocationAmount; }
            set
            {
                // Validation runs only for a changed value and before any event, so a rejected
                // amount leaves the field and listeners untouched.
                if (_AllocationAmount != value)
                {
                    try
                    {
                        // Precision 19 with scale 6 leaves room for 13 digits before the decimal
                        // point: 1234567890123.5 passes, while 12345678901234 needs precision 20
                        // and throws. The converted result is discarded, so the stored value is
                        // the decimal as given.
                        SqlDecimal.ConvertToPrecScale(new SqlDecimal(value), 19, 6);
                    }
                    catch (Exception ex)
                    {
                        // Any conversion failure is rethrown with the InvalidOverflow code and the
                        // original exception attached.
                        throw new VALNEVIK.Huxley.API.HuxleyDataException(VALNEVIK.Huxley.API.ExceptionCodes.InvalidOverflow, ex);
                    }
                    SendPropertyChanging();
                    _AllocationAmount = value;
                    SendPropertyChanged("AllocationAmount");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        [Mapped]
        [Column("AllocationIndex")]
        public int AllocationIndex
        {
            get {  return _AllocationIndex; }
            set
            {
                if (_AllocationIndex != value)
                {
                    SendPropertyChanging();
                    _AllocationIndex = value;
                    SendPropertyChanged("AllocationIndex");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        [Mapped]
        [Column("EmployeeId")]
        public int EmployeeId
        {
            get {  return _EmployeeId; }
            set
            {
                if (_EmployeeId != value)
                {
                    SendPropertyChanging();
                    _EmployeeId = value;
                    SendPropertyChanged("EmployeeId");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        [Mapped]
        [Column("BankingDetailsId")]
        public int BankingDetailsId
        {
            get {  return _BankingDetailsId; }
            set
            {
                if (_BankingDetailsId != value)
                {
                    SendPropertyChanging();
                    _BankingDetailsId = value;
                    SendPropertyChanged("BankingDetailsId");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        [Mapped]
        public PFCard Card
        {
            get 
            {
                // Same loading order as elsewhere: lazy load by navigation name, then invoke on
                // the field, which may still be null.
                if (_LazyLoader != null)
                    _LazyLoader.Load(this, "Card");
                if (_LoadInvoker != null)
                {
                    _LoadInvoker.Invoke(_Card);
                    return _Card;
                }
                return _Card;
            }
            set
            {
                if (!ReferenceEquals(_Card, value))
                {
                    var previousValue = _Card;
                    SendPropertyChanging();
                    if (previousValue != null)
                    {
                        // Clearing the field before removal means a callback that sets Card to
                        // null meets an unchanged value and returns.
                        _Card = null;
                        previousValue.EmployeePayAllocation.Remove(this);
                    }
                    _Card = value;
                    if(value != null)
                    {
                        value.EmployeePayAllocation.Add(this);
                        // The card's RealId becomes EmployeeId: a card with RecordID 7 sets it to
                        // 7, and clearing the card sets it to 0. The EmployeeId setter is
                        // bypassed, so no event names EmployeeId.
                        _EmployeeId = ((IEntityServices)value).RealId;
                    }
                    else
                    {   
                        _EmployeeId = default(int);
                    }
                    SendPropertyChanged("Card");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        [Mapped]
        public PFBankingDetails BankingDetails
        {
            get 
            {
                if (_LazyLoader != null)
                    _LazyLoader.Load(this, "BankingDetails");
                if (_LoadInvoker != null)
                {
                    _LoadInvoker.Invoke(_BankingDetails);
                    return _BankingDetails;
                }
                return _BankingDetails;
            }
            set
            {
                if (!ReferenceEquals(_BankingDetails, value))
                {
                    var previousValue = _BankingDetails;
                    SendPropertyChanging();
                    if (previousValue != null)
                    {
                        _BankingDetails = null;
                        previousValue.EmployeePayAllocation.Remove(this);
                    }
                    _BankingDetails = value;
                    if(value != null)
                    {
                        value.EmployeePayAllocation.Add(this);
                        // Same pattern writes BankingDetailsId: assigning details with RecordID 12
                        // sets it to 12.
                        _BankingDetailsId = ((IEntityServices)value).RealId;
                    }
                    else
                    {   
                        _BankingDetailsId = default(int);
                    }
                    SendPropertyChanged("BankingDetails");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        int IEntityServices.RealId
        {
            get {  return _RecordID; }
        }
        
        [field: NonSerializedAttribute]
        public event PropertyChangingEventHandler PropertyChanging;
        [field: NonSerializedAttribute]
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Uses the static empty-name argument shared by all instances.
        /// </summary>
        protected virtual void SendPropertyChanging()
        {
            if(PropertyChanging != null)
                PropertyChanging(this, emptyChangingEventArgs);
        }

        protected virtual void SendPropertyChanged(String propertyName)
        {
            if (PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }



        #region Entity Services

        /// <summary>
        /// Fills only services still null, so repeated calls keep the first ones supplied.
        /// </summary>
        void IEntityServices.SetServices(
            Func<ILazyLoader> lazyLoader,
            Func<ILoadInvoker> loadInvoker,
            Func<IForceDetectChanges> forceDetectChanges)
        {
            if (_LazyLoader == null)
                _LazyLoader = lazyLoader();

            if (_LoadInvoker == null)
                _LoadInvoker = loadInvoker();

            if (_ForceDetectChanges == null)
                _ForceDetectChanges = forceDetectChanges();
        }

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
        /// Zeroes the key without events or forced change detection.
        /// </summary>
        void IEntityServices.ResetEntityId()
        {
            _RecordID = default(int);
        }
        #endregion

        private static readonly PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(string.Empty);

    }
}
