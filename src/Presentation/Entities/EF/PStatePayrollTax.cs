/*
 * Maps one row of the StatePayrollTax table for Entity Framework and reports every change to
 * listeners and to an optional change detector. Each scalar setter does nothing when the value is
 * unchanged. Otherwise it raises PropertyChanging, stores the value, raises PropertyChanged with
 * the property name and then calls ForceDetectChanges. Decimal setters first check that the value
 * fits SQL precision 19, scale 6, and throw before any event fires if it does not. The two child
 * collections trigger lazy loading when read, and they are wired to attach/detach callbacks that
 * set or clear each child's StatePayrollTax back-reference. The loader, load invoker and change
 * detector can come from the constructor or from SetServices, and ClearServices drops them.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.SqlTypes;
using Microsoft.EntityFrameworkCore.Infrastructure;
using VALNEVIK.Huxley.API;
using VALNEVIK.Huxley.Utilities.Context;

namespace VALNEVIK.Huxley.Presentation.Entities.EF
{
    #region PStatePayrollTax
    [Serializable()]
    [Table("StatePayrollTax")]
    public class PStatePayrollTax: IEFPresentationEntity, IEntity, INotifyPropertyChanging, INotifyPropertyChanged, IEntityServices
    {
        /// <summary>
        /// A single shared instance with an empty property name is used for every PropertyChanging
        /// raise. Listeners learn that something is about to change but not which property, and no
        /// new args object is allocated per set.
        /// </summary>
        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(string.Empty);

        #region Extensibility Method Definitions
        #endregion
        /// <summary>
        /// Passes nulls, so lazy loading and load invoking stay off until SetServices fills them
        /// in.
        /// </summary>
        public PStatePayrollTax() : this(null, null) { }

        public PStatePayrollTax(ILazyLoader lazyLoader, ILoadInvoker loadInvoker)
        {
            // Each set is given this owner and the attach/detach methods below, which set or clear
            // the child's StatePayrollTax.
            _PayrollSettings = new NotifyingHashSet<PPayrollSettings>(this, attach_PayrollSettings, detach_PayrollSettings);
            _StatePayrollTaxPayrollCategory = new NotifyingHashSet<PStatePayrollTaxPayrollCategory>(this, attach_StatePayrollTaxPayrollCategory, detach_StatePayrollTaxPayrollCategory);
            _LazyLoader = lazyLoader;
            _LoadInvoker = loadInvoker;
        }

        /// <summary>
        /// None of the three service fields is carried through serialization. After deserialization
        /// they are null, so getters skip loading and setters skip forced detection until
        /// SetServices runs again.
        /// </summary>
        [NonSerialized()]
        protected ILazyLoader _LazyLoader;

        [NonSerialized()]
        protected ILoadInvoker _LoadInvoker;

        /// <summary>
        /// No constructor takes this service; only SetServices assigns it.
        /// </summary>
        [NonSerialized()]
        protected IForceDetectChanges _ForceDetectChanges;

        [Key()]
        [Column("RecordId")]
        [Mapped()]
        public int RecordId
        {
            get { return _RecordId; }
            set
            {
                // Assigning the current value raises no events and forces no detection.
                if (_RecordId != value)
                {
                    SendPropertyChanging();
                    _RecordId = value;
                    SendPropertyChanged("RecordId");
                    (this as IEntityServices).ForceDetectChanges();
                }
            }
        }

        /// <summary>
        /// This is the row-version concurrency token.
        /// </summary>
        [Timestamp()]
        [Column("ChangeCtr")]
        [Mapped()]
        public byte[] ChangeCtr
        {
            get { return _ChangeCtr; }
            set
            {
                // For byte[] this is a reference comparison, so a new array with identical bytes
                // still counts as a change and fires both events.
                if (_ChangeCtr != value)
                {
                    SendPropertyChanging();
                    _ChangeCtr = value;
                    SendPropertyChanged("ChangeCtr");
                    (this as IEntityServices).ForceDetectChanges();
                }
            }
        }

        [Column("State")]
        [Mapped()]
        public int State
        {
            get { return _State; }
            set
            {
                if (_State != value)
                {
                    SendPropertyChanging();
                    _State = value;
                    SendPropertyChanged("State");
                    (this as IEntityServices).ForceDetectChanges();
                }
            }
        }

        /// <summary>
        /// The length limit is an annotation only; the setter stores strings of any length,
        /// including null.
        /// </summary>
        [StringLength(10)]
        [Column("RegistrationNumber")]
        [Mapped()]
        public string RegistrationNumber
        {
            get { return _RegistrationNumber; }
            set
            {
                // String != compares content, so null and "" are different values here and
                // switching between them raises events.
                if (_RegistrationNumber != value)
                {
                    SendPropertyChanging();
                    _RegistrationNumber = value;
                    SendPropertyChanged("RegistrationNumber");
                    (this as IEntityServices).ForceDetectChanges();
                }
            }
        }

        [StringLength(10)]
        [Column("GroupNumber")]
        [Mapped()]
        public string GroupNumber
        {
            get { return _GroupNumber; }
            set
            {
                if (_GroupNumber != value)
                {
                    SendPropertyChanging();
                    _GroupNumber = value;
                    SendPropertyChanged("GroupNumber");
                    (this as IEntityServices).ForceDetectChanges();
                }
            }
        }

        [Column("TaxableWagesExceedAmount")]
        [Mapped()]
        public decimal TaxableWagesExceedAmount
        {
            get { return _TaxableWagesExceedAmount; }
            set
            {
                if (_TaxableWagesExceedAmount != value)
                {
                    // The check throws when the value needs more than 13 digits before the point.
                    // For example, 12345678901234m has 14 integer digits, which needs precision
                    // 20. The error is rethrown as HuxleyDataException with HxCoreValueTooLarge,
                    // leaving the field unchanged and no event raised. The converted result is
                    // discarded, so the original decimal is what gets stored.
                    try { SqlDecimal.ConvertToPrecScale(value, 19, 6); } catch (Exception e) { throw new HuxleyDataException(ExceptionCodes.HxCoreValueTooLarge, e); }
                    SendPropertyChanging();
                    _TaxableWagesExceedAmount = value;
                    SendPropertyChanged("TaxableWagesExceedAmount");
                    (this as IEntityServices).ForceDetectChanges();
                }
            }
        }

        [Column("TaxableWagesExceptionAmount")]
        [Mapped()]
        public decimal TaxableWagesExceptionAmount
        {
            get { return _TaxableWagesExceptionAmount; }
            set
            {
                if (_TaxableWagesExceptionAmount != value)
                {
                    // Same precision 19, scale 6 check as above, done before any event.
                    try { SqlDecimal.ConvertToPrecScale(value, 19, 6); } catch (Exception e) { throw new HuxleyDataException(ExceptionCodes.HxCoreValueTooLarge, e); }
                    SendPropertyChanging();
                    _TaxableWagesExceptionAmount = value;
                    SendPropertyChanged("TaxableWagesExceptionAmount");
                    (this as IEntityServices).ForceDetectChanges();
                }
            }
        }

        [Column("DeductionReducedByAmount")]
        [Mapped()]
        public decimal DeductionReducedByAmount
        {
            get { return _DeductionReducedByAmount; }
            set
            {
                if (_DeductionReducedByAmount != value)
                {
                    try { SqlDecimal.ConvertToPrecScale(value, 19, 6); } catch (Exception e) { throw new HuxleyDataException(ExceptionCodes.HxCoreValueTooLarge, e); }
                    SendPropertyChanging();
                    _DeductionReducedByAmount = value;
                    SendPropertyChanged("DeductionReducedByAmount");
                    (this as IEntityServices).ForceDetectChanges();
                }
            }
        }

        [Column("DeductionReducedForEveryAmount")]
        [Mapped()]
        public decimal DeductionReducedForEveryAmount
        {
            get { return _DeductionReducedForEveryAmount; }
            set
            {
                if (_DeductionReducedForEveryAmount != value)
                {
                    try { SqlDecimal.ConvertToPrecScale(value, 19, 6); } catch (Exception e) { throw new HuxleyDataException(ExceptionCodes.HxCoreValueTooLarge, e); }
                    SendPropertyChanging();
                    _DeductionReducedForEveryAmount = value;
                    SendPropertyChanged("DeductionReducedForEveryAmount");
                    (this as IEntityServices).ForceDetectChanges();
                }
            }
        }

        [Column("PayrollTaxRatePercentage")]
        [Mapped()]
        public decimal PayrollTaxRatePercentage
        {
            get { return _PayrollTaxRatePercentage; }
            set
            {
                if (_PayrollTaxRatePercentage != value)
                {
                    // Only precision is checked, so negative rates or rates above 100 are
                    // accepted.
                    try { SqlDecimal.ConvertToPrecScale(value, 19, 6); } catch (Exception e) { throw new HuxleyDataException(ExceptionCodes.HxCoreValueTooLarge, e); }
                    SendPropertyChanging();
                    _PayrollTaxRatePercentage = value;
                    SendPropertyChanged("PayrollTaxRatePercentage");
                    (this as IEntityServices).ForceDetectChanges();
                }
            }
        }

        [Column("FringeBenefits")]
        [Mapped()]
        public decimal FringeBenefits
        {
            get { return _FringeBenefits; }
            set
            {
                if (_FringeBenefits != value)
                {
                    try { SqlDecimal.ConvertToPrecScale(value, 19, 6); } catch (Exception e) { throw new HuxleyDataException(ExceptionCodes.HxCoreValueTooLarge, e); }
                    SendPropertyChanging();
                    _FringeBenefits = value;
                    SendPropertyChanged("FringeBenefits");
                    (this as IEntityServices).ForceDetectChanges();
                }
            }
        }

        [Column("ContractorsPayments")]
        [Mapped()]
        public decimal ContractorsPayments
        {
            get { return _ContractorsPayments; }
            set
            {
                if (_ContractorsPayments != value)
                {
                    try { SqlDecimal.ConvertToPrecScale(value, 19, 6); } catch (Exception e) { throw new HuxleyDataException(ExceptionCodes.HxCoreValueTooLarge, e); }
                    SendPropertyChanging();
                    _ContractorsPayments = value;
                    SendPropertyChanged("ContractorsPayments");
                    (this as IEntityServices).ForceDetectChanges();
                }
            }
        }

        [Column("OtherFees")]
        [Mapped()]
        public decimal OtherFees
        {
            get { return _OtherFees; }
            set
            {
                if (_OtherFees != value)
                {
                    // Same check as the other decimal columns; a failure leaves OtherFees as it
                    // was.
                    try { SqlDecimal.ConvertToPrecScale(value, 19, 6); } catch (Exception e) { throw new HuxleyDataException(ExceptionCodes.HxCoreValueTooLarge, e); }
                    SendPropertyChanging();
                    _OtherFees = value;
                    SendPropertyChanged("OtherFees");
                    (this as IEntityServices).ForceDetectChanges();
                }
            }
        }

        [Mapped()]
        public ICollection<PPayrollSettings> PayrollSettings
        {
            get
            {
                // Both hooks run on every read and are skipped when null. A detached or
                // deserialized entity therefore just returns whatever is already in the field.
                _LazyLoader?.Load(this, "PayrollSettings");
                _LoadInvoker?.Invoke(_PayrollSettings);
                return _PayrollSettings;
            }
            set
            {
                // Replaces the whole collection without raising PropertyChanging or
                // PropertyChanged. Only a NotifyingHashSet receives this entity's services; any
                // other ICollection is stored as is.
                _PayrollSettings = value;
                (value as NotifyingHashSet<PPayrollSettings>)?.InjectEntityServices(this);
                (this as IEntityServices)?.ForceDetectChanges();
            }
        }

        [Mapped()]
        public ICollection<PStatePayrollTaxPayrollCategory> StatePayrollTaxPayrollCategory
        {
            get
            {
                // Same load sequence as PayrollSettings: the lazy loader first, then the invoker
                // on the current set.
                _LazyLoader?.Load(this, "StatePayrollTaxPayrollCategory");
                _LoadInvoker?.Invoke(_StatePayrollTaxPayrollCategory);
                return _StatePayrollTaxPayrollCategory;
            }
            set
            {
                _StatePayrollTaxPayrollCategory = value;
                (value as NotifyingHashSet<PStatePayrollTaxPayrollCategory>)?.InjectEntityServices(this);
                (this as IEntityServices)?.ForceDetectChanges();
            }
        }

        /// <summary>
        /// Reads the backing field directly. A child's StatePayrollTax setter copies this value
        /// into its StatePayrollTaxId.
        /// </summary>
        int IEntityServices.RealId { get { return _RecordId; } }

        private int _RecordId;
        private byte[] _ChangeCtr;
        private int _State;
        private string _RegistrationNumber;
        private string _GroupNumber;
        private decimal _TaxableWagesExceedAmount;
        private decimal _TaxableWagesExceptionAmount;
        private decimal _DeductionReducedByAmount;
        private decimal _DeductionReducedForEveryAmount;
        private decimal _PayrollTaxRatePercentage;
        private decimal _FringeBenefits;
        private decimal _ContractorsPayments;
        private decimal _OtherFees;

        private ICollection<PPayrollSettings> _PayrollSettings;
        private ICollection<PStatePayrollTaxPayrollCategory> _StatePayrollTaxPayrollCategory;

        [field: NonSerialized()]
        public event PropertyChangingEventHandler PropertyChanging;

        [field: NonSerialized()]
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Virtual so a derived type can change how notification is raised; without subscribers it
        /// does nothing.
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
                // A new args object is created per call because it carries the property name,
                // unlike the shared changing args.
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        /// <summary>
        /// Raises PropertyChanging on the owner before pointing the child back at it.
        /// </summary>
        private void attach_PayrollSettings(PPayrollSettings entity)
        {
            SendPropertyChanging();
            // For a PStatePayrollTaxPayrollCategory child, re-entry stops here. Its
            // StatePayrollTax setter stores the new owner before calling Add on this set, so a
            // nested assignment finds the reference already equal and returns.
            entity.StatePayrollTax = this;
        }

        private void detach_PayrollSettings(PPayrollSettings entity)
        {
            this.SendPropertyChanging();
            // Setting null on the child runs its setter, which assigns 0 to its foreign key field.
            entity.StatePayrollTax = null;
        }

        private void attach_StatePayrollTaxPayrollCategory(PStatePayrollTaxPayrollCategory entity)
        {
            SendPropertyChanging();
            entity.StatePayrollTax = this;
        }

        private void detach_StatePayrollTaxPayrollCategory(PStatePayrollTaxPayrollCategory entity)
        {
            this.SendPropertyChanging();
            // The child's setter clears its field before calling Remove on this set, so a nested
            // detach sees null equal to null and stops.
            entity.StatePayrollTax = null;
        }

        /// <summary>
        /// Only empty slots are filled, and each factory is called only for a null slot. A loader
        /// passed to the constructor is kept. To swap services, call ClearServices first.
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
        /// After this, collection getters stop loading and every setter's ForceDetectChanges call
        /// becomes a no-op.
        /// </summary>
        void IEntityServices.ClearServices()
        {
            _LazyLoader = null;
            _LoadInvoker = null;
            _ForceDetectChanges = null;
        }

        /// <summary>
        /// Without a detector this does nothing, so setters still work on entities that are not
        /// attached.
        /// </summary>
        void IEntityServices.ForceDetectChanges()
        {
            if (_ForceDetectChanges != null)
            {
                _ForceDetectChanges.ForceDetectChanges();
            }
        }

        /// <summary>
        /// Writes the int default 0 straight to the field, without change events or forced
        /// detection.
        /// </summary>
        void IEntityServices.ResetEntityId()
        {
            _RecordId = 0;
        }
    }
    #endregion
}
