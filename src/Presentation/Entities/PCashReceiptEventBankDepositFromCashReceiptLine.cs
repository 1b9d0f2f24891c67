/*
 * Maps with LINQ to SQL a bank-deposit line that refers back to an originating PCashReceiptEvent,
 * adding a nullable key column and a foreign-key association over it to
 * PCashReceiptEventBankDepositLine. Assigning OriginalEvent keeps the key, the reference and the
 * event's CashReceiptEventBankDepositFromCashReceiptLine collection in step, while the key alone
 * may change only until the reference is loaded or assigned.
 */
namespace VALNEVIK.Huxley.Presentation.Entities
{
    using System;
    using System.Collections.Generic;
    using System.Data.Linq;
    using System.Data.Linq.Mapping;
    
    
    /// <summary>
    /// Entity class which represents the entity 'CashReceiptEventBankDepositFromCashReceiptLine'.<br/><br/>
    /// 
    /// </summary>
    [Serializable()]
    public class PCashReceiptEventBankDepositFromCashReceiptLine : PCashReceiptEventBankDepositLine
    {
        #region Class Member Declarations
        System.Nullable<int> _OriginalEventId;
        /// <summary>
        /// Its HasLoadedOrAssignedValue flag decides whether OriginalEventId may still be set
        /// directly.
        /// </summary>
        private EntityRef<PCashReceiptEvent > _OriginalEvent;
        #endregion

        /// <summary>
        /// Initializes a new instance of the <see cref="PCashReceiptEventBankDepositFromCashReceiptLine"/> class.
        /// </summary>
        public PCashReceiptEventBankDepositFromCashReceiptLine()
        {
            _OriginalEvent = default(EntityRef<PCashReceiptEvent >);
        }
		
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_OriginalEventId", DbType="Int")]
        public System.Nullable<int> OriginalEventId
        {
            get
            {
                return _OriginalEventId;
            }
            set
            {
                if ((_OriginalEventId != value))
                {
				    // A key change now would contradict the held reference, so it throws: with
				    // OriginalEvent at an event whose RecordID is 7, assigning 7 is ignored but
				    // assigning 8 throws.
				    if (_OriginalEvent.HasLoadedOrAssignedValue)
                    {
                        throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
                    }
                    this.SendPropertyChanging();
                    _OriginalEventId = value;
                    this.SendPropertyChanged("OriginalEventId");
                }
            }
        }
		
        [global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_BusinessEventLine_BusinessEventOriginal", Storage="_OriginalEvent", ThisKey="OriginalEventId", OtherKey="RecordID", IsForeignKey=true)]
        public PCashReceiptEvent OriginalEvent
        {
            get
            {
                return _OriginalEvent.Entity;
            }
            set
            {
                PCashReceiptEvent previousValue = _OriginalEvent.Entity;
				// The second test lets the first assignment run even when it equals the current
				// null, so a new line given null becomes assigned with a null key.
				if (((previousValue != value) 
							|| (_OriginalEvent.HasLoadedOrAssignedValue == false)))
                {
                    this.SendPropertyChanging();
                    if ((previousValue != null))
                    {
                        // Cleared before the removal, so a call back into this setter with null
                        // finds nothing to detach and returns.
                        _OriginalEvent.Entity = null;
                        previousValue.CashReceiptEventBankDepositFromCashReceiptLine.Remove(this);
                    }
                    _OriginalEvent.Entity = value;
                    if ((value != null))
                    {
                        value.CashReceiptEventBankDepositFromCashReceiptLine.Add(this);
                        _OriginalEventId = value.RecordID;
                    }
                    else
                    {
                        _OriginalEventId = default(Nullable<int>);
                    }
                    this.SendPropertyChanged("OriginalEvent");
                }
            }
        }
    }
}
