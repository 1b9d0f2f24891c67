/*
 * Two serializable entity subclasses, each with only an empty constructor and no members of its
 * own, so each carries just what its cash payment or cash receipt template action base defines.
 */
using System;
using System.Data.Linq;
using System.Data.Linq.Mapping;

namespace VALNEVIK.Huxley.Presentation.Entities
{
    [Serializable]
    public class PPromptUserToCreateCashPaymentEventFromTemplateAction : PCreateCashPaymentEventFromTemplateAction
    {
        public PPromptUserToCreateCashPaymentEventFromTemplateAction()
        {
        }
    }

    [Serializable]
    public class PPromptUserToCreateCashReceiptEventFromTemplateAction : PCreateCashReceiptEventFromTemplateAction
    {
        public PPromptUserToCreateCashReceiptEventFromTemplateAction()
        {
        }
    }
}
