/*
 * Maps a received-refund event. It holds nullable deposit and reporting flags, an optional link to
 * a PPaymentDetails row, and two child collections. One collection holds the refund-for-purchase
 * lines whose ParentBusinessEventId points here; the other holds the bank-deposit lines whose
 * OriginalEventId points here. Both collections are LINQ to SQL EntitySets built in the
 * constructor with attach and detach callbacks, so adding a line sets that line's back-reference
 * to this event and removing it clears the reference. For the refund-for-purchase lines, the
 * line's BusinessEvent setter in turn updates BusinessEventLine, and its no-change guard ends the
 * round trip.
 */
namespace VALNEVIK.Huxley.Presentation.Entities
{
    using System;

    [Serializable]
    public class PReceiveRefundEvent : PBaseTransferEvent
    {
        /// <summary>
        /// Key of the linked payment details. It is writable directly only until PaymentDetails is
        /// loaded or assigned.
        /// </summary>
        private int? _PaymentDetailsId;

        /// <summary>
        /// Nullable bit column, so null, true and false are three distinct stored states; setting
        /// the current value again raises no change events.
        /// </summary>
        private bool? _IsDeposited;

        private bool? _TaxablePaymentsReporting;

        private System.Data.Linq.EntityRef<PPaymentDetails> _PaymentDetails;

        /// <summary>
        /// Lines whose ParentBusinessEventId equals this event's RecordID; adding or removing items
        /// runs attach_BusinessEventLine or detach_BusinessEventLine.
        /// </summary>
        private System.Data.Linq.EntitySet<PReceiveRefundForPurchaseEventLine> _BusinessEventLine;

        /// <summary>
        /// Bank-deposit lines that name this refund as their original event, kept in step by the
        /// second pair of callbacks.
        /// </summary>
        private System.Data.Linq.EntitySet<PCashReceiptEventBankDepositFromReceiveRefundLine> _CashReceiptEventBankDepositFromReceiveRefundLine;

        public PReceiveRefundEvent()
        {
            this._PaymentDetails = default(System.Data.Linq.EntityRef<PPaymentDetails>);
            // The callbacks are bound to this instance, so each set points the lines it receives
            // at this exact event and no other.
            this._BusinessEventLine = new System.Data.Linq.EntitySet<PReceiveRefundForPurchaseEventLine>(new Action<PReceiveRefundForPurchaseEventLine>(this.attach_BusinessEventLine), new Action<PReceiveRefundForPurchaseEventLine>(this.detach_BusinessEventLine));
            this._CashReceiptEventBankDepositFromReceiveRefundLine = new System.Data.Linq.EntitySet<PCashReceiptEventBankDepositFromReceiveRefundLine>(new Action<PCashReceiptEventBankDepositFromReceiveRefundLine>(this.attach_CashReceiptEventBankDepositFromReceiveRefundLine), new Action<PCashReceiptEventBankDepositFromReceiveRefundLine>(this.detach_CashReceiptEventBankDepositFromReceiveRefundLine));
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PaymentDetailsId", DbType="Int")]
        public int? PaymentDetailsId
        {
            get
            {
                return this._PaymentDetailsId;
            }
            set
            {
                if ((this._PaymentDetailsId != value))
                {
					// Once the PaymentDetails object is known, the key may only change through
					// that property. For example, after PaymentDetails is set to a row with
					// RecordID 5, assigning 7 here throws, while assigning 5 does nothing.
					if (this._PaymentDetails.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._PaymentDetailsId = value;
					this.SendPropertyChanged("PaymentDetailsId");
				}
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IsDeposited", DbType="Bit")]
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

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TaxablePaymentsReporting", DbType="Bit")]
        public bool? TaxablePaymentsReporting
        {
            get
            {
                return this._TaxablePaymentsReporting;
            }
            set
            {
                if ((this._TaxablePaymentsReporting != value))
                {
					this.SendPropertyChanging();
					this._TaxablePaymentsReporting = value;
					this.SendPropertyChanged("TaxablePaymentsReporting");
				}
            }
        }

        [global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_BusinessEvent_PaymentDetails", Storage="_PaymentDetails", ThisKey="PaymentDetailsId", OtherKey="RecordID", IsForeignKey=true)]
        public PPaymentDetails PaymentDetails
        {
            get
            {
                return this._PaymentDetails.Entity;
            }
            set
            {
                PPaymentDetails previousValue = this._PaymentDetails.Entity;
				// Proceeds on a real change, or on the first assignment of a never-loaded
				// reference, even when that assignment is null.
				if (((previousValue != value) 
							|| (this._PaymentDetails.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._PaymentDetails.Entity = null;
						// Takes this event out of the old details' ReceiveRefundEvent collection
						// after clearing the reference, so a callback clearing it again finds
						// nothing to change.
						previousValue.ReceiveRefundEvent.Remove(this);
					}
					this._PaymentDetails.Entity = value;
					if ((value != null))
					{
						// Joins the new details' collection and takes its RecordID as the key; the
						// null branch below clears the key instead.
						value.ReceiveRefundEvent.Add(this);
						this._PaymentDetailsId = value.RecordID;
					}
					else
					{
						this._PaymentDetailsId = default(Nullable<int>);
					}
					this.SendPropertyChanged("PaymentDetails");
				}
            }
        }
        
        [global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_BusinessEventLine_BusinessEvent", Storage="_BusinessEventLine", ThisKey="RecordID", OtherKey="ParentBusinessEventId", DeleteRule="NO ACTION")]
        public System.Data.Linq.EntitySet<PReceiveRefundForPurchaseEventLine> BusinessEventLine
        {
            get
            {
                return this._BusinessEventLine;
            }
            set
            {
                // Assign replaces the whole contents of the set with the given lines, so detach
                // runs for lines that leave and attach for lines that arrive.
                this._BusinessEventLine.Assign(value);
            }
        }
        
        /// <summary>
        /// Joins this event's RecordID to the line's OriginalEventId rather than its parent key, so
        /// these lines refer to this refund as their source event, not as their parent.
        /// </summary>
        [global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_BusinessEventLine_BusinessEventOriginal", Storage="_CashReceiptEventBankDepositFromReceiveRefundLine", ThisKey="RecordID", OtherKey="OriginalEventId", DeleteRule="NO ACTION")]
        public System.Data.Linq.EntitySet<PCashReceiptEventBankDepositFromReceiveRefundLine> CashReceiptEventBankDepositFromReceiveRefundLine
        {
            get
            {
                return this._CashReceiptEventBankDepositFromReceiveRefundLine;
            }
            set
            {
                this._CashReceiptEventBankDepositFromReceiveRefundLine.Assign(value);
            }
        }

        /// <summary>
        /// Called by the EntitySet when a line is added to BusinessEventLine.
        /// </summary>
        private void attach_BusinessEventLine(PReceiveRefundForPurchaseEventLine entity)
        {
            // Raises PropertyChanging on this event before the line changes, so listeners such as
            // the LINQ to SQL change tracker see this event as changing too.
            this.SendPropertyChanging();
            // Goes through the line's BusinessEvent setter. That setter also sets
            // ParentBusinessEventId and takes the line out of any other refund event's set.
            entity.BusinessEvent = this;
        }

        private void detach_BusinessEventLine(PReceiveRefundForPurchaseEventLine entity)
        {
            this.SendPropertyChanging();
            // Clearing the line's BusinessEvent also sets its ParentBusinessEventId to null.
            entity.BusinessEvent = null;
        }

        private void attach_CashReceiptEventBankDepositFromReceiveRefundLine(PCashReceiptEventBankDepositFromReceiveRefundLine entity)
        {
            this.SendPropertyChanging();
            // Points the added deposit line's OriginalEvent at this refund.
            entity.OriginalEvent = this;
        }

        private void detach_CashReceiptEventBankDepositFromReceiveRefundLine(PCashReceiptEventBankDepositFromReceiveRefundLine entity)
        {
            this.SendPropertyChanging();
            // Clears OriginalEvent on a deposit line removed from the set.
            entity.OriginalEvent = null;
        }
    }
}
