/*
 * Maps with LINQ to SQL a bank-deposit line whose originating event is a PTransferMoneyEvent,
 * adding a nullable foreign key and an EntityRef to PCashReceiptEventBankDepositLine.
 * OriginalEvent here only swaps the reference and copies RecordID into OriginalEventId, touching
 * no collection on the event. The key setter refuses a new value once a reference is loaded or
 * assigned.
 */
namespace VALNEVIK.Huxley.Presentation.Entities
{
    using System;
    using System.Data.Linq;
    using System.Data.Linq.Mapping;
    
    
    /// <summary>
    /// Entity class which represents the entity 'CashReceiptEventBankDepositFromTransferMoneyLine'.<br/><br/>
    /// 
    /// </summary>
    [Serializable()]
    public class PCashReceiptEventBankDepositFromTransferMoneyLine : PCashReceiptEventBankDepositLine
    {
        #region Class Member Declarations
        System.Nullable<int> _OriginalEventId;
        /// <summary>
        /// Its HasLoadedOrAssignedValue flag gates direct changes to OriginalEventId.
        /// </summary>
        private EntityRef<PTransferMoneyEvent > _OriginalEvent;
        #endregion

        /// <summary>
        /// Initializes a new instance of the <see cref="PCashReceiptEventBankDepositFromTransferMoneyLine"/> class.
        /// </summary>
        public PCashReceiptEventBankDepositFromTransferMoneyLine()
        {
            _OriginalEvent = default(EntityRef<PTransferMoneyEvent >);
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
				    // A different key while an event is held throws, for example 3 to 4 with an
				    // event of RecordID 3 assigned.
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
        public PTransferMoneyEvent OriginalEvent
        {
            get
            {
                return _OriginalEvent.Entity;
            }
            set
            {
                // The reference and OriginalEventId change together; the transfer event holds no
                // line collection to update, and assigning the current event again raises no
                // notifications.
                if ((_OriginalEvent.Entity != value))
                {
                    // With no first-assignment exception, setting null on a new line whose
                    // reference is empty does nothing and leaves the reference unassigned, so
                    // OriginalEventId stays settable.
                    this.SendPropertyChanging();
                    // Assigning the reference marks it as assigned, after which a different
                    // OriginalEventId throws.
                    _OriginalEvent.Entity = value;
                    if ((value != null))
                    {
                        // An event with RecordID 20 gives a key of 20; null gives a null key.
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
