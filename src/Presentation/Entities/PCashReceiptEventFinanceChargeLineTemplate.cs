namespace VALNEVIK.Huxley.Presentation.Entities
{
    using System;
    using System.Data.Linq;
    using System.Data.Linq.Mapping;
    
    
    /// <summary>
    /// Entity class which represents the entity 'CashReceiptEventFinanceChargeLineTemplate'.<br/><br/>
    /// 
    /// </summary>
    [Serializable()]
    public class PCashReceiptEventFinanceChargeLineTemplate : PCashReceiptEventLineTemplateBase
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="PCashReceiptEventFinanceChargeLineTemplate"/> class.
        /// </summary>
        public PCashReceiptEventFinanceChargeLineTemplate()
        {
        }
    }
}
