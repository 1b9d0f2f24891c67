using System.Data.Common;
using Microsoft.EntityFrameworkCore;

namespace VALNEVIK.Huxley.DataAccessLayer.Utilities
{
    public static class DbContextOptionsBuilderExtensions
    {
        /// <summary>
        /// The options of a presentation context over the company file's own connection
        /// (PostgreSQL).
        /// </summary>
        public static DbContextOptions GetPresentationOptions(this DbContextOptionsBuilder optionsBuilder, DbConnection connection)
        {
            return optionsBuilder.UseNpgsql(connection).Options;
        }
    }
}
