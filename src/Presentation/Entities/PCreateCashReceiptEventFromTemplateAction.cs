/*
 * Links a create-from-template action to a single cash receipt event template. The link is kept
 * twice: as the EventTemplateId key and as a template reference that LINQ to SQL can load. The key
 * accepts direct writes only until a template object is loaded or assigned. After that, the link
 * changes through CashReceiptEventTemplate, which updates both templates'
 * CreateCashReceiptEventFromTemplateAction collections and copies RecordID into the key. The
 * custom number, the sequence flag and the notification methods are inherited.
 */
using System.Data.Linq;
using System.Data.Linq.Mapping;

namespace VALNEVIK.Huxley.Presentation.Entities
{
    /// <summary>
    /// Entity class which represents the target table 'Action'.
    /// </summary>
    [global::System.Serializable()]
    public class PCreateCashReceiptEventFromTemplateAction : PCreateFromTemplateAction
    {
        #region Private Fields

        /// <summary>
        /// Stored in the EventTemplateId column, which several sibling event actions also map, each
        /// pointing at a different template type through RecordID.
        /// </summary>
        private int _EventTemplateId;

        private EntityRef<PCashReceiptEventTemplate> _CashReceiptEventTemplate;

        #endregion

        #region CTOR

        /// <summary>
        /// Initializes a new instance of the PCreateCashReceiptEventFromTemplateAction class.
        /// </summary>
        public PCreateCashReceiptEventFromTemplateAction()
        {
            // A default EntityRef holds no template and reports nothing loaded or assigned, so the
            // key setter accepts values until a template appears.
            _CashReceiptEventTemplate = default(EntityRef<PCashReceiptEventTemplate>);
        }

        #endregion

        #region Public Properties

        [Column(Storage = "_EventTemplateId", DbType = "Int")]
        public int EventTemplateId
        {
            get
            {
                return _EventTemplateId;
            }
            set
            {
                if ((_EventTemplateId != value))
                {
                    // Once a template object is present, a raw key change would contradict it, so
                    // the setter throws ForeignKeyReferenceAlreadyHasValueException.
                    if (_CashReceiptEventTemplate.HasLoadedOrAssignedValue)
                    {
                        throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
                    }
                    SendPropertyChanging();
                    _EventTemplateId = value;
                    SendPropertyChanged("EventTemplateId");
                }
            }
        }

        [Association(Name = "FK_Action_BusinessEventTemplate", Storage = "_CashReceiptEventTemplate", ThisKey = "EventTemplateId", OtherKey = "RecordID", IsForeignKey = true)]
        /// <summary>
        /// Represents the association between CashReceiptEventTemplate.PCashReceiptEventTemplate and Action.PCreateCashReceiptEventFromTemplateAction. i.e. CashReceiptEventTemplate is the parent, Action is the child.
        /// </summary>
        public PCashReceiptEventTemplate CashReceiptEventTemplate
        {
            get
            {
                return _CashReceiptEventTemplate.Entity;
            }
            set
            {
                PCashReceiptEventTemplate previousValue = _CashReceiptEventTemplate.Entity;
                // This runs on a real change, or on the first assignment even when the new value
                // equals the current unloaded one.
                if (((previousValue != value) || (_CashReceiptEventTemplate.HasLoadedOrAssignedValue == false)))
                {
                    SendPropertyChanging();
                    if ((previousValue != null))
                    {
                        // Clearing Entity first means that a re-entrant null assignment from
                        // Remove sees no previous template and stops.
                        _CashReceiptEventTemplate.Entity = null;
                        previousValue.CreateCashReceiptEventFromTemplateAction.Remove(this);
                    }

                    _CashReceiptEventTemplate.Entity = value;
                    if ((value != null))
                    {
                        value.CreateCashReceiptEventFromTemplateAction.Add(this);
                        // Bypasses the EventTemplateId setter, which would throw with a template
                        // assigned. For example, RecordID 12 becomes the key, and null resets it
                        // to 0.
                        _EventTemplateId = value.RecordID;
                    }
                    else
                    {
                        _EventTemplateId = default(int);
                    }

                    SendPropertyChanged("CashReceiptEventTemplate");
                }
            }
        }

        #endregion

    }
}
#pragma warning restore 1591
