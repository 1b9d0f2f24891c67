/*
 * Maps one line of a received refund. The line belongs to a parent PReceiveRefundEvent, points at
 * the PPurchaseEvent being refunded, and may carry a gain or loss amount posted to a PAccount.
 * Each link pairs a nullable key column with a LINQ to SQL EntityRef. The key setters refuse
 * changes once the reference is loaded or assigned, and the object setters rewrite the key from
 * the target's RecordID. The parent and purchase setters also move the line between the targets'
 * line collections, while the gain/loss account setter updates only its own key. GainLossAmount is
 * checked against its Decimal(19,6) column before it is stored.
 */
namespace VALNEVIK.Huxley.Presentation.Entities
{
    using System;

    using Huxley.API;

    /// <summary>
    /// Derives from PBusinessEventLine rather than PReceivePaymentEventLineBase. It therefore
    /// declares its own ParentBusinessEventId and BusinessEvent, typed to PReceiveRefundEvent,
    /// under the same FK_BusinessEventLine_BusinessEvent association name.
    /// </summary>
    [Serializable]
    public class PReceiveRefundForPurchaseEventLine : PBusinessEventLine
    {
        private int? _ParentBusinessEventId;

        private int? _PurchaseEventId;

        /// <summary>
        /// Key of the account that takes the gain or loss; it is kept in step by the
        /// GainLossAccount setter once that reference is used.
        /// </summary>
        private int? _GainLossAccountId;

        /// <summary>
        /// Amount posted to the gain/loss account; null means no amount is recorded.
        /// </summary>
        private decimal? _GainLossAmount;

        private System.Data.Linq.EntityRef<PPurchaseEvent> _PurchaseEvent;

        private System.Data.Linq.EntityRef<PReceiveRefundEvent> _BusinessEvent;

        private System.Data.Linq.EntityRef<PAccount> _GainLossAccount;

        /// <summary>
        /// All three references start with nothing loaded or assigned, so each key property can be
        /// set directly on a new line until its object property is used.
        /// </summary>
        public PReceiveRefundForPurchaseEventLine()
        {
            this._PurchaseEvent = default(System.Data.Linq.EntityRef<PPurchaseEvent>);
            this._BusinessEvent = default(System.Data.Linq.EntityRef<PReceiveRefundEvent>);
            this._GainLossAccount = default(System.Data.Linq.EntityRef<PAccount>);
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ParentBusinessEventId", DbType="Int")]
        public int? ParentBusinessEventId
        {
            get
            {
                return this._ParentBusinessEventId;
            }
            set
            {
                if ((this._ParentBusinessEventId != value))
                {
					if (this._BusinessEvent.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._ParentBusinessEventId = value;
					this.SendPropertyChanged("ParentBusinessEventId");
				}
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PurchaseEventId", DbType="Int")]
        public int? PurchaseEventId
        {
            get
            {
                return this._PurchaseEventId;
            }
            set
            {
                if ((this._PurchaseEventId != value))
                {
					// Once PurchaseEvent is loaded or assigned, changing only the key would let
					// key and object disagree, so it throws instead.
					if (this._PurchaseEvent.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._PurchaseEventId = value;
					this.SendPropertyChanged("PurchaseEventId");
				}
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_GainLossAccountId", DbType="Int")]
        public int? GainLossAccountId
        {
            get
            {
                return this._GainLossAccountId;
            }
            set
            {
                if ((this._GainLossAccountId != value))
                {
					if (this._GainLossAccount.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._GainLossAccountId = value;
					this.SendPropertyChanged("GainLossAccountId");
				}
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_GainLossAmount", DbType="Decimal(19,6)")]
        public decimal? GainLossAmount
        {
            get
            {
                return this._GainLossAmount;
            }
            set
            {
                if ((this._GainLossAmount != value))
                {
                    // Null skips the range check and is stored as is.
                    if (value.HasValue)
                    {
                        try
                        {
                            // This call only validates: the converted SqlDecimal is discarded and
                            // the original decimal is stored. Decimal(19,6) leaves 13 digits
                            // before the point, so a value such as 12345678901234m, which has 14,
                            // cannot be converted and the call throws.
                            System.Data.SqlTypes.SqlDecimal.ConvertToPrecScale(new System.Data.SqlTypes.SqlDecimal(value.Value), 19, 6);
                        }
                        catch (System.Exception reg)
                        {
                            // Any conversion failure is rethrown wrapped, with the original
                            // exception as the inner one. The field keeps its old value and no
                            // change events are raised.
                            throw new HuxleyDataException(ExceptionCodes.Generic, reg);
                        }
                    }

                    this.SendPropertyChanging();
					this._GainLossAmount = value;
					this.SendPropertyChanged("GainLossAmount");
				}
            }
        }

        [global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_BusinessEventLine_PurchaseEvent", Storage="_PurchaseEvent", ThisKey="PurchaseEventId", OtherKey="RecordID", IsForeignKey=true)]
        public PPurchaseEvent PurchaseEvent
        {
            get
            {
                return this._PurchaseEvent.Entity;
            }
            set
            {
                PPurchaseEvent previousValue = this._PurchaseEvent.Entity;
				// Proceeds on a real change, or on the first assignment of a never-loaded
				// reference, including null.
				if (((previousValue != value) 
							|| (this._PurchaseEvent.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._PurchaseEvent.Entity = null;
						// Leaves the old purchase event's ReceiveRefundForPurchaseEventLine set
						// after clearing the reference, then joins the new purchase's set below.
						previousValue.ReceiveRefundForPurchaseEventLine.Remove(this);
					}
					this._PurchaseEvent.Entity = value;
					if ((value != null))
					{
						value.ReceiveRefundForPurchaseEventLine.Add(this);
						this._PurchaseEventId = value.RecordID;
					}
					else
					{
						this._PurchaseEventId = default(Nullable<int>);
					}
					this.SendPropertyChanged("PurchaseEvent");
				}
            }
        }

        [global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_BusinessEventLine_BusinessEvent", Storage="_BusinessEvent", ThisKey="ParentBusinessEventId", OtherKey="RecordID", IsForeignKey=true)]
        public PReceiveRefundEvent BusinessEvent
		{
			get
			{
				return this._BusinessEvent.Entity;
			}
			set
			{
				PReceiveRefundEvent previousValue = this._BusinessEvent.Entity;
				// The reference is set before Add and cleared before Remove. So when
				// PReceiveRefundEvent's attach or detach callback assigns this property back,
				// previousValue already equals the value and the guard stops the loop.
				if (((previousValue != value) 
							|| (this._BusinessEvent.HasLoadedOrAssignedValue == false)))
				{
                    this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._BusinessEvent.Entity = null;
						previousValue.BusinessEventLine.Remove(this);
					}

				    this._BusinessEvent.Entity = value;
					if ((value != null))
					{
						value.BusinessEventLine.Add(this);
						// Copies the parent's RecordID into the key so the stored column matches
						// the object link.
						this._ParentBusinessEventId = value.RecordID;
					}
					else
					{
						this._ParentBusinessEventId = default(Nullable<int>);
					}

				    this.SendPropertyChanged("BusinessEvent");
				}
			}
		}

        [global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_BusinessEventLine_GainLossAccount", Storage="_GainLossAccount", ThisKey="GainLossAccountId", OtherKey="RecordID", IsForeignKey=true)]
        public PAccount GainLossAccount
        {
            get
            {
                return this._GainLossAccount.Entity;
            }
            set
            {
                // Unlike the other references, this setter does not touch any collection on the
                // account; it keeps GainLossAccountId in step with the assigned account.
                if ((this._GainLossAccount.Entity != value))
                {
					// This guard has no HasLoadedOrAssignedValue term. Assigning null while the
					// reference reads null returns early and leaves GainLossAccountId as it was,
					// even if that key holds a value.
					this.SendPropertyChanging();
					this._GainLossAccount.Entity = value;
					if ((value != null))
					{
						this._GainLossAccountId = value.RecordID;
					}
					else
					{
						this._GainLossAccountId = default(Nullable<int>);
					}
					this.SendPropertyChanged("GainLossAccount");
				}
            }
        }
    }
}
