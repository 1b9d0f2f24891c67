using System;
using SD.LLBLGen.Pro.ORMSupportClasses;

namespace VALNEVIK.Huxley.Domain.LLBLGen.HelperClasses
{
    /// <summary>
    /// Fields of the SupplierBuyingDetails table, as the EF entities map its columns.
    /// </summary>
    public static class SupplierBuyingDetailsFields
    {
        public static EntityField2 SupplierId => Field("SupplierId", "SupplierId", typeof(int));

        public static EntityField2 IsReportable => Field("IsReportable", "IsReportable", typeof(bool));

        private static EntityField2 Field(string name, string column, Type dataType)
        {
            return new EntityField2(name, "SupplierBuyingDetails", column, dataType);
        }
    }
}
