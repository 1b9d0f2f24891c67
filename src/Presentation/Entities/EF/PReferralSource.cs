namespace VALNEVIK.Huxley.Presentation.Entities.EF
{
	using System;
	using System.Collections.Generic;
	using System.ComponentModel;
	using System.ComponentModel.DataAnnotations;
	using System.ComponentModel.DataAnnotations.Schema;
	using System.Xml.Serialization;
	using Microsoft.EntityFrameworkCore;
	using Microsoft.EntityFrameworkCore.Infrastructure;
	using VALNEVIK.Huxley.Utilities;
	using VALNEVIK.Huxley.Utilities.Context;

	[Serializable]
	[Table("ReferralSource")]
	public partial class PReferralSource : IEFPresentationEntity, IEntity, INotifyPropertyChanging, INotifyPropertyChanged, IEntityServices, IPresentationTable
	{
		#region Private Fields
		
		/// <summary>
        /// Private Backing field.
        /// </summary>
        private System.Int32 _RecordID;

		/// <summary>
        /// Private Backing field.
        /// </summary>
        private System.Byte[] _ChangeCtr;

		/// <summary>
        /// Private Backing field.
        /// </summary>
        private System.String _Description;

		/// <summary>
        /// Private Backing field.
        /// </summary>
        private System.Collections.Generic.ICollection<PSaleEvent> _BusinessEvent;

		/// <summary>
        /// Private Backing field.
        /// </summary>
        private System.Collections.Generic.ICollection<PSaleEventTemplate> _SaleEventTemplate;

		/// <summary>
        /// Private Backing field.
        /// </summary>
        private System.Collections.Generic.ICollection<PSaleOrder> _SaleOrder;

		/// <summary>
        /// Private Backing field.
        /// </summary>
        private System.Collections.Generic.ICollection<PSaleOrderTemplate> _SaleOrderTemplate;

		/// <summary>
        /// Private Backing field.
        /// </summary>
        private System.Collections.Generic.ICollection<PSaleQuote> _SaleQuote;

		/// <summary>
        /// Private Backing field.
        /// </summary>
        private System.Collections.Generic.ICollection<PSaleQuoteTemplate> _SaleQuoteTemplate;

		/// <summary>
        /// Lazy loader service injected by Entity Framework.
        /// </summary>
		[NonSerialized]
		protected ILazyLoader _LazyLoader;

		/// <summary>
        /// Invocation service for entity loading events.
        /// </summary>
		[NonSerialized]
		protected ILoadInvoker _LoadInvoker;

		/// <summary>
        /// Service that forces change detection on the owning context.
        /// </summary>
		[NonSerialized]
		protected IForceDetectChanges _ForceDetectChanges;

		/// <summary>
		/// One shared instance with an empty name, so every PropertyChanging signals that the
		/// entity is changing, not which property.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

		#endregion

		#region Constructors.

		/// <summary>
        /// When Entity Framework creates instances of your entities it calls your parameterless constructor.
        ///  If however there is a constructor that takes parameters then the constructor will
        ///  be called with all the property values set (wherever those properties are present in the constructor parameters)
        /// </summary>
        public PReferralSource()
		{
			// Each collection calls the attach or detach handler when an item is added or removed,
			// which sets the item's ReferralSource and keeps both sides of the link in step.
			this._BusinessEvent = new NotifyingHashSet<PSaleEvent>(this, attach_BusinessEvent, detach_BusinessEvent);
			this._SaleEventTemplate = new NotifyingHashSet<PSaleEventTemplate>(this, attach_SaleEventTemplate, detach_SaleEventTemplate);
			this._SaleOrder = new NotifyingHashSet<PSaleOrder>(this, attach_SaleOrder, detach_SaleOrder);
			this._SaleOrderTemplate = new NotifyingHashSet<PSaleOrderTemplate>(this, attach_SaleOrderTemplate, detach_SaleOrderTemplate);
			this._SaleQuote = new NotifyingHashSet<PSaleQuote>(this, attach_SaleQuote, detach_SaleQuote);
			this._SaleQuoteTemplate = new NotifyingHashSet<PSaleQuoteTemplate>(this, attach_SaleQuoteTemplate, detach_SaleQuoteTemplate);
		}
		
		/// <summary>
        /// This constructor is used by Entity Framework to create an object, and then inject services into it.
        /// </summary>
        /// <param name="lazyLoader">Lazy loader service.</param>
        /// <param name="loadInvoker">Invocation event for entity loading events.</param>
        public PReferralSource(ILazyLoader lazyLoader, ILoadInvoker loadInvoker)
			: this()
		{
			this._LazyLoader = lazyLoader;
			this._LoadInvoker = loadInvoker;
		}
        #endregion

		#region Public Properties.		
		
        /// <summary>
        /// Hook for RecordID.
        /// When provided in a partial class, allows value of RecordID to be changed before setting.
        /// </summary>
        partial void OnRecordIDSet(global::System.Int32 oldValue, ref global::System.Int32 newValue);

        /// <summary>
        /// Hook for RecordID.
        /// When provided in a partial class, allows value of RecordID to be changed before returning.
        /// </summary>
        partial void OnRecordIDGet(global::System.Int32 value);

		/// <summary>
		/// Primary key; ResetEntityId writes the field directly to 0, so that reset raises no
		/// change events.
		/// </summary>
		[Key]
        [Mapped]
        [Column("RecordID")]
        public System.Int32 RecordID
        {
            get
            {
				this.OnRecordIDGet(_RecordID);
				return _RecordID;
            }
            set
            {
				global::System.Int32 oldValue = _RecordID;
                global::System.Int32 newValue = value;
                OnRecordIDSet(oldValue, ref newValue);
                if (oldValue != newValue)
                {
                    SendPropertyChanging();
                    _RecordID = newValue;
                    SendPropertyChanged("RecordID");
                    ((global::VALNEVIK.Huxley.Utilities.Context.IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        /// <summary>
        /// Hook for ChangeCtr.
        /// When provided in a partial class, allows value of ChangeCtr to be changed before setting.
        /// </summary>
        partial void OnChangeCtrSet(global::System.Byte[] oldValue, ref global::System.Byte[] newValue);

        /// <summary>
        /// Hook for ChangeCtr.
        /// When provided in a partial class, allows value of ChangeCtr to be changed before returning.
        /// </summary>
        partial void OnChangeCtrGet(global::System.Byte[] value);

		/// <summary>
		/// Concurrency token. The check below compares references, so a new array with the same
		/// bytes still counts as a change.
		/// </summary>
		[Timestamp]
        [Mapped]
        [Column("ChangeCtr")]
        public System.Byte[] ChangeCtr
        {
            get
            {
				this.OnChangeCtrGet(_ChangeCtr);
				return _ChangeCtr;
            }
            set
            {
				global::System.Byte[] oldValue = _ChangeCtr;
                global::System.Byte[] newValue = value;
                OnChangeCtrSet(oldValue, ref newValue);
                if (oldValue != newValue)
                {
                    SendPropertyChanging();
                    _ChangeCtr = newValue;
                    SendPropertyChanged("ChangeCtr");
                    ((global::VALNEVIK.Huxley.Utilities.Context.IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        /// <summary>
        /// Hook for Description.
        /// When provided in a partial class, allows value of Description to be changed before setting.
        /// </summary>
        partial void OnDescriptionSet(global::System.String oldValue, ref global::System.String newValue);

        /// <summary>
        /// Hook for Description.
        /// When provided in a partial class, allows value of Description to be changed before returning.
        /// </summary>
        partial void OnDescriptionGet(global::System.String value);

		/// <summary>
		/// Plain string equality, so null and the empty string are treated as different values.
		/// </summary>
		[StringLength(255)]
        [Mapped]
        [Column("Description")]
        public System.String Description
        {
            get
            {
				this.OnDescriptionGet(_Description);
				return _Description;
            }
            set
            {
				global::System.String oldValue = _Description;
                global::System.String newValue = value;
                OnDescriptionSet(oldValue, ref newValue);
                // Value comparison on strings, so assigning an equal but distinct string raises no
                // events.
                if (oldValue != newValue)
                {
                    SendPropertyChanging();
                    _Description = newValue;
                    SendPropertyChanged("Description");
                    ((global::VALNEVIK.Huxley.Utilities.Context.IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        [Mapped]
        public System.Collections.Generic.ICollection<PSaleEvent> BusinessEvent
        {
            get
            {
				// Load runs on every read; the backing field is returned only after it, so a newly
				// loaded collection is seen.
				this._LazyLoader?.Load(this, "BusinessEvent");
				this._LoadInvoker?.Invoke(this._BusinessEvent);
				return _BusinessEvent;
            }
            set
            {
				// Replacing the collection fires no property events. A collection that is not a
				// NotifyingHashSet gets no services injected, so its add and remove do not update
				// ReferralSource on the items.
				_BusinessEvent = value;
				((global::System.Collections.Generic.ICollection<PSaleEvent>)value as NotifyingHashSet<PSaleEvent>)?.InjectEntityServices(this);
				((IEntityServices)this).ForceDetectChanges();
            }
        }

        [Mapped]
        public System.Collections.Generic.ICollection<PSaleEventTemplate> SaleEventTemplate
        {
            get
            {
				this._LazyLoader?.Load(this, "SaleEventTemplate");
				this._LoadInvoker?.Invoke(this._SaleEventTemplate);
				return _SaleEventTemplate;
            }
            set
            {
				_SaleEventTemplate = value;
				((global::System.Collections.Generic.ICollection<PSaleEventTemplate>)value as NotifyingHashSet<PSaleEventTemplate>)?.InjectEntityServices(this);
				((IEntityServices)this).ForceDetectChanges();
            }
        }

        [Mapped]
        public System.Collections.Generic.ICollection<PSaleOrder> SaleOrder
        {
            get
            {
				this._LazyLoader?.Load(this, "SaleOrder");
				this._LoadInvoker?.Invoke(this._SaleOrder);
				return _SaleOrder;
            }
            set
            {
				_SaleOrder = value;
				((global::System.Collections.Generic.ICollection<PSaleOrder>)value as NotifyingHashSet<PSaleOrder>)?.InjectEntityServices(this);
				((IEntityServices)this).ForceDetectChanges();
            }
        }

        [Mapped]
        public System.Collections.Generic.ICollection<PSaleOrderTemplate> SaleOrderTemplate
        {
            get
            {
				this._LazyLoader?.Load(this, "SaleOrderTemplate");
				this._LoadInvoker?.Invoke(this._SaleOrderTemplate);
				return _SaleOrderTemplate;
            }
            set
            {
				_SaleOrderTemplate = value;
				((global::System.Collections.Generic.ICollection<PSaleOrderTemplate>)value as NotifyingHashSet<PSaleOrderTemplate>)?.InjectEntityServices(this);
				((IEntityServices)this).ForceDetectChanges();
            }
        }

        [Mapped]
        public System.Collections.Generic.ICollection<PSaleQuote> SaleQuote
        {
            get
            {
				this._LazyLoader?.Load(this, "SaleQuote");
				this._LoadInvoker?.Invoke(this._SaleQuote);
				return _SaleQuote;
            }
            set
            {
				_SaleQuote = value;
				((global::System.Collections.Generic.ICollection<PSaleQuote>)value as NotifyingHashSet<PSaleQuote>)?.InjectEntityServices(this);
				((IEntityServices)this).ForceDetectChanges();
            }
        }

        [Mapped]
        public System.Collections.Generic.ICollection<PSaleQuoteTemplate> SaleQuoteTemplate
        {
            get
            {
				this._LazyLoader?.Load(this, "SaleQuoteTemplate");
				this._LoadInvoker?.Invoke(this._SaleQuoteTemplate);
				return _SaleQuoteTemplate;
            }
            set
            {
				_SaleQuoteTemplate = value;
				((global::System.Collections.Generic.ICollection<PSaleQuoteTemplate>)value as NotifyingHashSet<PSaleQuoteTemplate>)?.InjectEntityServices(this);
				((IEntityServices)this).ForceDetectChanges();
            }
        }		
		#endregion 

		#region Change notification.

		/// <summary>
		/// Handlers are left out of serialization, so a deserialized entity starts with no
		/// subscribers.
		/// </summary>
		[field: NonSerialized]
		public event PropertyChangingEventHandler PropertyChanging;

		[field: NonSerialized]
		public event PropertyChangedEventHandler PropertyChanged;

		protected virtual void SendPropertyChanging()
		{
			// Uses the shared empty-name args, so listeners cannot tell which property is about to
			// change.
			PropertyChanging?.Invoke(this, emptyChangingEventArgs);
		}

		protected virtual void SendPropertyChanged(String propertyName)
		{
			// A new args object is made per call because each one carries the changed property's
			// name.
			PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
		}

		#endregion

		#region Association handlers.

		/// <summary>
		/// Raises PropertyChanging on this source before the item's own setter updates its side of
		/// the link.
		/// </summary>
		private void attach_BusinessEvent(PSaleEvent entity)
		{
			SendPropertyChanging();
			entity.ReferralSource = this;
		}

		/// <summary>
		/// Clearing the item's ReferralSource detaches it; whatever that setter does with its own
		/// foreign key is handled on the item's side.
		/// </summary>
		private void detach_BusinessEvent(PSaleEvent entity)
		{
			SendPropertyChanging();
			entity.ReferralSource = null;
		}

		private void attach_SaleEventTemplate(PSaleEventTemplate entity)
		{
			SendPropertyChanging();
			entity.ReferralSource = this;
		}

		private void detach_SaleEventTemplate(PSaleEventTemplate entity)
		{
			SendPropertyChanging();
			entity.ReferralSource = null;
		}

		private void attach_SaleOrder(PSaleOrder entity)
		{
			SendPropertyChanging();
			entity.ReferralSource = this;
		}

		private void detach_SaleOrder(PSaleOrder entity)
		{
			SendPropertyChanging();
			entity.ReferralSource = null;
		}

		private void attach_SaleOrderTemplate(PSaleOrderTemplate entity)
		{
			SendPropertyChanging();
			entity.ReferralSource = this;
		}

		private void detach_SaleOrderTemplate(PSaleOrderTemplate entity)
		{
			SendPropertyChanging();
			entity.ReferralSource = null;
		}

		private void attach_SaleQuote(PSaleQuote entity)
		{
			SendPropertyChanging();
			entity.ReferralSource = this;
		}

		private void detach_SaleQuote(PSaleQuote entity)
		{
			SendPropertyChanging();
			entity.ReferralSource = null;
		}

		private void attach_SaleQuoteTemplate(PSaleQuoteTemplate entity)
		{
			SendPropertyChanging();
			entity.ReferralSource = this;
		}

		private void detach_SaleQuoteTemplate(PSaleQuoteTemplate entity)
		{
			SendPropertyChanging();
			entity.ReferralSource = null;
		}

		#endregion
		
		#region IEntityServices implementation.

		//Part of IEntityServices. Used for common property mapping.
		System.Int32 IEntityServices.RealId { get { return _RecordID; } }

		/// <summary>
		/// Each service is filled only if still null, so services passed through the constructor
		/// are kept and the factory is not called for them.
		/// </summary>
		void IEntityServices.SetServices(Func<ILazyLoader> lazyLoader, Func<ILoadInvoker> loadInvoker, Func<IForceDetectChanges> forceDetectChanges)
		{
			if (this._LazyLoader == null)
			{
				this._LazyLoader = lazyLoader();
			}
			if (this._LoadInvoker == null)
			{
				this._LoadInvoker = loadInvoker();
			}
			if (this._ForceDetectChanges == null)
			{
				this._ForceDetectChanges = forceDetectChanges();
			}
		}

		/// <summary>
		/// Drops all services, after which lazy loading and forced change detection do nothing
		/// until SetServices runs again.
		/// </summary>
		void IEntityServices.ClearServices()
		{
			this._LazyLoader = null;
			this._LoadInvoker = null;
			this._ForceDetectChanges = null;
		}

		/// <summary>
		/// Does nothing when no service is set, such as on a newly built or deserialized entity.
		/// </summary>
		void IEntityServices.ForceDetectChanges()
		{
			this._ForceDetectChanges?.ForceDetectChanges();
		}

		/// <summary>
		/// Writes the field directly, so no change events are raised and no change detection is
		/// forced.
		/// </summary>
		void IEntityServices.ResetEntityId()
		{
			this._RecordID = 0;
		}

		#endregion
	}
}
