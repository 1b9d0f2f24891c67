namespace VALNEVIK.Huxley.Presentation.Entities
{
    using System;
    using System.Data.Linq;
    using System.Data.Linq.Mapping;
    
    
    /// <summary>
    /// Entity class which represents the entity 'CashReceiptEventLineTemplate'.<br/><br/>
    /// 
    /// </summary>
    [Serializable()]
    public class PCashReceiptEventLineTemplate : PCashReceiptEventLineTemplateBase
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="PCashReceiptEventLineTemplate"/> class.
        /// </summary>
        public PCashReceiptEventLineTemplate()
        {
        }
    }
}
