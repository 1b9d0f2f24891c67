/*
 * Classifies accounts for balance reporting as headers, current earnings, retained earnings,
 * balance sheet, or profit and loss.
 */
namespace VALNEVIK.Huxley.Services.Presentation.Reporting
{
    using VALNEVIK.Huxley.PresentationDomain;
    using VALNEVIK.Huxley.ServiceModel;
    
    public enum AccountBalanceType
    {
        Header = 0,
        CurrentEarning = 1,
        RetainedEarning = 2,
        BalanceSheet = 3,
        ProfitNLoss = 4
    }
}
