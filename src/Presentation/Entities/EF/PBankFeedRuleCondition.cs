/*
 * Holds one matching condition of a bank feed rule as an Entity Framework entity mapped to the
 * BankFeedRuleCondition table, made of a criteria field code, a match code and a text value. A
 * setter acts only on a real change, and then it notifies PropertyChanging, stores the value,
 * notifies PropertyChanged, and requests change detection. The BankFeedRule navigation setter
 * keeps BankFeedRuleId and the rule's BankFeedRuleCondition collection consistent. Loading and
 * change detection depend on services injected through the constructor or SetServices.
 */
using System;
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
    /// Records the conditions/criteria for a Bank Feed Matching Rule
    /// </summary>
    [Serializable()]
    [Table("BankFeedRuleCondition")]
    public class PBankFeedRuleCondition : IEFPresentationEntity
    {
        #region Fields
        private int _RecordID;
        private byte[]? _ChangeCtr;
        private int _BankFeedRuleId;
        private int _CriteriaField;
        private int _CriteriaMatch;
        private string? _CriteriaValue;
		private PBankFeedRule? _BankFeedRule;
        #endregion

        #region Lazy Loading
        /// <summary>
        /// Not serialized, so these slots are null after binary deserialization until SetServices
        /// runs.
        /// </summary>
        [NonSerialized]
        protected ILazyLoader? _LazyLoader;
        [NonSerialized]
        protected ILoadInvoker? _LoadInvoker;
        [NonSerialized]
        protected IForceDetectChanges? _ForceDetectChanges;
        #endregion

        #region Constructors
        public PBankFeedRuleCondition()
        {
            _BankFeedRule = null;
        }

        /// <summary>
        /// Leaves _ForceDetectChanges null, so setter calls to ForceDetectChanges are no-ops until
        /// SetServices provides a detector.
        /// </summary>
        public PBankFeedRuleCondition(ILazyLoader? lazyLoader, ILoadInvoker? loadInvoker)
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
				// An unchanged value returns early without events or a change scan. The same guard
				// is used in every setter below.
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
				// Reference comparison on the array: a different array holding the same bytes is
				// still treated as a change.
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
		///<summary>The Criteria Field</summary>
		[Mapped()]
		[Column("CriteriaField")]
		public int                       CriteriaField
		{
			get
			{
                return _CriteriaField;
			}
			set
			{
				if ( _CriteriaField != value )
				{
					SendPropertyChanging();
					_CriteriaField = value;
					SendPropertyChanged("CriteriaField");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}
		///<summary>The Matching Rule</summary>
		[Mapped()]
		[Column("CriteriaMatch")]
		public int                       CriteriaMatch
		{
			get
			{
                return _CriteriaMatch;
			}
			set
			{
				if ( _CriteriaMatch != value )
				{
					SendPropertyChanging();
					_CriteriaMatch = value;
					SendPropertyChanged("CriteriaMatch");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}
		[Mapped()]
		[StringLength(255)]
		[Column("CriteriaValue")]
		public string?                   CriteriaValue
		{
			get
			{
                return _CriteriaValue;
			}
			set
			{
				if ( _CriteriaValue != value )
				{
					SendPropertyChanging();
					_CriteriaValue = value;
					SendPropertyChanged("CriteriaValue");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}
		[Mapped()]
		public PBankFeedRule?            BankFeedRule
		{
			get
			{
                // The lazy loader is consulted on each read. Once ClearServices has run, only the
                // value already held in _BankFeedRule is returned.
                if (_LazyLoader != null)
                {
                    _LazyLoader.Load(this, "BankFeedRule");
                }
                _LoadInvoker?.Invoke(_BankFeedRule);
                return _BankFeedRule;
			}
			set
			{
				// Example: reassigning from rule R1 to rule R2 removes this condition from R1's
				// BankFeedRuleCondition collection, adds it to R2's collection, and copies R2's
				// RealId into _BankFeedRuleId.
				PBankFeedRule? previous = _BankFeedRule;
				if ( previous != value )
				{
					SendPropertyChanging();
					if ( previous != null )
					{
						// Cleared before Remove so that, during that call, this condition no
						// longer points at the old rule.
						_BankFeedRule = null;
						previous.BankFeedRuleCondition.Remove(this);
					}
					_BankFeedRule = value;
					if ( value != null )
					{
						// the foreign key is denormalised into the child - therefore the following is "overly" defensive in that records may exist before they have detected changes and populated the RealId
						value.BankFeedRuleCondition.Add(this);
						_BankFeedRuleId = ((IEntityServices)value).RealId;
					}
					else
					{
						// BankFeedRuleId cannot be null, so detaching the rule stores 0. No
						// separate "BankFeedRuleId" event fires because the field is written
						// directly.
						_BankFeedRuleId = 0;
					}
					SendPropertyChanged("BankFeedRule");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}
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
        /// Every PropertyChanging event shares this empty-named argument, so handlers are not told
        /// which property is changing.
        /// </summary>
        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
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
        /// Fills only the slots that are still null and calls only those factories, leaving any
        /// constructor-supplied services in place.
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
        /// Drops all three services, which turns off lazy loading and change-detection requests
        /// from the setters.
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
        /// Resets the key to 0 without going through the setter, so no notifications or change scan
        /// occur.
        /// </summary>
        void IEntityServices.ResetEntityId()
        {
            _RecordID = 0;
        }
        #endregion
    }
}
