namespace VALNEVIK.Huxley.API.Entities
{
    /// <summary>
    /// The purpose of a default account, as stored in CompanyDefaultAccount.AccountIndex.
    /// </summary>
    public enum DefaultAccountSettingType
    {
        TrackingClearing,
        AccountRounding = 11,
        CurrentYearEarnings = 1,
        RetainedEarnings = 2,
        AccountsReceivable = 3,
        AccountsPayable = 4,
        CustomerAccount = 5,
        LinkAccountForPurchases = 6,
        LinkAccountForSundryPurchasesDebit = 7,
        LinkAccountForOverpaymentDebit = 8,
        /// <summary>The account that receipts wait in until they are banked.</summary>
        UndepositedFunds = 9,
        /// <summary>The bank account that electronic payments are paid from.</summary>
        Bank = 10,
        /// <summary>The account that realised currency gains and losses post to.</summary>
        CurrencyExchangeGainLoss = 12,
        /// <summary>The account of combined sales and combined receipts.</summary>
        CombinedSalesCombinedReceipts = 13,
        /// <summary>The foreign-currency account of currency gains and losses.</summary>
        CurrencyExchangeGainLossForeign = 14,
    }
}
