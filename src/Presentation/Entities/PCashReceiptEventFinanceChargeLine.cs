namespace VALNEVIK.Huxley.Presentation.Entities
{
    using System;
    using System.Data.Linq;
    using System.Data.Linq.Mapping;
    
    
    /// <summary>
    /// Entity class which represents the entity 'CashReceiptEventFinanceChargeLine'.<br/><br/>
    /// 
    /// </summary>
    [Serializable()]
    public class PCashReceiptEventFinanceChargeLine : PCashReceiptEventLineBase
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="PCashReceiptEventFinanceChargeLine"/> class.
        /// </summary>
        public PCashReceiptEventFinanceChargeLine()
        {
        }
    }
}
