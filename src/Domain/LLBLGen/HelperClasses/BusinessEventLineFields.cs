/*
 * Builds a new EntityField2 for a BusinessEventLine column on each property read, and Field fixes
 * the table name to "BusinessEventLine".
 */
using System;
using SD.LLBLGen.Pro.ORMSupportClasses;

namespace VALNEVIK.Huxley.Domain.LLBLGen.HelperClasses
{
    /// <summary>
    /// Fields of the BusinessEventLine table, as the EF entities map its columns.
    /// </summary>
    public static class BusinessEventLineFields
    {
        public static EntityField2 RecordId => Field("RecordId", "RecordID", typeof(int));

        public static EntityField2 Type => Field("Type", "Type", typeof(int));

        public static EntityField2 Amount => Field("Amount", "Amount", typeof(decimal?));

        public static EntityField2 LineNumber => Field("LineNumber", "LineNumber", typeof(int));

        public static EntityField2 AccountId => Field("AccountId", "AccountId", typeof(int?));

        /// <summary>
        /// BusinessEventRelations matches this key to BusinessEventFields.RecordId to tie a line to
        /// its event. RecordId here is the one side of the PayLiabilityDetails relation.
        /// </summary>
        public static EntityField2 ParentBusinessEventId => Field("ParentBusinessEventId", "ParentBusinessEventId", typeof(int?));

        private static EntityField2 Field(string name, string column, Type dataType)
        {
            return new EntityField2(name, "BusinessEventLine", column, dataType);
        }
    }
}
