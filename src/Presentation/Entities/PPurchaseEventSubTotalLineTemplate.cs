/*
 * Derives from PPurchaseEventLineTemplateBase instead of the financial template, so members
 * declared on PPurchaseEventFinancialLineTemplate aren't part of it.
 */
using VALNEVIK.Huxley.API;

namespace VALNEVIK.Huxley.Presentation.Entities
{
    using System;
    using System.Data.Linq;
    using System.Data.Linq.Mapping;
    
    
    [global::System.Serializable()]
    public class PPurchaseEventSubTotalLineTemplate : PPurchaseEventLineTemplateBase
    {
        public PPurchaseEventSubTotalLineTemplate()
        {
        }
    }
}
