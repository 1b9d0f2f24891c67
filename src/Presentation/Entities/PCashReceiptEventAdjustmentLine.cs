/*
 * Has no members beyond an empty constructor; everything comes from PCashReceiptEventLineBase.
 */
namespace VALNEVIK.Huxley.Presentation.Entities {
    using System;
    using System.Data.Linq;
    using System.Data.Linq.Mapping;
    
    
    [Serializable()]
    public class PCashReceiptEventAdjustmentLine : PCashReceiptEventLineBase {
        
        public PCashReceiptEventAdjustmentLine() {
        }
    }
}
