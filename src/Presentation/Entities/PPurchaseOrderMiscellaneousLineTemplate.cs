/*
 * Miscellaneous line template, with no members beyond PPurchaseOrderFinancialLineTemplate.
 */
using System;

namespace VALNEVIK.Huxley.Presentation.Entities
{
    [Serializable()]
    public class PPurchaseOrderMiscellaneousLineTemplate : PPurchaseOrderFinancialLineTemplate
    {
    }
}
