/*
 * Maps a transfer-type business event row for LINQ to SQL, holding nullable account and card
 * foreign keys, cached and allocated amounts in local and foreign form, and a creation rule id.
 * Each setter does nothing when the value is unchanged; otherwise it calls the inherited
 * SendPropertyChanging, stores the value, then calls SendPropertyChanged with the property name.
 * Decimal setters first check that the value fits the Decimal(19,6) column. The Account and Card
 * association setters keep the raw id fields and the related entities' collections in step. Once
 * an association is loaded or assigned, its id can only change through the association.
 */
using System;
using System.Data.SqlTypes;
using System.Data.Linq.Mapping;
using System.Data.Linq;

namespace VALNEVIK.Huxley.Presentation.Entities
{
    [Serializable()]
    public class PBaseTransferEvent : PBusinessEvent
    {
        /// <summary>
        /// Raw foreign key behind AccountId; the Account setter writes it directly so it matches
        /// the assigned entity's RecordID.
        /// </summary>
        private int? _AccountId;

        private decimal _CachedAmount;

        private decimal _CachedAmountForeign;

        private decimal _CachedTaxAmount;

        private decimal _CachedTaxAmountForeign;

        private int? _CardId;

        private decimal _AllocatedAmount;

        private decimal _AllocatedAmountForeign;

        private int? _BFCreationRuleId;

        /// <summary>
        /// Holds the Account entity once it is loaded or assigned; its HasLoadedOrAssignedValue
        /// flag decides whether AccountId may still be set directly.
        /// </summary>
        private EntityRef<PAccount> _Account;

        private EntityRef<PCard> _Card;

        /// <summary>
        /// Starts both references empty and not yet loaded or assigned, so CardId and AccountId
        /// stay directly settable until the matching association is read or set.
        /// </summary>
        public PBaseTransferEvent()
        {
            this._Account = default(EntityRef<PAccount>);
            this._Card = default(EntityRef<PCard>);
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
                // Lifted nullable comparison: null to 5 counts as a change, null to null does not,
                // so no notifications fire for a repeated null.
                if ((this._AccountId != value))
                {
                    // With the entity already present, a new raw id would no longer match it, so
                    // the change must go through the Account property.
                    if (this._Account.HasLoadedOrAssignedValue)
                    {
                        throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
                    }
                    // Changing is raised before the store so change tracking can capture the old
                    // state before it is overwritten.
                    this.SendPropertyChanging();
                    this._AccountId = value;
                    this.SendPropertyChanged("AccountId");
                }
            }
        }

        /// <summary>
        /// Precision 19 with scale 6 leaves 13 integer digits, so a value like 10,000,000,000,000
        /// needs 20 digits and cannot fit.
        /// </summary>
        [Column(Storage = "_CachedAmount", DbType = "Decimal(19,6)")]
        public decimal CachedAmount
        {
            get
            {
                return this._CachedAmount;
            }
            set
            {
                if ((this._CachedAmount != value))
                {
                    try
                    {
                        // The converted result is discarded; the call is only a range check, and
                        // the original value is what gets stored.
                        SqlDecimal.ConvertToPrecScale(new SqlDecimal(value), 19, 6);
                    }
                    catch (Exception ex)
                    {
                        // Any conversion failure is rethrown with the data overflow code and the
                        // original exception inside. Nothing is stored and no notification fires.
                        throw new Huxley.API.HuxleyDataException(API.ExceptionCodes.DBException_DataOverflow, ex);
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

                    // Same Decimal(19,6) fit check as CachedAmount, so an oversized foreign amount
                    // fails here and not when the row is saved.
                    try
                    {
                        SqlDecimal.ConvertToPrecScale(new SqlDecimal(value), 19, 6);
                    }
                    catch (Exception ex)
                    {
                        throw new Huxley.API.HuxleyDataException(API.ExceptionCodes.DBException_DataOverflow, ex);
                    }

                    this.SendPropertyChanging();
                    this._CachedAmountForeign = value;
                    this.SendPropertyChanged("CachedAmountForeign");
                }
            }
        }

        [Column(Storage = "_CachedTaxAmount", DbType = "Decimal(19,6)")]
        public decimal CachedTaxAmount
        {
            get
            {
                return this._CachedTaxAmount;
            }
            set
            {
                if ((this._CachedTaxAmount != value))
                {

                    // Same fit check as the other amount columns; a failure leaves the current tax
                    // amount untouched.
                    try
                    {
                        SqlDecimal.ConvertToPrecScale(new SqlDecimal(value), 19, 6);
                    }
                    catch (Exception ex)
                    {
                        throw new Huxley.API.HuxleyDataException(API.ExceptionCodes.DBException_DataOverflow, ex);
                    }

                    this.SendPropertyChanging();
                    this._CachedTaxAmount = value;
                    this.SendPropertyChanged("CachedTaxAmount");
                }
            }
        }

        [Column(Storage = "_CachedTaxAmountForeign", DbType = "Decimal(19,6)")]
        public decimal CachedTaxAmountForeign
        {
            get
            {
                return this._CachedTaxAmountForeign;
            }
            set
            {
                if ((this._CachedTaxAmountForeign != value))
                {

                    // Same fit check, applied to the foreign tax amount.
                    try
                    {
                        SqlDecimal.ConvertToPrecScale(new SqlDecimal(value), 19, 6);
                    }
                    catch (Exception ex)
                    {
                        throw new Huxley.API.HuxleyDataException(API.ExceptionCodes.DBException_DataOverflow, ex);
                    }

                    this.SendPropertyChanging();
                    this._CachedTaxAmountForeign = value;
                    this.SendPropertyChanged("CachedTaxAmountForeign");
                }
            }
        }

        [Column(Storage = "_CardId", DbType = "Int")]
        public int? CardId
        {
            get
            {
                return this._CardId;
            }
            set
            {
                if ((this._CardId != value))
                {
                    // Same rule as AccountId: once a Card entity is loaded or assigned, the id can
                    // only be changed through the Card property.
                    if (this._Card.HasLoadedOrAssignedValue)
                    {
                        throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
                    }
                    this.SendPropertyChanging();
                    this._CardId = value;
                    this.SendPropertyChanged("CardId");
                }
            }
        }

        [Column(Storage = "_AllocatedAmount", DbType = "Decimal(19,6)")]
        public decimal AllocatedAmount
        {
            get
            {
                return this._AllocatedAmount;
            }
            set
            {
                if ((this._AllocatedAmount != value))
                {

                    // Same Decimal(19,6) check as the cached amounts before the allocated amount
                    // is replaced.
                    try
                    {
                        SqlDecimal.ConvertToPrecScale(new SqlDecimal(value), 19, 6);
                    }
                    catch (Exception ex)
                    {
                        throw new Huxley.API.HuxleyDataException(API.ExceptionCodes.DBException_DataOverflow, ex);
                    }

                    this.SendPropertyChanging();
                    this._AllocatedAmount = value;
                    this.SendPropertyChanged("AllocatedAmount");
                }
            }
        }

        [Column(Storage = "_AllocatedAmountForeign", DbType = "Decimal(19,6)")]
        public decimal AllocatedAmountForeign
        {
            get
            {
                return this._AllocatedAmountForeign;
            }
            set
            {
                if ((this._AllocatedAmountForeign != value))
                {

                    // Same fit check for the foreign allocated amount.
                    try
                    {
                        SqlDecimal.ConvertToPrecScale(new SqlDecimal(value), 19, 6);
                    }
                    catch (Exception ex)
                    {
                        throw new Huxley.API.HuxleyDataException(API.ExceptionCodes.DBException_DataOverflow, ex);
                    }

                    this.SendPropertyChanging();
                    this._AllocatedAmountForeign = value;
                    this.SendPropertyChanged("AllocatedAmountForeign");
                }
            }
        }

        [Column(Storage = "_BFCreationRuleId", DbType = "Int")]
        public int? BFCreationRuleId
        {
            get
            {
                return this._BFCreationRuleId;
            }
            // Plain column with no association in this class, so there is no foreign key guard,
            // only the change check and notifications.
            set
            {
                if ((this._BFCreationRuleId != value))
                {
                    this.SendPropertyChanging();
                    this._BFCreationRuleId = value;
                    this.SendPropertyChanged("BFCreationRuleId");
                }
            }
        }

        /// <summary>
        /// Links AccountId to the account's RecordID; the account side exposes the matching events
        /// through its BusinessEvent collection.
        /// </summary>
        [Association(Name = "FK_BusinessEvent_Account", Storage = "_Account", ThisKey = "AccountId", OtherKey = "RecordID", IsForeignKey = true)]
        public PAccount Account
        {
            get
            {
                return this._Account.Entity;
            }
            set
            {
                PAccount previousValue = this._Account.Entity;
                // Also runs when the reference was never loaded or assigned, so a first assignment
                // of the same value, such as null, still marks it assigned and syncs the id.
                if (((previousValue != value)
                            || (this._Account.HasLoadedOrAssignedValue == false)))
                {
                    this.SendPropertyChanging();
                    if ((previousValue != null))
                    {
                        // The reference is cleared before removal from the old account's
                        // collection, so any read of Account during that removal already sees no
                        // account.
                        this._Account.Entity = null;
                        previousValue.BusinessEvent.Remove(this);
                    }
                    this._Account.Entity = value;
                    if ((value != null))
                    {
                        value.BusinessEvent.Add(this);
                        // The field is written directly because AccountId's setter could throw now
                        // that the reference has an assigned value. For example, assigning an
                        // account with RecordID 7 sets AccountId to 7.
                        this._AccountId = value.RecordID;
                    }
                    else
                    {
                        // Assigning null detaches the event and clears the stored key to null.
                        this._AccountId = default(Nullable<int>);
                    }
                    // The notification names Account, not AccountId, even though both changed.
                    this.SendPropertyChanged("Account");
                }
            }
        }

        /// <summary>
        /// Same two-sided pattern as Account, but the card side keeps this event in its
        /// BaseTransferEvent collection.
        /// </summary>
        [Association(Name = "FK_BusinessEvent_Card", Storage = "_Card", ThisKey = "CardId", OtherKey = "RecordID", IsForeignKey = true)]
        public PCard Card
        {
            get
            {
                return this._Card.Entity;
            }
            set
            {
                PCard previousValue = this._Card.Entity;
                // As with Account, the body also runs on the first assignment even when the value
                // equals the current one.
                if (((previousValue != value)
                            || (this._Card.HasLoadedOrAssignedValue == false)))
                {
                    this.SendPropertyChanging();
                    if ((previousValue != null))
                    {
                        this._Card.Entity = null;
                        // The old card drops this event only after the reference is cleared,
                        // matching the order used for Account.
                        previousValue.BaseTransferEvent.Remove(this);
                    }
                    this._Card.Entity = value;
                    if ((value != null))
                    {
                        value.BaseTransferEvent.Add(this);
                        // Writes the key field directly so it follows the new card's RecordID
                        // without tripping the CardId guard.
                        this._CardId = value.RecordID;
                    }
                    else
                    {
                        // An empty nullable, the same null value that Account stores through
                        // default.
                        this._CardId = new Nullable<int>();
                    }
                    this.SendPropertyChanged("Card");
                }
            }
        }
    }
}
