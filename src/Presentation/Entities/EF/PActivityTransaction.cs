/*
 * Exposes RecordID as IEntityServices.RealId, which line setters copy into foreign keys.
 */
using VALNEVIK.Huxley.Utilities.Context;

namespace VALNEVIK.Huxley.Presentation.Entities.EF
{
    public partial class PActivityTransaction : IEntity, IEntityServices
    {
        int IEntityServices.RealId => RecordID;
    }
}
