/*
 * Maps one row of the EtpDetails table to an entity that reports its own edits. Each scalar setter
 * returns early when the value is unchanged. Otherwise it raises PropertyChanging, stores the
 * value, raises PropertyChanged with the property name, and then asks the change-detection service
 * to run. The EmployeePaymentSummary set is wired to attach and detach handlers that set or clear
 * each member's EtpDetails back-reference. The lazy-loading and change-detection services sit in
 * non-serialized fields that SetServices fills and ClearServices empties; while they are null,
 * loading and change detection are skipped without error.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Xml.Serialization;
using Microsoft.EntityFrameworkCore.Infrastructure;
using VALNEVIK.Huxley.API;
using VALNEVIK.Huxley.Utilities.Context;

namespace VALNEVIK.Huxley.Presentation.Entities.EF
{
	[Table("EtpDetails")]
	[Serializable]
	public class PEtpDetails : IEFPresentationEntity
	{
	    #region Private storage fields. 
		private int _RecordID;
		private byte[] _ChangeCtr;
		private DateTime _PaymentDate;
		private bool _IsTransitional;
		private bool _IsFromEarlyIncomeYear;
		private int _DeathBenefit;
		private string _EtpCode;
		private ICollection<PEmployeePaymentSummary> _EmployeePaymentSummary;
		#endregion

        [NonSerialized] protected ILazyLoader _LazyLoader;
        [NonSerialized] protected ILoadInvoker _LoadInvoker;
        [NonSerialized] protected IForceDetectChanges _ForceDetectChanges;
		
		#region Constructors
		
		
		// Default constructor.
		public PEtpDetails() 
		{
			// The handlers passed here are the only code in this class that sets or clears a
			// member's EtpDetails.
			_EmployeePaymentSummary = new NotifyingHashSet<PEmployeePaymentSummary>(this, attach_EmployeePaymentSummary, detach_EmployeePaymentSummary);
		}
		
		/// <summary>
		/// Chains to the default constructor so the collection exists first; the change-detection
		/// service is not supplied here and stays null until SetServices.
		/// </summary>
		public PEtpDetails(ILazyLoader lazyLoader, ILoadInvoker loadInvoker) : this()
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
			get
			{
				return _RecordID;
			}
			set
			{
				// An equal value returns at once, so reassigning the current key raises no events
				// and triggers no change detection.
				if (_RecordID != value)
				{
				    this.SendPropertyChanging();
                    _RecordID = value;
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
			get
			{
				return _ChangeCtr;
			}
			set
			{
				// This compares array references, not contents, so a new array holding the same
				// bytes still counts as a change and raises both events.
				if (_ChangeCtr != value)
				{
				    this.SendPropertyChanging();
                    _ChangeCtr = value;
                    this.SendPropertyChanged("ChangeCtr");
                    ((IEntityServices)this).ForceDetectChanges();
				}
			}
		}
		
		[Mapped]
		[Column("PaymentDate", TypeName="datetime")]
		public DateTime PaymentDate
		{
			get
			{
				return _PaymentDate;
			}
			set
			{
				if (_PaymentDate != value)
				{
				    // Only values within SQL Server's datetime range, 1753-01-01 to 9999-12-31,
				    // are accepted; default(DateTime), 0001-01-01, throws HuxleyDataException.
				    // Because the check follows the equality test, a new entity whose field
				    // already holds 0001-01-01 can be assigned that value without error.
				    if (value < (DateTime)System.Data.SqlTypes.SqlDateTime.MinValue || value > (DateTime)System.Data.SqlTypes.SqlDateTime.MaxValue) {
                           throw new HuxleyDataException(ExceptionCodes.Err_DataError_InvalidDate, "Invalid Date", value);
                    }
				    this.SendPropertyChanging();
                    _PaymentDate = value;
                    this.SendPropertyChanged("PaymentDate");
                    ((IEntityServices)this).ForceDetectChanges();
				}
			}
		}
		
		[Mapped]
		[Column("IsTransitional")]
		public bool IsTransitional
		{
			get
			{
				return _IsTransitional;
			}
			set
			{
				if (_IsTransitional != value)
				{
				    this.SendPropertyChanging();
                    _IsTransitional = value;
                    this.SendPropertyChanged("IsTransitional");
                    ((IEntityServices)this).ForceDetectChanges();
				}
			}
		}
		
		[Mapped]
		[Column("IsFromEarlyIncomeYear")]
		public bool IsFromEarlyIncomeYear
		{
			get
			{
				return _IsFromEarlyIncomeYear;
			}
			set
			{
				if (_IsFromEarlyIncomeYear != value)
				{
				    this.SendPropertyChanging();
                    _IsFromEarlyIncomeYear = value;
                    this.SendPropertyChanged("IsFromEarlyIncomeYear");
                    ((IEntityServices)this).ForceDetectChanges();
				}
			}
		}
		
		[Mapped]
		[Column("DeathBenefit")]
		public int DeathBenefit
		{
			get
			{
				return _DeathBenefit;
			}
			set
			{
				if (_DeathBenefit != value)
				{
				    this.SendPropertyChanging();
                    _DeathBenefit = value;
                    this.SendPropertyChanged("DeathBenefit");
                    ((IEntityServices)this).ForceDetectChanges();
				}
			}
		}
		
		[Mapped]
		[Column("EtpCode")]
		public string EtpCode
		{
			get
			{
				return _EtpCode;
			}
			set
			{
				if (_EtpCode != value)
				{
				    this.SendPropertyChanging();
                    _EtpCode = value;
                    this.SendPropertyChanged("EtpCode");
                    ((IEntityServices)this).ForceDetectChanges();
				}
			}
		}
		
		[Mapped]
		public ICollection<PEmployeePaymentSummary> EmployeePaymentSummary
		{
			get
			{
				// The loader fills the navigation before the invoker is handed the backing set, so
				// the invoker sees what was loaded; with neither service present the field is
				// returned as is.
				_LazyLoader?.Load(this, nameof(EmployeePaymentSummary));
                _LoadInvoker?.Invoke(_EmployeePaymentSummary);
				return _EmployeePaymentSummary;
			}
			set
			{
			    // Unlike the scalar setters there is no equality check and no PropertyChanging or
			    // PropertyChanged event; services are injected only when the new collection is a
			    // NotifyingHashSet, and any other collection is stored without them.
			    _EmployeePaymentSummary = value;
                (value as NotifyingHashSet<PEmployeePaymentSummary>)?.InjectEntityServices(this);
                ((IEntityServices) this).ForceDetectChanges();
			}
		}
		
		
		int IEntityServices.RealId { get { return _RecordID; } }
		

		#endregion

		#region INotifyPropertyChanged Members
        
        /// <summary>
        /// One shared instance with an empty property name serves every PropertyChanging call, so
        /// those listeners are not told which property is changing.
        /// </summary>
        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

	    [field: NonSerialized]
        public event PropertyChangingEventHandler PropertyChanging;
        
		[field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;
        
        protected virtual void SendPropertyChanging()
        {
            if (PropertyChanging != null) {
                PropertyChanging(this, emptyChangingEventArgs);
            }
        }
        
        protected virtual void SendPropertyChanged(String propertyName)
        {
            if (PropertyChanged != null) {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
		#endregion
		
		
		#region Attachment handlers

		private void attach_EmployeePaymentSummary(PEmployeePaymentSummary entity)
		{
		    SendPropertyChanging();
			entity.EtpDetails = this;
		}
		
		private void detach_EmployeePaymentSummary(PEmployeePaymentSummary entity)
    	{
    	    SendPropertyChanging();
    		entity.EtpDetails = null;
    	}

		#endregion

		/// <summary>
		/// Each factory is invoked only for a slot that is still null, so services given through
		/// the constructor or an earlier call are kept, not replaced.
		/// </summary>
		void IEntityServices.SetServices(Func<ILazyLoader> lazyLoader, Func<ILoadInvoker> loadInvoker, Func<IForceDetectChanges> forceDetectChanges)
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
			_ForceDetectChanges?.ForceDetectChanges();
		}

		void IEntityServices.ResetEntityId()
		{
			// Writes the field directly, bypassing the RecordID setter, so no events fire and no
			// change detection runs.
			_RecordID = default(int);
		}
	}
}
