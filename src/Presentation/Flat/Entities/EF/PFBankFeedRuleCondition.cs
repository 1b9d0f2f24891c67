/*
 * Maps one row of the BankFeedRuleCondition table for Entity Framework Core, holding three
 * criteria values and a link to its owning bank feed rule. Each setter stores a changed value
 * between PropertyChanging and PropertyChanged, then asks the optional detector to rescan. The
 * BankFeedRule reference moves this condition between parents' BankFeedRuleCondition collections
 * and writes the parent's RealId into BankFeedRuleId, while its getter lets the lazy loader and
 * load invoker fill the field first. Services come from the constructor or SetServices and are
 * removed by ClearServices.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using Microsoft.EntityFrameworkCore.Infrastructure;
using VALNEVIK.Huxley.Utilities.Context;

namespace VALNEVIK.Huxley.Presentation.Flat.Entities.EF
{
    /// <summary>
    /// Service fields and event backing fields are NonSerialized, so a deserialized copy needs
    /// SetServices and fresh handlers before it loads or reports changes.
    /// </summary>
    [Serializable]
    [Table("BankFeedRuleCondition")]
    public class PFBankFeedRuleCondition : IEFFlatPresentationEntity, IEntity, INotifyPropertyChanging, INotifyPropertyChanged, IEntityServices
    {
        private int _RecordID;
        private byte[] _ChangeCtr;
        private int _CriteriaField;
        private int _CriteriaMatch;
        private string _CriteriaValue;
        private int _BankFeedRuleId;
        private PFBankFeedRule _BankFeedRule;

        [NonSerialized]
        protected ILazyLoader _LazyLoader;

        [NonSerialized]
        protected ILoadInvoker _LoadInvoker;

        /// <summary>
        /// Stays null after the two-argument constructor; only SetServices fills it.
        /// </summary>
        [NonSerialized]
        protected IForceDetectChanges _ForceDetectChanges;

        public PFBankFeedRuleCondition()
        {
            _BankFeedRule = null;
        }

        public PFBankFeedRuleCondition(ILazyLoader lazyLoader, ILoadInvoker loadInvoker) : this()
        {
            _LazyLoader = lazyLoader;
            _LoadInvoker = loadInvoker;
        }

        // [:Properties:]
        [Mapped]
        [Key]
        [Column("RecordID")]
        public int RecordID
        {
            get { return _RecordID; }
            set
            {
                // Equal values return here without events or change detection.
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
            get { return _ChangeCtr; }
            set
            {
                // Byte arrays compare by reference, so a new array with identical contents still
                // raises both events.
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
        [Column("CriteriaField")]
        public int CriteriaField
        {
            get { return _CriteriaField; }
            set
            {
                if (_CriteriaField != value)
                {
                    SendPropertyChanging();
                    _CriteriaField = value;
                    SendPropertyChanged("CriteriaField");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        [Mapped]
        [Column("CriteriaMatch")]
        public int CriteriaMatch
        {
            get { return _CriteriaMatch; }
            set
            {
                if (_CriteriaMatch != value)
                {
                    SendPropertyChanging();
                    _CriteriaMatch = value;
                    SendPropertyChanged("CriteriaMatch");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        [Mapped]
        [StringLength(255)]
        [Column("CriteriaValue")]
        public string CriteriaValue
        {
            get { return _CriteriaValue; }
            set
            {
                // StringLength(255) is metadata only; the setter stores any length or null, and
                // equal strings compare as unchanged.
                if (_CriteriaValue != value)
                {
                    SendPropertyChanging();
                    _CriteriaValue = value;
                    SendPropertyChanged("CriteriaValue");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        [Mapped]
        [Column("BankFeedRuleId")]
        public int BankFeedRuleId
        {
            get { return _BankFeedRuleId; }
            set
            {
                // Changing the id does not touch the BankFeedRule reference; only the reference
                // setter updates both.
                if (_BankFeedRuleId != value)
                {
                    SendPropertyChanging();
                    _BankFeedRuleId = value;
                    SendPropertyChanged("BankFeedRuleId");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        [Mapped]
        public PFBankFeedRule BankFeedRule
        {
            get
            {
                // The loader runs first by navigation name, then the invoker receives the field,
                // which may still be null; missing services skip their call.
                _LazyLoader?.Load(this, "BankFeedRule");
                _LoadInvoker?.Invoke(_BankFeedRule);
                return _BankFeedRule;
            }
            set
            {
                PFBankFeedRule origvalue = _BankFeedRule;
                // Instance comparison, so reassigning the same rule object does nothing.
                if (!ReferenceEquals(origvalue, value))
                {
                    SendPropertyChanging();
                    if (origvalue != null)
                    {
                        // Cleared before Remove so the old parent's collection update sees this
                        // condition as already detached.
                        _BankFeedRule = null;
                        origvalue.BankFeedRuleCondition.Remove(this);
                    }
                    _BankFeedRule = value;
                    if (value != null)
                    {
                        value.BankFeedRuleCondition.Add(this);
                        // Written to the field, so no BankFeedRuleId event fires; a rule with
                        // RealId 42 gives BankFeedRuleId 42.
                        _BankFeedRuleId = ((IEntityServices)value).RealId;
                    }
                    else
                    {
                        // Clearing the rule leaves the non-nullable key at 0.
                        _BankFeedRuleId = default(int);
                    }
                    SendPropertyChanged("BankFeedRule");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        // IEntityServices
        int IEntityServices.RealId
        {
            // The stored key, which parents' setters read in the same way this class reads the
            // rule's RealId.
            get { return _RecordID; }
        }

        // [:OnPropertyChanging:]

        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

        [field: NonSerialized]
        public event PropertyChangingEventHandler PropertyChanging;

        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        protected virtual void SendPropertyChanging()
        {
            if (PropertyChanging != null)
            {
                // One shared args instance with no property name serves every changing event.
                PropertyChanging.Invoke(this, emptyChangingEventArgs);
            }
        }

        protected virtual void SendPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged.Invoke(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        void IEntityServices.SetServices(Func<ILazyLoader> lazyLoader, Func<ILoadInvoker> loadInvoker, Func<IForceDetectChanges> forceDetectChanges)
        {
            // Factories run only for services still null, so constructor-supplied ones survive and
            // repeated calls change nothing.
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

        void IEntityServices.ClearServices()
        {
            // After this, getters no longer load and setters no longer force detection; events
            // still fire.
            _LazyLoader = null;
            _LoadInvoker = null;
            _ForceDetectChanges = null;
        }

        void IEntityServices.ForceDetectChanges()
        {
            if (_ForceDetectChanges != null)
            {
                _ForceDetectChanges.ForceDetectChanges();
            }
        }

        void IEntityServices.ResetEntityId()
        {
            // Zeroes the key without events or change detection, unlike the RecordID setter.
            _RecordID = default(int);
        }
    }
}
