namespace VALNEVIK.Huxley.Presentation.Entities
{
    using System;
    using System.Data.Linq;
    using System.Data.Linq.Mapping;
    
    
    /// <summary>
    /// Entity class which represents the entity 'CashReceiptEventRoundingLine'.<br/><br/>
    /// 
    /// </summary>
    [Serializable()]
    public class PCashReceiptEventRoundingLine : PCashReceiptEventLineBase
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="PCashReceiptEventRoundingLine"/> class.
        /// </summary>
        public PCashReceiptEventRoundingLine()
        {
        }
    }
}
