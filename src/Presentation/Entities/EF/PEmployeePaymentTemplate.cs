/*
 * Maps one row of the EmployeePaymentTemplate table for Entity Framework Core and keeps it
 * observable. When a scalar setter gets a new value, it raises PropertyChanging, stores the value,
 * raises PropertyChanged and then asks the injected change detector to run. The Card, Category and
 * PayRun setters keep both ends of each link in step: they move this template between the related
 * objects' EmployeePaymentTemplate collections and copy the related RealId into the matching key
 * field. Each of the three child collections is a NotifyingHashSet wired to attach and detach
 * callbacks. Lazy loading, load callbacks and change detection only happen once services are
 * supplied through the constructor or SetServices.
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
	[Table("EmployeePaymentTemplate")]
	public class PEmployeePaymentTemplate : IEFPresentationEntity, IEntity, INotifyPropertyChanging, INotifyPropertyChanged, IEntityServices
    {
		#region Static Changing and Changed event handler args
        /// <summary>
        /// Every instance and every setter shares these args. Their property name is empty, so
        /// PropertyChanging listeners learn that this entity is about to change but not which
        /// property.
        /// </summary>
        private static global::System.ComponentModel.PropertyChangingEventArgs emptyChangingEventArgs = new global::System.ComponentModel.PropertyChangingEventArgs(String.Empty);
		#endregion
		
		#region Private Variables
        private int _RecordID;
        private byte[] _ChangeCtr;
        private int _PayRunId;
        private int _CardId;
        private string _Address;
        private string _Memo;
        private string _TransactionNumber;
        private bool _ChequeAlreadyPrinted;
        private int _DeliveryStatus;
        private int? _CategoryId;
        private decimal _NetAmount;
        private int _EmployeePaymentMethod;
        private bool _IsActive;
        private int? _EtpReason;
        private PCard _Card;
        private PCategory _Category;
        private PPayRun _PayRun;
        private ICollection<PEmployeePaymentTemplateAllocation> _EmployeePaymentTemplateAllocation;
        private ICollection<PEmployeePaymentTemplateLineBase> _EmployeePaymentTemplateLine;
        private ICollection<PEmployeePaymentTemplateTimeAllocation> _EmployeePaymentTemplateTimeAllocation;
        #endregion

		#region Ef Services Variables
        /// <summary>
        /// The three service fields are left out of binary serialization. A deserialized copy has
        /// no lazy loading, load callback or change detection until SetServices supplies them
        /// again.
        /// </summary>
        [NonSerialized()]
        protected ILazyLoader _LazyLoader;
        [NonSerialized()]
        protected ILoadInvoker _LoadInvoker;
        [NonSerialized()]
        protected IForceDetectChanges _ForceDetectChanges;
        #endregion

		#region Constructor
        /// <summary>
        /// Leaves the three references null. Each child collection gets a NotifyingHashSet that
        /// holds this template as owner, together with the matching attach and detach callbacks
        /// below.
        /// </summary>
        public PEmployeePaymentTemplate()
        {
            _Card = null;
            _Category = null;
            _PayRun = null;
            _EmployeePaymentTemplateAllocation = new NotifyingHashSet<PEmployeePaymentTemplateAllocation>(this, attach_EmployeePaymentTemplateAllocation, detach_EmployeePaymentTemplateAllocation);
            _EmployeePaymentTemplateLine = new NotifyingHashSet<PEmployeePaymentTemplateLineBase>(this, attach_EmployeePaymentTemplateLine, detach_EmployeePaymentTemplateLine);
            _EmployeePaymentTemplateTimeAllocation = new NotifyingHashSet<PEmployeePaymentTemplateTimeAllocation>(this, attach_EmployeePaymentTemplateTimeAllocation, detach_EmployeePaymentTemplateTimeAllocation);
        }

        /// <summary>
        /// Chains to the parameterless constructor first, so the collections exist before the
        /// loader and load invoker are stored. _ForceDetectChanges stays null here and is only
        /// filled by SetServices.
        /// </summary>
        public PEmployeePaymentTemplate(ILazyLoader lazyLoader, ILoadInvoker loadInvoker) : this()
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
                // The inequality check stops a repeated assignment of the same value from raising
                // events or forcing change detection. Every scalar setter keeps the same order:
                // PropertyChanging, store, PropertyChanged with the property name, then
                // ForceDetectChanges, which does nothing while no detector is set.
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
        /// [Timestamp] makes this the concurrency token, so Entity Framework Core compares it with
        /// the stored row when it saves an update.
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
		[Column("PayRunId")]
		public int PayRunId
		{
            get
            {
                return _PayRunId;
            }
			set 
			{
                if (_PayRunId != value)
                {
                    SendPropertyChanging();
                    _PayRunId = value;
				    SendPropertyChanged("PayRunId");
                    ((IEntityServices)this).ForceDetectChanges();
                }
			}
		}
		
        [Mapped]
		[Column("CardId")]
		public int CardId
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

        [Mapped]
		[StringLength(255)]
		[Column("Address")]
		public string Address
		{
            get
            {
                return _Address;
            }
			set 
			{
                // String != compares contents, so assigning an equal string held in a different
                // instance does not count as a change. [StringLength(255)] is metadata and this
                // setter does not check it.
                if (_Address != value)
                {
                    SendPropertyChanging();
                    _Address = value;
				    SendPropertyChanged("Address");
                    ((IEntityServices)this).ForceDetectChanges();
                }
			}
		}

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

        [Mapped]
		[StringLength(255)]
		[Column("TransactionNumber")]
		public string TransactionNumber
		{
            get
            {
                return _TransactionNumber;
            }
			set 
			{
                if (_TransactionNumber != value)
                {
                    SendPropertyChanging();
                    _TransactionNumber = value;
				    SendPropertyChanged("TransactionNumber");
                    ((IEntityServices)this).ForceDetectChanges();
                }
			}
		}

        [Mapped]
		[Column("ChequeAlreadyPrinted")]
		public bool ChequeAlreadyPrinted
		{
            get
            {
                return _ChequeAlreadyPrinted;
            }
			set 
			{
                if (_ChequeAlreadyPrinted != value)
                {
                    SendPropertyChanging();
                    _ChequeAlreadyPrinted = value;
				    SendPropertyChanged("ChequeAlreadyPrinted");
                    ((IEntityServices)this).ForceDetectChanges();
                }
			}
		}

        [Mapped]
		[Column("DeliveryStatus")]
		public int DeliveryStatus
		{
            get
            {
                return _DeliveryStatus;
            }
			set 
			{
                if (_DeliveryStatus != value)
                {
                    SendPropertyChanging();
                    _DeliveryStatus = value;
				    SendPropertyChanged("DeliveryStatus");
                    ((IEntityServices)this).ForceDetectChanges();
                }
			}
		}
		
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
                // Nullable comparison treats null and any number as different, so switching
                // between no category and category 0 raises events.
                if (_CategoryId != value)
                {
                    SendPropertyChanging();
                    _CategoryId = value;
				    SendPropertyChanged("CategoryId");
                    ((IEntityServices)this).ForceDetectChanges();
                }
			}
		}

        [Mapped]
		[Column("NetAmount")]
		public decimal NetAmount
		{
            get
            {
                return _NetAmount;
            }
			set 
			{
                if (_NetAmount != value)
                {
                    // Before anything is raised or stored, the value goes through
                    // SqlDecimal.ConvertToPrecScale with precision 19 and scale 6. The result is
                    // discarded; the call matters only for the exception it may throw. Scale 6
                    // takes 6 of the 19 digits, which leaves 13 before the point, so
                    // 12345678901234 (14 digits) fails. Any exception is wrapped in
                    // HuxleyDataException with DataTruncationOccured, and the field and listeners
                    // are left untouched.
                    try 
                    {
                        System.Data.SqlTypes.SqlDecimal.ConvertToPrecScale(new System.Data.SqlTypes.SqlDecimal((value)), 19, 6);
                    }
                    catch (Exception e) 
                    {
                        throw new HuxleyDataException(ExceptionCodes.DataTruncationOccured, e);
                    }
                    SendPropertyChanging();
                    _NetAmount = value;
				    SendPropertyChanged("NetAmount");
                    ((IEntityServices)this).ForceDetectChanges();
                }
			}
		}

        [Mapped]
		[Column("EmployeePaymentMethod")]
		public int EmployeePaymentMethod
		{
            get
            {
                return _EmployeePaymentMethod;
            }
			set 
			{
                if (_EmployeePaymentMethod != value)
                {
                    SendPropertyChanging();
                    _EmployeePaymentMethod = value;
				    SendPropertyChanged("EmployeePaymentMethod");
                    ((IEntityServices)this).ForceDetectChanges();
                }
			}
		}

        [Mapped]
		[Column("IsActive")]
		public bool IsActive
		{
            get
            {
                return _IsActive;
            }
			set 
			{
                if (_IsActive != value)
                {
                    SendPropertyChanging();
                    _IsActive = value;
				    SendPropertyChanged("IsActive");
                    ((IEntityServices)this).ForceDetectChanges();
                }
			}
        }

        [Mapped]
		[Column("EtpReason")]
		public int? EtpReason
		{
            get
            {
                return _EtpReason;
            }
			set 
			{
                if (_EtpReason != value)
                {
                    SendPropertyChanging();
                    _EtpReason = value;
				    SendPropertyChanged("EtpReason");
                    ((IEntityServices)this).ForceDetectChanges();
                }
			}
		}
		#endregion
		
		#region Relationships
		[Mapped]
		public PCard Card
		{
		    // Each read first asks the lazy loader to load the Card navigation, then passes the
		    // current field to the load invoker. Both steps are skipped while no services are set,
		    // and only what is already in _Card is returned.
		    get { _LazyLoader?.Load(this, "Card"); _LoadInvoker?.Invoke(_Card); return _Card; }
			set
			{
			    PCard oldValue = _Card;
				// Only a different object reference counts as a change, so reassigning the same
				// card does nothing.
				if(!ReferenceEquals(oldValue, value))
				{
				    SendPropertyChanging();
				
					if(!ReferenceEquals(oldValue, null))
					{
					    // _Card is cleared before the old card's collection is touched. If that
					    // Remove leads back into this setter with null, oldValue and value are
					    // then both null, and the nested call returns at once instead of repeating
					    // the unlink.
					    _Card = null;
						oldValue.EmployeePaymentTemplate.Remove(this);
					}
					
					_Card = value;
					
					if(!ReferenceEquals(value, null))
					{
						// The new card gets this template in its collection, and its RealId is
						// copied straight into _CardId without a CardId event. For example, a card
						// whose RealId is 42 sets CardId to 42, while null sets it to 0.
						value.EmployeePaymentTemplate.Add(this);
					    _CardId = ((IEntityServices)value).RealId;
					}
					else
					{
					    _CardId = 0;
					}
					
				    SendPropertyChanged("Card");
                    ((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		[Mapped]
		public PCategory Category
		{
		    get { _LazyLoader?.Load(this, "Category"); _LoadInvoker?.Invoke(_Category); return _Category; }
			set
			{
			    PCategory oldValue = _Category;
				if(!ReferenceEquals(oldValue, value))
				{
				    SendPropertyChanging();
				
					if(!ReferenceEquals(oldValue, null))
					{
					    _Category = null;
						oldValue.EmployeePaymentTemplate.Remove(this);
					}
					
					_Category = value;
					
					if(!ReferenceEquals(value, null))
					{
						value.EmployeePaymentTemplate.Add(this);
					    _CategoryId = ((IEntityServices)value).RealId;
					}
					else
					{
					    // CategoryId is nullable, so removing the category stores null where the
					    // Card and PayRun setters store 0.
					    _CategoryId = null;
					}
					
				    SendPropertyChanged("Category");
                    ((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		/// <summary>
		/// Uses the same two-way pattern as Card, updating the pay run's EmployeePaymentTemplate
		/// collection and PayRunId.
		/// </summary>
		[Mapped]
		public PPayRun PayRun
		{
		    get { _LazyLoader?.Load(this, "PayRun"); _LoadInvoker?.Invoke(_PayRun); return _PayRun; }
			set
			{
			    PPayRun oldValue = _PayRun;
				if(!ReferenceEquals(oldValue, value))
				{
				    SendPropertyChanging();
				
					if(!ReferenceEquals(oldValue, null))
					{
					    _PayRun = null;
						oldValue.EmployeePaymentTemplate.Remove(this);
					}
					
					_PayRun = value;
					
					if(!ReferenceEquals(value, null))
					{
						value.EmployeePaymentTemplate.Add(this);
					    _PayRunId = ((IEntityServices)value).RealId;
					}
					else
					{
					    _PayRunId = 0;
					}
					
				    SendPropertyChanged("PayRun");
                    ((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		[Mapped]
	    public ICollection<PEmployeePaymentTemplateAllocation> EmployeePaymentTemplateAllocation
		{
            get
            {
                // Lets the lazy loader fill the collection, then hands it to the load invoker.
                // Without services, the set created in the constructor or last assigned is
                // returned as it is.
                _LazyLoader?.Load(this, "EmployeePaymentTemplateAllocation");
                _LoadInvoker?.Invoke(_EmployeePaymentTemplateAllocation);
                return _EmployeePaymentTemplateAllocation;
            }
            set
            {
                // Replaces the whole set without PropertyChanging or PropertyChanged events. Only
                // a NotifyingHashSet receives this template through InjectEntityServices; any
                // other ICollection, or null, is stored as given.
                _EmployeePaymentTemplateAllocation = value;
                (value as NotifyingHashSet<PEmployeePaymentTemplateAllocation>)?.InjectEntityServices(this);
                ((IEntityServices)this).ForceDetectChanges();
            }
		}

		[Mapped]
	    public ICollection<PEmployeePaymentTemplateLineBase> EmployeePaymentTemplateLine
		{
            get
            {
                _LazyLoader?.Load(this, "EmployeePaymentTemplateLine");
                _LoadInvoker?.Invoke(_EmployeePaymentTemplateLine);
                return _EmployeePaymentTemplateLine;
            }
            set
            {
                _EmployeePaymentTemplateLine = value;
                (value as NotifyingHashSet<PEmployeePaymentTemplateLineBase>)?.InjectEntityServices(this);
                ((IEntityServices)this).ForceDetectChanges();
            }
		}

		[Mapped]
	    public ICollection<PEmployeePaymentTemplateTimeAllocation> EmployeePaymentTemplateTimeAllocation
		{
            get
            {
                _LazyLoader?.Load(this, "EmployeePaymentTemplateTimeAllocation");
                _LoadInvoker?.Invoke(_EmployeePaymentTemplateTimeAllocation);
                return _EmployeePaymentTemplateTimeAllocation;
            }
            set
            {
                _EmployeePaymentTemplateTimeAllocation = value;
                (value as NotifyingHashSet<PEmployeePaymentTemplateTimeAllocation>)?.InjectEntityServices(this);
                ((IEntityServices)this).ForceDetectChanges();
            }
		}
		#endregion

		#region Relationship Fixup
		/// <summary>
		/// Raises PropertyChanging on this template, then points the allocation's back reference
		/// here. The allocation's EmployeePaymentTemplate setter adds it to this set and copies
		/// this template's RealId into its EmployeePaymentTemplateId. If the allocation already
		/// points here, that setter sees the same reference and does nothing.
		/// </summary>
		private void attach_EmployeePaymentTemplateAllocation(PEmployeePaymentTemplateAllocation entity)
		{
		    SendPropertyChanging();
			entity.EmployeePaymentTemplate = this;
		}

		/// <summary>
		/// Clearing the back reference makes the allocation's setter remove it from the set of
		/// whichever template it pointed at and set its EmployeePaymentTemplateId to 0. If it
		/// pointed at none, only the PropertyChanging event here happens.
		/// </summary>
		private void detach_EmployeePaymentTemplateAllocation(PEmployeePaymentTemplateAllocation entity)
		{
		    SendPropertyChanging();
			entity.EmployeePaymentTemplate = null;
		}

		/// <summary>
		/// Template lines use the same pattern: PropertyChanging here, then the line's
		/// EmployeePaymentTemplate is set to this template, or to null on detach.
		/// </summary>
		private void attach_EmployeePaymentTemplateLine(PEmployeePaymentTemplateLineBase entity)
		{
		    SendPropertyChanging();
			entity.EmployeePaymentTemplate = this;
		}

		private void detach_EmployeePaymentTemplateLine(PEmployeePaymentTemplateLineBase entity)
		{
		    SendPropertyChanging();
			entity.EmployeePaymentTemplate = null;
		}

		private void attach_EmployeePaymentTemplateTimeAllocation(PEmployeePaymentTemplateTimeAllocation entity)
		{
		    SendPropertyChanging();
			entity.EmployeePaymentTemplate = this;
		}

		private void detach_EmployeePaymentTemplateTimeAllocation(PEmployeePaymentTemplateTimeAllocation entity)
		{
		    SendPropertyChanging();
			entity.EmployeePaymentTemplate = null;
		}

		#endregion

		#region Changed and Changing Events

        [field: NonSerialized()]
        public event global::System.ComponentModel.PropertyChangingEventHandler PropertyChanging;

        /// <summary>
        /// Sends the shared empty-name args on every call. Being virtual, a derived type can change
        /// how the notification goes out.
        /// </summary>
        protected virtual void SendPropertyChanging() 
		{ 
            PropertyChanging?.Invoke(this, emptyChangingEventArgs);
		}

        [field: NonSerialized()]
        public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Unlike the shared changing args, this creates new args on each call that carry the
        /// property name.
        /// </summary>
        protected virtual void SendPropertyChanged(String propertyName)
        {
            PropertyChanged?.Invoke(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
        }
		#endregion

		#region Entity Container Services

		/// <summary>
		/// Each factory is called only for a service that is still missing, so the services fill
		/// independently. For example, a loader passed to the constructor is kept, while the change
		/// detector is still created here.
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
        /// After all three services are dropped, getters stop loading and setters stop forcing
        /// change detection. A later SetServices call can install new ones.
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
        /// Writes the key field directly, so no events or change detection follow, and RealId reads
        /// 0 afterwards.
        /// </summary>
        void IEntityServices.ResetEntityId()
        {
            _RecordID = 0;
        }

        /// <summary>
        /// Navigation setters on related entities copy this value into their key fields, as the
        /// allocation's EmployeePaymentTemplate setter does.
        /// </summary>
        int IEntityServices.RealId => _RecordID;

        #endregion
	}
}
