using SD.LLBLGen.Pro.QuerySpec;
using VALNEVIK.Huxley.Domain.LLBLGen.EntityClasses;

namespace VALNEVIK.Huxley.Domain.LLBLGen.FactoryClasses
{
    /// <summary>
    /// Starts QuerySpec queries: Create() for a query that selects fields, and one property per
    /// entity for the table to query from.
    /// </summary>
    public class QueryFactory
    {
        public DynamicQuery Create()
        {
            return new DynamicQuery();
        }

        public EntityQuery<BusinessEventEntity> BusinessEvent => new EntityQuery<BusinessEventEntity>("BusinessEvent");

        public EntityQuery<PurchaseOrderEntity> PurchaseOrder => new EntityQuery<PurchaseOrderEntity>("PurchaseOrder");

        public EntityQuery<SupplierBuyingDetailsEntity> SupplierBuyingDetails => new EntityQuery<SupplierBuyingDetailsEntity>("SupplierBuyingDetails");
    }
}
