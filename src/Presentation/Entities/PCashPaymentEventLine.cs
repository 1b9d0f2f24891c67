/*
 * Declares no members of its own; all mapping and behaviour come from PCashPaymentEventLineBase.
 */
namespace VALNEVIK.Huxley.Presentation.Entities {
    using System;
    using System.Data.Linq;
    using System.Data.Linq.Mapping;
    
    
    [Serializable()]
    public class PCashPaymentEventLine : PCashPaymentEventLineBase {
        
        public PCashPaymentEventLine() {
        }
    }
}
