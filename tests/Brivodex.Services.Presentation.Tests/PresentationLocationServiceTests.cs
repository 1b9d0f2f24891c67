using System;
using System.Linq;
using VALNEVIK.Huxley.Presentation.API;
using Xunit;

namespace Brivodex.Services.Presentation.Tests
{
    public class PresentationLocationServiceTests : IClassFixture<CompanyFileFixture>
    {
        private readonly CompanyFileFixture _fixture;

        public PresentationLocationServiceTests(CompanyFileFixture fixture)
        {
            _fixture = fixture;
        }

        [Fact]
        public void ListsEveryLocationAndTellsWhetherThereAreSeveral()
        {
            var companyFile = _fixture.CompanyFile;
            var service = companyFile.Application.CreateService<IPresentationLocationService>(companyFile);

            Assert.Empty(service.GetLocationList());
            Assert.False(service.IsMultiLocation());

            const string insert = "INSERT INTO \"Location\" (\"RecordID\", \"Identifier\", \"Name\", \"IsVisible\", \"CanSell\", \"IsPrimary\", \"AddressRecordId\", \"LastModified\") "
                + "VALUES (@RecordID, @Identifier, @Name, @IsVisible, false, false, 0, @LastModified)";
            _fixture.Execute(insert, new { RecordID = 1, Identifier = "MAIN", Name = "Main store", IsVisible = true, LastModified = DateTime.Now });
            _fixture.Execute(insert, new { RecordID = 2, Identifier = "WH", Name = "Warehouse", IsVisible = false, LastModified = DateTime.Now });

            var locations = service.GetLocationList().OrderBy(l => l.Id).Select(l => (l.Id, l.LocationId, l.LocationName, l.IsActive));
            Assert.Equal(new[] { (1, "MAIN", "Main store", true), (2, "WH", "Warehouse", false) }, locations);
            Assert.True(service.IsMultiLocation());
        }
    }
}
