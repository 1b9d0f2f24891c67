/*
 * Declares a serializable template line type without members; all mapping and change notification
 * are inherited from PPurchaseEventFinancialLineTemplate.
 */
using VALNEVIK.Huxley.API;

namespace VALNEVIK.Huxley.Presentation.Entities
{
    using System;
    using System.Data.Linq;
    using System.Data.Linq.Mapping;
    
    
    [global::System.Serializable()]
    public class PPurchaseEventLineTemplate : PPurchaseEventFinancialLineTemplate
    {
        public PPurchaseEventLineTemplate()
        {
        }
    }
}
