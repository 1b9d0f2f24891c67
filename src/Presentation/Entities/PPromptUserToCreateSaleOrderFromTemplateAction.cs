/*
 * Adds no members to its sale order template action base; only the type differs.
 */
using System;

namespace VALNEVIK.Huxley.Presentation.Entities
{
    [Serializable]
    public class PPromptUserToCreateSaleOrderFromTemplateAction : PCreateSaleOrderFromTemplateAction
    {
        public PPromptUserToCreateSaleOrderFromTemplateAction()
        {
        }
    }
}
