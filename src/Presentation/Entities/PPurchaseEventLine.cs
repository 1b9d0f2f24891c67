/*
 * Declares a line type with no members of its own; every column, association and change notice
 * comes from PPurchaseEventFinancialLine.
 */
using VALNEVIK.Huxley.API;

namespace VALNEVIK.Huxley.Presentation.Entities
{
    using System;
    using System.Data.Linq;
    using System.Data.Linq.Mapping;
    
    
    [global::System.Serializable()]
    public class PPurchaseEventLine : PPurchaseEventFinancialLine
    {
        public PPurchaseEventLine()
        {
        }
    }
}
