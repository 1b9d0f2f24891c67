/*
 * Adds no members to its purchase quote template action base; only the type differs.
 */
using System;

namespace VALNEVIK.Huxley.Presentation.Entities
{
    [Serializable]
    public class PPromptUserToCreatePurchaseQuoteFromTemplateAction : PCreatePurchaseQuoteFromTemplateAction
    {
        public PPromptUserToCreatePurchaseQuoteFromTemplateAction()
        {
        }
    }
}
