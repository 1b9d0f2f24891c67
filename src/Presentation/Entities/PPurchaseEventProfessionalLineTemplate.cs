/*
 * Adds no members to PPurchaseEventFinancialLineTemplate, so it is a separate serializable
 * template type that relies wholly on inherited mapping.
 */
using VALNEVIK.Huxley.API;

namespace VALNEVIK.Huxley.Presentation.Entities
{
    using System;
    using System.Data.Linq;
    using System.Data.Linq.Mapping;
    
    
    [global::System.Serializable()]
    public class PPurchaseEventProfessionalLineTemplate : PPurchaseEventFinancialLineTemplate
    {
        public PPurchaseEventProfessionalLineTemplate()
        {
        }
    }
}
