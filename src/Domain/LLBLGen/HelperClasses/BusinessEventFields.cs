/*
 * Builds LLBLGen field descriptors for the columns of the BusinessEvent table, which queries and
 * the relations in BusinessEventRelations use to name them. Each property is expression-bodied, so
 * every read calls Field and returns a new EntityField2 instead of a shared instance. The nullable
 * CLR types (decimal?, bool?, int?) are given to columns typed to allow null, while RecordId,
 * Type, DateOccurred and the boolean flags are non-nullable.
 */
using System;
using SD.LLBLGen.Pro.ORMSupportClasses;

namespace VALNEVIK.Huxley.Domain.LLBLGen.HelperClasses
{
    /// <summary>
    /// Fields of the BusinessEvent table, as the EF entities map its columns.
    /// </summary>
    public static class BusinessEventFields
    {
        /// <summary>
        /// The property name and the column differ only in case: "RecordId" maps to "RecordID".
        /// BusinessEventRelations uses it as the one side of the journal transaction and line
        /// relations.
        /// </summary>
        public static EntityField2 RecordId => Field("RecordId", "RecordID", typeof(int));

        public static EntityField2 Type => Field("Type", "Type", typeof(int));

        public static EntityField2 DateOccurred => Field("DateOccurred", "DateOccurred", typeof(DateTime));

        public static EntityField2 Description => Field("Description", "Description", typeof(string));

        public static EntityField2 Memo => Field("Memo", "Memo", typeof(string));

        public static EntityField2 IsEditable => Field("IsEditable", "IsEditable", typeof(bool));

        public static EntityField2 IsDeletable => Field("IsDeletable", "IsDeletable", typeof(bool));

        public static EntityField2 CachedAmount => Field("CachedAmount", "CachedAmount", typeof(decimal?));

        public static EntityField2 CachedTaxAmount => Field("CachedTaxAmount", "CachedTaxAmount", typeof(decimal?));

        public static EntityField2 AllocatedAmount => Field("AllocatedAmount", "AllocatedAmount", typeof(decimal?));

        public static EntityField2 Address => Field("Address", "Address", typeof(string));

        public static EntityField2 TaxablePaymentsReporting => Field("TaxablePaymentsReporting", "TaxablePaymentsReporting", typeof(bool?));

        /// <summary>
        /// BusinessEventRelations.AccountEntityUsingAccountId matches this key to
        /// AccountFields.RecordId.
        /// </summary>
        public static EntityField2 AccountId => Field("AccountId", "AccountId", typeof(int?));

        /// <summary>
        /// BusinessEventRelations.CardEntityUsingCardId matches this key to CardFields.RecordId.
        /// </summary>
        public static EntityField2 CardId => Field("CardId", "CardId", typeof(int?));

        public static EntityField2 CachedAmountForeign => Field("CachedAmountForeign", "CachedAmountForeign", typeof(decimal?));

        public static EntityField2 CachedTaxAmountForeign => Field("CachedTaxAmountForeign", "CachedTaxAmountForeign", typeof(decimal?));

        public static EntityField2 IsExcludedFromReportablePayments => Field("IsExcludedFromReportablePayments", "IsExcludedFromReportablePayments", typeof(bool));

        public static EntityField2 AppliedAmount => Field("AppliedAmount", "AppliedAmount", typeof(decimal?));

        public static EntityField2 AppliedAmountForeign => Field("AppliedAmountForeign", "AppliedAmountForeign", typeof(decimal?));

        /// <summary>
        /// The property and column are named TermsId, with a plural, and
        /// BusinessEventRelations.TermEntityUsingTermsId matches them to TermFields.RecordId.
        /// </summary>
        public static EntityField2 TermsId => Field("TermsId", "TermsId", typeof(int?));

        /// <summary>
        /// Fixes the table name to "BusinessEvent", so each property supplies only its own name,
        /// column and type.
        /// </summary>
        private static EntityField2 Field(string name, string column, Type dataType)
        {
            return new EntityField2(name, "BusinessEvent", column, dataType);
        }
    }
}
