/*
 * Builds a card's tax summary for reports from a PCard entity, implementing IRptCardTaxSummary.
 * The constructor copies the identity fields and forms a display name. It then reads tax details
 * from the first customer selling detail or supplier buying detail, depending on the card type.
 * Where those details are missing, it fills empty strings and null ids. The parameterless
 * constructor and the null-card path leave every property at its default for the caller to set.
 */
using System;
using System.Linq;
using VALNEVIK.Huxley.Presentation.API.Reporting.Reports.Cards;
using VALNEVIK.Huxley.Presentation.Entities.EF;
using VALNEVIK.Huxley.API.Entities;

namespace VALNEVIK.Huxley.Services.Presentation.Reporting.Reports.Cards
{
    [Serializable]
    public class RptCardTaxSummary : IRptCardTaxSummary
    {
        #region Constructors

        public RptCardTaxSummary() { }

        public RptCardTaxSummary(PCard card)
        {
            // A null card leaves every property at its default, so strings stay null rather than
            // getting the empty strings the default branch assigns.
            if (card == null) return;

            Id = card.RecordID;
            Name = card.Name;
            Name2 = card.Name2;
            CompanyName = card.CompanyName;
            IsIndividual = card.IsIndividual;
            // Individuals show "Name, Name2", or just Name when Name2 is null or empty. For
            // example, Name "Smith" and Name2 "Jo" give "Smith, Jo". Other cards show CompanyName.
            CardName = card.IsIndividual
                       ? string.IsNullOrEmpty(card.Name2) ? card.Name : string.Format("{0}, {1}", card.Name, card.Name2)
                       : card.CompanyName;
            // The raw card type is cast without a range check. Values other than the customer and
            // supplier members fall to the default branch.
            Type = (CardType) card.CardType;

            switch (Type)
            {
                case CardType.Customer:
                    // Only the first selling detail is read. When there is none, the string fields
                    // become empty and the id fields null.
                    var customer = card.CustomerSellingDetails.FirstOrDefault();
                    ABN = customer != null ? customer.ABNNumber : "";
                    ABN_Branch = customer != null ? customer.ABNBranch : "";
                    GST_ID = customer != null ? customer.TaxIdNumber : "";
                    // A card with a foreign currency id always gets UseCardTaxCode true, whatever
                    // the customer setting says.
                    UseCardTaxCode = card.ForeignCurrencyId != null || (customer != null && customer.UseCustomerTaxCode);
                    TaxCodeId = (customer == null ? (int?) null : customer.TaxCodeId);
                    // Nested conditionals guard against both a missing detail and a missing tax
                    // code, giving "" in either case.
                    TaxCode = customer != null ? customer.TaxCode != null ? customer.TaxCode.Code : "" : "";
                    FreightTaxCodeId = (customer == null ? (int?) null : customer.FreightTaxCodeId);
                    FreightTaxCode = customer != null ? customer.FreightTaxCode != null ? customer.FreightTaxCode.Code : "" : "";
                    break;
                case CardType.Supplier:
                    // Same rules as the customer branch, read from the first supplier buying
                    // detail.
                    var supplier = card.SupplierBuyingDetails.FirstOrDefault();
                    ABN = supplier != null ? supplier.ABNNumber : "";
                    ABN_Branch = supplier != null ? supplier.ABNBranch : "";
                    GST_ID = supplier != null ? supplier.TaxIdNumber : "";
                    UseCardTaxCode = card.ForeignCurrencyId != null || (supplier != null && supplier.UseSupplierTaxCode);
                    TaxCodeId = (supplier == null ? (int?) null : supplier.TaxCodeId);
                    TaxCode = supplier != null ? supplier.TaxCode != null ? supplier.TaxCode.Code : "" : "";
                    FreightTaxCodeId = (supplier == null ? (int?) null : supplier.FreightTaxCodeId);
                    FreightTaxCode = supplier != null ? supplier.FreightTaxCode != null ? supplier.FreightTaxCode.Code : "" : "";
                    break;
                // Any other card type gets empty tax strings and null ids, and UseCardTaxCode is
                // false.
                default:
                    ABN = string.Empty;
                    ABN_Branch = string.Empty;
                    GST_ID = string.Empty;
                    UseCardTaxCode = false;
                    TaxCodeId = null;
                    TaxCode = string.Empty;
                    FreightTaxCodeId = null;
                    FreightTaxCode = string.Empty;
                    break;
            }
        }

        #endregion

        #region IRptCardTaxSummary Members

        public bool IsIndividual { get; set; }

        public string Name { get; set; }

        public CardType Type { get; set; }

        public string CardName { get; set; }

        public string CompanyName { get; set; }

        public string Name2 { get; set; }

        public string ABN { get; set; }

        public string ABN_Branch { get; set; }

        public string GST_ID { get; set; }

        public bool UseCardTaxCode { get; set; }

        public int? TaxCodeId { get; set; }

        public string TaxCode { get; set; }

        public int? FreightTaxCodeId { get; set; }

        public string FreightTaxCode { get; set; }

        public int Id { get; set; }

        #endregion
    }
}
