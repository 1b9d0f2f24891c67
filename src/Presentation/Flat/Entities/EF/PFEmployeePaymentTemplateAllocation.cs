/*
 * Entity mapped to the "EmployeePaymentTemplateAllocation" table: an amount, type and index tied
 * to one payment template and one banking-details record. Scalar setters follow the same pattern
 * as the template: skip unchanged values, raise PropertyChanging, store, raise PropertyChanged by
 * name, then run change detection. The EmployeePaymentTemplate setter is the other end of the
 * template's allocation collection. It moves this row between templates' collections and copies
 * the template's RealId into EmployeePaymentTemplateId, and the template's attach and detach
 * callbacks call it. The entity owns no child collections, and its services arrive through the
 * constructor or SetServices.
 */
using VALNEVIK.Huxley.API;
using VALNEVIK.Huxley.Utilities.Context;
using Microsoft.EntityFrameworkCore.Infrastructure;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data.SqlTypes;
using System.ComponentModel.DataAnnotations.Schema;

namespace VALNEVIK.Huxley.Presentation.Flat.Entities.EF {
    /// <summary>
    /// There are public properties, constructors and helper methods in this class.
    /// </summary>
    [Serializable]
    [System.ComponentModel.DataAnnotations.Schema.Table("EmployeePaymentTemplateAllocation")]
    public class PFEmployeePaymentTemplateAllocation : IEFFlatPresentationEntity {
        #region Private members
        /// <summary>
        /// Shared args for every PropertyChanging raise; the empty property name means handlers
        /// cannot tell which property is changing.
        /// </summary>
        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

        private int _RecordID;
        private byte[] _ChangeCtr;
        private int _AllocationType;
        private decimal _AllocationAmount;
        private int _AllocationIndex;
        /// <summary>
        /// Both foreign keys are non-nullable and are written directly by the navigation setters,
        /// which store 0 when the reference is cleared.
        /// </summary>
        private int _EmployeePaymentTemplateId;
        private int _BankingDetailsId;

        /// <summary>
        /// Navigation backing fields that the setters read directly, so changing a reference does
        /// not call the lazy loader.
        /// </summary>
        private PFEmployeePaymentTemplate _EmployeePaymentTemplate;
        private PFBankingDetails _BankingDetails;
        [NonSerialized]
        protected ILazyLoader _LazyLoader;
        [NonSerialized]
        protected ILoadInvoker _LoadInvoker;
        [NonSerialized]
        protected IForceDetectChanges _ForceDetectChanges;
        #endregion

        /// <summary>
        /// There are no comments for PFEmployeePaymentTemplateAllocationEF in the schema.
        /// </summary>
        public PFEmployeePaymentTemplateAllocation() {
            _EmployeePaymentTemplate = null;
            _BankingDetails = null;
        }

        /// <summary>
        /// There are no comments for PFEmployeePaymentTemplateAllocationEF in the schema.
        /// </summary>
        public PFEmployeePaymentTemplateAllocation(ILazyLoader lazyLoader, ILoadInvoker loadInvoker)
            : this() {
            // Only the loader and invoker are set here; change detection stays off until
            // SetServices provides _ForceDetectChanges.
            _LazyLoader = lazyLoader;
            _LoadInvoker = loadInvoker;
        }

        #region Public Properties
        /// <summary>
        /// There are no comments for RecordID in the schema.
        /// </summary>
        [Mapped]
        [System.ComponentModel.DataAnnotations.Key]
        [System.ComponentModel.DataAnnotations.Schema.Column("RecordID")]
        public int RecordID {
            get { return _RecordID; }
            set {
                if (_RecordID != value) {
                    SendPropertyChanging();
                    _RecordID = value;
                    SendPropertyChanged("RecordID");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }
        /// <summary>
        /// There are no comments for ChangeCtr in the schema.
        /// </summary>
        [Mapped]
        [System.ComponentModel.DataAnnotations.Timestamp]
        [System.ComponentModel.DataAnnotations.Schema.Column("ChangeCtr")]
        public byte[] ChangeCtr {
            get { return _ChangeCtr; }
            set {
                // Reference comparison on the array, so a new array with identical bytes still
                // raises events.
                if (_ChangeCtr != value) {
                    SendPropertyChanging();
                    _ChangeCtr = value;
                    SendPropertyChanged("ChangeCtr");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }
        /// <summary>
        /// There are no comments for AllocationType in the schema.
        /// </summary>
        [Mapped]
        [System.ComponentModel.DataAnnotations.Schema.Column("AllocationType")]
        public int AllocationType {
            get { return _AllocationType; }
            set {
                if (_AllocationType != value) {
                    SendPropertyChanging();
                    _AllocationType = value;
                    SendPropertyChanged("AllocationType");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }
        /// <summary>
        /// There are no comments for AllocationAmount in the schema.
        /// </summary>
        [Mapped]
        [System.ComponentModel.DataAnnotations.Schema.Column("AllocationAmount")]
        public decimal AllocationAmount {
            get { return _AllocationAmount; }
            set {
                if (_AllocationAmount != value) {
                    // The amount must fit decimal(19,6), which leaves 13 integer digits. For
                    // example, 9999999999999.999999 fits, while 10000000000000 makes the
                    // conversion throw before any event is raised or the field changes.
                    try {
                        SqlDecimal s = new SqlDecimal(value);
                        SqlDecimal.ConvertToPrecScale(s, 19, 6);
                    }
                    catch (Exception e) {
                        // The failure is wrapped in a HuxleyDataException with the out-of-range
                        // code, keeping the original exception as inner.
                        throw new HuxleyDataException(ExceptionCodes.DATEXOutOfRangeValue, e);
                    }

                    SendPropertyChanging();
                    _AllocationAmount = value;
                    SendPropertyChanged("AllocationAmount");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }
        /// <summary>
        /// There are no comments for AllocationIndex in the schema.
        /// </summary>
        [Mapped]
        [System.ComponentModel.DataAnnotations.Schema.Column("AllocationIndex")]
        public int AllocationIndex {
            get { return _AllocationIndex; }
            set {
                if (_AllocationIndex != value) {
                    SendPropertyChanging();
                    _AllocationIndex = value;
                    SendPropertyChanged("AllocationIndex");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }
        /// <summary>
        /// There are no comments for EmployeePaymentTemplateId in the schema.
        /// </summary>
        [Mapped]
        [System.ComponentModel.DataAnnotations.Schema.Column("EmployeePaymentTemplateId")]
        public int EmployeePaymentTemplateId {
            get { return _EmployeePaymentTemplateId; }
            set {
                if (_EmployeePaymentTemplateId != value) {
                    SendPropertyChanging();
                    _EmployeePaymentTemplateId = value;
                    SendPropertyChanged("EmployeePaymentTemplateId");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }
        /// <summary>
        /// There are no comments for BankingDetailsId in the schema.
        /// </summary>
        [Mapped]
        [System.ComponentModel.DataAnnotations.Schema.Column("BankingDetailsId")]
        public int BankingDetailsId {
            get { return _BankingDetailsId; }
            set {
                if (_BankingDetailsId != value) {
                    SendPropertyChanging();
                    _BankingDetailsId = value;
                    SendPropertyChanged("BankingDetailsId");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        /// <summary>
        /// Related PFEmployeePaymentTemplate
        /// </summary>
        [Mapped]
        public PFEmployeePaymentTemplate EmployeePaymentTemplate {
            get {
                // The lazy loader is asked for "EmployeePaymentTemplate" before the invoker
                // receives the current field value. With no services, the raw field is returned.
                if (_LazyLoader != null)
                    _LazyLoader.Load(this, "EmployeePaymentTemplate");
                if (_LoadInvoker != null)
                    _LoadInvoker.Invoke(_EmployeePaymentTemplate);
                return _EmployeePaymentTemplate;
            }
            set {
                PFEmployeePaymentTemplate oldValue = _EmployeePaymentTemplate;
                // The object cast forces reference comparison. When the template's attach callback
                // assigns a template that is already set here, this check ends the call.
                if ((object)oldValue != value) {
                    SendPropertyChanging();
                    if (oldValue != null) {
                        // The field is cleared before removal from the old template's collection.
                        // The template's detach callback then assigns null here, finds the field
                        // already null and returns at once.
                        _EmployeePaymentTemplate = null;
                        oldValue.EmployeePaymentTemplateAllocation.Remove(this);
                    }
                    // The field is set before Add, so the attach callback that assigns this same
                    // template back hits the equality guard.
                    _EmployeePaymentTemplate = value;
                    if (value != null) {
                        value.EmployeePaymentTemplateAllocation.Add(this);
                        // The key is copied from the template's RecordID via RealId. A template
                        // not yet given a RecordID yields 0, and this field is not updated later
                        // by this class.
                        _EmployeePaymentTemplateId = ((IEntityServices)value).RealId;
                    } else {
                        _EmployeePaymentTemplateId = 0;
                    }
                    SendPropertyChanged("EmployeePaymentTemplate");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        /// <summary>
        /// Related PFBankingDetails
        /// </summary>
        [Mapped]
        public PFBankingDetails BankingDetails {
            get {
                if (_LazyLoader != null)
                    _LazyLoader.Load(this, "BankingDetails");
                if (_LoadInvoker != null)
                    _LoadInvoker.Invoke(_BankingDetails);
                return _BankingDetails;
            }
            set {
                PFBankingDetails oldValue = _BankingDetails;
                if ((object)oldValue != value) {
                    SendPropertyChanging();
                    if (oldValue != null) {
                        _BankingDetails = null;
                        // Leaves the old banking-details record's allocation collection before the
                        // new reference is stored, mirroring the template setter's ordering.
                        oldValue.EmployeePaymentTemplateAllocation.Remove(this);
                    }
                    _BankingDetails = value;
                    if (value != null) {
                        value.EmployeePaymentTemplateAllocation.Add(this);
                        _BankingDetailsId = ((IEntityServices)value).RealId;
                    } else {
                        // Clearing BankingDetails stores 0, since the key column is non-nullable.
                        _BankingDetailsId = 0;
                    }
                    SendPropertyChanged("BankingDetails");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        /// <summary>
        /// Returns the key so related entities can read this row's RecordID through
        /// IEntityServices.
        /// </summary>
        int IEntityServices.RealId {
            get { return _RecordID; }
        }
        #endregion

        /// <summary>
        /// There are no comments for PropertyChanging in the schema.
        /// </summary>
        [field: NonSerialized]
        public event PropertyChangingEventHandler PropertyChanging;
    	/// <summary>
        /// There are no comments for PropertyChanged in the schema.
        /// </summary>
        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        protected virtual void SendPropertyChanging() {
               if ((PropertyChanging != null)) {
                   PropertyChanging(this, emptyChangingEventArgs);
               }
        }
        protected virtual void SendPropertyChanged(String propertyName) {
               if ((PropertyChanged != null)) {
                   PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
               }
        }

        /// <summary>
        /// Fills only the services that are still null. Values from the constructor or an earlier
        /// call survive, and each factory runs only for a missing service.
        /// </summary>
        void IEntityServices.SetServices(Func<ILazyLoader> lazyLoader, Func<ILoadInvoker> loadInvoker, Func<IForceDetectChanges> forceDetectChanges) {
            if (_LazyLoader == null) {
                _LazyLoader = lazyLoader();
            }
            if (_LoadInvoker == null) {
                _LoadInvoker = loadInvoker();
            }
            if (_ForceDetectChanges == null) {
                _ForceDetectChanges = forceDetectChanges();
            }
        }

        /// <summary>
        /// Drops all three services, so later getters skip loading and setters skip change
        /// detection.
        /// </summary>
        void IEntityServices.ClearServices() {
            _LazyLoader = null;
            _LoadInvoker = null;
            _ForceDetectChanges = null;
        }

        /// <summary>
        /// Does nothing when no change detector has been supplied.
        /// </summary>
        void IEntityServices.ForceDetectChanges() {
            if (_ForceDetectChanges != null) {
                _ForceDetectChanges.ForceDetectChanges();
            }
        }

        /// <summary>
        /// Resets only the key, with no events or change detection.
        /// </summary>
        void IEntityServices.ResetEntityId() {
            _RecordID = 0;
        }
    }
}
