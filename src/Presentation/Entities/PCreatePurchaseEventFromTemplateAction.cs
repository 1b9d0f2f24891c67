/*
 * Binds a create-from-template action to one purchase event template through the EventTemplateId
 * key and a template reference that LINQ to SQL can load. The key can be written by number only
 * before any template object is loaded or assigned. Afterwards, PurchaseEventTemplate is the way
 * to change the link. It moves this action between the templates'
 * CreatePurchaseEventFromTemplateAction collections and copies the new template's RecordID into
 * the key. The base classes provide the numbering settings and notifications.
 */
using System.Data.Linq;
using System.Data.Linq.Mapping;

namespace VALNEVIK.Huxley.Presentation.Entities
{
    /// <summary>
    /// Entity class which represents the target table 'Action'.
    /// </summary>
    [global::System.Serializable()]
    public class PCreatePurchaseEventFromTemplateAction : PCreateFromTemplateAction
    {
        #region Private Fields

        /// <summary>
        /// Uses the EventTemplateId column shared with the other event-template actions, which
        /// point at different template types.
        /// </summary>
        private int _EventTemplateId;

        private EntityRef<PPurchaseEventTemplate> _PurchaseEventTemplate;

        #endregion

        #region CTOR

        /// <summary>
        /// Initializes a new instance of the PCreatePurchaseEventFromTemplateAction class.
        /// </summary>
        public PCreatePurchaseEventFromTemplateAction()
        {
            _PurchaseEventTemplate = default(EntityRef<PPurchaseEventTemplate>);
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
                    // Throws when a template object is loaded or assigned, because the new number
                    // would no longer match it; assign PurchaseEventTemplate instead.
                    if (_PurchaseEventTemplate.HasLoadedOrAssignedValue)
                    {
                        throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
                    }
                    SendPropertyChanging();
                    _EventTemplateId = value;
                    SendPropertyChanged("EventTemplateId");
                }
            }
        }

        [Association(Name = "FK_Action_BusinessEventTemplate", Storage = "_PurchaseEventTemplate", ThisKey = "EventTemplateId", OtherKey = "RecordID", IsForeignKey = true)]
        /// <summary>
        /// Represents the association between PurchaseEventTemplate.PPurchaseEventTemplate and Action.PCreatePurchaseEventFromTemplateAction. i.e. PurchaseEventTemplate is the parent, Action is the child.
        /// </summary>
        public PPurchaseEventTemplate PurchaseEventTemplate
        {
            get
            {
                return _PurchaseEventTemplate.Entity;
            }
            set
            {
                PPurchaseEventTemplate previousValue = _PurchaseEventTemplate.Entity;
                // This proceeds on a real change, or on the first assignment even if the value
                // matches the unloaded Entity.
                if (((previousValue != value) || (_PurchaseEventTemplate.HasLoadedOrAssignedValue == false)))
                {
                    SendPropertyChanging();
                    if ((previousValue != null))
                    {
                        // Cleared first so that a null assignment re-entering from Remove sees no
                        // previous template and goes no further.
                        _PurchaseEventTemplate.Entity = null;
                        previousValue.CreatePurchaseEventFromTemplateAction.Remove(this);
                    }

                    _PurchaseEventTemplate.Entity = value;
                    if ((value != null))
                    {
                        value.CreatePurchaseEventFromTemplateAction.Add(this);
                        // Set via the field because the key setter would throw with a template
                        // assigned. A template with RecordID 3 gives key 3; null gives 0.
                        _EventTemplateId = value.RecordID;
                    }
                    else
                    {
                        _EventTemplateId = default(int);
                    }

                    SendPropertyChanged("PurchaseEventTemplate");
                }
            }
        }

        #endregion

    }
}
#pragma warning restore 1591
