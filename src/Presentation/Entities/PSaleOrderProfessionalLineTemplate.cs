/*
 * Serializable PSaleOrderFinancialLineTemplate subtype adding no columns or members.
 */
using System;

using System.Data.Linq.Mapping;

namespace VALNEVIK.Huxley.Presentation.Entities
{
    [Serializable]
    public class PSaleOrderProfessionalLineTemplate : PSaleOrderFinancialLineTemplate
    {
    }

}
