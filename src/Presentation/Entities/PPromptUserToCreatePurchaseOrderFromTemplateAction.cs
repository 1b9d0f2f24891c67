/*
 * Adds no members to its purchase order template action base; only the type differs.
 */
using System;

namespace VALNEVIK.Huxley.Presentation.Entities
{
    [Serializable]
    public class PPromptUserToCreatePurchaseOrderFromTemplateAction : PCreatePurchaseOrderFromTemplateAction
    {
        public PPromptUserToCreatePurchaseOrderFromTemplateAction()
        {
        }
    }
}
