/*
 * Checks that both factory methods reject a null company file by throwing
 * HuxleyApplicationException with the NullArgument code, not some other exception.
 */
using VALNEVIK.Huxley.API;
using VALNEVIK.Huxley.Presentation.Core;
using Xunit;

namespace Brivodex.Services.Presentation.Tests
{
    public class DataContextFactoryTests
    {
        [Fact]
        public void NullCompanyFileGetsNullArgument()
        {
            Assert.Equal(ExceptionCodes.NullArgument, Assert.Throws<HuxleyApplicationException>(() => DataContextFactory.GetEFContext(null)).Code);
            Assert.Equal(ExceptionCodes.NullArgument, Assert.Throws<HuxleyApplicationException>(() => DataContextFactory.GetEFFlatContext(null)).Code);
        }
    }
}
