using System.Data.Common;
using SD.LLBLGen.Pro.ORMSupportClasses;

namespace VALNEVIK.Huxley.DataAccessLayer.LLBLGen.Repositories
{
    /// <summary>
    /// The data-access adapter over a company file's connection (see <see cref="IAdapterContext"/>).
    /// </summary>
    public class HuxleyAdapter : DataAccessAdapterBase
    {
        public HuxleyAdapter(DbConnection connection) : base(connection)
        {
        }
    }
}
