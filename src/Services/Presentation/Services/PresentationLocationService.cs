/*
 * Serves location queries through one PresentationLocationRepository, created in the constructor
 * and kept for the service's lifetime; both methods forward to it. The repository opens a fresh
 * data context on each call, so sharing it holds no context between calls.
 */
using System.Collections.Generic;
using VALNEVIK.Huxley.API.Configuration;
using VALNEVIK.Huxley.API.Core;
using VALNEVIK.Huxley.BusinessLayer.Framework.Core;
using VALNEVIK.Huxley.Presentation.API;
using VALNEVIK.Huxley.Presentation.API.PresentationEntities;
using VALNEVIK.Huxley.ServiceModel;

namespace VALNEVIK.Huxley.Services.Presentation.Services
{
    /// <summary>
    /// Registered as the IPresentationLocationService implementation for ProductCode.Ledger in
    /// ComplianceRegion.Default, with that interface as its endpoint contract.
    /// </summary>
    [RegisterProfiledType(typeof(IPresentationLocationService), ProductCode.Ledger, ComplianceRegion.Default)]
    [EndpointContract(typeof(IPresentationLocationService))]
    public class PresentationLocationService : IPresentationLocationService
    {
        private readonly PresentationLocationRepository presentationLocationRepository;

        public PresentationLocationService(ICompanyFile companyFile)
        {
            CompanyFile = companyFile;
            // Built once from the same company file and reused by every call.
            presentationLocationRepository = new PresentationLocationRepository(CompanyFile);
        }
        
        public IApplication Application
        {
            get { return CompanyFile.Application; }
        }

        public ICompanyFile CompanyFile { get; private set; }


        public IList<ILocationSummary> GetLocationList()
        {
            return presentationLocationRepository.GetLocationList();
        }

        /// <summary>
        /// True only when more than one location row exists.
        /// </summary>
        public bool IsMultiLocation()
        {
            return presentationLocationRepository.IsMultiLocation();
        }
    }
}
