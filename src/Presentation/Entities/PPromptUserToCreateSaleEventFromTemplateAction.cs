/*
 * Adds no members to its sale event template action base; only the type differs.
 */
using System;

namespace VALNEVIK.Huxley.Presentation.Entities
{
    [Serializable]
    public class PPromptUserToCreateSaleEventFromTemplateAction : PCreateSaleEventFromTemplateAction
    {
        public PPromptUserToCreateSaleEventFromTemplateAction()
        {
        }
    }
}
