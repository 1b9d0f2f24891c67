/*
 * Adds two settings that the create-from-template actions inherit on top of the base action
 * entity: a flag for taking the next sequence number, and a custom number held in an
 * eight-character column. Each setter returns on an equal value and otherwise wraps the store in
 * the inherited SendPropertyChanging and SendPropertyChanged calls.
 */
using System.Data.Linq.Mapping;

namespace VALNEVIK.Huxley.Presentation.Entities
{
    /// <summary>
    /// Entity class which represents the target table 'Action'.
    /// </summary>
    [global::System.Serializable()]
    public class PCreateFromTemplateAction : PAction
    {
        #region Private Fields

        private bool _UseNextSequenceNumber;

        private string _CustomNumber; 
        #endregion

        #region CTOR

        /// <summary>
        /// Initializes a new instance of the PCreateFromTemplateAction class.
        /// </summary>
        public PCreateFromTemplateAction()
            : base()
        {
        }

        #endregion

        #region Public Properties

        [Column(Storage = "_UseNextSequenceNumber", DbType = "Bit")]
        public bool UseNextSequenceNumber
        {
            get
            {
                return _UseNextSequenceNumber;
            }
            set
            {
                if ((_UseNextSequenceNumber != value))
                {
                    SendPropertyChanging();
                    _UseNextSequenceNumber = value;
                    SendPropertyChanged("UseNextSequenceNumber");
                }
            }
        }

        /// <summary>
        /// This setter accepts any string, null included, whatever its length; only the column
        /// declaration gives the eight-character size.
        /// </summary>
        [Column(Storage = "_CustomNumber", DbType = "NVarChar(8)")]
        public string CustomNumber
        {
            get
            {
                return _CustomNumber;
            }
            set
            {
                if ((_CustomNumber != value))
                {
                    SendPropertyChanging();
                    _CustomNumber = value;
                    SendPropertyChanged("CustomNumber");
                }
            }
        }

        #endregion
    }
}
#pragma warning restore 1591
