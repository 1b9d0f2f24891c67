/*
 * Adds nothing to PCashPaymentEventLineBase: its constructor is empty and every mapped member is
 * inherited.
 */
namespace VALNEVIK.Huxley.Presentation.Entities {
    using System;
    using System.Data.Linq;
    using System.Data.Linq.Mapping;
    
    
    [Serializable()]
    public class PCashPaymentEventFinanceChargeLine : PCashPaymentEventLineBase {
        
        public PCashPaymentEventFinanceChargeLine() {
        }
    }
}
