/*
 * Holds one business event row for reporting, with the event's own fields, its card, category,
 * user, account and payment links, and cached amounts. Computed properties turn the raw card
 * fields into a display name. The payment details property creates an empty details object on
 * demand, so its getter never returns null, even after null is assigned.
 */
using System;
using VALNEVIK.Huxley.Utilities;

namespace VALNEVIK.Huxley.Services.Presentation.Reporting
{
    internal class BusinessEventEx
    {
        public int RecordID { get; set; }
        public int Type { get; set; }
        public DateTime DateOccurred { get; set; }
        public string Description { get; set; }
        public string Memo { get; set; }
        public string Address { get; set; }
        public int? CardId { get; set; }
        public bool IsIndividual { get; set; }
        public string Name { get; set; }
        public string LastName => Name;
        public string Name02 { get; set; }
        public string FirstName => Name02;
        /// <summary>
        /// A comma is inserted only when both parts are non-empty after DefaultWhenBlank. For
        /// example, Name "A" and Name02 "B" give "A, B", and Name "A" with a blank Name02 gives
        /// "A".
        /// </summary>
        public string LastName_FirstName
        {
            get
            {
                var firstName = FirstName.DefaultWhenBlank(string.Empty);
                var lastName = LastName.DefaultWhenBlank(string.Empty);

                if (lastName != string.Empty && firstName != string.Empty)
                {
                    firstName = ", " + firstName;
                }

                return $"{lastName}{firstName}";
            }
        }

        /// <summary>
        /// With no CardId the result is empty whatever the other fields hold. Individuals use the
        /// last-name-first form, and any other card uses CompanyName.
        /// </summary>
        public string CardName
        {
            get
            {
                if (!CardId.HasValue)
                {
                    return string.Empty;
                }

                if (IsIndividual)
                {
                    return LastName_FirstName;
                }

                return CompanyName;
            }
        }

        public string CompanyName { get; set; }

        public int? CategoryId { get; set; }

        public string CategoryNumber { get; set; }

        public string CategoryName { get; set; }
        public int? UserId { get; set; }
        public int? AccountId { get; set; }
        public int? WindowId { get; set; }
        public decimal? CachedAmount { get; set; }
        public decimal? CachedTaxAmount { get; set; }
        public int? PaymentDetailsId { get; set; }

        private PaymentDetailsEx _PaymentDetailsEx;
        public PaymentDetailsEx PaymentDetailsEx 
        {
            get
            {
                // The object is created on the first read after the field is null, and later reads
                // return that same object.
                return _PaymentDetailsEx ?? (_PaymentDetailsEx = new PaymentDetailsEx());
            }
            set
            {
                _PaymentDetailsEx = value;
            }
        }

        public int? TermsId { get; set; }
        public string Comments { get; set; }
        public int? SalespersonId { get; set; }
        public string ReferenceForCard { get; set; }
    }
}
