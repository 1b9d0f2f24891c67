/*
 * Adds no members to its sale quote template action base; only the type differs.
 */
using System;

namespace VALNEVIK.Huxley.Presentation.Entities
{
    [Serializable]
    public class PPromptUserToCreateSaleQuoteFromTemplateAction : PCreateSaleQuoteFromTemplateAction
    {
        public PPromptUserToCreateSaleQuoteFromTemplateAction()
        {
        }
    }
}
