/*
 * Purchase-order line template that adds nothing to PPurchaseOrderFinancialLineTemplate.
 */
using System;

namespace VALNEVIK.Huxley.Presentation.Entities
{
    [Serializable()]
    public class PPurchaseOrderLineTemplate : PPurchaseOrderFinancialLineTemplate
    {
    }    
}
