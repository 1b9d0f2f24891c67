/*
 * Derives from PPurchaseEventLineBase rather than the financial line, so members declared on
 * PPurchaseEventFinancialLine aren't part of it.
 */
using VALNEVIK.Huxley.API;

namespace VALNEVIK.Huxley.Presentation.Entities
{
    using System;
    using System.Data.Linq;
    using System.Data.Linq.Mapping;
    
    
    [global::System.Serializable()]
    public class PPurchaseEventSubTotalLine : PPurchaseEventLineBase
    {
        public PPurchaseEventSubTotalLine()
        {
        }
    }
}
