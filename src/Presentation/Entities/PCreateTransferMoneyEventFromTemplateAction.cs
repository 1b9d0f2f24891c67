/*
 * Links a create-from-template action to one transfer money event template, held as the
 * EventTemplateId key and as a template reference that LINQ to SQL can load. The key accepts
 * direct writes only while no template object is loaded or assigned. Assigning
 * TransferMoneyEventTemplate moves this action from the old template's
 * CreateTransferMoneyEventFromTemplateAction collection to the new template's and copies its
 * RecordID into the key. The custom number, the sequence flag and the notification methods come
 * from the base classes.
 */
using System.Data.Linq;
using System.Data.Linq.Mapping;

namespace VALNEVIK.Huxley.Presentation.Entities
{
    /// <summary>
    /// Entity class which represents the target table 'Action'.
    /// </summary>
    [global::System.Serializable()]
    public class PCreateTransferMoneyEventFromTemplateAction : PCreateFromTemplateAction
    {
        #region Private Fields

        /// <summary>
        /// Maps the EventTemplateId column, which the other event-template actions also map, each
        /// to its own template type.
        /// </summary>
        private int _EventTemplateId;

        private EntityRef<PTransferMoneyEventTemplate> _TransferMoneyEventTemplate;

        #endregion

        #region CTOR

        /// <summary>
        /// Initializes a new instance of the PCreateTransferMoneyEventFromTemplateAction class.
        /// </summary>
        public PCreateTransferMoneyEventFromTemplateAction()
        {
            // A default EntityRef holds no template and reports nothing loaded or assigned, so the
            // key setter works until a template is loaded or assigned.
            _TransferMoneyEventTemplate = default(EntityRef<PTransferMoneyEventTemplate>);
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
                    // Once a template is loaded or assigned, a bare key change would contradict
                    // it, so the setter throws.
                    if (_TransferMoneyEventTemplate.HasLoadedOrAssignedValue)
                    {
                        throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
                    }
                    SendPropertyChanging();
                    _EventTemplateId = value;
                    SendPropertyChanged("EventTemplateId");
                }
            }
        }

        [Association(Name = "FK_Action_BusinessEventTemplate", Storage = "_TransferMoneyEventTemplate", ThisKey = "EventTemplateId", OtherKey = "RecordID", IsForeignKey = true)]
        /// <summary>
        /// Represents the association between TransferMoneyEventTemplate.PTransferMoneyEventTemplate and Action.PCreateTransferMoneyEventFromTemplateAction. i.e. TransferMoneyEventTemplate is the parent, Action is the child.
        /// </summary>
        public PTransferMoneyEventTemplate TransferMoneyEventTemplate
        {
            get
            {
                return _TransferMoneyEventTemplate.Entity;
            }
            set
            {
                PTransferMoneyEventTemplate previousValue = _TransferMoneyEventTemplate.Entity;
                // The second test lets the first assignment run when the unloaded Entity already
                // equals the value, for example null.
                if (((previousValue != value) || (_TransferMoneyEventTemplate.HasLoadedOrAssignedValue == false)))
                {
                    SendPropertyChanging();
                    if ((previousValue != null))
                    {
                        // Nulled before Remove so that a re-entrant null assignment finds no
                        // previous template and does nothing further.
                        _TransferMoneyEventTemplate.Entity = null;
                        previousValue.CreateTransferMoneyEventFromTemplateAction.Remove(this);
                    }

                    _TransferMoneyEventTemplate.Entity = value;
                    if ((value != null))
                    {
                        value.CreateTransferMoneyEventFromTemplateAction.Add(this);
                        // Written through the field because the key setter would throw now.
                        // RecordID 11 gives EventTemplateId 11; null gives 0.
                        _EventTemplateId = value.RecordID;
                    }
                    else
                    {
                        _EventTemplateId = default(int);
                    }

                    SendPropertyChanged("TransferMoneyEventTemplate");
                }
            }
        }

        #endregion

    }
}
#pragma warning restore 1591
