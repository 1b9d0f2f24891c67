/*
 * Points a create-from-template action at one sale quote template through the SaleQuoteTemplateId
 * key and a template reference that LINQ to SQL can load. The number may be written directly only
 * while no template object is loaded or assigned. Setting SaleQuoteTemplate removes this action
 * from the old template's Action collection, adds it to the new one's and copies that template's
 * RecordID into the key. The numbering settings and notifications are inherited from the base
 * classes.
 */
using System.Data.Linq;
using System.Data.Linq.Mapping;

namespace VALNEVIK.Huxley.Presentation.Entities
{
    /// <summary>
    /// Entity class which represents the target table 'Action'.
    /// </summary>
    [global::System.Serializable()]
    public class PCreateSaleQuoteFromTemplateAction : PCreateFromTemplateAction
    {
        #region Private Fields

        /// <summary>
        /// Maps the SaleQuoteTemplateId column, which belongs to this action type alone.
        /// </summary>
        private int _SaleQuoteTemplateId;

        private EntityRef<PSaleQuoteTemplate> _SaleQuoteTemplate;

        #endregion

        #region CTOR

        /// <summary>
        /// Initializes a new instance of the PCreateSaleQuoteFromTemplateAction class.
        /// </summary>
        public PCreateSaleQuoteFromTemplateAction()
        {
            _SaleQuoteTemplate = default(EntityRef<PSaleQuoteTemplate>);
        }

        #endregion

        #region Public Properties

        [Column(Storage = "_SaleQuoteTemplateId", DbType = "Int")]
        public int SaleQuoteTemplateId
        {
            get
            {
                return _SaleQuoteTemplateId;
            }
            set
            {
                if ((_SaleQuoteTemplateId != value))
                {
                    // Throws when a template object is loaded or assigned, because the number
                    // would then disagree with it.
                    if (_SaleQuoteTemplate.HasLoadedOrAssignedValue)
                    {
                        throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
                    }
                    SendPropertyChanging();
                    _SaleQuoteTemplateId = value;
                    SendPropertyChanged("SaleQuoteTemplateId");
                }
            }
        }

        [Association(Name = "FK_Action_SaleQuoteTemplate", Storage = "_SaleQuoteTemplate", ThisKey = "SaleQuoteTemplateId", OtherKey = "RecordID", IsForeignKey = true)]
        /// <summary>
        /// Represents the association between SaleQuoteTemplate.PSaleQuoteTemplate and Action.PCreateSaleQuoteFromTemplateAction. i.e. SaleQuoteTemplate is the parent, Action is the child.
        /// </summary>
        public PSaleQuoteTemplate SaleQuoteTemplate
        {
            get
            {
                return _SaleQuoteTemplate.Entity;
            }
            set
            {
                PSaleQuoteTemplate previousValue = _SaleQuoteTemplate.Entity;
                // This runs on a change, or on the first assignment even if the value matches the
                // unloaded Entity.
                if (((previousValue != value) || (_SaleQuoteTemplate.HasLoadedOrAssignedValue == false)))
                {
                    SendPropertyChanging();
                    if ((previousValue != null))
                    {
                        // Cleared first so that a callback from Remove that assigns null finds no
                        // previous template.
                        _SaleQuoteTemplate.Entity = null;
                        previousValue.Action.Remove(this);
                    }

                    _SaleQuoteTemplate.Entity = value;
                    if ((value != null))
                    {
                        value.Action.Add(this);
                        // Bypasses the throwing key setter; RecordID 8 gives SaleQuoteTemplateId
                        // 8, and null gives 0.
                        _SaleQuoteTemplateId = value.RecordID;
                    }
                    else
                    {
                        _SaleQuoteTemplateId = default(int);
                    }

                    SendPropertyChanged("SaleQuoteTemplate");
                }
            }
        }

        #endregion

    }
}
#pragma warning restore 1591
