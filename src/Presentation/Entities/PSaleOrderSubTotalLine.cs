/*
 * Serializable PSaleOrderLineBase subtype, not a financial line, with an empty body.
 */
using System;

using System.Data.Linq.Mapping;

namespace VALNEVIK.Huxley.Presentation.Entities
{
    [Serializable]
    public class PSaleOrderSubTotalLine : PSaleOrderLineBase
    {
    }
}
