namespace VALNEVIK.Huxley.Presentation.Entities.EF
{
	using System;
	using System.Collections.Generic;
	using System.ComponentModel.DataAnnotations;
	using System.ComponentModel.DataAnnotations.Schema;
	using System.Data.SqlTypes;
	using System.Xml.Serialization;
	using Microsoft.EntityFrameworkCore;
	using Microsoft.EntityFrameworkCore.Infrastructure;
	using VALNEVIK.Huxley.Utilities;
	using VALNEVIK.Huxley.Utilities.Context;
    using VALNEVIK.Huxley.API;

	[Serializable]
	public partial class PReceiveRefundForPurchaseEventLine : PBusinessEventLine
	{
        /// <summary>
        /// Type id stamped into _Type by the parameterless constructor; the constructor writes the
        /// literal 60, so changing this field alone leaves new instances stamped with the old
        /// value.
        /// </summary>
        [NonSerialized]
        public static Int32 PReceiveRefundForPurchaseEventLine_TypeId = 60;

		#region Private Fields
		
		/// <summary>
        /// Private Backing field.
        /// </summary>
        private System.Int32? _ParentBusinessEventId;

		/// <summary>
        /// Private Backing field.
        /// </summary>
        private System.Int32? _PurchaseEventId;

		/// <summary>
        /// Private Backing field.
        /// </summary>
        private System.Int32? _GainLossAccountId;

		/// <summary>
        /// Private Backing field.
        /// </summary>
        private System.Decimal? _GainLossAmount;

		/// <summary>
        /// Private Backing field.
        /// </summary>
        private PPurchaseEvent _PurchaseEvent;

		/// <summary>
        /// Private Backing field.
        /// </summary>
        private PReceiveRefundEvent _BusinessEvent;

		/// <summary>
        /// Private Backing field.
        /// </summary>
        private PAccount _GainLossAccount;

		#endregion

		#region Constructors.

		/// <summary>
        /// When Entity Framework creates instances of your entities it calls your parameterless constructor.
        ///  If however there is a constructor that takes parameters then the constructor will
        ///  be called with all the property values set (wherever those properties are present in the constructor parameters)
        /// </summary>
        public PReceiveRefundForPurchaseEventLine()
		{
			this._PurchaseEvent = null;
			this._BusinessEvent = null;
			this._GainLossAccount = null;
			// Every instance built through either constructor carries type 60, because the
			// injecting constructor chains to this one.
			this._Type = 60;
		}
		
		/// <summary>
        /// This constructor is used by Entity Framework to create an object, and then inject services into it.
        /// </summary>
        /// <param name="lazyLoader">Lazy loader service.</param>
        /// <param name="loadInvoker">Invocation event for entity loading events.</param>
        public PReceiveRefundForPurchaseEventLine(ILazyLoader lazyLoader, ILoadInvoker loadInvoker)
			: this()
		{
			// Services are stored after this() runs, so the navigation fields start null and
			// nothing is loaded during construction.
			this._LazyLoader = lazyLoader;
			this._LoadInvoker = loadInvoker;
		}
        #endregion

		#region Public Properties.		
		
        /// <summary>
        /// Hook for ParentBusinessEventId.
        /// When provided in a partial class, allows value of ParentBusinessEventId to be changed before setting.
        /// </summary>
        partial void OnParentBusinessEventIdSet(global::System.Int32? oldValue, ref global::System.Int32? newValue);

        /// <summary>
        /// Hook for ParentBusinessEventId.
        /// When provided in a partial class, allows value of ParentBusinessEventId to be changed before returning.
        /// </summary>
        partial void OnParentBusinessEventIdGet(global::System.Int32? value);

        [Mapped]
        [Column("ParentBusinessEventId")]
        public System.Int32? ParentBusinessEventId
        {
            get
            {
				this.OnParentBusinessEventIdGet(_ParentBusinessEventId);
				return _ParentBusinessEventId;
            }
            set
            {
				global::System.Int32? oldValue = _ParentBusinessEventId;
                global::System.Int32? newValue = value;
                OnParentBusinessEventIdSet(oldValue, ref newValue);
                // Compares both value and presence, so null and zero count as different: null to 0
                // raises change events, 0 to 0 does not.
                if (oldValue.GetValueOrDefault() != newValue.GetValueOrDefault() || oldValue.HasValue != newValue.HasValue)
                {
                    SendPropertyChanging();
                    _ParentBusinessEventId = newValue;
                    SendPropertyChanged("ParentBusinessEventId");
                    ((global::VALNEVIK.Huxley.Utilities.Context.IEntityServices)this).ForceDetectChanges();
                 }
            }
        }

        /// <summary>
        /// Hook for PurchaseEventId.
        /// When provided in a partial class, allows value of PurchaseEventId to be changed before setting.
        /// </summary>
        partial void OnPurchaseEventIdSet(global::System.Int32? oldValue, ref global::System.Int32? newValue);

        /// <summary>
        /// Hook for PurchaseEventId.
        /// When provided in a partial class, allows value of PurchaseEventId to be changed before returning.
        /// </summary>
        partial void OnPurchaseEventIdGet(global::System.Int32? value);

        [Mapped]
        [Column("PurchaseEventId")]
        public System.Int32? PurchaseEventId
        {
            get
            {
				this.OnPurchaseEventIdGet(_PurchaseEventId);
				return _PurchaseEventId;
            }
            set
            {
				global::System.Int32? oldValue = _PurchaseEventId;
                global::System.Int32? newValue = value;
                OnPurchaseEventIdSet(oldValue, ref newValue);
                if (oldValue.GetValueOrDefault() != newValue.GetValueOrDefault() || oldValue.HasValue != newValue.HasValue)
                {
                    SendPropertyChanging();
                    _PurchaseEventId = newValue;
                    SendPropertyChanged("PurchaseEventId");
                    ((global::VALNEVIK.Huxley.Utilities.Context.IEntityServices)this).ForceDetectChanges();
                 }
            }
        }

        /// <summary>
        /// Hook for GainLossAccountId.
        /// When provided in a partial class, allows value of GainLossAccountId to be changed before setting.
        /// </summary>
        partial void OnGainLossAccountIdSet(global::System.Int32? oldValue, ref global::System.Int32? newValue);

        /// <summary>
        /// Hook for GainLossAccountId.
        /// When provided in a partial class, allows value of GainLossAccountId to be changed before returning.
        /// </summary>
        partial void OnGainLossAccountIdGet(global::System.Int32? value);

        [Mapped]
        [Column("GainLossAccountId")]
        public System.Int32? GainLossAccountId
        {
            get
            {
				this.OnGainLossAccountIdGet(_GainLossAccountId);
				return _GainLossAccountId;
            }
            set
            {
				global::System.Int32? oldValue = _GainLossAccountId;
                global::System.Int32? newValue = value;
                OnGainLossAccountIdSet(oldValue, ref newValue);
                if (oldValue.GetValueOrDefault() != newValue.GetValueOrDefault() || oldValue.HasValue != newValue.HasValue)
                {
                    SendPropertyChanging();
                    _GainLossAccountId = newValue;
                    SendPropertyChanged("GainLossAccountId");
                    ((global::VALNEVIK.Huxley.Utilities.Context.IEntityServices)this).ForceDetectChanges();
                 }
            }
        }

        /// <summary>
        /// Hook for GainLossAmount.
        /// When provided in a partial class, allows value of GainLossAmount to be changed before setting.
        /// </summary>
        partial void OnGainLossAmountSet(global::System.Decimal? oldValue, ref global::System.Decimal? newValue);

        /// <summary>
        /// Hook for GainLossAmount.
        /// When provided in a partial class, allows value of GainLossAmount to be changed before returning.
        /// </summary>
        partial void OnGainLossAmountGet(global::System.Decimal? value);

        [Mapped]
        [Column("GainLossAmount")]
        public System.Decimal? GainLossAmount
        {
            get
            {
				this.OnGainLossAmountGet(_GainLossAmount);
				return _GainLossAmount;
            }
            set
            {
				global::System.Decimal? oldValue = _GainLossAmount;
                global::System.Decimal? newValue = value;
                OnGainLossAmountSet(oldValue, ref newValue);
                // Both value and presence are compared, so a null to zero change is still detected
                // and stored.
                if (oldValue.GetValueOrDefault() != newValue.GetValueOrDefault() || oldValue.HasValue != newValue.HasValue)
                {
					// The range check runs only for a non-null value and before any change event,
					// so an out-of-range amount leaves the field and listeners untouched.
					if (newValue.HasValue) {
						try {
						// Throws when the value does not fit 19 digits with 6 after the point:
						// 9999999999999.999999 fits, while 10000000000000 overflows. The result is
						// discarded; only the exception matters.
						SqlDecimal.ConvertToPrecScale(new SqlDecimal((Decimal)value), 19, 6);
						} catch (Exception ex) {
							// Any conversion failure is rethrown as a numeric overflow error with
							// the original exception kept as the inner exception.
							throw new HuxleyDataException(ExceptionCodes.DatabaseNumericOverflowError, ex);
						}
					}					
                    SendPropertyChanging();
                    _GainLossAmount = newValue;
                    SendPropertyChanged("GainLossAmount");
                    ((global::VALNEVIK.Huxley.Utilities.Context.IEntityServices)this).ForceDetectChanges();
                 }
            }
        }

        [Mapped]
        public global::VALNEVIK.Huxley.Presentation.Entities.EF.PPurchaseEvent PurchaseEvent
        {
            get
            {
				// The lazy load may replace _PurchaseEvent, so the field is read only after Load
				// returns.
				this._LazyLoader?.Load(this, "PurchaseEvent");
				this._LoadInvoker?.Invoke(this._PurchaseEvent);
				return _PurchaseEvent;
            }
            set
            {
				global::VALNEVIK.Huxley.Presentation.Entities.EF.PPurchaseEvent _oldEntity = _PurchaseEvent;
                // Reference comparison, so reassigning the same instance raises no events and does
                // not touch the inverse collection.
                if( (object)_oldEntity != (object)value )
                {
                    SendPropertyChanging();

					// The field is cleared before Remove so that, if removal calls back into this
					// setter with null, the reference check sees no change and does not recurse.
					if( _oldEntity != null ){
						_PurchaseEvent = null;
						_oldEntity.ReceiveRefundForPurchaseEventLine.Remove(this);
					}
                    
                    _PurchaseEvent = value;

					if( value != null ){
						// Adding to the purchase's collection keeps both sides of the link in
						// step; the matching collection handler may call back here, and the
						// reference check then stops the loop.
						value.ReceiveRefundForPurchaseEventLine.Add(this);
						// The backing field is written directly, so the id changes without its own
						// change events or hook; only "PurchaseEvent" is reported.
						_PurchaseEventId = ((IEntityServices)value).RealId;
					} else {
						// Clearing the link also clears the foreign key, so the line no longer
						// refers to any purchase.
						_PurchaseEventId = null;
					} 

					SendPropertyChanged("PurchaseEvent");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        [Mapped]
        public global::VALNEVIK.Huxley.Presentation.Entities.EF.PReceiveRefundEvent BusinessEvent
        {
            get
            {
				this._LazyLoader?.Load(this, "BusinessEvent");
				this._LoadInvoker?.Invoke(this._BusinessEvent);
				return _BusinessEvent;
            }
            set
            {
				global::VALNEVIK.Huxley.Presentation.Entities.EF.PReceiveRefundEvent _oldEntity = _BusinessEvent;
                if( (object)_oldEntity != (object)value )
                {
                    SendPropertyChanging();

					// Same order as PurchaseEvent: clear the field first, then remove from the old
					// parent's lines, so a callback into this setter sees no change.
					if( _oldEntity != null ){
						_BusinessEvent = null;
						_oldEntity.BusinessEventLine.Remove(this);
					}
                    
                    _BusinessEvent = value;

					if( value != null ){
						value.BusinessEventLine.Add(this);
						// Keeps ParentBusinessEventId matched to the new parent's RealId without
						// raising a separate event for the id.
						_ParentBusinessEventId = ((IEntityServices)value).RealId;
					} else {
						_ParentBusinessEventId = null;
					} 

					SendPropertyChanged("BusinessEvent");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        [Mapped]
        public global::VALNEVIK.Huxley.Presentation.Entities.EF.PAccount GainLossAccount
        {
            get
            {
				this._LazyLoader?.Load(this, "GainLossAccount");
				this._LoadInvoker?.Invoke(this._GainLossAccount);
				return _GainLossAccount;
            }
            set
            {
				global::VALNEVIK.Huxley.Presentation.Entities.EF.PAccount _oldEntity = _GainLossAccount;
                if( (object)_oldEntity != (object)value )
                {
                    SendPropertyChanging();
                    
                    // This link is one-sided: no account collection is updated, only the field and
                    // its id.
                    _GainLossAccount = value;

					// Unlike the other navigations, the change event fires before the foreign key
					// is updated, so a handler reading GainLossAccountId at that moment sees the
					// old id.
					SendPropertyChanged("GainLossAccount");

					if( value != null ){
						_GainLossAccountId = ((IEntityServices)value).RealId;
					} else {
						_GainLossAccountId = null;
					}

                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }		
		#endregion 
	}
}
