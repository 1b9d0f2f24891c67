/*
 * Serializable PSaleOrderLineTemplateBase subtype, not a financial template, that declares
 * nothing.
 */
using System;

using System.Data.Linq.Mapping;

namespace VALNEVIK.Huxley.Presentation.Entities
{
    [Serializable]
    public class PSaleOrderSubTotalLineTemplate : PSaleOrderLineTemplateBase
    {
    }
}
