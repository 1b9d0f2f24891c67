/*
 * Declares the lookup reads behind pick lists, in three groups: change counters per set, a generic
 * read keyed by SetType, and typed reads per kind of record. The counter and row count from
 * GetLatestRowVersion let a caller compare against the values it holds for a set. Typed reads
 * mostly come as a single read by record key beside a list read of the same kind. Narrower lists
 * are then cut by sub type, role or category.
 */
using System.Collections.Generic;
using VALNEVIK.Huxley.API.Entities;
using VALNEVIK.Huxley.API.Enums;
using VALNEVIK.Huxley.API.Services.Core;
using VALNEVIK.Huxley.Presentation.API.PresentationEntities;

namespace VALNEVIK.Huxley.Presentation.API
{
    /// <summary>
    /// Reads the lookup sets (accounts, cards, items, jobs, tax codes, ...) that pick lists show,
    /// and the change counters by which a client keeps its copies of them in step.
    /// </summary>
    public interface IPresentationLookupService : IService
    {
        /// <summary>The highest change counter of a set and its row count.</summary>
        KeyValuePair<ulong, int> GetLatestRowVersion(SetType setType);

        /// <summary>As GetLatestRowVersion, with the rows whose record key is above maxRecordId.</summary>
        IRowVersionSummary GetLatestRowVersionSummary(SetType setType, int maxRecordId);

        /// <summary>The lookups of a set; with a range filter only those changed since it.</summary>
        IEnumerable<ILookupKey> GetAllLookups(SetType setType, LookupRangeFilter rangeFilter = null);

        /// <summary>
        /// Single reads by key, like this one, each take an int record key and return one lookup of
        /// their kind.
        /// </summary>
        ICategoryLookup GetCategoryLookupById(int id);

        IAccountLookup GetAccountLookupById(int id);

        /// <summary>
        /// Typed lists come back as IList, so callers can index and count them without enumerating
        /// again. GetAllLookups returns IEnumerable instead.
        /// </summary>
        IList<IAccountLookup> GetAllAccountLookups();

        IList<IAccountLookup> GetPostableAccountLookups();

        /// <summary>
        /// params lets a caller pass any number of SubAccountType values, or an array, or none.
        /// </summary>
        IList<IAccountLookup> GetDetailAccountLookupsBySubAccountTypes(params SubAccountType[] subTypes);

        IList<IAccountLookup> GetDetailAccountLookupsForAssociatedBankFeeds();

        IList<IAccountLookup> GetDetailAccountLookups();

        ICardLookup GetCardLookupById(int id);

        IList<ICardLookup> GetAllCardLookups();

        /// <summary>
        /// Card detail lists (addresses, selling details, terms, payment details, buying details)
        /// each come as a separate list, not as parts of ICardLookup.
        /// </summary>
        IList<ICardAddressLookup> GetAllCardAddressLookups();

        IList<ICustomerSellingDetailsLookup> GetAllCustomerSellingDetailsLookups();

        IList<ICustomerTermsLookup> GetAllCustomerTermsLookups();

        IList<ICustomerPaymentDetailsLookup> GetAllCustomerPaymentDetailsLookups();

        IList<ISupplierBuyingDetailsLookup> GetAllSupplierBuyingDetailsLookups();

        IList<ICashPaymentCardExtras> GetCashPaymentCardExtras();

        IList<ICustomersWithQuotesAndOrdersLookup> GetCustomersWithQuotesAndOrdersLookup();

        IList<ICardLookup> GetAllCustomerLookups();

        /// <summary>
        /// Returns one decimal, not a list, unlike the customer lookups beside it.
        /// </summary>
        decimal GetCustomerCardTotalBalance();

        IList<ICardLookup> GetAllSupplierLookups();

        IList<ICardLookup> GetAllEmployeeLookups();

        IList<IEmployeePayrollDetailsLookup> GetAllEmployeePayrollDetailsLookups();

        IList<IInventoriedItemLookup> GetInventoriedItemLookups();

        IList<ICardLookup> GetAllPersonalLookups();

        IList<ICardLookup> GetAllEmployeeSupplierLookups();

        ITaxCodeLookup GetTaxCodeLookupById(int id);

        IList<ITaxCodeLookup> GetAllTaxCodeLookups();

        IJobLookup GetJobLookupById(int id);

        IList<IJobLookup> GetAllJobLookups();

        IList<IJobLookup> GetDetailJobLookups();

        IList<IJobLookup> GetHeaderJobLookups();

        IShippingMethodLookup GetShippingMethodLookupById(int id);

        IList<IShippingMethodLookup> GetAllShippingMethodLookups();

        IReferralSourceLookup GetReferralSourceLookupById(int id);

        IList<IReferralSourceLookup> GetAllReferralSourceLookups();

        /// <summary>
        /// Unlike the other single reads of this interface, takes no key and returns one
        /// IPriceLevelLookup.
        /// </summary>
        IPriceLevelLookup GetNewPriceLevelLookup();

        IList<IPriceLevelLookup> GetAllPriceLevelLookups();

        ICommentLookup GetCommentLookupById(int id);

        IList<ICommentLookup> GetAllCommentLookups();

        IPaymentMethodLookup GetPaymentMethodLookupById(int id);

        IList<IPaymentMethodLookup> GetAllPaymentMethodLookups();

        IList<IInvoiceLookup> GetAllInvoiceLookups();

        IList<IInvoiceLookup> GetCustomerPOInvoiceLookups();

        /// <summary>
        /// An invoice lookup can be reached by sale event key here or by sale order key in the next
        /// read. Both return one IInvoiceLookup.
        /// </summary>
        IInvoiceLookup GetInvoiceBySaleEventId(int saleEventId);

        IInvoiceLookup GetInvoiceBySaleOrderId(int saleOrderId);

        IList<IBillLookup> GetAllBillLookups();

        IList<IBillLookup> GetSupplierInvoiceBillLookups();

        /// <summary>
        /// The purchase event and purchase order balances each come back as a single decimal for
        /// one key.
        /// </summary>
        decimal GetPurchaseEventBalanceDue(int purchaseEventId);

        decimal GetPurchaseOrderBalanceDue(int purchaseOrderId);

        ITaxTableLookup GetTaxTableLookupById(int id);

        IList<ITaxTableLookup> GetAllTaxTableLookups();

        IEmploymentClassificationLookup GetEmploymentClassificationLookupById(int id);

        IList<IEmploymentClassificationLookup> GetAllEmploymentClassificationLookups();

        ISuperannuationFundLookup GetSuperannuationFundLookupById(int id);

        IList<ISuperannuationFundLookup> GetAllSuperannuationFundLookups();

        IPayrollCategoriesLookup GetPayrollCategoryLookupById(int id);

        IList<IPayrollCategoriesLookup> GetAllPayrollCategoriesLookups();

        /// <summary>
        /// Payroll categories are read in many overlapping lists. A category can appear in more
        /// than one, so callers pick the list that matches the pick they show.
        /// </summary>
        IList<IPayrollCategoriesLookup> GetAllPayrollCategoriesExceptGroupsLookups();

        IList<IPayrollCategoriesLookup> GetDeductionPayrollCategoryLookups();

        IList<IPayrollCategoriesLookup> GetExpensePayrollCategoryLookups();

        IList<IPayrollCategoriesLookup> GetSuperannuationPayrollCategoryLookups();

        IList<IPayrollCategoriesLookup> GetTaxPayrollCategoryLookups();

        IList<IPayrollCategoriesLookup> GetWagesSuperDeductionAndGroupsPayrollCategoriesLookups();

        IList<IPayrollCategoriesLookup> GetHourlySalaryWagesAndGroupsPayrollCategoriesLookups();

        IList<IPayrollCategoriesLookup> GetHourlyWagesAndGroupsPayrollCategoriesLookups();

        IList<IPayrollCategoriesLookup> GetHourlyWagesPayrollCategoryLookup();

        /// <summary>
        /// The only payroll category read narrowed by a card. cardId is the card record key.
        /// </summary>
        IList<IPayrollCategoriesLookup> GetHourlyWagesPayrollCategoryLookupByEmployeeCard(int cardId);

        ILocationLookup GetLocationLookupById(int id);

        IList<ILocationLookup> GetAllLocationLookups();

        IList<ILocationLookup> GetShipAndSellLocationLookups();

        IList<ILocationLookup> GetLocationLookupWithOnHand();

        ICustomListValueLookup GetCustomListValueLookupById(int id);

        IList<ICustomListValueLookup> GetAllCustomListValueLookups();

        /// <summary>
        /// A custom list is picked by a CustomListType and an int index. GetCustomListId maps the
        /// same pair to the list's key.
        /// </summary>
        IList<ICustomListValueLookup> GetCustomListValueLookupsByTypeIndex(CustomListType listType, int index);

        int GetCustomListId(CustomListType listType, int index);

        ICurrencyLookup GetCurrencyLookupById(int id);

        IList<ICurrencyLookup> GetAllCurrencyLookups();

        IItemLookup GetItemLookupById(int id);

        IList<IItemLookup> GetAllItemLookups();

        IList<IPurchasedItemLookup> GetPurchasedItemLookups();

        IList<ISoldItemLookup> GetSoldItemLookups();

        IList<ISoldItemPriceMatrixLineLookup> GetSoldItemPriceMatrixLineLookups();

        /// <summary>
        /// The only typed GetAll read that takes an argument. The others take none.
        /// </summary>
        IList<IActivityLookup> GetAllActivityLookups(bool getOnlyChargeable);

        IActivityLookup GetActivityLookupById(int id);

        IList<IItemActivityLookup> GetItemActivityLookups();

        /// <summary>
        /// Both time billing reads return IItemActivityLookup for a key, so items and activities
        /// share one lookup shape there.
        /// </summary>
        IItemActivityLookup GetTimeBillingSaleItemLookupById(int id);

        IItemActivityLookup GetTimeBillingSaleActivityLookupById(int id);

        IList<IUserLookup> GetAllUserLookups();

        IList<IItemLocationInventoryLookup> GetItemInventoryPerLocation();

        /// <summary>
        /// Returns ILookupKey values, the type GetAllLookups yields, rather than IItemLookup
        /// objects.
        /// </summary>
        IList<ILookupKey> GetAllItemLookupKeys();

        IList<ILocationDetailLookup> GetAllLocationDetailLookups();
    }
}
