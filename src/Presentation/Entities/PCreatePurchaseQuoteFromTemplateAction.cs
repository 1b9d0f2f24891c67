/*
 * Associates a create-from-template action with one purchase quote template, through the
 * PurchaseQuoteTemplateId key and a template reference that LINQ to SQL can load. Until a template
 * object is loaded or assigned, the key can be set by number. After that, PurchaseQuoteTemplate
 * must be used. It takes this action out of the old template's Action collection, adds it to the
 * new one's and copies that template's RecordID into the key. The numbering settings and change
 * notifications come from the base classes.
 */
using System.Data.Linq;
using System.Data.Linq.Mapping;

namespace VALNEVIK.Huxley.Presentation.Entities
{
    /// <summary>
    /// Entity class which represents the target table 'Action'.
    /// </summary>
    [global::System.Serializable()]
    public class PCreatePurchaseQuoteFromTemplateAction : PCreateFromTemplateAction
    {
        #region Private Fields

        /// <summary>
        /// Maps a dedicated PurchaseQuoteTemplateId column, separate from the EventTemplateId
        /// column used by the event-template actions.
        /// </summary>
        private int _PurchaseQuoteTemplateId;

        private EntityRef<PPurchaseQuoteTemplate> _PurchaseQuoteTemplate;

        #endregion

        #region CTOR

        /// <summary>
        /// Initializes a new instance of the PCreatePurchaseQuoteFromTemplateAction class.
        /// </summary>
        public PCreatePurchaseQuoteFromTemplateAction()
        {
            // A default EntityRef reports nothing loaded or assigned, which is the state in which
            // the key setter accepts new numbers.
            _PurchaseQuoteTemplate = default(EntityRef<PPurchaseQuoteTemplate>);
        }

        #endregion

        #region Public Properties

        [Column(Storage = "_PurchaseQuoteTemplateId", DbType = "Int")]
        public int PurchaseQuoteTemplateId
        {
            get
            {
                return _PurchaseQuoteTemplateId;
            }
            set
            {
                if ((_PurchaseQuoteTemplateId != value))
                {
                    // Throws when a template object is present, because a number alone would
                    // contradict it.
                    if (_PurchaseQuoteTemplate.HasLoadedOrAssignedValue)
                    {
                        throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
                    }
                    SendPropertyChanging();
                    _PurchaseQuoteTemplateId = value;
                    SendPropertyChanged("PurchaseQuoteTemplateId");
                }
            }
        }

        [Association(Name = "FK_Action_PurchaseQuoteTemplate", Storage = "_PurchaseQuoteTemplate", ThisKey = "PurchaseQuoteTemplateId", OtherKey = "RecordID", IsForeignKey = true)]
        /// <summary>
        /// Represents the association between PurchaseQuoteTemplate.PPurchaseQuoteTemplate and Action.PCreatePurchaseQuoteFromTemplateAction. i.e. PurchaseQuoteTemplate is the parent, Action is the child.
        /// </summary>
        public PPurchaseQuoteTemplate PurchaseQuoteTemplate
        {
            get
            {
                return _PurchaseQuoteTemplate.Entity;
            }
            set
            {
                PPurchaseQuoteTemplate previousValue = _PurchaseQuoteTemplate.Entity;
                // This runs on a change, or on the first assignment even when the value equals the
                // unloaded Entity.
                if (((previousValue != value) || (_PurchaseQuoteTemplate.HasLoadedOrAssignedValue == false)))
                {
                    SendPropertyChanging();
                    if ((previousValue != null))
                    {
                        // Nulled before Remove so that a callback assigning null finds no previous
                        // template and stops there.
                        _PurchaseQuoteTemplate.Entity = null;
                        previousValue.Action.Remove(this);
                    }

                    _PurchaseQuoteTemplate.Entity = value;
                    if ((value != null))
                    {
                        value.Action.Add(this);
                        // Bypasses the key setter, which would throw now; RecordID 14 becomes
                        // PurchaseQuoteTemplateId 14, and null resets it to 0.
                        _PurchaseQuoteTemplateId = value.RecordID;
                    }
                    else
                    {
                        _PurchaseQuoteTemplateId = default(int);
                    }

                    SendPropertyChanged("PurchaseQuoteTemplate");
                }
            }
        }

        #endregion

    }
}
#pragma warning restore 1591
