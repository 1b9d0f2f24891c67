/*
 * Connects a create-from-template action to one general accounting event template, keeping the
 * EventTemplateId key and a loadable template reference in step. Direct writes to the key are
 * allowed only while no template object is loaded or assigned. Assigning
 * GeneralAccountingEventTemplate detaches this action from the previous template's
 * CreateGeneralAccountingEventFromTemplateAction collection, attaches it to the new one's and
 * copies that template's RecordID into the key. The numbering settings and the change notification
 * methods come from the base action types.
 */
using System.Data.Linq;
using System.Data.Linq.Mapping;

namespace VALNEVIK.Huxley.Presentation.Entities
{
    /// <summary>
    /// Entity class which represents the target table 'Action'.
    /// </summary>
    [global::System.Serializable()]
    public class PCreateGeneralAccountingEventFromTemplateAction : PCreateFromTemplateAction
    {
        #region Private Fields

        /// <summary>
        /// Maps the shared EventTemplateId column. The other event-template actions map the same
        /// column name under the same association name.
        /// </summary>
        private int _EventTemplateId;

        private EntityRef<PGeneralAccountingEventTemplate> _GeneralAccountingEventTemplate;

        #endregion

        #region CTOR

        /// <summary>
        /// Initializes a new instance of the PCreateGeneralAccountingEventFromTemplateAction class.
        /// </summary>
        public PCreateGeneralAccountingEventFromTemplateAction()
        {
            // A default EntityRef starts empty, with nothing loaded or assigned, so the key can be
            // set by number until a template is loaded or assigned.
            _GeneralAccountingEventTemplate = default(EntityRef<PGeneralAccountingEventTemplate>);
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
                    // If a template is already loaded or assigned, changing only the number would
                    // desynchronise key and object, so this throws.
                    if (_GeneralAccountingEventTemplate.HasLoadedOrAssignedValue)
                    {
                        throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
                    }
                    SendPropertyChanging();
                    _EventTemplateId = value;
                    SendPropertyChanged("EventTemplateId");
                }
            }
        }

        [Association(Name = "FK_Action_BusinessEventTemplate", Storage = "_GeneralAccountingEventTemplate", ThisKey = "EventTemplateId", OtherKey = "RecordID", IsForeignKey = true)]
        /// <summary>
        /// Represents the association between GeneralAccountingEventTemplate.PGeneralAccountingEventTemplate and Action.PCreateGeneralAccountingEventFromTemplateAction. i.e. GeneralAccountingEventTemplate is the parent, Action is the child.
        /// </summary>
        public PGeneralAccountingEventTemplate GeneralAccountingEventTemplate
        {
            get
            {
                return _GeneralAccountingEventTemplate.Entity;
            }
            set
            {
                PGeneralAccountingEventTemplate previousValue = _GeneralAccountingEventTemplate.Entity;
                // The second test lets the first assignment run when the unloaded Entity already
                // equals the value, for example null.
                if (((previousValue != value) || (_GeneralAccountingEventTemplate.HasLoadedOrAssignedValue == false)))
                {
                    SendPropertyChanging();
                    if ((previousValue != null))
                    {
                        // Nulled before Remove so that a call back into this setter with null
                        // finds no previous template and ends at once.
                        _GeneralAccountingEventTemplate.Entity = null;
                        previousValue.CreateGeneralAccountingEventFromTemplateAction.Remove(this);
                    }

                    _GeneralAccountingEventTemplate.Entity = value;
                    if ((value != null))
                    {
                        value.CreateGeneralAccountingEventFromTemplateAction.Add(this);
                        // Writes the field directly, since the key setter would throw now;
                        // RecordID 5 yields EventTemplateId 5, and null yields 0.
                        _EventTemplateId = value.RecordID;
                    }
                    else
                    {
                        _EventTemplateId = default(int);
                    }

                    SendPropertyChanged("GeneralAccountingEventTemplate");
                }
            }
        }

        #endregion

    }
}
#pragma warning restore 1591
