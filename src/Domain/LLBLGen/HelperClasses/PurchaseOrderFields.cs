/*
 * Builds EntityField2 descriptors for the PurchaseOrder table, creating a new one on each property
 * read through Field. Many of its column names also appear in BusinessEventFields, but these
 * descriptors name a separate table.
 */
using System;
using SD.LLBLGen.Pro.ORMSupportClasses;

namespace VALNEVIK.Huxley.Domain.LLBLGen.HelperClasses
{
    /// <summary>
    /// Fields of the PurchaseOrder table, as the EF entities map its columns.
    /// </summary>
    public static class PurchaseOrderFields
    {
        public static EntityField2 RecordId => Field("RecordId", "RecordID", typeof(int));

        public static EntityField2 Description => Field("Description", "Description", typeof(string));

        public static EntityField2 Memo => Field("Memo", "Memo", typeof(string));

        public static EntityField2 AllocatedAmount => Field("AllocatedAmount", "AllocatedAmount", typeof(decimal?));

        public static EntityField2 DateOccurred => Field("DateOccurred", "DateOccurred", typeof(DateTime));

        /// <summary>
        /// Typed as a non-nullable decimal here, as is CachedTaxAmount, whereas BusinessEventFields
        /// types both as decimal?. Any change must keep the type matching the PurchaseOrder column.
        /// </summary>
        public static EntityField2 CachedAmount => Field("CachedAmount", "CachedAmount", typeof(decimal));

        public static EntityField2 CachedTaxAmount => Field("CachedTaxAmount", "CachedTaxAmount", typeof(decimal));

        /// <summary>
        /// PurchaseOrderRelations.CardEntityUsingCardId joins this key to CardFields.RecordId.
        /// </summary>
        public static EntityField2 CardId => Field("CardId", "CardId", typeof(int?));

        public static EntityField2 TaxablePaymentsReporting => Field("TaxablePaymentsReporting", "TaxablePaymentsReporting", typeof(bool?));

        private static EntityField2 Field(string name, string column, Type dataType)
        {
            return new EntityField2(name, "PurchaseOrder", column, dataType);
        }
    }
}
