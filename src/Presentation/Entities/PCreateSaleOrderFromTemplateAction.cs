/*
 * Attaches a create-from-template action to one sale order template through the
 * SaleOrderTemplateId key and a template reference that LINQ to SQL can load. The key may be set
 * by number only until a template object is loaded or assigned. SaleOrderTemplate changes the link
 * afterwards by moving this action between the templates' Action collections and copying the new
 * template's RecordID into the key. The base classes supply the numbering settings and the change
 * notifications.
 */
using System.Data.Linq;
using System.Data.Linq.Mapping;

namespace VALNEVIK.Huxley.Presentation.Entities
{
    /// <summary>
    /// Entity class which represents the target table 'Action'.
    /// </summary>
    [global::System.Serializable()]
    public class PCreateSaleOrderFromTemplateAction : PCreateFromTemplateAction
    {
        #region Private Fields

        /// <summary>
        /// Maps the SaleOrderTemplateId column, which belongs to this action type alone.
        /// </summary>
        private int _SaleOrderTemplateId;

        private EntityRef<PSaleOrderTemplate> _SaleOrderTemplate;

        #endregion

        #region CTOR

        /// <summary>
        /// Initializes a new instance of the PCreateSaleOrderFromTemplateAction class.
        /// </summary>
        public PCreateSaleOrderFromTemplateAction()
        {
            _SaleOrderTemplate = default(EntityRef<PSaleOrderTemplate>);
        }

        #endregion

        #region Public Properties

        [Column(Storage = "_SaleOrderTemplateId", DbType = "Int")]
        public int SaleOrderTemplateId
        {
            get
            {
                return _SaleOrderTemplateId;
            }
            set
            {
                if ((_SaleOrderTemplateId != value))
                {
                    // A present template would conflict with a changed number, so the setter
                    // throws instead.
                    if (_SaleOrderTemplate.HasLoadedOrAssignedValue)
                    {
                        throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
                    }
                    SendPropertyChanging();
                    _SaleOrderTemplateId = value;
                    SendPropertyChanged("SaleOrderTemplateId");
                }
            }
        }

        [Association(Name = "FK_Action_SaleOrderTemplate", Storage = "_SaleOrderTemplate", ThisKey = "SaleOrderTemplateId", OtherKey = "RecordID", IsForeignKey = true)]
        /// <summary>
        /// Represents the association between SaleOrderTemplate.PSaleOrderTemplate and Action.PCreateSaleOrderFromTemplateAction. i.e. SaleOrderTemplate is the parent, Action is the child.
        /// </summary>
        public PSaleOrderTemplate SaleOrderTemplate
        {
            get
            {
                return _SaleOrderTemplate.Entity;
            }
            set
            {
                PSaleOrderTemplate previousValue = _SaleOrderTemplate.Entity;
                // The second test lets the first assignment run even when the value equals the
                // unloaded Entity.
                if (((previousValue != value) || (_SaleOrderTemplate.HasLoadedOrAssignedValue == false)))
                {
                    SendPropertyChanging();
                    if ((previousValue != null))
                    {
                        // Nulled before Remove so that a re-entrant null assignment from the
                        // template's Action collection finds nothing to detach.
                        _SaleOrderTemplate.Entity = null;
                        previousValue.Action.Remove(this);
                    }

                    _SaleOrderTemplate.Entity = value;
                    if ((value != null))
                    {
                        value.Action.Add(this);
                        // The field is used because the key setter would throw now. RecordID 4
                        // becomes SaleOrderTemplateId 4; null becomes 0.
                        _SaleOrderTemplateId = value.RecordID;
                    }
                    else
                    {
                        _SaleOrderTemplateId = default(int);
                    }

                    SendPropertyChanged("SaleOrderTemplate");
                }
            }
        }

        #endregion

    }
}
#pragma warning restore 1591
