namespace VALNEVIK.Huxley.Presentation.Entities
{
    using System;
    using System.Data.Linq;
    using System.Data.Linq.Mapping;
    
    
    /// <summary>
    /// Entity class which represents the entity 'CashReceiptEventLine'.<br/><br/>
    /// 
    /// </summary>
    [Serializable()]
    public class PCashReceiptEventLine : PCashReceiptEventLineBase
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="PCashReceiptEventLine"/> class.
        /// </summary>
        public PCashReceiptEventLine()
        {
        }
    }
}
