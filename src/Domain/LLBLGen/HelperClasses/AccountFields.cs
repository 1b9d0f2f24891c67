using System;
using SD.LLBLGen.Pro.ORMSupportClasses;

namespace VALNEVIK.Huxley.Domain.LLBLGen.HelperClasses
{
    /// <summary>
    /// Fields of the Account table, as the EF entities map its columns.
    /// </summary>
    public static class AccountFields
    {
        public static EntityField2 RecordId => Field("RecordId", "RecordID", typeof(int));

        public static EntityField2 Identifier => Field("Identifier", "Identifier", typeof(string));

        public static EntityField2 AcctType => Field("AcctType", "AcctType", typeof(short));

        private static EntityField2 Field(string name, string column, Type dataType)
        {
            return new EntityField2(name, "Account", column, dataType);
        }
    }
}
