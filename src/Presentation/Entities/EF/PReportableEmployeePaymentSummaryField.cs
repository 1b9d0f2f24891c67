/*
 * Represents one row of ReportableEmployeePaymentSummaryField as an Entity Framework entity with
 * change notifications, a fixed discriminator, range-checked amounts and two navigation
 * properties. Scalar setters compare with the stored value, raise PropertyChanging, store the
 * value, raise PropertyChanged and then request change detection through the injected service. The
 * EmployeePaymentSummary setter moves this row between the old and new summaries'
 * ReportableEmployeePaymentSummaryField collections and copies the summary's id. The
 * ReportablePaymentSummaryField setter updates only the reference and its id. Services come from
 * the constructor or SetServices and are dropped by ClearServices.
 */
namespace VALNEVIK.Huxley.Presentation.Entities.EF
{
    using VALNEVIK.Huxley.API;
    using VALNEVIK.Huxley.Utilities.Context;
    using Microsoft.EntityFrameworkCore;
    using Microsoft.EntityFrameworkCore.Infrastructure;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    using System.Linq;
    using System.Runtime.Serialization.Formatters.Binary;
    using System.Xml.Serialization;

    [Serializable]
    [System.ComponentModel.DataAnnotations.Schema.Table("ReportableEmployeePaymentSummaryField")]
    public class PReportableEmployeePaymentSummaryField : IEFPresentationEntity, IEntity, INotifyPropertyChanging, INotifyPropertyChanged, IEntityServices
    {
        #region Member Variables
        /// <summary>
        /// The key and the discriminator are protected, so derived types can set them directly
        /// without the setters' checks and events.
        /// </summary>
        protected int _RecordID;
        private byte[] _ChangeCtr;
        protected int _Type;
        private int _EmployeePaymentSummaryId;
        private decimal _GeneratedAmount;
        private decimal _Amount;
        private int _LineNumber;
        private int _ReportablePaymentSummaryFieldId;
        private PReportablePaymentSummaryField _ReportablePaymentSummaryField;
        private PEmployeePaymentSummary _EmployeePaymentSummary;
        #endregion
        #region Member Variables for Connecting Relations
        /// <summary>
        /// These services are excluded from binary serialization, so a deserialized instance needs
        /// SetServices before lazy loading or change detection run again.
        /// </summary>
        [NonSerialized]
        protected ILazyLoader _LazyLoader;
        [NonSerialized]
        protected ILoadInvoker _LoadInvoker;
        [NonSerialized]
        protected IForceDetectChanges _ForceDetectChanges;
        #endregion
        #region Static Member Variables
				
				
				/// <summary>
				/// Holds the candidate discriminator values. The constructor takes the entry at
				/// index 5, which is 6.
				/// </summary>
				[NonSerialized]
		public static IEnumerable<int> PReportableEmployeePaymentSummaryField_TypeIds = new List<int>() {1,2,3,4,5,6};
		/// <summary>
		/// One shared instance with an empty name is used for every PropertyChanging notification,
		/// so listeners are not told which property is changing.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
        #endregion
        #region Construtors
        public PReportableEmployeePaymentSummaryField()
        {
            _ReportablePaymentSummaryField = null;
            _EmployeePaymentSummary = null;
			
            // ElementAt(5) walks the list to its sixth entry, so every instance created through a
            // constructor starts with Type 6. Changing the list's order or length changes this
            // default or makes the call throw.
            _Type = PReportableEmployeePaymentSummaryField_TypeIds.ElementAt(5);
			
        }

        /// <summary>
        /// Chains to the parameterless constructor, so the discriminator and null navigations are
        /// set first. The change-detection service stays null here.
        /// </summary>
        public PReportableEmployeePaymentSummaryField(ILazyLoader lazyLoader, ILoadInvoker loadInvoker)
            : this()
        {
            _LazyLoader = lazyLoader;
            _LoadInvoker = loadInvoker;
        }

        #endregion
        #region Public Properties
        
        
        [Mapped]
        [Key]
        
        [Column("RecordID")]
        public int RecordID
        {
            get	{ return _RecordID;	}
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
            get	{ return _ChangeCtr;	}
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
        
        [Column("Type")]
        public int Type
        { 
            get { return _Type; } 
            set 
            { 
				// The discriminator cannot change after construction. Assigning the value already
				// held is silently accepted. Any other value throws HuxleyDataException carrying
				// the rejected value, and no events are raised.
				if (_Type != value)
				{
					throw new HuxleyDataException(ExceptionCodes.ArgumentOutOfRange, "Invalid Discriminator Value", new object[]{value});
				}
            }
        }
        
        
        
        
        
        
        
        
        
        [Mapped]
        
        [Column("EmployeePaymentSummaryId")]
        public int EmployeePaymentSummaryId
        {
            get	{ return _EmployeePaymentSummaryId;	}
            set
            {
                if (_EmployeePaymentSummaryId != value)
                {
                    SendPropertyChanging();
                    _EmployeePaymentSummaryId = value;
                    SendPropertyChanged("EmployeePaymentSummaryId");
                                        ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }        
        
        
        
        
        
        
        
        
        
        [Mapped]
        
        [Column("GeneratedAmount")]
        public decimal GeneratedAmount
        {
            get	{ return _GeneratedAmount;	}
            set
            {
                // Assigning the current amount skips both the range check and the notifications.
                if (_GeneratedAmount != value)
                {
					try
					{
						// Checks that the amount fits a SQL decimal of precision 19 and scale 6,
						// which leaves 13 digits before the point. The converted result is
						// discarded, so the stored value is exactly what the caller passed. For
						// example, 12345678901234 has 14 integer digits and fails.
						System.Data.SqlTypes.SqlDecimal.ConvertToPrecScale(new System.Data.SqlTypes.SqlDecimal(value), 19, 6);
					}
					catch (Exception ex)
					{
						// Any failure is rethrown as HuxleyDataException with the original as
						// inner exception. This happens before PropertyChanging, so a rejected
						// amount leaves the field unchanged and listeners are not notified.
						throw new HuxleyDataException(ExceptionCodes.NumberOufOfRange, ex);						
					}
					
                    SendPropertyChanging();
                    _GeneratedAmount = value;
                    SendPropertyChanged("GeneratedAmount");
                                        ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }        
        
        
        
        
        
        
        
        
        
        [Mapped]
        
        [Column("Amount")]
        public decimal Amount
        {
            get	{ return _Amount;	}
            set
            {
                if (_Amount != value)
                {
					try
					{
						// Amount uses the same precision 19, scale 6 check and the same error
						// wrapping as GeneratedAmount.
						System.Data.SqlTypes.SqlDecimal.ConvertToPrecScale(new System.Data.SqlTypes.SqlDecimal(value), 19, 6);
					}
					catch (Exception ex)
					{
						throw new HuxleyDataException(ExceptionCodes.NumberOufOfRange, ex);						
					}
					
                    SendPropertyChanging();
                    _Amount = value;
                    SendPropertyChanged("Amount");
                                        ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }        
        
        
        
        
        
        
        
        
        
        [Mapped]
        
        [Column("LineNumber")]
        public int LineNumber
        {
            get	{ return _LineNumber;	}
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
        
        
        
        
        
        
        
        
        
        [Mapped]
        
        [Column("ReportablePaymentSummaryFieldId")]
        public int ReportablePaymentSummaryFieldId
        {
            get	{ return _ReportablePaymentSummaryFieldId;	}
            set
            {
                if (_ReportablePaymentSummaryFieldId != value)
                {
                    SendPropertyChanging();
                    _ReportablePaymentSummaryFieldId = value;
                    SendPropertyChanged("ReportablePaymentSummaryFieldId");
                                        ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }        
        
        
        [Mapped]
        public PReportablePaymentSummaryField ReportablePaymentSummaryField
        {
                        get
                        {
                // When a lazy loader is attached, it loads the navigation first, and the load
                // invoker then receives the field's current value. Without services, the stored
                // reference is returned unchanged.
                _LazyLoader?.Load(this, "ReportablePaymentSummaryField");
                                _LoadInvoker?.Invoke(_ReportablePaymentSummaryField);
                                return _ReportablePaymentSummaryField;
                        }
            set
            {
                                // Only the reference and the id change here. Unlike the
                                // EmployeePaymentSummary setter, no collection on the related
                                // entity is updated.
                                if (!ReferenceEquals(_ReportablePaymentSummaryField, value))
                {
                    SendPropertyChanging();
                    _ReportablePaymentSummaryField = value;
                    // This notification is raised before the id is updated below, so handlers
                    // reacting to it still read the previous ReportablePaymentSummaryFieldId.
                    SendPropertyChanged("ReportablePaymentSummaryField");
                    if (value != null)
                    {
                        // The id is written straight to the field, which bypasses the id setter
                        // and its events, and takes the related entity's RealId at the moment of
                        // assignment.
                        _ReportablePaymentSummaryFieldId = ((IEntityServices)value).RealId;
                    }
					else
					{
						// Clearing the reference resets the foreign key to 0.
						_ReportablePaymentSummaryFieldId = default(int);
					}
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }        
        
        
        [Mapped]
        public PEmployeePaymentSummary EmployeePaymentSummary
        {
                        get
                        {
                _LazyLoader?.Load(this, "EmployeePaymentSummary");
                                _LoadInvoker?.Invoke(_EmployeePaymentSummary);
                                return _EmployeePaymentSummary;
                        }
            set
            {
                                PEmployeePaymentSummary val = _EmployeePaymentSummary;
                // The comparison is by reference, so assigning the same summary again does
                // nothing.
                if (!ReferenceEquals(val, value))
                {
                    SendPropertyChanging();
                    if (val != null)
                    {
                        // The field is cleared before this row is removed from the old summary's
                        // collection, so a re-entrant call to this setter with null finds no
                        // change and returns.
                        _EmployeePaymentSummary = null;
                        val.ReportableEmployeePaymentSummaryField.Remove(this);
                    }
                    _EmployeePaymentSummary = value;
                    if (value != null)
                    {
                        // The field already holds the new summary when this row is added to its
                        // collection, so a re-entrant assignment of the same summary stops at the
                        // reference check.
                        value.ReportableEmployeePaymentSummaryField.Add(this);
                        // The id is copied from the summary's RealId without going through the
                        // EmployeePaymentSummaryId setter or its events.
                        _EmployeePaymentSummaryId = ((IEntityServices)value).RealId;
                    }
					else
					{
						// Detaching from a summary resets the foreign key to 0.
						_EmployeePaymentSummaryId = default(int);
					}
                    SendPropertyChanged("EmployeePaymentSummary");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }        
        #endregion
        #region IEntityServices explicit Implementation
       
        /// <summary>
        /// Exposes the primary key so that related entities can copy it into their foreign key
        /// fields.
        /// </summary>
        int IEntityServices.RealId
        {
            get { return _RecordID;}
        }
        #endregion
        #region INotifyEntity Members

                [field: NonSerialized]
        public event PropertyChangingEventHandler PropertyChanging;
        
        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;
		
        /// <summary>
        /// Does nothing while no handler is subscribed. The same empty-named arguments are passed
        /// for every property.
        /// </summary>
        protected virtual void SendPropertyChanging()
        {
            if (this.PropertyChanging != null)
            {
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
        
        #endregion
        #region IContext, IContextItem explicit Members

        /// <summary>
        /// Each factory is called only when its slot is still null, so services given to the
        /// constructor are kept and a repeated call changes nothing already set.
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
        /// Once these are cleared, getters stop loading and setters stop requesting change
        /// detection, although events are still raised.
        /// </summary>
        void IEntityServices.ClearServices()
        {
            _LazyLoader = null;
            _LoadInvoker = null;
             _ForceDetectChanges = null;
        }
    
        /// <summary>
        /// Without a change-detection service this does nothing, so changes made before SetServices
        /// are reported only through the events.
        /// </summary>
        void IEntityServices.ForceDetectChanges()
        {
            if (_ForceDetectChanges != null)
            {
                _ForceDetectChanges.ForceDetectChanges();
            }
        }
		
		

        /// <summary>
        /// Sets the key to 0 without raising events or requesting change detection.
        /// </summary>
        void IEntityServices.ResetEntityId()
        {
            this._RecordID = default(int);
        }

        #endregion
    }
}
