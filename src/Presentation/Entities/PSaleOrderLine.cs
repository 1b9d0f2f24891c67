/*
 * Serializable PSaleOrderFinancialLine subtype with no members of its own.
 */
using System;

using System.Data.Linq.Mapping;

namespace VALNEVIK.Huxley.Presentation.Entities
{
    [Serializable]
    public class PSaleOrderLine: PSaleOrderFinancialLine
    {
    }
}
