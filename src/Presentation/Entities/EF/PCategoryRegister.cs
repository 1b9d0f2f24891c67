/*
 * Represents one CategoryRegister row as an Entity Framework Core entity: a record key, a
 * concurrency counter, the category and account it belongs to, a year and month, and twelve
 * decimal amounts, each plain and 13-period. Every property setter follows the same path. It does
 * nothing when the value is unchanged, validates where needed, raises PropertyChanging, stores the
 * value, raises PropertyChanged, and then asks the injected change-detection service to run. The
 * Account and Category navigations also keep each parent's CategoryRegister collection and the
 * matching foreign-key field in step. Lazy loading and change detection only work once services
 * arrive through the constructor or SetServices, and they stop after ClearServices.
 */
namespace VALNEVIK.Huxley.Presentation.Entities.EF
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    using System.Data.Common;
    using System.Data.SqlTypes;
    using Microsoft.EntityFrameworkCore;
    using Microsoft.EntityFrameworkCore.Infrastructure;
    using VALNEVIK.Huxley.Utilities.Context;

    /// <summary>
    /// The class is serializable, but the service fields and both events are marked NonSerialized.
    /// A deserialized copy therefore has no loader, invoker, change detector or subscribers until
    /// SetServices is called again.
    /// </summary>
    [Serializable]
    [Table("CategoryRegister")]
    public class PCategoryRegister : IEFPresentationEntity, IEntityServices
    {
        /// <summary>
        /// This single shared instance is passed to every PropertyChanging handler. Handlers are
        /// never told which property is changing; by the INotifyPropertyChanging convention, an
        /// empty name means "any property".
        /// </summary>
        static readonly PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
        int _RecordID;
        byte[] _ChangeCtr;
        int _CategoryId;
        int _AccountId;
        int _Year;
        int _Month;
        decimal _Income;
        decimal _Income13Period;
        decimal _Cost;
        decimal _Cost13Period;
        decimal _Expense;
        decimal _Expense13Period;
        decimal _Asset;
        decimal _Asset13Period;
        decimal _Liability;
        decimal _Liability13Period;
        decimal _Equity;
        decimal _Equity13Period;
        Nullable<System.Guid> _UID;
        System.DateTime _LastModified;
		/// <summary>
		/// These hold the related account and category. They stay null until a setter assigns them
		/// or the lazy loader fills them when the getter is read.
		/// </summary>
		PAccount _Account;
        PCategory _Category;

        /// <summary>
        /// These services are injected by EF Core through the two-argument constructor or by
        /// SetServices. Every call through them is null-conditional, so an entity built with the
        /// parameterless constructor still works, but it neither lazy-loads nor forces change
        /// detection.
        /// </summary>
        [NonSerialized]
        protected ILazyLoader _LazyLoader;
        [NonSerialized]
        protected ILoadInvoker _LoadInvoker;
        [NonSerialized]
        protected IForceDetectChanges _ForceDetectChanges;

        public PCategoryRegister()
        {
            this._Account = null;
            this._Category = null;
        }

        /// <summary>
        /// EF Core can use this constructor to hand in its lazy loader, plus the load invoker. The
        /// change-detection service is not set here and arrives only through SetServices.
        /// </summary>
        public PCategoryRegister(ILazyLoader lazyLoader, ILoadInvoker loadInvoker) : this()
        {
            this._LazyLoader = lazyLoader;
            this._LoadInvoker = loadInvoker;
        }
		/// <summary>
		/// This is the table key and the value returned by IEntityServices.RealId. Its setter shows
		/// the pattern all scalar properties share: an equal value returns at once with no events,
		/// otherwise Changing fires before the field is written, Changed fires after, and
		/// ForceDetectChanges runs last so the context sees the new value.
		/// </summary>
		[Mapped]
        [Key]
        [Column("RecordID")]
        public int RecordID
        {
            get
            {
                return this._RecordID;		    
            }
            set
            {
                if (this._RecordID != value)
                {
                    this.SendPropertyChanging();
                    this._RecordID = value;   
                    this.SendPropertyChanged("RecordID");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        /// <summary>
        /// This is a rowversion concurrency token because of the Timestamp attribute. The array is
        /// compared by reference, so assigning a new array with identical bytes still counts as a
        /// change and raises both events.
        /// </summary>
        [Mapped]
        [Timestamp]
        [Column("ChangeCtr")]
        public byte[] ChangeCtr
        {
            get
            {
                return this._ChangeCtr;		    
            }
            set
            {
                if (this._ChangeCtr != value)
                {
                    this.SendPropertyChanging();
                    this._ChangeCtr = value;   
                    this.SendPropertyChanged("ChangeCtr");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }
        
		/// <summary>
		/// Setting CategoryId directly changes only the foreign key. The Category navigation field
		/// is left as it was, while the Category setter overwrites this field from the category's
		/// RealId.
		/// </summary>
		[Mapped]
        [Column("CategoryId")]
        public int CategoryId
        {
            get
            {
                return this._CategoryId;		    
            }
            set
            {
                if (this._CategoryId != value)
                {
                    this.SendPropertyChanging();
                    this._CategoryId = value;   
                    this.SendPropertyChanged("CategoryId");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }
        
		[Mapped]
        [Column("AccountId")]
        public int AccountId
        {
            get
            {
                return this._AccountId;		    
            }
            set
            {
                if (this._AccountId != value)
                {
                    this.SendPropertyChanging();
                    this._AccountId = value;   
                    this.SendPropertyChanged("AccountId");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }
        
		[Mapped]
        [Column("Year")]
        public int Year
        {
            get
            {
                return this._Year;		    
            }
            set
            {
                if (this._Year != value)
                {
                    this.SendPropertyChanging();
                    this._Year = value;   
                    this.SendPropertyChanged("Year");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }
        
		[Mapped]
        [Column("Month")]
        public int Month
        {
            get
            {
                return this._Month;		    
            }
            set
            {
                if (this._Month != value)
                {
                    this.SendPropertyChanging();
                    this._Month = value;   
                    this.SendPropertyChanged("Month");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }
        
		/// <summary>
		/// Each amount must fit a SQL decimal of precision 19 and scale 6, which leaves 13 digits
		/// before the point. For example, 1234567890123.5 passes, but 12345678901234 has 14 integer
		/// digits, so the conversion throws. The failure is rethrown as a DataValidationError, and
		/// neither events nor the field change.
		/// </summary>
		[Mapped]
        [Column("Income")]
        public decimal Income
        {
            get
            {
                return this._Income;		    
            }
            set
            {
                if (this._Income != value)
                {
                    try
                    {
                        // The converted result is discarded; the call only tests that the value
                        // fits. The field then stores the original decimal unchanged.
                        SqlDecimal.ConvertToPrecScale(new SqlDecimal(value), 19, 6);
                    }
                    catch (System.Exception ex)
                    {
                        throw new global::VALNEVIK.Huxley.API.HuxleyDataException(global::VALNEVIK.Huxley.API.ExceptionCodes.DataValidationError, ex);		
                    }
                    this.SendPropertyChanging();
                    this._Income = value;   
                    this.SendPropertyChanged("Income");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }
        
		/// <summary>
		/// The 13-period amount and each of the cost, expense, asset, liability and equity pairs
		/// below use the same 19,6 check as Income.
		/// </summary>
		[Mapped]
        [Column("Income13Period")]
        public decimal Income13Period
        {
            get
            {
                return this._Income13Period;		    
            }
            set
            {
                if (this._Income13Period != value)
                {
                    try
                    {
                        SqlDecimal.ConvertToPrecScale(new SqlDecimal(value), 19, 6);
                    }
                    catch (System.Exception ex)
                    {
                        throw new global::VALNEVIK.Huxley.API.HuxleyDataException(global::VALNEVIK.Huxley.API.ExceptionCodes.DataValidationError, ex);		
                    }
                    this.SendPropertyChanging();
                    this._Income13Period = value;   
                    this.SendPropertyChanged("Income13Period");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }
        
		[Mapped]
        [Column("Cost")]
        public decimal Cost
        {
            get
            {
                return this._Cost;		    
            }
            set
            {
                if (this._Cost != value)
                {
                    try
                    {
                        SqlDecimal.ConvertToPrecScale(new SqlDecimal(value), 19, 6);
                    }
                    catch (System.Exception ex)
                    {
                        throw new global::VALNEVIK.Huxley.API.HuxleyDataException(global::VALNEVIK.Huxley.API.ExceptionCodes.DataValidationError, ex);		
                    }
                    this.SendPropertyChanging();
                    this._Cost = value;   
                    this.SendPropertyChanged("Cost");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }
        
		[Mapped]
        [Column("Cost13Period")]
        public decimal Cost13Period
        {
            get
            {
                return this._Cost13Period;		    
            }
            set
            {
                if (this._Cost13Period != value)
                {
                    try
                    {
                        SqlDecimal.ConvertToPrecScale(new SqlDecimal(value), 19, 6);
                    }
                    catch (System.Exception ex)
                    {
                        throw new global::VALNEVIK.Huxley.API.HuxleyDataException(global::VALNEVIK.Huxley.API.ExceptionCodes.DataValidationError, ex);		
                    }
                    this.SendPropertyChanging();
                    this._Cost13Period = value;   
                    this.SendPropertyChanged("Cost13Period");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }
        
		[Mapped]
        [Column("Expense")]
        public decimal Expense
        {
            get
            {
                return this._Expense;		    
            }
            set
            {
                if (this._Expense != value)
                {
                    try
                    {
                        SqlDecimal.ConvertToPrecScale(new SqlDecimal(value), 19, 6);
                    }
                    catch (System.Exception ex)
                    {
                        throw new global::VALNEVIK.Huxley.API.HuxleyDataException(global::VALNEVIK.Huxley.API.ExceptionCodes.DataValidationError, ex);		
                    }
                    this.SendPropertyChanging();
                    this._Expense = value;   
                    this.SendPropertyChanged("Expense");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }
        
		[Mapped]
        [Column("Expense13Period")]
        public decimal Expense13Period
        {
            get
            {
                return this._Expense13Period;		    
            }
            set
            {
                if (this._Expense13Period != value)
                {
                    try
                    {
                        SqlDecimal.ConvertToPrecScale(new SqlDecimal(value), 19, 6);
                    }
                    catch (System.Exception ex)
                    {
                        throw new global::VALNEVIK.Huxley.API.HuxleyDataException(global::VALNEVIK.Huxley.API.ExceptionCodes.DataValidationError, ex);		
                    }
                    this.SendPropertyChanging();
                    this._Expense13Period = value;   
                    this.SendPropertyChanged("Expense13Period");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }
        
		[Mapped]
        [Column("Asset")]
        public decimal Asset
        {
            get
            {
                return this._Asset;		    
            }
            set
            {
                if (this._Asset != value)
                {
                    try
                    {
                        SqlDecimal.ConvertToPrecScale(new SqlDecimal(value), 19, 6);
                    }
                    catch (System.Exception ex)
                    {
                        throw new global::VALNEVIK.Huxley.API.HuxleyDataException(global::VALNEVIK.Huxley.API.ExceptionCodes.DataValidationError, ex);		
                    }
                    this.SendPropertyChanging();
                    this._Asset = value;   
                    this.SendPropertyChanged("Asset");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }
        
		[Mapped]
        [Column("Asset13Period")]
        public decimal Asset13Period
        {
            get
            {
                return this._Asset13Period;		    
            }
            set
            {
                if (this._Asset13Period != value)
                {
                    try
                    {
                        SqlDecimal.ConvertToPrecScale(new SqlDecimal(value), 19, 6);
                    }
                    catch (System.Exception ex)
                    {
                        throw new global::VALNEVIK.Huxley.API.HuxleyDataException(global::VALNEVIK.Huxley.API.ExceptionCodes.DataValidationError, ex);		
                    }
                    this.SendPropertyChanging();
                    this._Asset13Period = value;   
                    this.SendPropertyChanged("Asset13Period");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }
        
		[Mapped]
        [Column("Liability")]
        public decimal Liability
        {
            get
            {
                return this._Liability;		    
            }
            set
            {
                if (this._Liability != value)
                {
                    try
                    {
                        SqlDecimal.ConvertToPrecScale(new SqlDecimal(value), 19, 6);
                    }
                    catch (System.Exception ex)
                    {
                        throw new global::VALNEVIK.Huxley.API.HuxleyDataException(global::VALNEVIK.Huxley.API.ExceptionCodes.DataValidationError, ex);		
                    }
                    this.SendPropertyChanging();
                    this._Liability = value;   
                    this.SendPropertyChanged("Liability");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }
        
		[Mapped]
        [Column("Liability13Period")]
        public decimal Liability13Period
        {
            get
            {
                return this._Liability13Period;		    
            }
            set
            {
                if (this._Liability13Period != value)
                {
                    try
                    {
                        SqlDecimal.ConvertToPrecScale(new SqlDecimal(value), 19, 6);
                    }
                    catch (System.Exception ex)
                    {
                        throw new global::VALNEVIK.Huxley.API.HuxleyDataException(global::VALNEVIK.Huxley.API.ExceptionCodes.DataValidationError, ex);		
                    }
                    this.SendPropertyChanging();
                    this._Liability13Period = value;   
                    this.SendPropertyChanged("Liability13Period");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }
        
		[Mapped]
        [Column("Equity")]
        public decimal Equity
        {
            get
            {
                return this._Equity;		    
            }
            set
            {
                if (this._Equity != value)
                {
                    try
                    {
                        SqlDecimal.ConvertToPrecScale(new SqlDecimal(value), 19, 6);
                    }
                    catch (System.Exception ex)
                    {
                        throw new global::VALNEVIK.Huxley.API.HuxleyDataException(global::VALNEVIK.Huxley.API.ExceptionCodes.DataValidationError, ex);		
                    }
                    this.SendPropertyChanging();
                    this._Equity = value;   
                    this.SendPropertyChanged("Equity");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }
        
		[Mapped]
        [Column("Equity13Period")]
        public decimal Equity13Period
        {
            get
            {
                return this._Equity13Period;		    
            }
            set
            {
                if (this._Equity13Period != value)
                {
                    try
                    {
                        SqlDecimal.ConvertToPrecScale(new SqlDecimal(value), 19, 6);
                    }
                    catch (System.Exception ex)
                    {
                        throw new global::VALNEVIK.Huxley.API.HuxleyDataException(global::VALNEVIK.Huxley.API.ExceptionCodes.DataValidationError, ex);		
                    }
                    this.SendPropertyChanging();
                    this._Equity13Period = value;   
                    this.SendPropertyChanged("Equity13Period");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }
        
		/// <summary>
		/// The lifted != on Nullable&lt;Guid&gt; treats null and any Guid as different, so clearing
		/// or first setting the UID both raise events.
		/// </summary>
		[Mapped]
        [Column("UID")]
        public Nullable<System.Guid> UID
        {
            get
            {
                return this._UID;		    
            }
            set
            {
                if (this._UID != value)
                {
                    this.SendPropertyChanging();
                    this._UID = value;   
                    this.SendPropertyChanged("UID");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }
        
		/// <summary>
		/// The value must lie between SqlDateTime.MinValue and SqlDateTime.MaxValue, the range the
		/// SQL datetime column can hold. For example, default(DateTime), which is year 1, is
		/// rejected with an "Invalid Date" DataValidationError before any event fires.
		/// </summary>
		[Mapped]
        [Column("LastModified", TypeName="datetime")]
        public System.DateTime LastModified
        {
            get
            {
                return this._LastModified;		    
            }
            set
            {
                if (this._LastModified != value)
                {
                    if (value < (DateTime)SqlDateTime.MinValue || value > (DateTime)SqlDateTime.MaxValue) throw new global::VALNEVIK.Huxley.API.HuxleyDataException(global::VALNEVIK.Huxley.API.ExceptionCodes.DataValidationError, "Invalid Date", value);	
                    this.SendPropertyChanging();
                    this._LastModified = value;   
                    this.SendPropertyChanged("LastModified");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }


		/// <summary>
		/// Reading the property first asks the EF Core lazy loader to load the navigation. It then
		/// passes the current field to the load invoker, and both steps are skipped when that
		/// service is absent.
		/// </summary>
		[Mapped]
		public PAccount Account
        {
            get
            {
                _LazyLoader?.Load(this, nameof(Account));
				_LoadInvoker?.Invoke(_Account);
	            return this._Account;		    
            }
            set
            {
				// The old value is captured before anything changes, so it can be detached from
				// its collection after the field is updated.
				PAccount account = this._Account;
                if (account != value)
                {
                    this.SendPropertyChanging();
                    // The field is nulled before the old account's collection is told to remove
                    // this entity. If that removal re-enters this setter with null, the comparison
                    // finds no change and returns instead of looping.
                    if (account != null)
                    {
                        this._Account = null;
                        account.CategoryRegister.Remove(this);
                    }
                    this._Account = value;
                    if (value != null)
                    {
                        // The new account's CategoryRegister collection gains this entity. The
                        // foreign key is taken from the account's RealId and written straight to
                        // the field, bypassing the AccountId setter and its events.
                        value.CategoryRegister.Add(this);
                        _AccountId = ((IEntityServices)value).RealId;
                    }
                    else
                    {
                        // Detaching the account resets the foreign key to 0.
                        _AccountId = default(int);
                    }
                    // Only an "Account" change is announced, even though AccountId also changed.
                    this.SendPropertyChanged("Account");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

		/// <summary>
		/// This mirrors Account. It syncs the category's CategoryRegister collection and writes
		/// _CategoryId from the category's RealId, or 0 when the category is cleared.
		/// </summary>
		[Mapped]
		public PCategory Category
        {
            get
            {
                _LazyLoader?.Load(this, nameof(Category));
				_LoadInvoker?.Invoke(_Category);
	            return this._Category;		    
            }
            set
            {
				PCategory in_term_of_deposit = this._Category;
                if (in_term_of_deposit != value)
                {
                    this.SendPropertyChanging();
                    if (in_term_of_deposit != null)
                    {
                        this._Category = null;
                        in_term_of_deposit.CategoryRegister.Remove(this);
                    }
                    this._Category = value;
                    if (value != null)
                    {
                        value.CategoryRegister.Add(this);
                        _CategoryId = ((IEntityServices)value).RealId;
                    }
                    else
                    {
                        _CategoryId = default(int);
                    }
                    this.SendPropertyChanged("Category");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }
       

		/// <summary>
		/// RealId exposes the record key. Related entities read it when this entity is assigned to
		/// their navigation properties.
		/// </summary>
		int IEntityServices.RealId
		{
			get { return this._RecordID; }
		}

		[field: NonSerialized]
        public event PropertyChangingEventHandler PropertyChanging;
        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        protected virtual void SendPropertyChanging()
        {
            if (PropertyChanging != null)
                PropertyChanging.Invoke(this, emptyChangingEventArgs);
        }
    
        /// <summary>
        /// Unlike PropertyChanging, each PropertyChanged event carries the actual property name in
        /// a new args object.
        /// </summary>
        protected virtual void SendPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
                PropertyChanged.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }	

        /// <summary>
        /// Each service is filled only if it is still null. Services passed in through the
        /// constructor are therefore kept, and a factory is invoked only for a missing service.
        /// </summary>
        void IEntityServices.SetServices(
            Func<ILazyLoader> lazyLoader,
            Func<ILoadInvoker> loadInvoker,
            Func<IForceDetectChanges> forceDetectChanges)
        {
            if (_LazyLoader == null) _LazyLoader = lazyLoader();
            if (_LoadInvoker == null) _LoadInvoker = loadInvoker();
            if (_ForceDetectChanges == null) _ForceDetectChanges = forceDetectChanges();
        }
        
        /// <summary>
        /// After this call, getters stop lazy loading and setters stop forcing change detection,
        /// though events still fire.
        /// </summary>
        void IEntityServices.ClearServices()
        {
            _LazyLoader = null;
            _LoadInvoker = null;
            _ForceDetectChanges = null;
        }
        
        /// <summary>
        /// This is called at the end of every setter that changes a value. Without a
        /// change-detection service it does nothing.
        /// </summary>
        void IEntityServices.ForceDetectChanges()
        {
            _ForceDetectChanges?.ForceDetectChanges();
        }	

        /// <summary>
        /// This writes 0 straight to the field, so no events fire and change detection is not
        /// forced.
        /// </summary>
        void IEntityServices.ResetEntityId()
        {
            this._RecordID = 0;
        }
    }
}
