/*
 * Adds no members to PCashReceiptEventLineBase; the FromBuildItem and FromCashPayment deposit
 * lines derive from it.
 */
namespace VALNEVIK.Huxley.Presentation.Entities {
    using System;
    using System.Data.Linq;
    using System.Data.Linq.Mapping;
    
    
    [Serializable()]
    public class PCashReceiptEventBankDepositLine : PCashReceiptEventLineBase {
        
        public PCashReceiptEventBankDepositLine() {
        }
    }
}
