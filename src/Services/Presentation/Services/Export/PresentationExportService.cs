/*
 * Provides the base for export services bound to a company file. Subclasses must supply
 * GetAllItems, and GetItems with criteria throws NotSupportedException unless a subclass overrides
 * it.
 */
using System.Collections.Generic;
using VALNEVIK.Huxley.API.Core;
using VALNEVIK.Huxley.API.Services.Core;
using VALNEVIK.Huxley.Presentation.API.Export;

namespace VALNEVIK.Huxley.Services.Presentation.Services.Export {
    public abstract class PresentationExportService<T> : IPresentationExportService<T> {       

        public ICompanyFile CompanyFile { get; private set; }

        /// <summary>
        /// Returns the company file's current Application on each access.
        /// </summary>
        public IApplication Application
        {
            get { return CompanyFile.Application; }
        }

        protected PresentationExportService(ICompanyFile companyFile) {
            CompanyFile = companyFile;
        }

        public virtual IEnumerable<T> GetItems(object[] criterias)
        {
            throw new System.NotSupportedException();
        }

        public abstract IEnumerable<T> GetAllItems();
    }
}
