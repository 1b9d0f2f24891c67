/*
 * Prompt-to-create action for money transfer events from a template; it adds no members beyond its
 * base class.
 */
using System;
using System.Data.Linq;
using System.Data.Linq.Mapping;

namespace VALNEVIK.Huxley.Presentation.Entities
{
    [Serializable]
    public class PPromptUserToCreateMoneyTransferEventFromTemplateAction : PCreateTransferMoneyEventFromTemplateAction
    {
        public PPromptUserToCreateMoneyTransferEventFromTemplateAction()
        {
        }
    }
}
