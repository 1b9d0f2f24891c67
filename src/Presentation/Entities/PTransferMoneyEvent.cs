/*
 * Extends the business event mapping with transfer-money columns: an optional account, two cached
 * amounts, a nullable deposited flag and the event's lines. Adding a line to BusinessEventLine
 * runs attach_BusinessEventLine, which assigns the line's BusinessEvent. That setter, in
 * PTransferMoneyEventLine, copies this event's RecordID into the line's ParentBusinessEventId.
 * Notifications go through SendPropertyChanging and SendPropertyChanged from PBusinessEvent.
 */
namespace VALNEVIK.Huxley.Presentation.Entities
{
    using System;
    using System.Data.Linq;
    using System.Data.Linq.Mapping;
    using System.Data.SqlTypes;

    [Serializable]
    public class PTransferMoneyEvent : PBusinessEvent
    {
        /// <summary>
        /// This is the nullable key behind Account; null means the event has no account.
        /// </summary>
        private int? _AccountId;
        private EntitySet<PTransferMoneyEventLine> _BusinessEventLine;
        private decimal _CachedAmount;
        private decimal _CachedAmountForeign;
        private bool? _IsDeposited;
        private EntityRef<PAccount> _Account;

        public PTransferMoneyEvent()
        {
            this._Account = default(EntityRef<PAccount>);
            this._BusinessEventLine = new EntitySet<PTransferMoneyEventLine>(new Action<PTransferMoneyEventLine>(this.attach_BusinessEventLine), new Action<PTransferMoneyEventLine>(this.detach_BusinessEventLine));
        }

        [Column(Storage = "_AccountId", DbType = "Int")]
        public int? AccountId
        {
            get
            {
                return this._AccountId;
            }
            set
            {
                if (this._AccountId != value)
                {
                    // Once Account is loaded or assigned, AccountId can only change through the
                    // Account setter.
                    if (this._Account.HasLoadedOrAssignedValue)
                    {
                        throw new ForeignKeyReferenceAlreadyHasValueException();
                    }
                    this.SendPropertyChanging();
                    this._AccountId = value;
                    this.SendPropertyChanged("AccountId");
                }
            }
        }

        [Column(Storage = "_CachedAmount", DbType = "Decimal(19,6)")]
        public decimal CachedAmount
        {
            get
            {
                return this._CachedAmount;
            }
            set
            {
                if (this._CachedAmount != value)
                {
                    try
                    {
                        // The converted result is discarded; the call only checks that the value
                        // fits Decimal(19,6), with up to 13 integer digits. An overflow is wrapped
                        // in HuxleyDataException before any notification is raised.
                        SqlDecimal.ConvertToPrecScale(new SqlDecimal(value), 19, 6);
                    }
                    catch (Exception ex)
                    {
                        throw new API.HuxleyDataException(API.ExceptionCodes.SystemError, ex);
                    }
                    this.SendPropertyChanging();
                    this._CachedAmount = value;
                    this.SendPropertyChanged("CachedAmount");
                }
            }
        }
        
        [Column(Storage = "_CachedAmountForeign", DbType = "Decimal(19,6)")]
        public decimal CachedAmountForeign
        {
            get
            {
                return this._CachedAmountForeign;
            }
            set
            {
                if ((this._CachedAmountForeign != value))
                {
                    try
                    {
                        // This applies the same Decimal(19,6) fit test as CachedAmount.
                        SqlDecimal.ConvertToPrecScale(new SqlDecimal(value), 19, 6);
                    }
                    catch (Exception ex)
                    {
                        throw new API.HuxleyDataException(API.ExceptionCodes.SystemError, ex);
                    }
                    this.SendPropertyChanging();
                    this._CachedAmountForeign = value;
                    this.SendPropertyChanged("CachedAmountForeign");
                }
            }
        }

        /// <summary>
        /// The nullable bool maps to a nullable Bit, so null, true and false are stored as distinct
        /// states.
        /// </summary>
        [Column(Storage = "_IsDeposited", DbType = "Bit")]
        public bool? IsDeposited
        {
            get
            {
                return this._IsDeposited;
            }
            set
            {
                if ((this._IsDeposited != value))
                {
                    this.SendPropertyChanging();
                    this._IsDeposited = value;
                    this.SendPropertyChanged("IsDeposited");
                }
            }
        }
        
        [Association(Name = "FK_BusinessEvent_Account", Storage = "_Account", ThisKey = "AccountId", OtherKey = "RecordID", IsForeignKey = true)]
        public PAccount Account
        {
            get
            {
                return this._Account.Entity;
            }
            set
            {
                // This setter copies the account's RecordID into AccountId, or clears it when the
                // account is null.
                if (this._Account.Entity != value)
                {
                    this.SendPropertyChanging();
                    // Only this side of the link is updated; nothing is added to or removed from
                    // any collection on the account.
                    this._Account.Entity = value;
                    if (value != null)
                    {
                        this._AccountId = value.RecordID;
                    }
                    else
                    {
                        this._AccountId = default(Nullable<int>);
                    }
                    this.SendPropertyChanged("Account");
                }
            }
        }
        
        /// <summary>
        /// Lines join on their ParentBusinessEventId matching this RecordID. Assign refills the
        /// existing set, so the attach and detach handlers keep firing.
        /// </summary>
        [Association(Name = "FK_BusinessEventLine_BusinessEvent", Storage = "_BusinessEventLine", ThisKey = "RecordID", OtherKey = "ParentBusinessEventId", DeleteRule = "NO ACTION")]
        public EntitySet<PTransferMoneyEventLine> BusinessEventLine
        {
            get
            {
                return this._BusinessEventLine;
            }
            set
            {
                this._BusinessEventLine.Assign(value);
            }
        }

        private void attach_BusinessEventLine(PTransferMoneyEventLine entity)
        {
            this.SendPropertyChanging();
            // Assigning the line's BusinessEvent runs its setter, which also writes the line's
            // ParentBusinessEventId.
            entity.BusinessEvent = this;
        }
        
        private void detach_BusinessEventLine(PTransferMoneyEventLine entity)
        {
            this.SendPropertyChanging();
            // Clearing the line's BusinessEvent also sets its ParentBusinessEventId to null
            // through that setter.
            entity.BusinessEvent = null;
        }
    }
}
