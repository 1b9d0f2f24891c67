/*
 * Provides a serializable collection of supplier purchase analysis rows. All grouping behaviour
 * comes from the base RptComposite class, specialised for IRptSupplierAnalysePurchases.
 */
using System;
using VALNEVIK.Huxley.Presentation.API.Reporting.Reports.Purchases;
using VALNEVIK.Huxley.PresentationDomain.Reporting.Common;
using VALNEVIK.Huxley.Presentation.API.Reporting.Reports.Cards;

namespace VALNEVIK.Huxley.Services.Presentation.Reporting.Reports.Purchases
{
    [Serializable]
    public class RptSupplierAnalysePurchasesComposite : RptComposite<IRptSupplierAnalysePurchases> , IRptSupplierAnalysePurchasesComposite
    {
        public RptSupplierAnalysePurchasesComposite(){}
    }
}
