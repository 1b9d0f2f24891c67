/*
 * An empty subclass of PCashPaymentEventLineTemplateBase that inherits the template reference and
 * key unchanged.
 */
namespace VALNEVIK.Huxley.Presentation.Entities {
    using System;
    using System.Data.Linq;
    using System.Data.Linq.Mapping;
    
    
    [Serializable()]
    public class PCashPaymentEventLineTemplate : PCashPaymentEventLineTemplateBase {
        
        public PCashPaymentEventLineTemplate() {
        }
    }
}
