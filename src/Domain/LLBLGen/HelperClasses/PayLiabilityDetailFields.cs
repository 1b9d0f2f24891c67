using System;
using SD.LLBLGen.Pro.ORMSupportClasses;

namespace VALNEVIK.Huxley.Domain.LLBLGen.HelperClasses
{
    /// <summary>
    /// Fields of the PayLiabilityDetails table (an amount of a pay liability tied to an employee
    /// payment event and to a line of the pay liability event).
    /// </summary>
    public static class PayLiabilityDetailFields
    {
        public static EntityField2 EmployeePaymentEventId => Field("EmployeePaymentEventId", "EmployeePaymentEventId", typeof(int));

        public static EntityField2 ParentBusinessEventLineId => Field("ParentBusinessEventLineId", "ParentBusinessEventLineId", typeof(int));

        private static EntityField2 Field(string name, string column, Type dataType)
        {
            return new EntityField2(name, "PayLiabilityDetails", column, dataType);
        }
    }
}
