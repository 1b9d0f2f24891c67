/*
 * Adds nothing to PPurchaseEventFinancialLine, so it is a distinct serializable type whose columns
 * and behaviour are all inherited.
 */
using VALNEVIK.Huxley.API;

namespace VALNEVIK.Huxley.Presentation.Entities
{
    using System;
    using System.Data.Linq;
    using System.Data.Linq.Mapping;
    
    
    [global::System.Serializable()]
    public class PPurchaseEventMiscellaneousLine : PPurchaseEventFinancialLine
    {
        public PPurchaseEventMiscellaneousLine()
        {
        }
    }
}
