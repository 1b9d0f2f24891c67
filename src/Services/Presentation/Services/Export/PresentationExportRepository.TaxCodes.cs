/*
 * Builds the export list of tax codes with their rates, collected and paid account identifiers,
 * linked card name and consolidated child codes. The left join onto consolidated tax code records
 * gives one row per matching record, so a code with several children appears once per child, and a
 * code with none appears once.
 */
using System.Collections.Generic;
using System.Linq;
using VALNEVIK.Huxley.Presentation.API;
using VALNEVIK.Huxley.Presentation.API.PresentationEntities.Export;
using VALNEVIK.Huxley.Presentation.Entities.EF;
using VALNEVIK.Huxley.PresentationDomain.PresentationEntities.Export;


namespace VALNEVIK.Huxley.Services.Presentation.Services.Export
{
    public partial class PresentationExportRepository : BasePresentationRepository
    {
        public IEnumerable<ITaxCodeDetail> GetTaxCodes()
        {
            // The context is disposed on return, so ToList runs the query first.
            using (var context = CreateEFDataContext())
                return (from t in context.GetTable<PTaxCode>()
                        join e in context.GetTable<PConsolidatedTaxCode>() on t.RecordID equals e.TaxCodeOwnerRecordId into temp

                        from e in temp.DefaultIfEmpty()
                        select new TaxCodeDetail
                        {
                            // LinkedCardId holds a display name, not an identifier: "Name, Name2"
                            // for individual cards, otherwise the company name.
                            Code = t.Code,
                            Description = t.Description,
                            CodeType = (int)t.TaxCodeType,
                            Rate = t.Rate,
                            CollectedAccountId = GetAccountIdentifierMemoryLeakAvoidanceProxy(CompanyFile, t.TaxCodeCollectedAccount.Account, false),
                            PaidAccountId = GetAccountIdentifierMemoryLeakAvoidanceProxy(CompanyFile, t.TaxCodePaidAccount.Account, false),
                            LinkedCardId = t.Card.IsIndividual ? t.Card.Name + ", " + t.Card.Name2 : t.Card.CompanyName,
                            Threshold = t.Threshold,
                            Children = e.TaxCode.Code,
                            IncludeInGstReturn = t.IncludeInGstReturn ? "Y" : "N"
                        }).Cast<ITaxCodeDetail>().ToList();
        }
    }
}
