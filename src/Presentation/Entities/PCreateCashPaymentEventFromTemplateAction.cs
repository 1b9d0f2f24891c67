/*
 * Ties a create-from-template action to one cash payment event template, held both as the integer
 * EventTemplateId column and as a template reference that LINQ to SQL can load. The key may be set
 * directly only while no template object is loaded or assigned. Setting CashPaymentEventTemplate
 * instead moves this action from the old template's CreateCashPaymentEventFromTemplateAction
 * collection to the new one's and copies the new template's RecordID into the key. The number
 * settings and the change notifications come from the base class.
 */
using System.Data.Linq;
using System.Data.Linq.Mapping;

namespace VALNEVIK.Huxley.Presentation.Entities
{
    /// <summary>
    /// Entity class which represents the target table 'Action'.
    /// </summary>
    [global::System.Serializable()]
    public class PCreateCashPaymentEventFromTemplateAction : PCreateFromTemplateAction
    {
        #region Private Fields

        /// <summary>
        /// Maps the EventTemplateId column, which the cash receipt, general accounting, purchase,
        /// sale and transfer money event actions also map, each to its own template type.
        /// </summary>
        private int _EventTemplateId;

        private EntityRef<PCashPaymentEventTemplate> _CashPaymentEventTemplate;

        #endregion

        #region CTOR

        /// <summary>
        /// Initializes a new instance of the PCreateCashPaymentEventFromTemplateAction class.
        /// </summary>
        public PCreateCashPaymentEventFromTemplateAction()
        {
            _CashPaymentEventTemplate = default(EntityRef<PCashPaymentEventTemplate>);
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
                    // Throws rather than let the key drift away from a template that is already
                    // loaded or assigned; change the template property instead.
                    if (_CashPaymentEventTemplate.HasLoadedOrAssignedValue)
                    {
                        throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
                    }
                    SendPropertyChanging();
                    _EventTemplateId = value;
                    SendPropertyChanged("EventTemplateId");
                }
            }
        }

        [Association(Name = "FK_Action_BusinessEventTemplate", Storage = "_CashPaymentEventTemplate", ThisKey = "EventTemplateId", OtherKey = "RecordID", IsForeignKey = true)]
        /// <summary>
        /// Represents the association between CashPaymentEventTemplate.PCashPaymentEventTemplate and Action.PCreateCashPaymentEventFromTemplateAction. i.e. CashPaymentEventTemplate is the parent, Action is the child.
        /// </summary>
        public PCashPaymentEventTemplate CashPaymentEventTemplate
        {
            get
            {
                return _CashPaymentEventTemplate.Entity;
            }
            set
            {
                PCashPaymentEventTemplate previousValue = _CashPaymentEventTemplate.Entity;
                // The second test lets the first assignment run even when the value equals the
                // unloaded Entity, such as null.
                if (((previousValue != value) || (_CashPaymentEventTemplate.HasLoadedOrAssignedValue == false)))
                {
                    SendPropertyChanging();
                    if ((previousValue != null))
                    {
                        // Cleared before Remove so that a call back into this setter with null
                        // finds no previous template and does nothing more.
                        _CashPaymentEventTemplate.Entity = null;
                        previousValue.CreateCashPaymentEventFromTemplateAction.Remove(this);
                    }

                    _CashPaymentEventTemplate.Entity = value;
                    if ((value != null))
                    {
                        value.CreateCashPaymentEventFromTemplateAction.Add(this);
                        // Set through the field because the key setter would now throw. A template
                        // with RecordID 7 gives EventTemplateId 7; null gives 0.
                        _EventTemplateId = value.RecordID;
                    }
                    else
                    {
                        _EventTemplateId = default(int);
                    }

                    SendPropertyChanged("CashPaymentEventTemplate");
                }
            }
        }

        #endregion

    }
}
#pragma warning restore 1591
