/*
 * Maps a row of the Comment table as a change-notifying entity linked to many customer-selling and
 * supplier-buying detail rows. Each scalar setter raises PropertyChanging, stores the value,
 * raises PropertyChanged and then asks the injected change-detection service to run, in that
 * order. The two collection getters first let the lazy loader and load invoker act, then return
 * the set. The loader, invoker and change-detection services sit in non-serialized fields that
 * SetServices fills only where empty and ClearServices wipes, so an instance without them just
 * reads and writes its fields.
 */
namespace VALNEVIK.Huxley.Presentation.Flat.Entities.EF
{
    using System;
    using System.ComponentModel;
	using System.Collections.Generic;
	using System.ComponentModel.DataAnnotations;
	using System.ComponentModel.DataAnnotations.Schema;
	using Microsoft.EntityFrameworkCore.Infrastructure;
	using VALNEVIK.Huxley.Utilities.Context;

	
	#region Entity

	[Serializable]
	[Table("Comment")]
	public class PFComment : IEFFlatPresentationEntity
	{
	    private int _RecordID;
	    private byte[] _ChangeCtr;
	    private string _Description;
	    private string _Title;
        private ICollection<PFCustomerSellingDetails> _CustomerSellingDetails;
        private ICollection<PFSupplierBuyingDetails> _SupplierBuyingDetails;
	
        public PFComment()
        {
            // Each set gets this entity and a pair of callbacks: the attach callbacks point a
            // child's Comment at this entity and the detach callbacks set it to null, so the
            // child's back-reference can follow the set.
            _CustomerSellingDetails = new NotifyingHashSet<PFCustomerSellingDetails>(this, attach_CustomerSellingDetails, detach_CustomerSellingDetails);
            _SupplierBuyingDetails = new NotifyingHashSet<PFSupplierBuyingDetails>(this, attach_SupplierBuyingDetails, detach_SupplierBuyingDetails);
        }

        [NonSerialized]
        protected ILazyLoader _LazyLoader;

        /// <summary>
        /// Sets the loader and invoker but not the change-detection service, which only SetServices
        /// supplies; until then ForceDetectChanges does nothing.
        /// </summary>
        public PFComment (ILazyLoader lazyLoader, ILoadInvoker loadInvoker) : this()
        {
            _LazyLoader = lazyLoader;
            _LoadInvoker = loadInvoker;
        }
	
        [NonSerialized]
        protected ILoadInvoker _LoadInvoker;
		[NonSerialized]
		protected IForceDetectChanges _ForceDetectChanges;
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
	            // Strings compare by value here, so assigning equal text raises no events and
	            // triggers no change detection.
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
	        get
			{
	            return _ChangeCtr;
	        }
	        set
	        {
	            // For the byte array the comparison is by reference, so a new array holding the
	            // same bytes still counts as a change.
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
        [StringLength(2000)]
		[Column("Description")]
	    public string Description
		{
	        get
			{
	            return _Description;
	        }
	        set
	        {
	            if (_Description != value)
	            {
	                SendPropertyChanging();
	                _Description = value;
					SendPropertyChanged("Description");
	                ((IEntityServices)this).ForceDetectChanges();
	            }
	        }
	    }
    	[Mapped]
        [StringLength(255)]
		[Column("Title")]
	    public string Title
		{
	        get
			{
	            return _Title;
	        }
	        set
	        {
	            if (_Title != value)
	            {
	                SendPropertyChanging();
	                _Title = value;
					SendPropertyChanged("Title");
	                ((IEntityServices)this).ForceDetectChanges();
	            }
	        }
	    }

    	[Mapped]
		public ICollection<PFCustomerSellingDetails> CustomerSellingDetails
		{
			get
			{
				// Both calls are null-conditional: with no services injected the getter simply
				// returns the field, which may be the empty set made by the constructor.
				_LazyLoader?.Load(this, nameof(CustomerSellingDetails));
				_LoadInvoker?.Invoke(_CustomerSellingDetails);
				return _CustomerSellingDetails;
			}
			set
			{
				// Unlike the scalar setters this stores the value without comparing it or raising
				// property events; only a NotifyingHashSet gets this entity's services, and any
				// other collection is kept as given.
				_CustomerSellingDetails = value;
				(value as NotifyingHashSet<PFCustomerSellingDetails>)?.InjectEntityServices(this);
				((IEntityServices)this).ForceDetectChanges();
			}
		}
    	[Mapped]
		public ICollection<PFSupplierBuyingDetails> SupplierBuyingDetails
		{
			get
			{
				_LazyLoader?.Load(this, nameof(SupplierBuyingDetails));
				_LoadInvoker?.Invoke(_SupplierBuyingDetails);
				return _SupplierBuyingDetails;
			}
			set
			{
				_SupplierBuyingDetails = value;
				(value as NotifyingHashSet<PFSupplierBuyingDetails>)?.InjectEntityServices(this);
				((IEntityServices)this).ForceDetectChanges();
			}
		}

		#region INotifyPropertyChanging implementation

		[field: NonSerialized]
		public event PropertyChangingEventHandler PropertyChanging;
	
		protected virtual void SendPropertyChanging() 
        { 
            // The changing event always carries the shared args with an empty property name, so
            // listeners learn that something will change but not which property.
            if (PropertyChanging != null) 
            { 
                PropertyChanging(this, emptyChangingEventArgs); 
            } 
        }
		
		#endregion
		
		#region INotifyPropertyChanged implementation
		
		[field: NonSerialized]
		public event PropertyChangedEventHandler PropertyChanged;
		
		protected virtual void SendPropertyChanged(string propertyName) 
        { 
            if (PropertyChanged != null) 
            { 
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName)); 
            } 
        }
		
		#endregion
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
        /// <summary>
        /// Raises only the changing event; no PropertyChanged follows for the collection.
        /// </summary>
        private void attach_CustomerSellingDetails(PFCustomerSellingDetails entity)
		{
            SendPropertyChanging();
            entity.Comment = this;
		}	
		
        private void detach_CustomerSellingDetails(PFCustomerSellingDetails entity)
        {
            SendPropertyChanging();
            entity.Comment = null;
        }
        private void attach_SupplierBuyingDetails(PFSupplierBuyingDetails entity)
		{
            SendPropertyChanging();
            entity.Comment = this;
		}	
		
        private void detach_SupplierBuyingDetails(PFSupplierBuyingDetails entity)
        {
            SendPropertyChanging();
            entity.Comment = null;
        }


		#region IEntityServices members

		int IEntityServices.RealId
		{
			get { return _RecordID; }
		}
		
		/// <summary>
		/// Each factory is called only when its field is empty, so services set earlier, for
		/// instance through the constructor, are kept.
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

		/// <summary>
		/// Silent no-op when no change-detection service is set, which is the case after
		/// ClearServices.
		/// </summary>
		void IEntityServices.ForceDetectChanges()
		{
			if (_ForceDetectChanges != null)
				_ForceDetectChanges.ForceDetectChanges();
		}

		void IEntityServices.ResetEntityId()
		{
			// Writes the field directly, so unlike the RecordID setter it raises no events and
			// requests no change detection.
			_RecordID = 0;
		}
		

		#endregion

	}
	
	#endregion
	
}
