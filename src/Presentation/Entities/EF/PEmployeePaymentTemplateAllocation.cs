/*
 * Maps one row of EmployeePaymentTemplateAllocation for Entity Framework Core, tying a payment
 * template to a banking-details record with an amount, a type and an index. Scalar setters follow
 * the same raise, store, raise, detect sequence as the template, and AllocationAmount is
 * range-checked before it is stored. The BankingDetails and EmployeePaymentTemplate setters keep
 * both ends of their links in step and copy the related RealId into the key fields. The template's
 * attach and detach callbacks also go through the EmployeePaymentTemplate setter. Lazy loading and
 * change detection need the services supplied through the constructor or SetServices.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.ComponentModel;
using System.Data.SqlTypes;
using System.Runtime.CompilerServices;
using Microsoft.EntityFrameworkCore.ChangeTracking;
using Microsoft.EntityFrameworkCore.Infrastructure;
using VALNEVIK.Huxley.API;
using VALNEVIK.Huxley.Utilities.Context;

namespace VALNEVIK.Huxley.Presentation.Entities.EF
{
    [global::System.Serializable()]
	[Table("EmployeePaymentTemplateAllocation")]
	public class PEmployeePaymentTemplateAllocation : IEFPresentationEntity, IEntity, INotifyPropertyChanging, INotifyPropertyChanged, IEntityServices
    {
		#region Static Changing and Changed event handler args
        /// <summary>
        /// These args are shared by every instance. Their empty property name tells
        /// PropertyChanging listeners that the allocation is about to change, but not which
        /// property.
        /// </summary>
        private static global::System.ComponentModel.PropertyChangingEventArgs emptyChangingEventArgs = new global::System.ComponentModel.PropertyChangingEventArgs(String.Empty);
		#endregion
		
		#region Private Variables
        private int _RecordID;
        private byte[] _ChangeCtr;
        private int _EmployeePaymentTemplateId;
        private int _AllocationType;
        private decimal _AllocationAmount;
        private int _BankingDetailsId;
        private int _AllocationIndex;
        private PBankingDetails _BankingDetails;
        private PEmployeePaymentTemplate _EmployeePaymentTemplate;
        #endregion

		#region Ef Services Variables
        /// <summary>
        /// Because the service fields are not serialized, a deserialized allocation needs
        /// SetServices before it can lazy load or force change detection.
        /// </summary>
        [NonSerialized()]
        protected ILazyLoader _LazyLoader;
        [NonSerialized()]
        protected ILoadInvoker _LoadInvoker;
        [NonSerialized()]
        protected IForceDetectChanges _ForceDetectChanges;
        #endregion

		#region Constructor
        public PEmployeePaymentTemplateAllocation()
        {
            _BankingDetails = null;
            _EmployeePaymentTemplate = null;
        }

        /// <summary>
        /// Chains to the parameterless constructor, then stores the loader and invoker. The change
        /// detector stays null until SetServices runs.
        /// </summary>
        public PEmployeePaymentTemplateAllocation(ILazyLoader lazyLoader, ILoadInvoker loadInvoker) : this()
        {
            _LazyLoader = lazyLoader;
            _LoadInvoker = loadInvoker;
        }

        #endregion
		
		#region Properties
        [Mapped]
		[Key()]
		[Column("RecordID")]
		public int RecordID
		{
            get
            {
                return _RecordID;
            }
			set 
			{
                // Equal values are ignored. Otherwise the order is PropertyChanging, store,
                // PropertyChanged, ForceDetectChanges, and the last step does nothing without a
                // detector.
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
        /// [Timestamp] marks the concurrency token that Entity Framework Core checks against the
        /// stored row on update.
        /// </summary>
        [Mapped]
		[Timestamp()]
		[Column("ChangeCtr")]
		public byte[] ChangeCtr
		{
            get
            {
                return _ChangeCtr;
            }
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
		[Column("EmployeePaymentTemplateId")]
		public int EmployeePaymentTemplateId
		{
            get
            {
                return _EmployeePaymentTemplateId;
            }
			set 
			{
                if (_EmployeePaymentTemplateId != value)
                {
                    SendPropertyChanging();
                    _EmployeePaymentTemplateId = value;
				    SendPropertyChanged("EmployeePaymentTemplateId");
                    ((IEntityServices)this).ForceDetectChanges();
                }
			}
		}

        [Mapped]
		[Column("AllocationType")]
		public int AllocationType
		{
            get
            {
                return _AllocationType;
            }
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
            get
            {
                return _AllocationAmount;
            }
			set 
			{
                if (_AllocationAmount != value)
                {
                    // ConvertToPrecScale with precision 19 and scale 6 is called only to throw for
                    // values that do not fit. It leaves 13 digits before the point, so
                    // 9999999999999.999999 passes and 12345678901234 fails. The failure becomes
                    // HuxleyDataException with DataTruncationOccured before any event or store.
                    try 
                    {
                        System.Data.SqlTypes.SqlDecimal.ConvertToPrecScale(new System.Data.SqlTypes.SqlDecimal((value)), 19, 6);
                    }
                    catch (Exception e) 
                    {
                        throw new HuxleyDataException(ExceptionCodes.DataTruncationOccured, e);
                    }
                    SendPropertyChanging();
                    _AllocationAmount = value;
				    SendPropertyChanged("AllocationAmount");
                    ((IEntityServices)this).ForceDetectChanges();
                }
			}
		}

        [Mapped]
		[Column("BankingDetailsId")]
		public int BankingDetailsId
		{
            get
            {
                return _BankingDetailsId;
            }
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
		[Column("AllocationIndex")]
		public int AllocationIndex
		{
            get
            {
                return _AllocationIndex;
            }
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
		#endregion
		
		#region Relationships
		[Mapped]
		public PBankingDetails BankingDetails
		{
		    // Each read asks the lazy loader for BankingDetails and passes the field to the load
		    // invoker. Without services, the current field is returned unchanged.
		    get { _LazyLoader?.Load(this, "BankingDetails"); _LoadInvoker?.Invoke(_BankingDetails); return _BankingDetails; }
			set
			{
			    PBankingDetails oldValue = _BankingDetails;
				if(!ReferenceEquals(oldValue, value))
				{
				    SendPropertyChanging();
				
					if(!ReferenceEquals(oldValue, null))
					{
					    // The field is cleared before the old banking details' collection is
					    // touched. If the Remove re-enters this setter with null, both references
					    // are null and the nested call returns at once.
					    _BankingDetails = null;
						oldValue.EmployeePaymentTemplateAllocation.Remove(this);
					}
					
					_BankingDetails = value;
					
					if(!ReferenceEquals(value, null))
					{
						// Adds this allocation to the new banking details' collection and copies
						// its RealId into _BankingDetailsId without a BankingDetailsId event. Null
						// sets the id to 0.
						value.EmployeePaymentTemplateAllocation.Add(this);
					    _BankingDetailsId = ((IEntityServices)value).RealId;
					}
					else
					{
					    _BankingDetailsId = 0;
					}
					
				    SendPropertyChanged("BankingDetails");
                    ((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		[Mapped]
		public PEmployeePaymentTemplate EmployeePaymentTemplate
		{
		    get { _LazyLoader?.Load(this, "EmployeePaymentTemplate"); _LoadInvoker?.Invoke(_EmployeePaymentTemplate); return _EmployeePaymentTemplate; }
			set
			{
			    PEmployeePaymentTemplate oldValue = _EmployeePaymentTemplate;
				// Moving an allocation from template A to template B removes it from A's set,
				// stores B, adds it to B's set and copies B's RealId into
				// EmployeePaymentTemplateId. Assigning the template it already has does nothing,
				// which ends the chain when the template's attach callback sets it again.
				if(!ReferenceEquals(oldValue, value))
				{
				    SendPropertyChanging();
				
					if(!ReferenceEquals(oldValue, null))
					{
					    // Cleared first, so if the Remove on the old template re-enters with null,
					    // the reference check stops the nested call.
					    _EmployeePaymentTemplate = null;
						oldValue.EmployeePaymentTemplateAllocation.Remove(this);
					}
					
					_EmployeePaymentTemplate = value;
					
					if(!ReferenceEquals(value, null))
					{
						value.EmployeePaymentTemplateAllocation.Add(this);
					    _EmployeePaymentTemplateId = ((IEntityServices)value).RealId;
					}
					else
					{
					    _EmployeePaymentTemplateId = 0;
					}
					
				    SendPropertyChanged("EmployeePaymentTemplate");
                    ((IEntityServices)this).ForceDetectChanges();
				}
			}
		}
		#endregion

		#region Changed and Changing Events

        [field: NonSerialized()]
        public event global::System.ComponentModel.PropertyChangingEventHandler PropertyChanging;

        protected virtual void SendPropertyChanging() 
		{ 
            PropertyChanging?.Invoke(this, emptyChangingEventArgs);
		}

        [field: NonSerialized()]
        public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        protected virtual void SendPropertyChanged(String propertyName)
        {
            PropertyChanged?.Invoke(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
        }
		#endregion

		#region Entity Container Services

		/// <summary>
		/// Only missing services are created from their factories, so services handed to the
		/// constructor are kept.
		/// </summary>
		void IEntityServices.SetServices(Func<ILazyLoader> lazyLoader, Func<ILoadInvoker> loadInvoker, Func<IForceDetectChanges> forceDetectChanges)
        {
            // If lazy loader is not null, this entity has already been injected with an entity container.
            // Services can only be set once.

            if (_LazyLoader == null)
                _LazyLoader = lazyLoader();

            if (_LoadInvoker == null)
                _LoadInvoker = loadInvoker();

            if (_ForceDetectChanges == null)
                _ForceDetectChanges = forceDetectChanges();
        }

        /// <summary>
        /// Drops all services, so getters stop loading and setters stop forcing change detection
        /// until SetServices runs again.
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
        /// Sets the key to 0 directly, with no events or change detection.
        /// </summary>
        void IEntityServices.ResetEntityId()
        {
            _RecordID = 0;
        }

        /// <summary>
        /// The template's navigation setters and other related entities read this as the id to
        /// store in their key fields.
        /// </summary>
        int IEntityServices.RealId => _RecordID;

        #endregion
	}
}
