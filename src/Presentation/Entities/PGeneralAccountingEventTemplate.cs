/*
 * Maps a general accounting event template with a collected flag. It also maps two collections,
 * the line templates and the create-from-template actions, and each of their rows points at this
 * template by key. Both collections are EntitySets, and their add and remove callbacks set or
 * clear the back reference on the child. Adding a line to BusinessEventLineTemplate therefore also
 * sets that line's BusinessEventTemplate and copies this RecordID into its key. The line's setter
 * in turn updates this set, and each side returns early once the other already agrees, which stops
 * the two from calling each other without end.
 */
namespace VALNEVIK.Huxley.Presentation.Entities
{
    [global::System.Serializable]
    public class PGeneralAccountingEventTemplate : PBusinessEventTemplate
    {
        private bool _IsCollected;

        private global::System.Data.Linq.EntitySet<VALNEVIK.Huxley.Presentation.Entities.PGeneralAccountingEventLineTemplate> _BusinessEventLineTemplate;

        private global::System.Data.Linq.EntitySet<VALNEVIK.Huxley.Presentation.Entities.PCreateGeneralAccountingEventFromTemplateAction> _CreateGeneralAccountingEventFromTemplateAction;

        public PGeneralAccountingEventTemplate()
        {
            // The callbacks are bound here, so every instance has them before any child is added
            // or loaded.
            this._BusinessEventLineTemplate = new global::System.Data.Linq.EntitySet<VALNEVIK.Huxley.Presentation.Entities.PGeneralAccountingEventLineTemplate>(new global::System.Action<VALNEVIK.Huxley.Presentation.Entities.PGeneralAccountingEventLineTemplate>(this.attach_BusinessEventLineTemplate), new global::System.Action<VALNEVIK.Huxley.Presentation.Entities.PGeneralAccountingEventLineTemplate>(this.detach_BusinessEventLineTemplate));
            this._CreateGeneralAccountingEventFromTemplateAction = new global::System.Data.Linq.EntitySet<VALNEVIK.Huxley.Presentation.Entities.PCreateGeneralAccountingEventFromTemplateAction>(new global::System.Action<VALNEVIK.Huxley.Presentation.Entities.PCreateGeneralAccountingEventFromTemplateAction>(this.attach_CreateGeneralAccountingEventFromTemplateAction), new global::System.Action<VALNEVIK.Huxley.Presentation.Entities.PCreateGeneralAccountingEventFromTemplateAction>(this.detach_CreateGeneralAccountingEventFromTemplateAction));
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_IsCollected", DbType = "Bit")]
        public bool IsCollected
        {
            get
            {
                return this._IsCollected;
            }
            set
            {
                if (this._IsCollected != value)
                {
                    this.SendPropertyChanging();
                    this._IsCollected = value;
                    this.SendPropertyChanged("IsCollected");
                }
            }
        }

        /// <summary>
        /// A line belongs to this set when its BusinessEventTemplateId equals this RecordID.
        /// </summary>
        [global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_BusinessEventLineTemplate_BusinessEventTemplate", Storage="_BusinessEventLineTemplate", ThisKey="RecordID", OtherKey="BusinessEventTemplateId", DeleteRule="NO ACTION")]
        public global::System.Data.Linq.EntitySet<VALNEVIK.Huxley.Presentation.Entities.PGeneralAccountingEventLineTemplate> BusinessEventLineTemplate
        {
            get
            {
                return this._BusinessEventLineTemplate;
            }
            set
            {
                // Assign replaces the contents of the existing set instead of swapping the field,
                // so the callbacks bound in the constructor stay attached.
                this._BusinessEventLineTemplate.Assign(value);
            }
        }

        /// <summary>
        /// An action belongs to this set when its EventTemplateId equals this RecordID.
        /// </summary>
        [global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_Action_BusinessEventTemplate", Storage="_CreateGeneralAccountingEventFromTemplateAction", ThisKey="RecordID", OtherKey="EventTemplateId", DeleteRule="NO ACTION")]
        public global::System.Data.Linq.EntitySet<VALNEVIK.Huxley.Presentation.Entities.PCreateGeneralAccountingEventFromTemplateAction> CreateGeneralAccountingEventFromTemplateAction
        {
            get
            {
                return this._CreateGeneralAccountingEventFromTemplateAction;
            }
            set
            {
                this._CreateGeneralAccountingEventFromTemplateAction.Assign(value);
            }
        }

        /// <summary>
        /// Runs when a line joins the set; pointing the line back at this template makes the line
        /// copy this RecordID into its BusinessEventTemplateId.
        /// </summary>
        private void attach_BusinessEventLineTemplate(VALNEVIK.Huxley.Presentation.Entities.PGeneralAccountingEventLineTemplate entity)
        {
            this.SendPropertyChanging();
            entity.BusinessEventTemplate = this;
        }

        /// <summary>
        /// Runs when a line leaves the set; clearing its reference also sets its
        /// BusinessEventTemplateId to null.
        /// </summary>
        private void detach_BusinessEventLineTemplate(VALNEVIK.Huxley.Presentation.Entities.PGeneralAccountingEventLineTemplate entity)
        {
            this.SendPropertyChanging();
            entity.BusinessEventTemplate = null;
        }

        /// <summary>
        /// Same pattern for actions: the action is pointed back at this template.
        /// </summary>
        private void attach_CreateGeneralAccountingEventFromTemplateAction(VALNEVIK.Huxley.Presentation.Entities.PCreateGeneralAccountingEventFromTemplateAction entity)
        {
            this.SendPropertyChanging();
            entity.GeneralAccountingEventTemplate = this;
        }

        /// <summary>
        /// Removal clears the action's back reference.
        /// </summary>
        private void detach_CreateGeneralAccountingEventFromTemplateAction(VALNEVIK.Huxley.Presentation.Entities.PCreateGeneralAccountingEventFromTemplateAction entity)
        {
            this.SendPropertyChanging();
            entity.GeneralAccountingEventTemplate = null;
        }
    }
}
