/*
 * Holds one allocation line of a bank feed matching rule as an Entity Framework entity mapped to
 * the BankFeedRuleAllocation table. It stores the target account, an optional job and tax code, a
 * tax-inclusive flag, an allocation type and value, and a display order. When a value actually
 * changes, each property setter raises PropertyChanging, stores the field, raises PropertyChanged
 * with the property name, and then asks the injected change detector to rescan. The four
 * navigation setters also keep the matching foreign-key field and the related entity's
 * BankFeedRuleAllocation collection in step. Lazy loading and change detection work only while
 * services supplied through the constructor or IEntityServices.SetServices are present.
 */
using System;
using System.Data.SqlTypes;
using System.Collections.Generic;
using VALNEVIK.Huxley.API;
using VALNEVIK.Huxley.Utilities.Context;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.ChangeTracking;

namespace VALNEVIK.Huxley.Presentation.Entities.EF
{
    /// <summary>
    /// Records the allocation rules for a Bank Feed Matching Rule
    /// </summary>
    [Serializable()]
    [Table("BankFeedRuleAllocation")]
    public class PBankFeedRuleAllocation : IEFPresentationEntity
    {
        #region Fields
        /// <summary>
        /// Primary key, also exposed as IEntityServices.RealId; ResetEntityId sets it back to 0
        /// without raising any events.
        /// </summary>
        private int _RecordID;
        /// <summary>
        /// Row version marked [Timestamp], so EF Core treats it as a concurrency token and the
        /// database supplies its value.
        /// </summary>
        private byte[]? _ChangeCtr;
        private int _BankFeedRuleId;
        private int _AccountId;
        private int? _JobId;
        private int? _TaxCodeId;
        private bool _TaxInclusive;
        private int _AllocationType;
        private decimal _AllocationValue;
        private int _LineNumber;
        private string? _Description;
		/// <summary>
		/// Navigation fields that back the relationship properties below; each setter writes its
		/// matching Id field directly, so the two never go out of step through these setters.
		/// </summary>
		private PAccount? _Account;
		private PBankFeedRule? _BankFeedRule;
		private PJob? _Job;
		private PTaxCode? _TaxCode;
        #endregion

        #region Lazy Loading
        /// <summary>
        /// Service slots are excluded from binary serialization, so a deserialized copy has no
        /// loader or change detector until SetServices is called.
        /// </summary>
        [NonSerialized]
        protected ILazyLoader? _LazyLoader;
        [NonSerialized]
        protected ILoadInvoker? _LoadInvoker;
        [NonSerialized]
        protected IForceDetectChanges? _ForceDetectChanges;
        #endregion

        #region Constructors
        public PBankFeedRuleAllocation()
        {
            _Account = null;
            _BankFeedRule = null;
            _Job = null;
            _TaxCode = null;
        }

        /// <summary>
        /// Supplies only the loading services; _ForceDetectChanges stays null until SetServices
        /// fills it, so until then the ForceDetectChanges call in every setter does nothing.
        /// </summary>
        public PBankFeedRuleAllocation(ILazyLoader? lazyLoader, ILoadInvoker? loadInvoker)
            : this()
        {
            _LazyLoader = lazyLoader;
            _LoadInvoker = loadInvoker;
        }

        #endregion

        #region Properties
		[Mapped()]
        [Key]
		[Column("RecordID")]
		public int                       RecordID
		{
			get
			{
                return _RecordID;
			}
			set
			{
				// An equal value is ignored, so assigning the same key again raises no events and
				// triggers no change scan.
				if ( _RecordID != value )
				{
					SendPropertyChanging();
					_RecordID = value;
					SendPropertyChanged("RecordID");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}
		[Mapped()]
        [Timestamp()]
		[Column("ChangeCtr")]
		public byte[]?                   ChangeCtr
		{
			get
			{
                return _ChangeCtr;
			}
			set
			{
				// For a byte array, != compares references, so a new array with identical bytes
				// still counts as a change and raises both events.
				if ( _ChangeCtr != value )
				{
					SendPropertyChanging();
					_ChangeCtr = value;
					SendPropertyChanged("ChangeCtr");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}
		///<summary>The identifier of the <see cref="PBankFeedRule">Bank Feed Rule</see> this setting belongs to</summary>
		[Mapped()]
		[Column("BankFeedRuleId")]
		public int                       BankFeedRuleId
		{
			get
			{
                return _BankFeedRuleId;
			}
			set
			{
				if ( _BankFeedRuleId != value )
				{
					SendPropertyChanging();
					_BankFeedRuleId = value;
					SendPropertyChanged("BankFeedRuleId");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}
		///<summary>The identifier of the <see cref="PAccount">Account</see> to allocate to</summary>
		[Mapped()]
		[Column("AccountId")]
		public int                       AccountId
		{
			get
			{
                return _AccountId;
			}
			set
			{
				if ( _AccountId != value )
				{
					SendPropertyChanging();
					_AccountId = value;
					SendPropertyChanged("AccountId");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}
		///<summary>The optional <see cref="PJob">Job</see> to allocate to</summary>
		[Mapped()]
		[Column("JobId")]
		public int?                      JobId
		{
			get
			{
                return _JobId;
			}
			set
			{
				if ( _JobId != value )
				{
					SendPropertyChanging();
					_JobId = value;
					SendPropertyChanged("JobId");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}
		///<summary>The optional <see cref="PTaxCode">Tax Code</see> to allocate to</summary>
		[Mapped()]
		[Column("TaxCodeId")]
		public int?                      TaxCodeId
		{
			get
			{
                return _TaxCodeId;
			}
			set
			{
				if ( _TaxCodeId != value )
				{
					SendPropertyChanging();
					_TaxCodeId = value;
					SendPropertyChanged("TaxCodeId");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}
		///<summary>Tax inclusive flag</summary>
		[Mapped()]
		[Column("TaxInclusive")]
		public bool                      TaxInclusive
		{
			get
			{
                return _TaxInclusive;
			}
			set
			{
				if ( _TaxInclusive != value )
				{
					SendPropertyChanging();
					_TaxInclusive = value;
					SendPropertyChanged("TaxInclusive");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}
		///<summary>The type of allocation</summary>
		[Mapped()]
		[Column("AllocationType")]
		public int                       AllocationType
		{
			get
			{
                return _AllocationType;
			}
			set
			{
				if ( _AllocationType != value )
				{
					SendPropertyChanging();
					_AllocationType = value;
					SendPropertyChanged("AllocationType");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}
		///<summary>The value of the allocation (6 decimal places)</summary>
		[Mapped()]
		[Column("AllocationValue")]
		public decimal                   AllocationValue
		{
			get
			{
                return _AllocationValue;
			}
			set
			{
				if ( _AllocationValue != value )
				{
                    // Used only as a range check, and its converted result is discarded. Precision
                    // 19 with scale 6 leaves 13 integer digits, so 9999999999999.5 passes while
                    // 10000000000000 does not fit and throws.
                    try { SqlDecimal.ConvertToPrecScale(value, 19, 6); }
                    catch (Exception ex)
                    {
                        // The throw happens before SendPropertyChanging, so a rejected value
                        // leaves _AllocationValue unchanged and raises no events.
                        throw new HuxleyDataException(ExceptionCodes.Precision, ex);
                    }
					SendPropertyChanging();
					_AllocationValue = value;
					SendPropertyChanged("AllocationValue");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}
		///<summary>Display order of allocations</summary>
		[Mapped()]
		[Column("LineNumber")]
		public int                       LineNumber
		{
			get
			{
                return _LineNumber;
			}
			set
			{
				if ( _LineNumber != value )
				{
					SendPropertyChanging();
					_LineNumber = value;
					SendPropertyChanged("LineNumber");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}
		[Mapped()]
		[StringLength(1000)]
		[Column("Description")]
		public string?                   Description
		{
			get
			{
                return _Description;
			}
			set
			{
				if ( _Description != value )
				{
					SendPropertyChanging();
					_Description = value;
					SendPropertyChanged("Description");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}
		[Mapped()]
		public PAccount?                 Account
		{
			get
			{
                // With EF Core's ILazyLoader present, Load is asked on every read to fill the
                // Account navigation. Without it, whatever is already in _Account is returned.
                if (_LazyLoader != null)
                {
                    _LazyLoader.Load(this, "Account");
                }
                _LoadInvoker?.Invoke(_Account);
                return _Account;
			}
			set
			{
				// Example: moving from account A to account B removes this from A's collection,
				// adds it to B's collection, and sets _AccountId to B's RealId. Only the "Account"
				// change is announced, because the Id field is written directly rather than
				// through AccountId.
				PAccount? previous = _Account;
				if ( previous != value )
				{
					SendPropertyChanging();
					if ( previous != null )
					{
						// The field is cleared before Remove is called, so during that call this
						// allocation already reports no account.
						_Account = null;
						previous.BankFeedRuleAllocation.Remove(this);
					}
					_Account = value;
					if ( value != null )
					{
						// the foreign key is denormalised into the child - therefore the following is "overly" defensive in that records may exist before they have detected changes and populated the RealId
						value.BankFeedRuleAllocation.Add(this);
						// The key is taken from the related entity's RealId at assignment time, so
						// it reflects that entity's key as it stands now.
						_AccountId = ((IEntityServices)value).RealId;
					}
					else
					{
						// AccountId is not nullable, so detaching the account stores 0 as the key.
						_AccountId = 0;
					}
					SendPropertyChanged("Account");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}
		[Mapped()]
		public PBankFeedRule?            BankFeedRule
		{
			get
			{
                if (_LazyLoader != null)
                {
                    _LazyLoader.Load(this, "BankFeedRule");
                }
                _LoadInvoker?.Invoke(_BankFeedRule);
                return _BankFeedRule;
			}
			set
			{
				PBankFeedRule? previous = _BankFeedRule;
				if ( previous != value )
				{
					SendPropertyChanging();
					if ( previous != null )
					{
						_BankFeedRule = null;
						previous.BankFeedRuleAllocation.Remove(this);
					}
					_BankFeedRule = value;
					if ( value != null )
					{
						// the foreign key is denormalised into the child - therefore the following is "overly" defensive in that records may exist before they have detected changes and populated the RealId
						value.BankFeedRuleAllocation.Add(this);
						_BankFeedRuleId = ((IEntityServices)value).RealId;
					}
					else
					{
						// Required key, so clearing the rule stores 0, the same as for Account.
						_BankFeedRuleId = 0;
					}
					SendPropertyChanged("BankFeedRule");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}
		[Mapped()]
		public PJob?                     Job
		{
			get
			{
                if (_LazyLoader != null)
                {
                    _LazyLoader.Load(this, "Job");
                }
                _LoadInvoker?.Invoke(_Job);
                return _Job;
			}
			set
			{
				PJob? previous = _Job;
				if ( previous != value )
				{
					SendPropertyChanging();
					if ( previous != null )
					{
						_Job = null;
						previous.BankFeedRuleAllocation.Remove(this);
					}
					_Job = value;
					if ( value != null )
					{
						// the foreign key is denormalised into the child - therefore the following is "overly" defensive in that records may exist before they have detected changes and populated the RealId
						value.BankFeedRuleAllocation.Add(this);
						_JobId = ((IEntityServices)value).RealId;
					}
					else
					{
						// JobId is nullable, so detaching the job clears the key to null rather
						// than 0.
						_JobId = null;
					}
					SendPropertyChanged("Job");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}
		[Mapped()]
		public PTaxCode?                 TaxCode
		{
			get
			{
                if (_LazyLoader != null)
                {
                    _LazyLoader.Load(this, "TaxCode");
                }
                _LoadInvoker?.Invoke(_TaxCode);
                return _TaxCode;
			}
			set
			{
				PTaxCode? previous = _TaxCode;
				if ( previous != value )
				{
					SendPropertyChanging();
					if ( previous != null )
					{
						_TaxCode = null;
						previous.BankFeedRuleAllocation.Remove(this);
					}
					_TaxCode = value;
					if ( value != null )
					{
						// the foreign key is denormalised into the child - therefore the following is "overly" defensive in that records may exist before they have detected changes and populated the RealId
						value.BankFeedRuleAllocation.Add(this);
						_TaxCodeId = ((IEntityServices)value).RealId;
					}
					else
					{
						// TaxCodeId is nullable, so removing the tax code stores null.
						_TaxCodeId = null;
					}
					SendPropertyChanged("TaxCode");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}
        /// <summary>
        /// Exposes the primary key through IEntityServices. The navigation setters read this same
        /// member on related entities to fill foreign keys.
        /// </summary>
        int IEntityServices.RealId
        {
            get
            {
                return _RecordID;
            }
        }
        #endregion

        #region NotifyPropertyChanging
        /// <summary>
        /// A single shared instance with an empty property name is passed on every PropertyChanging
        /// event, so handlers cannot tell which property is about to change.
        /// </summary>
        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
        /// <summary>
        /// Event fields are not serialized, so subscribers are not carried along with a serialized
        /// entity.
        /// </summary>
        [field: NonSerialized]
        public event PropertyChangingEventHandler? PropertyChanging;
		/// <summary>
		/// Sends a notify of property change event
		/// </summary>
		/// <remarks>Automatically called through the property setters</remarks>
		protected virtual void SendPropertyChanging()
		{
			if ( (this.PropertyChanging != null) )
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		#endregion
		#region NotifyPropertyChanged
		[field: NonSerialized]
		public event PropertyChangedEventHandler? PropertyChanged;
		/// <summary>
		/// Sends a notify of property changed event
		/// </summary>
		/// <remarks>Automatically called through the property setters</remarks>
		protected virtual void SendPropertyChanged(string propertyName)
		{
			if (this.PropertyChanged != null)
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
        #endregion
        
        #region implementations

        /// <summary>
        /// Each slot is filled only if it is empty, so services given to the constructor are kept,
        /// and a factory is invoked only for a slot that is still null.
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
        /// After this runs, navigation getters return only what is already in memory, and setters
        /// no longer trigger a change scan.
        /// </summary>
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
        /// <summary>
        /// Writes the field directly, bypassing the RecordID setter, so no events fire and no
        /// change scan is requested.
        /// </summary>
        void IEntityServices.ResetEntityId()
        {
            _RecordID = 0;
        }
        #endregion
    }
}
