/*
 * Builds EntityField2 descriptors for JournalTransaction columns, creating a new one on each
 * property read, with the table name fixed by Field.
 */
using System;
using SD.LLBLGen.Pro.ORMSupportClasses;

namespace VALNEVIK.Huxley.Domain.LLBLGen.HelperClasses
{
    /// <summary>
    /// Fields of the JournalTransaction table, as the EF entities map its columns.
    /// </summary>
    public static class JournalTransactionFields
    {
        public static EntityField2 RecordId => Field("RecordId", "RecordID", typeof(int));

        public static EntityField2 JournalType => Field("JournalType", "JournalType", typeof(int));

        public static EntityField2 Description => Field("Description", "Description", typeof(string));

        public static EntityField2 Is13Period => Field("Is13Period", "Is13Period", typeof(bool));

        /// <summary>
        /// BusinessEventRelations.JournalTransactionEntityUsingBusinessEventId joins this nullable
        /// key to BusinessEventFields.RecordId, which makes JournalTransaction the many side.
        /// </summary>
        public static EntityField2 BusinessEventId => Field("BusinessEventId", "BusinessEventId", typeof(int?));

        private static EntityField2 Field(string name, string column, Type dataType)
        {
            return new EntityField2(name, "JournalTransaction", column, dataType);
        }
    }
}
