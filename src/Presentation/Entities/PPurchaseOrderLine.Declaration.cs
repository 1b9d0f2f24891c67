/*
 * Purchase-order line type that adds no members to PPurchaseOrderFinancialLine.
 */
using System;

namespace VALNEVIK.Huxley.Presentation.Entities
{
    [Serializable()]
    public class PPurchaseOrderLine : PPurchaseOrderFinancialLine
    {
    }
}
