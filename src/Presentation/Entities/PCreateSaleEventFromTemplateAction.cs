/*
 * Joins a create-from-template action to one sale event template, using the EventTemplateId key
 * together with a template reference that LINQ to SQL can load. Direct key writes work only before
 * a template object is loaded or assigned. Assigning SaleEventTemplate shifts this action between
 * the templates' CreateSaleEventFromTemplateAction collections and copies the new template's
 * RecordID into the key. The sequence and custom number settings and the notifications come from
 * the base classes.
 */
using System.Data.Linq;
using System.Data.Linq.Mapping;

namespace VALNEVIK.Huxley.Presentation.Entities
{
    /// <summary>
    /// Entity class which represents the target table 'Action'.
    /// </summary>
    [global::System.Serializable()]
    public class PCreateSaleEventFromTemplateAction : PCreateFromTemplateAction
    {
        #region Private Fields

        /// <summary>
        /// Maps the EventTemplateId column, which the other event-template action types also map
        /// under the same association name.
        /// </summary>
        private int _EventTemplateId;

        private EntityRef<PSaleEventTemplate> _SaleEventTemplate;

        #endregion

        #region CTOR

        /// <summary>
        /// Initializes a new instance of the PCreateSaleEventFromTemplateAction class.
        /// </summary>
        public PCreateSaleEventFromTemplateAction()
        {
            _SaleEventTemplate = default(EntityRef<PSaleEventTemplate>);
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
                    // Throws rather than let the number change under an already loaded or assigned
                    // template.
                    if (_SaleEventTemplate.HasLoadedOrAssignedValue)
                    {
                        throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
                    }
                    SendPropertyChanging();
                    _EventTemplateId = value;
                    SendPropertyChanged("EventTemplateId");
                }
            }
        }

        [Association(Name = "FK_Action_BusinessEventTemplate", Storage = "_SaleEventTemplate", ThisKey = "EventTemplateId", OtherKey = "RecordID", IsForeignKey = true)]
        /// <summary>
        /// Represents the association between SaleEventTemplate.PSaleEventTemplate and Action.PCreateSaleEventFromTemplateAction. i.e. SaleEventTemplate is the parent, Action is the child.
        /// </summary>
        public PSaleEventTemplate SaleEventTemplate
        {
            get
            {
                return _SaleEventTemplate.Entity;
            }
            set
            {
                PSaleEventTemplate previousValue = _SaleEventTemplate.Entity;
                // This proceeds on a real change, or on the first assignment even if the value
                // already equals the unloaded Entity.
                if (((previousValue != value) || (_SaleEventTemplate.HasLoadedOrAssignedValue == false)))
                {
                    SendPropertyChanging();
                    if ((previousValue != null))
                    {
                        // Clearing first means that a null assignment re-entering from Remove sees
                        // no previous template and ends.
                        _SaleEventTemplate.Entity = null;
                        previousValue.CreateSaleEventFromTemplateAction.Remove(this);
                    }

                    _SaleEventTemplate.Entity = value;
                    if ((value != null))
                    {
                        value.CreateSaleEventFromTemplateAction.Add(this);
                        // Written through the field because the key setter would throw here.
                        // RecordID 21 sets key 21; null sets 0.
                        _EventTemplateId = value.RecordID;
                    }
                    else
                    {
                        _EventTemplateId = default(int);
                    }

                    SendPropertyChanged("SaleEventTemplate");
                }
            }
        }

        #endregion

    }
}
#pragma warning restore 1591
