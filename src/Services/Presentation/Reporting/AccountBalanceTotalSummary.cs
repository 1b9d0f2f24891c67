/*
 * Holds one account balance total row: its id, account type, balance type, a foreign-currency
 * flag, and two amounts, a plain one and a foreign one.
 */
using VALNEVIK.Huxley.API.Entities;

namespace VALNEVIK.Huxley.Services.Presentation.Reporting
{
    /// <summary>
    /// DTO for data objects loaded from the database.
    /// </summary>
    public class AccountBalanceTotalSummary 
    {
        public int Id { get; set; }
        
        public AccountType AccountType { get; set; }
        
        public AccountBalanceType BalanceType { get; set; }
        
        public bool IsForeignCurrency { get; set; }
        
        public decimal Amount { get; set; }
        
        public decimal AmountForeign { get; set; }
    }
}
