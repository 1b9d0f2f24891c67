/*
 * Holds one CategoryBalance row as a change-notifying entity that links an account to a category
 * and carries two decimal balances. Every data setter skips unchanged values, then raises
 * PropertyChanging, writes the field, raises PropertyChanged with the property name and asks the
 * injected change detector to run. The Account and Category navigations keep the other side's
 * CategoryBalance collection in step and copy the target's RealId into the matching foreign-key
 * field. The loader, load invoker and change detector come from the constructor or SetServices.
 * Any of them may be absent, and every use of them checks for null.
 */
namespace VALNEVIK.Huxley.Presentation.Entities.EF
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    using System.Data.Common;
    using Microsoft.EntityFrameworkCore;
    using Microsoft.EntityFrameworkCore.ChangeTracking;
    using Microsoft.EntityFrameworkCore.Infrastructure;
    using Microsoft.EntityFrameworkCore.Metadata;
    using VALNEVIK.Huxley.Utilities.Context;


    /// <summary>
    /// Object representing an instance of the CategoryBalance entity.
    /// </summary>
    [Serializable]
    [System.ComponentModel.DataAnnotations.Schema.Table("CategoryBalance")]
    public class PCategoryBalance : IEFPresentationEntity, IEntity, INotifyPropertyChanging, INotifyPropertyChanged, IEntityServices
    {
    #region Private Fields
        /// <summary>
        /// Key value. RealId and ResetEntityId read and write this field directly, so they bypass
        /// the setter's events and change detection.
        /// </summary>
        private int _RecordID;
        /// <summary>
        /// Compared by reference in its setter, so assigning a new array with identical bytes still
        /// counts as a change and raises both events.
        /// </summary>
        private byte[] _ChangeCtr;
        private int _CategoryId;
        private int _AccountId;
        private decimal _OpeningBalance;
        private decimal _CurrentBalance;
        /// <summary> Navigation property for the referenced Account. </summary>
        private PAccount _Account;
        /// <summary> Navigation property for the referenced Category. </summary>
        private PCategory _Category;
        /// <summary> Used to invoke lazy-loading of navigation properties when they are get. </summary>
        [NonSerialized]
        protected ILazyLoader _LazyLoader;
        /// <summary> Used to invoke Load Collections when they are get. </summary>
        [NonSerialized]
        protected ILoadInvoker _LoadInvoker;
        /// <summary> Used to involke DetectChanges when a public method is called. </summary>
        [NonSerialized]
        protected IForceDetectChanges _ForceDetectChanges;
        /// <summary>
        /// One instance is shared by every entity and every setter. The changing event therefore
        /// never names the property; only PropertyChanged carries a name.
        /// </summary>
        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
    #endregion

    #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="PCategoryBalance"/> class.
        /// </summary>
        public PCategoryBalance()
        {
            // Both navigations start unset, and their foreign-key fields stay 0 until a navigation
            // or key setter assigns them.
            _Account = null;
            _Category = null;
        }

        
        /// <summary> Initializes a new instance of the <see cref="PCategoryBalance" /> class.
        /// </summary>
        /// <param name="lazyLoader">Lazyloader for this proxy class.</param>
        /// <param name="loadInvoker">LoadInvoker for this proxy class.</param>
        public PCategoryBalance(ILazyLoader lazyLoader, ILoadInvoker loadInvoker)
            : this()
        {
            // The change detector is not taken here and stays null until SetServices supplies it.
            // Setters on an instance built this way only notify listeners.
            _LazyLoader = lazyLoader;
            _LoadInvoker = loadInvoker;
        }
    #endregion

    #region Events

    /// <summary>Occurs when a property value is changing.</summary>
    [field: NonSerialized]
     public event PropertyChangingEventHandler PropertyChanging;
        
    /// <summary>Occurs when a property value has changed.</summary>
    [field: NonSerialized]
     public event PropertyChangedEventHandler PropertyChanged;
 
        /// <summary>Called before the Entity is Changed FROM 'Entity' or TO 'EventArgs.Empty' if no Property Name is Provided.</summary>
         protected virtual void SendPropertyChanging()
         {
             // Raised before the field is written, so a listener still sees the old value.
             if (PropertyChanging != null)
             {
                 PropertyChanging(this, emptyChangingEventArgs);
             }                
         }
         
        /// <summary>Called after the Entity is Changed FROM 'Entity' or TO 'EventArgs.Empty' if no Property Name is Provided.</summary>
        /// <param name="propertyName">Name of Property that has Changed in Entity.</param>
         protected virtual void SendPropertyChanged(String propertyName)
         {
             // A new args object is built on each call because the property name differs each
             // time.
             if (PropertyChanged != null)
             {
                 PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
             }              
         }
    #endregion

    #region Public Data Properties
        /// <summary>Gets or sets the RecordID property value.</summary>
        [Mapped ]
        [System.ComponentModel.DataAnnotations.Key]
        [System.ComponentModel.DataAnnotations.Schema.Column("RecordID")]

        public int RecordID
        {
            get { return _RecordID; }
            set
            {
                // Equal values return early, with no events and no change detection, so assigning
                // the same key twice does nothing.
                if (_RecordID != value)
                {
                    this.SendPropertyChanging();
                    _RecordID = value;
                    this.SendPropertyChanged("RecordID");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
       }

        
        /// <summary>Gets or sets the ChangeCtr property value.</summary>
        [Mapped ]
        [System.ComponentModel.DataAnnotations.Timestamp]
        [System.ComponentModel.DataAnnotations.Schema.Column("ChangeCtr")]

        public byte[] ChangeCtr
        {
            get { return _ChangeCtr; }
            set
            {
                if (_ChangeCtr != value)
                {
                    this.SendPropertyChanging();
                    _ChangeCtr = value;
                    this.SendPropertyChanged("ChangeCtr");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
       }

        
        /// <summary>Gets or sets the CategoryId property value.</summary>
        [Mapped ]
        [System.ComponentModel.DataAnnotations.Schema.Column("CategoryId")]

        public int CategoryId
        {
            get { return _CategoryId; }
            set
            {
                if (_CategoryId != value)
                {
                    this.SendPropertyChanging();
                    _CategoryId = value;
                    this.SendPropertyChanged("CategoryId");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
       }

        
        /// <summary>Gets or sets the AccountId property value.</summary>
        [Mapped ]
        [System.ComponentModel.DataAnnotations.Schema.Column("AccountId")]

        public int AccountId
        {
            get { return _AccountId; }
            set
            {
                if (_AccountId != value)
                {
                    this.SendPropertyChanging();
                    _AccountId = value;
                    this.SendPropertyChanged("AccountId");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
       }

        
        /// <summary>Gets or sets the OpeningBalance property value.</summary>
        [Mapped ]
        [System.ComponentModel.DataAnnotations.Schema.Column("OpeningBalance")]

        public decimal OpeningBalance
        {
            get { return _OpeningBalance; }
            set
            {
                // The range check runs before any event, so a rejected value leaves the field and
                // listeners untouched.
                if (_OpeningBalance != value)
                {
                    try
                    {
                        // Converting to precision 19 and scale 6 leaves 13 digits before the
                        // decimal point, so 1234567890123.5 passes while 12345678901234 throws.
                        // Only the check matters here: the converted result is discarded and the
                        // field keeps the value passed in.
                        System.Data.SqlTypes.SqlDecimal.ConvertToPrecScale(new System.Data.SqlTypes.SqlDecimal(value), 19, 6);
                    }
                    catch (Exception ex)
                    {
                        // Whatever the conversion throws is wrapped with the shared invalid-value
                        // code, and the original exception is kept as the inner one.
                        throw new Huxley.API.HuxleyDataException(Huxley.API.ExceptionCodes.HE10012_Invalid_value_for_params, ex);
                    }
                    this.SendPropertyChanging();
                    _OpeningBalance = value;
                    this.SendPropertyChanged("OpeningBalance");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
       }

        
        /// <summary>Gets or sets the CurrentBalance property value.</summary>
        [Mapped ]
        [System.ComponentModel.DataAnnotations.Schema.Column("CurrentBalance")]

        public decimal CurrentBalance
        {
            get { return _CurrentBalance; }
            set
            {
                if (_CurrentBalance != value)
                {
                    try
                    {
                        System.Data.SqlTypes.SqlDecimal.ConvertToPrecScale(new System.Data.SqlTypes.SqlDecimal(value), 19, 6);
                    }
                    catch (Exception ex)
                    {
                        throw new Huxley.API.HuxleyDataException(Huxley.API.ExceptionCodes.HE10012_Invalid_value_for_params, ex);
                    }
                    this.SendPropertyChanging();
                    _CurrentBalance = value;
                    this.SendPropertyChanged("CurrentBalance");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
       }

        #endregion 

    #region Foreign Key Navigation Properties
    /// <summary>Gets or sets the Account property value.</summary>
        [Mapped ]
        public PAccount Account
        {
            get
            {
                // Asks the loader to fill the Account reference on first read. With no loader, the
                // getter returns whatever the field holds, possibly null.
                _LazyLoader?.Load(this, "Account");
                // Receives the field value after the load attempt, which may still be null.
                _LoadInvoker?.Invoke(_Account);
                return _Account;
            }
            set
            {
                var currentValue = _Account;
                // Uses reference comparison, so assigning the same object does nothing even if its
                // key has changed since.
                if (!ReferenceEquals(currentValue, value))
                {
                    SendPropertyChanging();

                    // Clearing the field before removing this entity from the old account's
                    // collection matters if that removal leads back into this setter with null. In
                    // that case the reference check sees no change and stops.
                    if (currentValue != null)
                    {
                        _Account = null;
                        currentValue.CategoryBalance.Remove(this);
                    }

                    _Account = value;

                    if (value != null)
                    {
                        value.CategoryBalance.Add(this);
                        // Copies the account's RealId at this moment. An account whose RecordID is
                        // still 0 gives a key of 0, which does not follow a later key assignment.
                        // The field is written directly, so no AccountId event is raised.
                        _AccountId = ((IEntityServices)value).RealId;
                    }
                    else
                    {
                        // Detaching sets AccountId to 0 rather than keeping its previous value.
                        _AccountId = 0;
                    }
                    // Only one changed notification is raised, named after the navigation, even
                    // though AccountId may also have changed.
                    SendPropertyChanged("Account");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        /// <summary>Gets or sets the Category property value.</summary>
        [Mapped ]
        public PCategory Category
        {
            get
            {
                _LazyLoader?.Load(this, "Category");
                _LoadInvoker?.Invoke(_Category);
                return _Category;
            }
            set
            {
                var currentValue = _Category;
                if (!ReferenceEquals(currentValue, value))
                {
                    SendPropertyChanging();

                    if (currentValue != null)
                    {
                        _Category = null;
                        // Mirrors the Account setter against the category's CategoryBalance
                        // collection, with the same clear-before-remove order.
                        currentValue.CategoryBalance.Remove(this);
                    }

                    _Category = value;

                    if (value != null)
                    {
                        value.CategoryBalance.Add(this);
                        _CategoryId = ((IEntityServices)value).RealId;
                    }
                    else
                    {
                        _CategoryId = 0;
                    }
                    SendPropertyChanged("Category");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

            #endregion

        #region IEntityServices

        int IEntityServices.RealId
        {
            // Exposes the raw key so that a referencing entity can copy it into its own
            // foreign-key field, as the navigation setters here do.
            get { return _RecordID; }
        }

        void IEntityServices.SetServices(Func<ILazyLoader> lazyLoader, Func<ILoadInvoker> loadInvoker, Func<IForceDetectChanges> forceDetectChanges)
        {
            // Each factory is invoked only when its slot is empty. Services given to the
            // constructor therefore survive, and a repeated call changes nothing.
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
        /// Afterwards, navigation getters just return their fields and setters skip change
        /// detection. The three fields are also NonSerialized, so a deserialized copy starts in
        /// this same state.
        /// </summary>
        void IEntityServices.ClearServices()
        {
            _LazyLoader = null;
            _LoadInvoker = null;
            _ForceDetectChanges = null;
        }

        void IEntityServices.ForceDetectChanges()
        {
            // Does nothing when no detector has been supplied.
            _ForceDetectChanges?.ForceDetectChanges();
        }

        void IEntityServices.ResetEntityId()
        {
            // Writes the field directly, with no events and no change detection, unlike assigning
            // RecordID = 0 through the property.
            _RecordID = 0;
        }

        #endregion
     }
}
