/*
 * Serializable financial line subtype that adds no fields or overrides.
 */
using System;

using System.Data.Linq.Mapping;

namespace VALNEVIK.Huxley.Presentation.Entities
{
    [Serializable]
    public class PSaleOrderMiscellaneousLine : PSaleOrderFinancialLine
    {
    }


}
