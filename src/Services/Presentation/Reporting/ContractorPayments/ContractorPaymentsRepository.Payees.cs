/*
 * Builds payee records for a set of supplier card ids. Cards with their addresses, ABNs and bank
 * numbers are read in three queries and joined per card in memory. Each card found gives one
 * record, an id without a card gives none, and a repeated id still gives only one record.
 */
using System.Collections.Generic;
using System.Linq;
using Microsoft.EntityFrameworkCore;
using VALNEVIK.Huxley.Presentation.Flat.Entities.EF;

namespace VALNEVIK.Huxley.Services.Presentation.Reporting.ContractorPayments
{
    public partial class ContractorPaymentsRepository
    {
        /// <summary>
        /// One payee record a supplier card: its names, ABN, first address, phone and bank
        /// account. Numbers kept as text (postcode, BSB, account) keep only their digits.
        /// </summary>
        public IList<PayeeDataRecord> GetPayeeDataRecords(int[] supplierIds)
        {
            using (var dataContext = CreateEfDataContext())
            {
                var ids = supplierIds.ToList();
                var cards = dataContext.GetTable<PFCard>()
                    .Include(c => c.CardAddress).ThenInclude(a => a.Address)
                    .Where(c => ids.Contains(c.RecordID))
                    .ToList();
                var buying = dataContext.GetTable<PFSupplierBuyingDetails>()
                    .Where(s => ids.Contains(s.SupplierId))
                    .Select(s => new { s.SupplierId, s.ABNNumber })
                    .ToList();
                // Payment details without banking details are left out, so such a supplier gets no
                // bank numbers.
                var banking = dataContext.GetTable<PFSupplierPaymentDetails>()
                    .Where(s => ids.Contains(s.SupplierId) && s.BankingDetails != null)
                    .Select(s => new { s.SupplierId, s.BankingDetails.BankNumber, s.BankingDetails.AccountNumber })
                    .ToList();

                // Where a supplier has several buying or banking rows, the first one returned is
                // used.
                return cards.Select(card =>
                {
                    // Only the address at index 1 is read. A card without one leaves every address
                    // field of the record null.
                    var address = card.CardAddress.Where(a => a.AddressIndex == 1).Select(a => a.Address).FirstOrDefault();
                    var bank = banking.FirstOrDefault(b => b.SupplierId == card.RecordID);
                    // For an individual, Name is the last name and Name2 the first name. Name2
                    // "First" and Name "Last" give the business name "First Last", and a missing
                    // first name gives "Last" after the trim. A company keeps CompanyName and has
                    // no personal names.
                    return new PayeeDataRecord
                    {
                        CardId = card.RecordID,
                        ABNNumber = buying.FirstOrDefault(b => b.SupplierId == card.RecordID)?.ABNNumber,
                        LastName = card.IsIndividual ? card.Name : null,
                        FirstName = card.IsIndividual ? card.Name2 : null,
                        BusinessName = card.IsIndividual ? (card.Name2 + " " + card.Name).Trim() : card.CompanyName,
                        StreetAddress = address?.Street,
                        StreetSuburb = address?.City,
                        StreetState = address?.State,
                        StreetPostCode = ExtractIntegralType<int>(address?.PostalCode),
                        StreetCountry = address?.Country,
                        PhoneNumber = address?.Phone01,
                        BankBSBNumber = ExtractIntegralType<int>(bank?.BankNumber),
                        BankAccountNumber = ExtractIntegralType<long>(bank?.AccountNumber)
                    };
                }).ToList();
            }
        }
    }
}
