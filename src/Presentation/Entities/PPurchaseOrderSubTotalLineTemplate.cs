/*
 * Subtotal line template built on PPurchaseOrderLineTemplateBase, with no members of its own.
 */
using System;

namespace VALNEVIK.Huxley.Presentation.Entities
{
    [Serializable()]
    public class PPurchaseOrderSubTotalLineTemplate : PPurchaseOrderLineTemplateBase
    {
    }
}
