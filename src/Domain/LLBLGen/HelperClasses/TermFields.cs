/*
 * Builds EntityField2 descriptors for the Term table, creating a new one on each property read,
 * with the table name fixed by Field.
 */
using System;
using SD.LLBLGen.Pro.ORMSupportClasses;

namespace VALNEVIK.Huxley.Domain.LLBLGen.HelperClasses
{
    /// <summary>
    /// Fields of the Term table, as the EF entities map its columns.
    /// </summary>
    public static class TermFields
    {
        /// <summary>
        /// Maps to the column "RecordID". BusinessEventFields.TermsId points at it through
        /// BusinessEventRelations.TermEntityUsingTermsId.
        /// </summary>
        public static EntityField2 RecordId => Field("RecordId", "RecordID", typeof(int));

        public static EntityField2 PaymentType => Field("PaymentType", "PaymentType", typeof(short));

        public static EntityField2 NumberOfDaysForDiscount => Field("NumberOfDaysForDiscount", "NumberOfDaysForDiscount", typeof(int));

        public static EntityField2 NumberOfDaysForBalanceDue => Field("NumberOfDaysForBalanceDue", "NumberOfDaysForBalanceDue", typeof(int));

        /// <summary>
        /// The two rate columns are typed double, not decimal like the amount fields of the other
        /// tables, and PaymentType is short.
        /// </summary>
        public static EntityField2 DiscountForEarlyPayment => Field("DiscountForEarlyPayment", "DiscountForEarlyPayment", typeof(double));

        public static EntityField2 ChargeForLatePayment => Field("ChargeForLatePayment", "ChargeForLatePayment", typeof(double));

        private static EntityField2 Field(string name, string column, Type dataType)
        {
            return new EntityField2(name, "Term", column, dataType);
        }
    }
}
