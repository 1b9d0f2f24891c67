/*
 * Defines the standalone entity mapped to the PaymentDetails table. It holds payment data such as
 * bank, account, cheque and card fields, an optional payment method reference, and five
 * collections of entities that point back at it. Unlike the two event classes, it implements the
 * change-notification and entity-service plumbing itself: each setter raises PropertyChanging,
 * stores the value, raises PropertyChanged and then forces change detection. Loaders and the
 * change detector come from the second constructor or later through SetServices. After
 * ClearServices removes them, getters stop loading and ForceDetectChanges does nothing.
 */
namespace VALNEVIK.Huxley.Presentation.Entities.EF {
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    using Microsoft.EntityFrameworkCore.Infrastructure;
    using VALNEVIK.Huxley.Utilities.Context;


    [Serializable]
    [Table ("PaymentDetails")]
    public class PPaymentDetails: IEFPresentationEntity, IEntity, INotifyPropertyChanging, INotifyPropertyChanged, IEntityServices
    {
        
        /// <summary>
        /// Creates every collection as a NotifyingHashSet with this entity and a matching pair of
        /// callbacks, so none of the five collection getters returns null on a new object;
        /// PaymentMethod starts unset.
        /// </summary>
        public PPaymentDetails () {
            _PaymentMethod = null;
            _BusinessEvent = new NotifyingHashSet<PCashReceiptEvent> ( this, attach_BusinessEvent, detach_BusinessEvent );
            _ReceivePaymentEvent = new NotifyingHashSet<PReceivePaymentEvent> ( this, attach_ReceivePaymentEvent, detach_ReceivePaymentEvent );
            _ReceiveRefundEvent = new NotifyingHashSet<PReceiveRefundEvent> ( this, attach_ReceiveRefundEvent, detach_ReceiveRefundEvent );
            _BusinessEventTemplate = new NotifyingHashSet<PCashReceiptEventTemplate> ( this, attach_BusinessEventTemplate, detach_BusinessEventTemplate );
            _Card = new NotifyingHashSet<PCard> ( this, attach_Card, detach_Card );
        }
        
        /// <summary>
        /// Sets only the loader and invoker; _ForceDetectChanges stays null until SetServices
        /// supplies it, so setters on this instance trigger no change detection before then.
        /// </summary>
        public PPaymentDetails(ILazyLoader lazyLoader, ILoadInvoker loadInvoker):this() {
            _LazyLoader = lazyLoader;	
            _LoadInvoker = loadInvoker;	
        }
        
        private int _RecordID;
        private byte[] _ChangeCtr;
        private int _PaymentMethodId;
        private string _Notes;
        private string _CardName;
        private string _BankNumber;
        private string _AccountNumber;
        private string _AccountName;
        private string _ChequeNumber;
        private string _AuthorisationCode;
        private string _CardNumber;

        private PPaymentMethod _PaymentMethod;
        private ICollection<PCashReceiptEvent> _BusinessEvent;
        private ICollection<PReceivePaymentEvent> _ReceivePaymentEvent;
        private ICollection<PReceiveRefundEvent> _ReceiveRefundEvent;
        private ICollection<PCashReceiptEventTemplate> _BusinessEventTemplate;
        private ICollection<PCard> _Card;

        /// <summary>
        /// Marked NonSerialized so a serialized copy carries no services; after deserialization
        /// these are null until SetServices runs.
        /// </summary>
        [NonSerialized ]
        protected ILazyLoader _LazyLoader;
        [NonSerialized ]
        protected ILoadInvoker _LoadInvoker;
        [NonSerialized ]
        protected IForceDetectChanges _ForceDetectChanges;

        /// <summary>
        /// Primary key; RealId returns this value, and ResetEntityId sets it back to 0 without
        /// notifications.
        /// </summary>
        [Mapped ]
        [Key]
        [Column("RecordID")]
        public int RecordID
        {
            get { return _RecordID; }
            set { 
            
            if (_RecordID!=value)
            {
                SendPropertyChanging();
                _RecordID = value;

                SendPropertyChanged("RecordID");
                ((IEntityServices)this).ForceDetectChanges();
            }
            
            }
        }

        /// <summary>
        /// Concurrency token. Arrays compare by reference, so assigning a new array with identical
        /// bytes still counts as a change and raises both events.
        /// </summary>
        [Mapped ]
        [Timestamp]
        [Column("ChangeCtr")]
        public byte[] ChangeCtr
        {
            get { return _ChangeCtr; }
            set { 
            
            if (_ChangeCtr!=value)
            {
                SendPropertyChanging();
                _ChangeCtr = value;

                SendPropertyChanged("ChangeCtr");
                ((IEntityServices)this).ForceDetectChanges();
            }
            
            }
        }

        [Mapped ]
        [Column("PaymentMethodId")]
        public int PaymentMethodId
        {
            get { return _PaymentMethodId; }
            set { 
            
            if (_PaymentMethodId!=value)
            {
                SendPropertyChanging();
                _PaymentMethodId = value;

                SendPropertyChanged("PaymentMethodId");
                ((IEntityServices)this).ForceDetectChanges();
            }
            
            }
        }

        /// <summary>
        /// The StringLength values on the text properties are mapping metadata only; the setters
        /// themselves accept strings of any length.
        /// </summary>
        [Mapped ]
        [StringLength(4000)]
        [Column("Notes")]
        public string Notes
        {
            get { return _Notes; }
            set { 
            
            if (_Notes!=value)
            {
                SendPropertyChanging();
                _Notes = value;

                SendPropertyChanged("Notes");
                ((IEntityServices)this).ForceDetectChanges();
            }
            
            }
        }

        [Mapped ]
        [StringLength(255)]
        [Column("CardName")]
        public string CardName
        {
            get { return _CardName; }
            set { 
            
            // Strings compare by value, so assigning an equal string is ignored.
            if (_CardName!=value)
            {
                SendPropertyChanging();
                _CardName = value;

                SendPropertyChanged("CardName");
                ((IEntityServices)this).ForceDetectChanges();
            }
            
            }
        }

        [Mapped ]
        [StringLength(255)]
        [Column("BankNumber")]
        public string BankNumber
        {
            get { return _BankNumber; }
            set { 
            
            if (_BankNumber!=value)
            {
                SendPropertyChanging();
                _BankNumber = value;

                SendPropertyChanged("BankNumber");
                ((IEntityServices)this).ForceDetectChanges();
            }
            
            }
        }

        [Mapped ]
        [StringLength(255)]
        [Column("AccountNumber")]
        public string AccountNumber
        {
            get { return _AccountNumber; }
            set { 
            
            if (_AccountNumber!=value)
            {
                SendPropertyChanging();
                _AccountNumber = value;

                SendPropertyChanged("AccountNumber");
                ((IEntityServices)this).ForceDetectChanges();
            }
            
            }
        }

        [Mapped ]
        [StringLength(255)]
        [Column("AccountName")]
        public string AccountName
        {
            get { return _AccountName; }
            set { 
            
            if (_AccountName!=value)
            {
                SendPropertyChanging();
                _AccountName = value;

                SendPropertyChanged("AccountName");
                ((IEntityServices)this).ForceDetectChanges();
            }
            
            }
        }

        [Mapped ]
        [StringLength(50)]
        [Column("ChequeNumber")]
        public string ChequeNumber
        {
            get { return _ChequeNumber; }
            set { 
            
            if (_ChequeNumber!=value)
            {
                SendPropertyChanging();
                _ChequeNumber = value;

                SendPropertyChanged("ChequeNumber");
                ((IEntityServices)this).ForceDetectChanges();
            }
            
            }
        }

        [Mapped ]
        [StringLength(255)]
        [Column("AuthorisationCode")]
        public string AuthorisationCode
        {
            get { return _AuthorisationCode; }
            set { 
            
            if (_AuthorisationCode!=value)
            {
                SendPropertyChanging();
                _AuthorisationCode = value;

                SendPropertyChanged("AuthorisationCode");
                ((IEntityServices)this).ForceDetectChanges();
            }
            
            }
        }

        [Mapped ]
        [Column("CardNumber")]
        public string CardNumber
        {
            get { return _CardNumber; }
            set { 
            
            if (_CardNumber!=value)
            {
                SendPropertyChanging();
                _CardNumber = value;

                SendPropertyChanged("CardNumber");
                ((IEntityServices)this).ForceDetectChanges();
            }
            
            }
        }



        [Mapped ]
        public PPaymentMethod PaymentMethod 
        {
            get 
            {
				// Load receives the navigation name as a string, so renaming the property without
				// changing this literal stops it being lazily loaded.
				_LazyLoader?.Load(this, "PaymentMethod");
				_LoadInvoker?.Invoke(_PaymentMethod);
				return _PaymentMethod;
            }

            set
            {
                // Unlinks, then links: clear the field, remove this from the old method's
                // PaymentDetails, store the new method, add this to its PaymentDetails, and copy
                // its RealId into PaymentMethodId, or 0 when cleared.
                var previous = _PaymentMethod;
                if ( !ReferenceEquals ( previous , value ) ) {
                    SendPropertyChanging ( ) ;
                    if ( previous != null ) {
                        // Clearing first means any callback from Remove that sets PaymentMethod to
                        // null meets an already-null field and returns at once.
                        _PaymentMethod = null;
                        previous.PaymentDetails.Remove ( this ) ;
                    }
                    _PaymentMethod = value;
                    if ( value != null ) {
                        value.PaymentDetails.Add ( this ) ;
                        // Written to the field, not the PaymentMethodId property, so only the
                        // PaymentMethod change is announced.
                        _PaymentMethodId = ((IEntityServices)value).RealId;
                    }
                    else 
						_PaymentMethodId = 0;
                    SendPropertyChanged ( "PaymentMethod" ) ;
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }
    
        [Mapped ]
        public ICollection<PCashReceiptEvent> BusinessEvent 
        { 
            get
            { 
				_LazyLoader?.Load(this, "BusinessEvent");
				// Invoke runs even when the loader is null; both calls are skipped once
				// ClearServices has run.
				_LoadInvoker?.Invoke<PCashReceiptEvent>(_BusinessEvent);

                return _BusinessEvent;
            }
            
			set
			{
                // A replacement collection is kept as given; only a NotifyingHashSet learns its
                // owner through InjectEntityServices, and no PropertyChanging is raised first.
                _BusinessEvent = value;
				if (value is NotifyingHashSet<PCashReceiptEvent>)
					((NotifyingHashSet<PCashReceiptEvent>)value).InjectEntityServices(this);
				((IEntityServices)this).ForceDetectChanges();
			}
        }
        
    
        [Mapped ]
        public ICollection<PReceivePaymentEvent> ReceivePaymentEvent 
        { 
            get
            { 
				_LazyLoader?.Load(this, "ReceivePaymentEvent");
				_LoadInvoker?.Invoke<PReceivePaymentEvent>(_ReceivePaymentEvent);

                return _ReceivePaymentEvent;
            }
            
			set
			{
                _ReceivePaymentEvent = value;
				if (value is NotifyingHashSet<PReceivePaymentEvent>)
					((NotifyingHashSet<PReceivePaymentEvent>)value).InjectEntityServices(this);
				((IEntityServices)this).ForceDetectChanges();
			}
        }
        
    
        [Mapped ]
        public ICollection<PReceiveRefundEvent> ReceiveRefundEvent 
        { 
            get
            { 
				_LazyLoader?.Load(this, "ReceiveRefundEvent");
				_LoadInvoker?.Invoke<PReceiveRefundEvent>(_ReceiveRefundEvent);

                return _ReceiveRefundEvent;
            }
            
			set
			{
                _ReceiveRefundEvent = value;
				if (value is NotifyingHashSet<PReceiveRefundEvent>)
					((NotifyingHashSet<PReceiveRefundEvent>)value).InjectEntityServices(this);
				((IEntityServices)this).ForceDetectChanges();
			}
        }
        
    
        [Mapped ]
        public ICollection<PCashReceiptEventTemplate> BusinessEventTemplate 
        { 
            get
            { 
				_LazyLoader?.Load(this, "BusinessEventTemplate");
				_LoadInvoker?.Invoke<PCashReceiptEventTemplate>(_BusinessEventTemplate);

                return _BusinessEventTemplate;
            }
            
			set
			{
                _BusinessEventTemplate = value;
				if (value is NotifyingHashSet<PCashReceiptEventTemplate>)
					((NotifyingHashSet<PCashReceiptEventTemplate>)value).InjectEntityServices(this);
				((IEntityServices)this).ForceDetectChanges();
			}
        }
        
    
        [Mapped ]
        public ICollection<PCard> Card 
        { 
            get
            { 
				_LazyLoader?.Load(this, "Card");
				_LoadInvoker?.Invoke<PCard>(_Card);

                return _Card;
            }
            
			set
			{
                _Card = value;
				if (value is NotifyingHashSet<PCard>)
					((NotifyingHashSet<PCard>)value).InjectEntityServices(this);
				((IEntityServices)this).ForceDetectChanges();
			}
        }


		/// <summary>
		/// Returns the key through the entity-services interface, the same way the PaymentMethod
		/// setter reads RealId from the method it links to; on a new object this is 0 until a key
		/// is assigned.
		/// </summary>
		int IEntityServices.RealId { get { return _RecordID; } }
        #region INotifyPropertyChanging Members
        
        [field:NonSerialized ]
        public event PropertyChangingEventHandler PropertyChanging;
        
        /// <summary>
        /// Every property shares one static PropertyChangingEventArgs with an empty name, so
        /// listeners learn only that something on this object is about to change.
        /// </summary>
        protected virtual void SendPropertyChanging()
        {
            if (PropertyChanging != null) {
                PropertyChanging( this, emptyChangingEventArgs);
            }
        }

        
        #endregion
        
        #region INotifyPropertyChanged Members
        
        [field:NonSerialized ]
        public event PropertyChangedEventHandler PropertyChanged;     

        /// <summary>
        /// A new args object carries the property name, for example "Notes" after the Notes setter
        /// changes its value.
        /// </summary>
        protected virtual void SendPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null) {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
        
        #endregion

        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
    
    
        /// <summary>
        /// Passed as the attach callback of the BusinessEvent set; it raises PropertyChanging here
        /// and points the event's PaymentDetails at this object, while its detach partner sets that
        /// to null. The other four pairs below follow the same shape for their own collections.
        /// </summary>
        private void attach_BusinessEvent ( PCashReceiptEvent entity ) {
            SendPropertyChanging ( ) ;
            entity.PaymentDetails = this;
        }

        private void detach_BusinessEvent ( PCashReceiptEvent entity ) {
            SendPropertyChanging ( ) ;
            entity.PaymentDetails = null;
        }
    
        private void attach_ReceivePaymentEvent ( PReceivePaymentEvent entity ) {
            SendPropertyChanging ( ) ;
            entity.PaymentDetails = this;
        }

        private void detach_ReceivePaymentEvent ( PReceivePaymentEvent entity ) {
            SendPropertyChanging ( ) ;
            entity.PaymentDetails = null;
        }
    
        private void attach_ReceiveRefundEvent ( PReceiveRefundEvent entity ) {
            SendPropertyChanging ( ) ;
            entity.PaymentDetails = this;
        }

        private void detach_ReceiveRefundEvent ( PReceiveRefundEvent entity ) {
            SendPropertyChanging ( ) ;
            entity.PaymentDetails = null;
        }
    
        private void attach_BusinessEventTemplate ( PCashReceiptEventTemplate entity ) {
            SendPropertyChanging ( ) ;
            entity.PaymentDetails = this;
        }

        private void detach_BusinessEventTemplate ( PCashReceiptEventTemplate entity ) {
            SendPropertyChanging ( ) ;
            entity.PaymentDetails = null;
        }
    
        private void attach_Card ( PCard entity ) {
            SendPropertyChanging ( ) ;
            entity.PaymentDetails = this;
        }

        private void detach_Card ( PCard entity ) {
            SendPropertyChanging ( ) ;
            entity.PaymentDetails = null;
        }


		/// <summary>
		/// Fills only services that are still null, so values given to the constructor are kept and
		/// each factory is called only for an empty field; a second call replaces nothing.
		/// </summary>
		void IEntityServices.SetServices(Func<ILazyLoader> lazyLoader, Func<ILoadInvoker> loadInvoker,
			Func<IForceDetectChanges> forceDetectChanges)
		{
			if (_LazyLoader == null)
				_LazyLoader = lazyLoader();
			if (_LoadInvoker == null)
				_LoadInvoker = loadInvoker();
			if (_ForceDetectChanges == null)
				_ForceDetectChanges = forceDetectChanges();
		}

		/// <summary>
		/// Afterwards, navigation getters return whatever their fields already hold without
		/// loading, and setters no longer force change detection.
		/// </summary>
		void IEntityServices.ClearServices()
		{
			_LazyLoader = null;
			_LoadInvoker = null;
			_ForceDetectChanges = null;
		}

		void IEntityServices.ForceDetectChanges()
		{
			// A silent no-op without a detector, which is the case after the loader-only
			// constructor, before SetServices, or after ClearServices.
			if (ReferenceEquals(_ForceDetectChanges, null))
				return;
			_ForceDetectChanges.ForceDetectChanges();
		}

		void IEntityServices.ResetEntityId()
		{
			// Writes the field directly, so no PropertyChanging or PropertyChanged events and no
			// change detection follow.
			_RecordID = default(int);
		}	
    }

}
