/*
 * Adds nothing to PCashPaymentEventLineTemplateBase, so its template link and columns all come
 * from that base class.
 */
namespace VALNEVIK.Huxley.Presentation.Entities {
    using System;
    using System.Data.Linq;
    using System.Data.Linq.Mapping;
    
    
    [Serializable()]
    public class PCashPaymentEventFinanceChargeLineTemplate : PCashPaymentEventLineTemplateBase {
        
        public PCashPaymentEventFinanceChargeLineTemplate() {
        }
    }
}
