namespace VALNEVIK.Huxley.Presentation.Entities {
    using System;
    using System.Data.Linq;
    using System.Data.Linq.Mapping;
    
    
    /// <summary>
    /// Rounding payment line. It adds nothing to PCashPaymentEventLineBase.
    /// </summary>
    [Serializable()]
    public class PCashPaymentEventRoundingLine : PCashPaymentEventLineBase {
        
        public PCashPaymentEventRoundingLine() {
        }
    }
}
