/*
 * Supplies IEntityServices.RealId by returning this line's RecordID key.
 */
using VALNEVIK.Huxley.Utilities.Context;

namespace VALNEVIK.Huxley.Presentation.Entities.EF
{
    public partial class PActivityTransactionLine : IEntity, IEntityServices
    {
        int IEntityServices.RealId => RecordID;
    }
}
