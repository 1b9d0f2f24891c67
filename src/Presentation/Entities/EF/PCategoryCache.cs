/*
 * Holds one CategoryCache row: a category key plus six decimal figures (Income, Expense, Cost,
 * Asset, Liability and Equity), each paired with a 13Period counterpart. Every decimal setter
 * checks the value against precision 19 and scale 6, then raises PropertyChanging, writes the
 * field, raises PropertyChanged and requests change detection. The single Category navigation is
 * one-to-one: it points the category's CategoryCache back at this instance and copies the
 * category's RealId into CategoryId. The loader, load invoker and change detector are optional
 * services supplied by the constructor or SetServices, and each use checks them for null.
 */
namespace VALNEVIK.Huxley.Presentation.Entities.EF
{
    using System;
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
    /// Object representing an instance of the CategoryCache entity.
    /// </summary>
    [Serializable]
    [System.ComponentModel.DataAnnotations.Schema.Table("CategoryCache")]
    public class PCategoryCache : IEFPresentationEntity, IEntity, INotifyPropertyChanging, INotifyPropertyChanged, IEntityServices
    {
    #region Private Fields
        /// <summary>
        /// Key value. RealId returns it and ResetEntityId zeroes it directly, with no events
        /// raised.
        /// </summary>
        private int _RecordID;
        /// <summary>
        /// Compared by reference in its setter, so a fresh array holding the same bytes still
        /// raises both events.
        /// </summary>
        private byte[] _ChangeCtr;
        /// <summary>
        /// Written by its own setter, which raises events, and also directly by the Category
        /// setter, which raises no CategoryId event.
        /// </summary>
        private int _CategoryId;
        /// <summary>
        /// Each figure and its 13Period partner are separate fields with identical validation, and
        /// no setter here derives one from the other.
        /// </summary>
        private decimal _Income;
        private decimal _Income13Period;
        private decimal _Expense;
        private decimal _Expense13Period;
        private decimal _Cost;
        private decimal _Cost13Period;
        private decimal _Asset;
        private decimal _Asset13Period;
        private decimal _Liability;
        private decimal _Liability13Period;
        private decimal _Equity;
        private decimal _Equity13Period;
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
        /// Shared by all instances and all setters, so PropertyChanging listeners get an empty
        /// property name and cannot tell which value is about to change.
        /// </summary>
        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
    #endregion

    #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="PCategoryCache"/> class.
        /// </summary>
        public PCategoryCache()
        {
            // The cache starts with no category, and CategoryId stays 0 until something assigns
            // it.
            _Category = null;
        }

        
        /// <summary> Initializes a new instance of the <see cref="PCategoryCache" /> class.
        /// </summary>
        /// <param name="lazyLoader">Lazyloader for this proxy class.</param>
        /// <param name="loadInvoker">LoadInvoker for this proxy class.</param>
        public PCategoryCache(ILazyLoader lazyLoader, ILoadInvoker loadInvoker)
            : this()
        {
            // The change detector is left null here and arrives only through SetServices. Until
            // then, setters raise events but request no detection.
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
             // Raised while the field still holds the old value, so listeners can read it.
             if (PropertyChanging != null)
             {
                 PropertyChanging(this, emptyChangingEventArgs);
             }                
         }
         
        /// <summary>Called after the Entity is Changed FROM 'Entity' or TO 'EventArgs.Empty' if no Property Name is Provided.</summary>
        /// <param name="propertyName">Name of Property that has Changed in Entity.</param>
         protected virtual void SendPropertyChanged(String propertyName)
         {
             // Each call builds new args, because the name varies per property.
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
                // Setting the current key again returns immediately, with no events and no
                // detection.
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
                // Assigning null when the field is already null returns early. Assigning null over
                // an array raises both events.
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
                // Changing the key leaves the Category reference as it is, so the two can disagree
                // until the navigation is reassigned or reloaded.
                if (_CategoryId != value)
                {
                    this.SendPropertyChanging();
                    _CategoryId = value;
                    this.SendPropertyChanged("CategoryId");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
       }

        
        /// <summary>Gets or sets the Income property value.</summary>
        [Mapped ]
        [System.ComponentModel.DataAnnotations.Schema.Column("Income")]

        public decimal Income
        {
            get { return _Income; }
            set
            {
                // Decimal equality ignores trailing zeros. With 1.0 stored, assigning 1.00 returns
                // here, and the stored value keeps its original scale.
                if (_Income != value)
                {
                    try
                    {
                        // Precision 19 with scale 6 allows 13 integer digits, so 1234567890123.45
                        // passes and 12345678901234 fails. The converted value is discarded, and
                        // the field receives the value as passed in.
                        System.Data.SqlTypes.SqlDecimal.ConvertToPrecScale(new System.Data.SqlTypes.SqlDecimal(value), 19, 6);
                    }
                    catch (Exception ex)
                    {
                        // Any exception from the check is rethrown as a HuxleyDataException
                        // carrying the invalid-value code, with the original exception as the
                        // inner one.
                        throw new Huxley.API.HuxleyDataException(Huxley.API.ExceptionCodes.HE10012_Invalid_value_for_params, ex);
                    }
                    // Reached only after validation succeeds, so a rejected value never triggers a
                    // changing event without a matching changed event.
                    this.SendPropertyChanging();
                    _Income = value;
                    this.SendPropertyChanged("Income");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
       }

        
        /// <summary>Gets or sets the Income13Period property value.</summary>
        [Mapped ]
        [System.ComponentModel.DataAnnotations.Schema.Column("Income13Period")]

        public decimal Income13Period
        {
            get { return _Income13Period; }
            set
            {
                if (_Income13Period != value)
                {
                    try
                    {
                        // Same limit as Income: 9999999999999.999999, with 13 digits before and 6
                        // after the point, is the largest magnitude that fits 19 digits.
                        System.Data.SqlTypes.SqlDecimal.ConvertToPrecScale(new System.Data.SqlTypes.SqlDecimal(value), 19, 6);
                    }
                    catch (Exception ex)
                    {
                        throw new Huxley.API.HuxleyDataException(Huxley.API.ExceptionCodes.HE10012_Invalid_value_for_params, ex);
                    }
                    this.SendPropertyChanging();
                    _Income13Period = value;
                    this.SendPropertyChanged("Income13Period");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
       }

        
        /// <summary>Gets or sets the Expense property value.</summary>
        [Mapped ]
        [System.ComponentModel.DataAnnotations.Schema.Column("Expense")]

        public decimal Expense
        {
            get { return _Expense; }
            set
            {
                if (_Expense != value)
                {
                    try
                    {
                        // Negative values are checked the same way, and the sign does not count
                        // toward precision, so -1234567890123.25 fits.
                        System.Data.SqlTypes.SqlDecimal.ConvertToPrecScale(new System.Data.SqlTypes.SqlDecimal(value), 19, 6);
                    }
                    catch (Exception ex)
                    {
                        throw new Huxley.API.HuxleyDataException(Huxley.API.ExceptionCodes.HE10012_Invalid_value_for_params, ex);
                    }
                    this.SendPropertyChanging();
                    _Expense = value;
                    this.SendPropertyChanged("Expense");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
       }

        
        /// <summary>Gets or sets the Expense13Period property value.</summary>
        [Mapped ]
        [System.ComponentModel.DataAnnotations.Schema.Column("Expense13Period")]

        public decimal Expense13Period
        {
            get { return _Expense13Period; }
            set
            {
                if (_Expense13Period != value)
                {
                    try
                    {
                        // Zero always passes the check, so resetting this figure to 0 cannot be
                        // rejected here.
                        System.Data.SqlTypes.SqlDecimal.ConvertToPrecScale(new System.Data.SqlTypes.SqlDecimal(value), 19, 6);
                    }
                    catch (Exception ex)
                    {
                        throw new Huxley.API.HuxleyDataException(Huxley.API.ExceptionCodes.HE10012_Invalid_value_for_params, ex);
                    }
                    this.SendPropertyChanging();
                    _Expense13Period = value;
                    this.SendPropertyChanged("Expense13Period");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
       }

        
        /// <summary>Gets or sets the Cost property value.</summary>
        [Mapped ]
        [System.ComponentModel.DataAnnotations.Schema.Column("Cost")]

        public decimal Cost
        {
            get { return _Cost; }
            set
            {
                if (_Cost != value)
                {
                    try
                    {
                        // The check runs only on a real change, because equal values left the
                        // setter on the comparison above.
                        System.Data.SqlTypes.SqlDecimal.ConvertToPrecScale(new System.Data.SqlTypes.SqlDecimal(value), 19, 6);
                    }
                    catch (Exception ex)
                    {
                        throw new Huxley.API.HuxleyDataException(Huxley.API.ExceptionCodes.HE10012_Invalid_value_for_params, ex);
                    }
                    this.SendPropertyChanging();
                    _Cost = value;
                    this.SendPropertyChanged("Cost");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
       }

        
        /// <summary>Gets or sets the Cost13Period property value.</summary>
        [Mapped ]
        [System.ComponentModel.DataAnnotations.Schema.Column("Cost13Period")]

        public decimal Cost13Period
        {
            get { return _Cost13Period; }
            set
            {
                if (_Cost13Period != value)
                {
                    try
                    {
                        System.Data.SqlTypes.SqlDecimal.ConvertToPrecScale(new System.Data.SqlTypes.SqlDecimal(value), 19, 6);
                    }
                    catch (Exception ex)
                    {
                        // The exception type and code are the same for every decimal property, so
                        // the code alone does not say which property rejected the value.
                        throw new Huxley.API.HuxleyDataException(Huxley.API.ExceptionCodes.HE10012_Invalid_value_for_params, ex);
                    }
                    this.SendPropertyChanging();
                    _Cost13Period = value;
                    this.SendPropertyChanged("Cost13Period");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
       }

        
        /// <summary>Gets or sets the Asset property value.</summary>
        [Mapped ]
        [System.ComponentModel.DataAnnotations.Schema.Column("Asset")]

        public decimal Asset
        {
            get { return _Asset; }
            set
            {
                if (_Asset != value)
                {
                    try
                    {
                        // A value such as 10000000000000, which has 14 integer digits, is rejected
                        // here before any event fires and before the field changes.
                        System.Data.SqlTypes.SqlDecimal.ConvertToPrecScale(new System.Data.SqlTypes.SqlDecimal(value), 19, 6);
                    }
                    catch (Exception ex)
                    {
                        throw new Huxley.API.HuxleyDataException(Huxley.API.ExceptionCodes.HE10012_Invalid_value_for_params, ex);
                    }
                    this.SendPropertyChanging();
                    _Asset = value;
                    this.SendPropertyChanged("Asset");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
       }

        
        /// <summary>Gets or sets the Asset13Period property value.</summary>
        [Mapped ]
        [System.ComponentModel.DataAnnotations.Schema.Column("Asset13Period")]

        public decimal Asset13Period
        {
            get { return _Asset13Period; }
            set
            {
                if (_Asset13Period != value)
                {
                    try
                    {
                        // Validated exactly like Asset and independently of it, so the two may
                        // hold unrelated values.
                        System.Data.SqlTypes.SqlDecimal.ConvertToPrecScale(new System.Data.SqlTypes.SqlDecimal(value), 19, 6);
                    }
                    catch (Exception ex)
                    {
                        throw new Huxley.API.HuxleyDataException(Huxley.API.ExceptionCodes.HE10012_Invalid_value_for_params, ex);
                    }
                    this.SendPropertyChanging();
                    _Asset13Period = value;
                    this.SendPropertyChanged("Asset13Period");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
       }

        
        /// <summary>Gets or sets the Liability property value.</summary>
        [Mapped ]
        [System.ComponentModel.DataAnnotations.Schema.Column("Liability")]

        public decimal Liability
        {
            get { return _Liability; }
            set
            {
                if (_Liability != value)
                {
                    try
                    {
                        // Uses the same 13-integer-digit limit as the other figures;
                        // 999999999999.5 passes.
                        System.Data.SqlTypes.SqlDecimal.ConvertToPrecScale(new System.Data.SqlTypes.SqlDecimal(value), 19, 6);
                    }
                    catch (Exception ex)
                    {
                        throw new Huxley.API.HuxleyDataException(Huxley.API.ExceptionCodes.HE10012_Invalid_value_for_params, ex);
                    }
                    this.SendPropertyChanging();
                    _Liability = value;
                    this.SendPropertyChanged("Liability");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
       }

        
        /// <summary>Gets or sets the Liability13Period property value.</summary>
        [Mapped ]
        [System.ComponentModel.DataAnnotations.Schema.Column("Liability13Period")]

        public decimal Liability13Period
        {
            get { return _Liability13Period; }
            set
            {
                if (_Liability13Period != value)
                {
                    try
                    {
                        // A failure here leaves Liability13Period at its previous value and raises
                        // no events.
                        System.Data.SqlTypes.SqlDecimal.ConvertToPrecScale(new System.Data.SqlTypes.SqlDecimal(value), 19, 6);
                    }
                    catch (Exception ex)
                    {
                        throw new Huxley.API.HuxleyDataException(Huxley.API.ExceptionCodes.HE10012_Invalid_value_for_params, ex);
                    }
                    this.SendPropertyChanging();
                    _Liability13Period = value;
                    this.SendPropertyChanged("Liability13Period");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
       }

        
        /// <summary>Gets or sets the Equity property value.</summary>
        [Mapped ]
        [System.ComponentModel.DataAnnotations.Schema.Column("Equity")]

        public decimal Equity
        {
            get { return _Equity; }
            set
            {
                if (_Equity != value)
                {
                    try
                    {
                        // Equity follows the same check, wrap, notify and detect sequence as every
                        // other decimal property.
                        System.Data.SqlTypes.SqlDecimal.ConvertToPrecScale(new System.Data.SqlTypes.SqlDecimal(value), 19, 6);
                    }
                    catch (Exception ex)
                    {
                        throw new Huxley.API.HuxleyDataException(Huxley.API.ExceptionCodes.HE10012_Invalid_value_for_params, ex);
                    }
                    this.SendPropertyChanging();
                    _Equity = value;
                    this.SendPropertyChanged("Equity");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
       }

        
        /// <summary>Gets or sets the Equity13Period property value.</summary>
        [Mapped ]
        [System.ComponentModel.DataAnnotations.Schema.Column("Equity13Period")]

        public decimal Equity13Period
        {
            get { return _Equity13Period; }
            set
            {
                if (_Equity13Period != value)
                {
                    try
                    {
                        // Applies the last of the identical range checks. The order of steps after
                        // it matches every other setter.
                        System.Data.SqlTypes.SqlDecimal.ConvertToPrecScale(new System.Data.SqlTypes.SqlDecimal(value), 19, 6);
                    }
                    catch (Exception ex)
                    {
                        throw new Huxley.API.HuxleyDataException(Huxley.API.ExceptionCodes.HE10012_Invalid_value_for_params, ex);
                    }
                    this.SendPropertyChanging();
                    _Equity13Period = value;
                    // Detection is requested only after listeners have been told, and only when a
                    // detector has been supplied.
                    this.SendPropertyChanged("Equity13Period");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
       }

        #endregion 

    #region Foreign Key Navigation Properties
    /// <summary>Gets or sets the Category property value.</summary>
        [Mapped ]
        public PCategory Category
        {
            get
            {
                // Triggers the loader for the Category reference on read. Without a loader the
                // getter returns the field as it stands.
                _LazyLoader?.Load(this, "Category");
                // Receives the field after the load attempt, so it may be passed null.
                _LoadInvoker?.Invoke(_Category);
                return _Category;
            }
            set
            {
                var currentValue = _Category;
                // Uses reference comparison, so reassigning the same category object does nothing.
                if (!ReferenceEquals(currentValue, value))
                {
                    SendPropertyChanging();

                    if (currentValue != null)
                    {
                        // Clearing the field before setting the old category's CategoryCache to
                        // null matters if that assignment leads back into this setter with null.
                        // In that case the reference check finds no change and stops.
                        _Category = null;
                        currentValue.CategoryCache = null;
                    }

                    _Category = value;

                    if (value != null)
                    {
                        // Sets the back-reference on the new category before copying its key,
                        // keeping both sides of the one-to-one link pointing at each other.
                        value.CategoryCache = this;
                        // Copies the category's RealId. A category whose RecordID is still 0 gives
                        // 0 here, and the value does not follow a later key assignment.
                        _CategoryId = ((IEntityServices)value).RealId;
                    }
                    else
                    {
                        // Detaching from any category sets the key to 0.
                        _CategoryId = 0;
                    }
                    // Only the navigation name is reported, even though CategoryId may have
                    // changed with it.
                    SendPropertyChanged("Category");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

            #endregion

        #region IEntityServices

        int IEntityServices.RealId
        {
            // Returns the raw key so that a referencing entity can copy it into its own
            // foreign-key field.
            get { return _RecordID; }
        }

        void IEntityServices.SetServices(Func<ILazyLoader> lazyLoader, Func<ILoadInvoker> loadInvoker, Func<IForceDetectChanges> forceDetectChanges)
        {
            // Each factory is invoked only when its slot is empty. Constructor-supplied services
            // are kept, and repeated calls have no effect.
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
        /// After this, getters stop loading and setters stop requesting detection. A deserialized
        /// instance also starts this way because the fields are NonSerialized.
        /// </summary>
        void IEntityServices.ClearServices()
        {
            _LazyLoader = null;
            _LoadInvoker = null;
            _ForceDetectChanges = null;
        }

        void IEntityServices.ForceDetectChanges()
        {
            // Does nothing when no detector is present.
            _ForceDetectChanges?.ForceDetectChanges();
        }

        void IEntityServices.ResetEntityId()
        {
            // Zeroes the key without events or change detection, unlike assigning RecordID = 0
            // through the property.
            _RecordID = 0;
        }

        #endregion
     }
}
