/*
 * Serializable PSaleOrderFinancialLine subtype whose body declares nothing at all.
 */
using System;

using System.Data.Linq.Mapping;

namespace VALNEVIK.Huxley.Presentation.Entities
{
    [Serializable]
    public class PSaleOrderProfessionalLine : PSaleOrderFinancialLine
    {
    }

}
