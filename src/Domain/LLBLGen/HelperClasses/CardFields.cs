/*
 * Builds EntityField2 descriptors for Card columns. Each property read creates a new one through
 * Field, which fixes the table name to "Card".
 */
using System;
using SD.LLBLGen.Pro.ORMSupportClasses;

namespace VALNEVIK.Huxley.Domain.LLBLGen.HelperClasses
{
    /// <summary>
    /// Fields of the Card table, as the EF entities map its columns.
    /// </summary>
    public static class CardFields
    {
        /// <summary>
        /// Maps to the column "RecordID". BusinessEventRelations and PurchaseOrderRelations both
        /// join their CardId field to it.
        /// </summary>
        public static EntityField2 RecordId => Field("RecordId", "RecordID", typeof(int));

        public static EntityField2 Name => Field("Name", "Name", typeof(string));

        public static EntityField2 Name2 => Field("Name2", "Name2", typeof(string));

        public static EntityField2 CompanyName => Field("CompanyName", "CompanyName", typeof(string));

        public static EntityField2 IsIndividual => Field("IsIndividual", "IsIndividual", typeof(bool));

        private static EntityField2 Field(string name, string column, Type dataType)
        {
            return new EntityField2(name, "Card", column, dataType);
        }
    }
}
