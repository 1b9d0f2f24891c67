/*
 * Serializable PSaleOrderFinancialLineTemplate subtype that declares no members or behaviour.
 */
using System;

using System.Data.Linq.Mapping;

namespace VALNEVIK.Huxley.Presentation.Entities
{
    [Serializable]
    public class PSaleOrderLineTemplate: PSaleOrderFinancialLineTemplate
    {
    }

}
