/*
 * Relates a create-from-template action to one purchase order template, holding both the
 * PurchaseOrderTemplateId key and a template reference that LINQ to SQL can load. The key takes
 * direct writes only while no template object is loaded or assigned. Setting PurchaseOrderTemplate
 * moves this action from the old template's Action collection to the new template's and copies its
 * RecordID into the key. The sequence flag, the custom number and the notification methods are
 * inherited.
 */
using System.Data.Linq;
using System.Data.Linq.Mapping;

namespace VALNEVIK.Huxley.Presentation.Entities
{
    /// <summary>
    /// Entity class which represents the target table 'Action'.
    /// </summary>
    [global::System.Serializable()]
    public class PCreatePurchaseOrderFromTemplateAction : PCreateFromTemplateAction
    {
        #region Private Fields

        /// <summary>
        /// Maps its own PurchaseOrderTemplateId column, unlike the event-template actions that
        /// share EventTemplateId.
        /// </summary>
        private int _PurchaseOrderTemplateId;

        private EntityRef<PPurchaseOrderTemplate> _PurchaseOrderTemplate;

        #endregion

        #region CTOR

        /// <summary>
        /// Initializes a new instance of the PCreatePurchaseOrderFromTemplateAction class.
        /// </summary>
        public PCreatePurchaseOrderFromTemplateAction()
        {
            _PurchaseOrderTemplate = default(EntityRef<PPurchaseOrderTemplate>);
        }

        #endregion

        #region Public Properties

        [Column(Storage = "_PurchaseOrderTemplateId", DbType = "Int")]
        public int PurchaseOrderTemplateId
        {
            get
            {
                return _PurchaseOrderTemplateId;
            }
            set
            {
                if ((_PurchaseOrderTemplateId != value))
                {
                    // A loaded or assigned template would disagree with a changed number, so the
                    // setter throws; change the template property instead.
                    if (_PurchaseOrderTemplate.HasLoadedOrAssignedValue)
                    {
                        throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
                    }
                    SendPropertyChanging();
                    _PurchaseOrderTemplateId = value;
                    SendPropertyChanged("PurchaseOrderTemplateId");
                }
            }
        }

        [Association(Name = "FK_Action_PurchaseOrderTemplate", Storage = "_PurchaseOrderTemplate", ThisKey = "PurchaseOrderTemplateId", OtherKey = "RecordID", IsForeignKey = true)]
        /// <summary>
        /// Represents the association between PurchaseOrderTemplate.PPurchaseOrderTemplate and Action.PCreatePurchaseOrderFromTemplateAction. i.e. PurchaseOrderTemplate is the parent, Action is the child.
        /// </summary>
        public PPurchaseOrderTemplate PurchaseOrderTemplate
        {
            get
            {
                return _PurchaseOrderTemplate.Entity;
            }
            set
            {
                PPurchaseOrderTemplate previousValue = _PurchaseOrderTemplate.Entity;
                // The second test lets the first assignment run even when the value equals the
                // unloaded Entity, such as null.
                if (((previousValue != value) || (_PurchaseOrderTemplate.HasLoadedOrAssignedValue == false)))
                {
                    SendPropertyChanging();
                    if ((previousValue != null))
                    {
                        // Cleared before Remove so that a re-entrant null assignment from the
                        // parent's Action collection finds no previous template.
                        _PurchaseOrderTemplate.Entity = null;
                        previousValue.Action.Remove(this);
                    }

                    _PurchaseOrderTemplate.Entity = value;
                    if ((value != null))
                    {
                        value.Action.Add(this);
                        // The field is written because the key setter would throw now. RecordID 9
                        // gives PurchaseOrderTemplateId 9; null gives 0.
                        _PurchaseOrderTemplateId = value.RecordID;
                    }
                    else
                    {
                        _PurchaseOrderTemplateId = default(int);
                    }

                    SendPropertyChanged("PurchaseOrderTemplate");
                }
            }
        }

        #endregion

    }
}
#pragma warning restore 1591
