using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using VALNEVIK.Huxley.Presentation.API;
using VALNEVIK.Huxley.Presentation.API.PresentationEntities;
using VALNEVIK.Huxley.Presentation.Core;
using VALNEVIK.Huxley.Services.Presentation.Queries;
using hPresentation = VALNEVIK.Huxley.Presentation.Entities.EF;
using DALE = VALNEVIK.Huxley.DataAccessLayer.Entities;
using VALNEVIK.Huxley.Services.Presentation.Reporting.Core;
using VALNEVIK.Huxley.Presentation.API.Reporting.Core;
using hDomain = VALNEVIK.Huxley.Domain.LLBLGen.Entities;
using VALNEVIK.Huxley.Services.Domain.Querying;
using SD.LLBLGen.Pro.ORMSupportClasses;
using VALNEVIK.Huxley.Domain.LLBLGen.HelperClasses;
using VALNEVIK.Huxley.Services.Domain.Queries;
using VALNEVIK.Huxley.Services.Presentation.Factory;
using VALNEVIK.Huxley.Services.Presentation.Helper;
using VALNEVIK.Huxley.Services.Presentation.Reporting.Reports.ACert;
using VALNEVIK.Huxley.Services.Presentation.Reporting.Reports.BankRegister;
using VALNEVIK.Huxley.Services.Presentation.Reporting.Reports.BasLodgment;
using VALNEVIK.Huxley.Services.Presentation.Reporting.Reports.CheckRegister;
using VALNEVIK.Huxley.Services.Presentation.Reporting.Reports.GST;
using VALNEVIK.Huxley.Services.Presentation.Reporting.Reports.STP;
using VALNEVIK.Huxley.Services.Presentation.Reporting.Reports.STPV2;
using VALNEVIK.Huxley.Services.Presentation.Reporting.Reports.TransactionJournals;
using VALNEVIK.Huxley.Services.Presentation.Validators;
using VALNEVIK.Huxley.Services.Presentation.Extensions;
using VALNEVIK.Huxley.PresentationDomain.PresentationEntities;
using VALNEVIK.Huxley.API.Core;
using VALNEVIK.Huxley.API.Enums;

namespace VALNEVIK.Huxley.Services.Presentation.Services
{
    /// <summary>
    /// Reads security audit data for one company file. Every query opens a new context for that
    /// file.
    /// </summary>
    public class SecurityAuditPresentationRepository
    {
        /// <summary>
        /// Internal, so it is only built from this assembly, as the service's Repository property
        /// does.
        /// </summary>
        internal SecurityAuditPresentationRepository(ICompanyFile companyFile)
        {
            CompanyFile = companyFile;
        }

        private ICompanyFile CompanyFile { get; set; }

        /// <summary>
        /// Each call returns a new context. The caller owns it and must dispose it.
        /// </summary>
        private IEFPresentationContext CreateEFDataContext()
        {
            return DataContextFactory.GetEFContext(CompanyFile);
        }

        private IEFFlatPresentationContext CreateEFFlatDataContext()
        {
            return DataContextFactory.GetEFFlatContext(CompanyFile);
        }

	    /// <summary>
	    /// Returns user audit entries whose occurrence date falls in the given range. The entries
	    /// are fully loaded into a list.
	    /// </summary>
	    public IEnumerable<IUserAuditSummary> GetUserAuditSummary(DateTime dateFrom, DateTime dateTo)
	    {
		    // The context is disposed when this block ends. The query must finish before that
		    // happens.
		    using (var ctx = CreateEFDataContext())
		    {
			    // ToList runs the query while the context is still open. If it returned a deferred
			    // query, enumerating it later would hit a disposed context. The cast to
			    // UserAuditEventType does not check the stored value, so an unknown code passes
			    // through as a plain number.
			    return ctx.GetTable<hPresentation.PUserAudit>()
				    .WhereDateOccurredIsInDateRange(dateFrom, dateTo).Select(t =>
					    new UserAuditSummary
					    {
						    Id = t.RecordID,
						    UserId = t.UserId,
						    UserName = t.UserName,
						    DateOccurred = t.DateOccurred,
						    AuditEventType = (UserAuditEventType)t.EventType,
						    SessionId = t.SessionId
					    }).ToList();
		    }
	    }
    }
}
