/*
 * Represents the base line of a bill-payment event: a link to its parent pay-bill event, an
 * optional gain/loss account and an optional gain/loss amount. Each reference setter keeps three
 * things in step: the navigation field, the inverse collection on the related entity, and the
 * foreign-key id copied from that entity's RealId. The gain/loss amount is range-checked against
 * the store's decimal shape before any notification fires. Subclasses add their own purchase links
 * and stamp their own type id over the one set here.
 */
namespace VALNEVIK.Huxley.Presentation.Entities.EF
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    using System.Data.SqlTypes;
    using VALNEVIK.Huxley.API;
    using VALNEVIK.Huxley.Utilities;
    using VALNEVIK.Huxley.Utilities.Context;
    using Microsoft.EntityFrameworkCore.Infrastructure;
    
    [System.SerializableAttribute()]
    public class PPayBillEventLineBase : PBusinessEventLine
    {
        private System.Nullable<int> _ParentBusinessEventId;
        private System.Nullable<int> _GainLossAccountId;
        private System.Nullable<decimal> _GainLossAmount;
        private PPayBillEvent _BusinessEvent;
        private PAccount _GainLossAccount;
        
        /// <summary>
        /// Both references start null, and the type discriminator is set after the base constructor
        /// has run. A subclass constructor runs after this one and overwrites _Type again.
        /// </summary>
        public PPayBillEventLineBase() : 
                base()
        {
            this._BusinessEvent = null;
            this._GainLossAccount = null;
            this._Type = ((int)(BusinessEventTypes.PPayBillEventLineBase));
        }

        public PPayBillEventLineBase(ILazyLoader lazyLoader, ILoadInvoker loadInvoker) : 
                this()
        {
            this._LazyLoader = lazyLoader;
            this._LoadInvoker = loadInvoker;
        }
        
        [Mapped()]
        [Column("ParentBusinessEventId")]
        public System.Nullable<int> ParentBusinessEventId
        {
            get
            {
                return this._ParentBusinessEventId;
            }
            set
            {
                // Writing the id directly leaves the BusinessEvent navigation untouched, so the id
                // and the navigation can disagree after such a write.
                if ((this._ParentBusinessEventId != value))
                {
                    this.SendPropertyChanging();
                    this._ParentBusinessEventId = value;
                    this.SendPropertyChanged("ParentBusinessEventId");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }
        
        [Mapped()]
        [Column("GainLossAccountId")]
        public System.Nullable<int> GainLossAccountId
        {
            get
            {
                return this._GainLossAccountId;
            }
            set
            {
                if ((this._GainLossAccountId != value))
                {
                    this.SendPropertyChanging();
                    this._GainLossAccountId = value;
                    this.SendPropertyChanged("GainLossAccountId");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }
        
        [Mapped()]
        [Column("GainLossAmount")]
        public System.Nullable<decimal> GainLossAmount
        {
            get
            {
                return this._GainLossAmount;
            }
            set
            {
                if ((this._GainLossAmount != value))
                {
                    // A null amount skips the range check. Any other value must fit SQL
                    // decimal(19,6), which allows 13 digits before the point: 1234567890123.5
                    // passes, while 12345678901234 fails. The converted result is discarded and
                    // the original value is stored. A failure is rethrown as a data exception
                    // before any notification, so the old value stays in place.
                    if ((value != null))
                    {
                        try
                        {
                            System.Data.SqlTypes.SqlDecimal.ConvertToPrecScale(new System.Data.SqlTypes.SqlDecimal(value.Value), 19, 6);
                        }
                        catch (System.Exception e)
                        {
                            throw new HuxleyDataException(ExceptionCodes.EF_INVALID_STORE_DATATYPE_PRECISION_SCALE, e);
                        }
                    }
                    this.SendPropertyChanging();
                    this._GainLossAmount = value;
                    this.SendPropertyChanged("GainLossAmount");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }
        
        [Mapped()]
        public PPayBillEvent BusinessEvent
        {
            get
            {
                if ((this._LazyLoader != null))
                {
                    this._LazyLoader.Load(this, "BusinessEvent");
                }
                if ((this._LoadInvoker != null))
                {
                    this._LoadInvoker.Invoke(this._BusinessEvent);
                }
                return this._BusinessEvent;
            }
            set
            {
                // Order matters here. The field is cleared before this line is removed from the
                // old event's set, so a detach callback that sets this property to null finds
                // nothing to change. The new event is then stored and this line joins its set.
                // Clearing the reference sets the key to null.
                PPayBillEvent previous = this._BusinessEvent;
                if ((previous != value))
                {
                    this.SendPropertyChanging();
                    if ((previous != null))
                    {
                        this._BusinessEvent = null;
                        previous.BusinessEventLine.Remove(this);
                    }
                    this._BusinessEvent = value;
                    if ((value != null))
                    {
                        value.BusinessEventLine.Add(this);
                        // The key is copied from the event's RealId at this moment only. Later
                        // changes to that id are not carried over by this setter.
                        this._ParentBusinessEventId = ((IEntityServices)value).RealId;
                    }
                    else
                    {
                        this._ParentBusinessEventId = default(int?);
                    }
                    this.SendPropertyChanged("BusinessEvent");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }
        
        [Mapped()]
        public PAccount GainLossAccount
        {
            get
            {
                if ((this._LazyLoader != null))
                {
                    this._LazyLoader.Load(this, "GainLossAccount");
                }
                if ((this._LoadInvoker != null))
                {
                    this._LoadInvoker.Invoke(this._GainLossAccount);
                }
                return this._GainLossAccount;
            }
            set
            {
                // Same clear, remove, store and add sequence for the gain/loss account, whose
                // inverse collection on the account is PayBillEventLine.
                PAccount previous = this._GainLossAccount;
                if ((previous != value))
                {
                    this.SendPropertyChanging();
                    if ((previous != null))
                    {
                        this._GainLossAccount = null;
                        previous.PayBillEventLine.Remove(this);
                    }
                    this._GainLossAccount = value;
                    if ((value != null))
                    {
                        value.PayBillEventLine.Add(this);
                        this._GainLossAccountId = ((IEntityServices)value).RealId;
                    }
                    else
                    {
                        this._GainLossAccountId = default(int?);
                    }
                    this.SendPropertyChanged("GainLossAccount");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        /// <summary>
        /// Holds the type ids of both subclasses and of this class itself, so one list stands for
        /// every kind of pay-bill line.
        /// </summary>
        [NonSerialized()]
        public static IEnumerable<int> PPayBillEventLineBase_TypeIds = new List<int> { ((int)(BusinessEventTypes.PPayBillToPurchaseEventLine)),((int)(BusinessEventTypes.PPayBillToPurchaseOrderLine)),((int)(BusinessEventTypes.PPayBillEventLineBase))};
    }
}
