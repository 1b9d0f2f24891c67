/*
 * Serves lookup lists and single lookup records for a company file by passing every lookup query
 * to one PresentationLookupRepository built in the constructor. The only state is the company file
 * and that repository, both fixed at construction, so the methods can be called in any order
 * afterwards. GetAllLookups is the generic entry point: it maps a SetType and an optional range
 * filter either to the repository's direct-SQL fetch, typed by a lookup class, or to a dedicated
 * repository method. Many typed methods cover one set each, often calling the same repository
 * method with a null range filter. Simple single-record and list queries go through GetById or
 * GetMany with an entity type and a projection from LookupProjectionHelperExtensions, or through
 * the Flat variants for the payroll category entity. A few methods add their own logic:
 * de-duplicated sub-account types, an optional chargeable filter on activities, and a null result
 * for payroll categories in the New Zealand compliance region.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using VALNEVIK.Huxley.API.Configuration;
using VALNEVIK.Huxley.BusinessLayer.Framework.Core;
using VALNEVIK.Huxley.Presentation.API;
using VALNEVIK.Huxley.Presentation.API.PresentationEntities;
using VALNEVIK.Huxley.Presentation.Entities.EF;
using VALNEVIK.Huxley.Presentation.Flat.Entities.EF;
using VALNEVIK.Huxley.PresentationDomain.PresentationEntities;
using VALNEVIK.Huxley.PresentationDomain.PresentationEntities.Lookups;
using VALNEVIK.Huxley.Services.Presentation.Helper;
using VALNEVIK.Huxley.ServiceModel;
using VALNEVIK.Huxley.API.Core;
using VALNEVIK.Huxley.API.Entities;
using VALNEVIK.Huxley.API.Enums;
using VALNEVIK.Huxley.API.Services.Core;

namespace VALNEVIK.Huxley.Services.Presentation.Services
{
    /// <summary>
    /// Both attributes name IPresentationLookupService, the interface this class implements.
    /// </summary>
    [RegisterProfiledType(typeof (IPresentationLookupService))]
    [EndpointContract(typeof (IPresentationLookupService))]
    public class PresentationLookupService : IPresentationLookupService
    {
        /// <summary>
        /// Created once in the constructor for the company file passed in, and shared by every
        /// method, so all queries from one service instance go to the same repository.
        /// </summary>
        private readonly PresentationLookupRepository _repository;

        public PresentationLookupService(ICompanyFile companyFile)
        {
            // The property is assigned before the repository is built because the next line passes
            // the CompanyFile property, not the parameter; reversing the two lines would hand the
            // repository null.
            CompanyFile = companyFile;
            _repository = new PresentationLookupRepository(CompanyFile);
        }

        public IApplication Application
        {
            // Read through CompanyFile on each access rather than stored, so it always reflects
            // what the company file returns at that moment.
            get { return CompanyFile.Application; }
        }

        /// <summary>
        /// The private setter is used only in the constructor, so this stays the file the
        /// repository was built with.
        /// </summary>
        public ICompanyFile CompanyFile { get; private set; }

        public KeyValuePair<ulong, int> GetLatestRowVersion(SetType setType)
        {
            // The set type is passed through unchanged and the pair is returned as the repository
            // builds it.
            return _repository.GetLatestRowVersion(setType);
        }

        public IRowVersionSummary GetLatestRowVersionSummary(SetType setType, int maxRecordId)
        {
            // maxRecordId is passed through unchanged; no range check happens here.
            return _repository.GetLatestRowVersionSummary(setType, maxRecordId);
        }

        /// <summary>
        /// rangeFilter defaults to null, which is also what the typed wrappers below pass. For
        /// example GetAllLookups(SetType.CardId) reaches the same repository call as
        /// GetAllCardLookups(), but returns IEnumerable&lt;ILookupKey&gt; instead of
        /// IList&lt;ICardLookup&gt;.
        /// </summary>
        public IEnumerable<ILookupKey> GetAllLookups(SetType setType, LookupRangeFilter rangeFilter = null)
        {
            // Each case picks one of two paths: sets read through GetManyByDirectSql, whose type
            // argument chooses the class the rows come back as, and sets with a dedicated
            // repository method that takes only the filter. Every result must convert to
            // IEnumerable<ILookupKey>, so each lookup class used here implements ILookupKey.
            switch (setType)
            {
                case SetType.CategoryId:
                    // Direct-SQL cases pass setType along with the lookup class, so each case
                    // pairs one enum value with one class.
                    return
                        _repository.GetManyByDirectSql<CategoryLookup>(setType, rangeFilter);
                case SetType.CommentId:
                    return
                        _repository.GetManyByDirectSql<CommentLookup>(setType, rangeFilter);
                case SetType.TaxCodeId:
                    return
                        _repository.GetManyByDirectSql<TaxCodeLookup>(setType, rangeFilter);
                case SetType.AccountId:
                    // Account, card, address, selling, payment, terms and buying sets use methods
                    // that take only the filter, because the method itself fixes which set is
                    // read.
                    return _repository.GetAllAccountLookups(rangeFilter);
                case SetType.CardId:
                    return _repository.GetAllCardLookups(rangeFilter);
                case SetType.CardAddressId:
                    return _repository.GetAllCardAddressLookups(rangeFilter);
                case SetType.SellingDetailsId:
                    return _repository.GetAllCustomerSellingDetailsLookups(rangeFilter);
                case SetType.PaymentDetailsId:
                    return _repository.GetAllCustomerPaymentDetailsLookups(rangeFilter);
                case SetType.CustomerTermsId:
                    return _repository.GetAllCustomerTermsLookups(rangeFilter);
                case SetType.BuyingDetailsId:
                    return _repository.GetAllSupplierBuyingDetailsLookups(rangeFilter);
                case SetType.CardExtrasId:
                    // The same repository method backs GetCashPaymentCardExtras(), which passes a
                    // null filter.
                    return _repository.GetCashPaymentCardExtras(rangeFilter);
                case SetType.CustomerWithQuotesAndOrdersId:
                    return _repository.GetCustomersWithQuotesAndOrdersLookup(rangeFilter);
                case SetType.CustomListValueId:
                    return _repository.GetAllCustomListValueLookups(rangeFilter);
                case SetType.CustomListId:
                    return  _repository.GetManyByDirectSql<CustomListLookup>(setType, rangeFilter);
                case SetType.CustomFieldId:
                    return  _repository.GetManyByDirectSql<CustomFieldLookup>(setType, rangeFilter);
                case SetType.JobId:
                    return _repository.GetManyByDirectSql<JobLookup>(setType, rangeFilter);
                case SetType.PaymentMethodId:
                    return _repository.GetManyByDirectSql<PaymentMethodLookup>(setType, rangeFilter);
                case SetType.ReferralSourceId:
                    return _repository.GetManyByDirectSql<ReferralSourceLookup>(setType, rangeFilter);
                case SetType.ShippingMethodId:
                    return _repository.GetManyByDirectSql<ShippingMethodLookup>(setType, rangeFilter);
                case SetType.UserId:
                    return _repository.GetManyByDirectSql<UserLookup>(setType, rangeFilter);
                case SetType.ActivityId:
                    return _repository.GetManyByDirectSql<ActivityLookup>(setType, rangeFilter);
                case SetType.ItemTaxCategoryId:
                    return _repository.GetManyByDirectSql<PayrollCategoriesLookup>(setType, rangeFilter);
                case SetType.LocationId:
                    return _repository.GetManyByDirectSql<LocationLookup>(setType, rangeFilter);
                case SetType.PriceLevelId:
                    return _repository.GetManyByDirectSql<PriceLevelLookup>(setType, rangeFilter);
                case SetType.ItemCardId:
                    // Item cards use a dedicated method, while the purchased, sold and inventoried
                    // item sets take the direct-SQL path.
                    return _repository.GetAllItemLookups(rangeFilter);
                case SetType.PurchasedItemCardId:
                    return _repository.GetManyByDirectSql<PurchasedItemLookup>(setType, rangeFilter); ;
                case SetType.ItemActivityCardId:
                    return _repository.GetItemActivityLookups(rangeFilter);
                case SetType.BillCardId:
                    return _repository.GetAllBillLookups(rangeFilter);
                case SetType.InvoiceCardId:
                    return _repository.GetAllInvoiceLookups(rangeFilter);
                case SetType.CurrencyCardId:
                    return _repository.GetAllCurrencyLookups(rangeFilter);
                case SetType.SoldItemCardId:
                    return _repository.GetManyByDirectSql<SoldItemLookup>(setType, rangeFilter);
                case SetType.SoldItemPriceMatrixLineId:
                    return _repository.GetManyByDirectSql<SoldItemPriceMatrixLineLookup>(setType, rangeFilter);
                case SetType.EmploymentClassificationId:
                    return _repository.GetManyByDirectSql<EmploymentClassificationLookup>(setType, rangeFilter);
				case SetType.EmployeePayrollDetailsId:
					return _repository.GetManyByDirectSql<EmployeePayrollDetailsLookup>(setType, rangeFilter);
                case SetType.InventoriedItemCardId:
					return _repository.GetManyByDirectSql<InventoriedItemLookup>(setType, rangeFilter);
				default:
                    // Any SetType without a case lands here. The enum value is appended through
                    // its string form, so an unlisted set gives a message ending in that value's
                    // name, or in its number if the value is not a named member.
                    throw new ArgumentException("Unsupported SetType encountered: " + setType);
            }
        }

        public ICategoryLookup GetCategoryLookupById(int id)
        {
            // Single-record lookups of this shape name the entity type and a projection. A fresh
            // projection is built on each call, and it decides how the entity becomes the lookup
            // interface.
            return _repository.GetById<PCategory, ICategoryLookup>(id, LookupProjectionHelperExtensions.PCategoryToLookup());
        }

        public IAccountLookup GetAccountLookupById(int id)
        {
            return _repository.GetAccountLookupById(id);
        }

        public IList<IAccountLookup> GetAllAccountLookups()
        {
            // Same repository call as GetAllLookups(SetType.AccountId) with no range filter, but
            // typed as a list of IAccountLookup.
            return _repository.GetAllAccountLookups(null);
        }

        public IList<IAccountLookup> GetPostableAccountLookups()
        {
            return _repository.GetPostableAccountLookups();
        }

        public IList<IAccountLookup> GetDetailAccountLookupsBySubAccountTypes(params SubAccountType[] subTypes)
        {
            // Duplicates are removed before each enum value is cast to short. Passing three types
            // where one repeats reaches the repository as a two-element short array; an empty call
            // sends an empty array. The cast requires every SubAccountType value to fit in a
            // short.
            return _repository.GetDetailAccountLookupsBySubAccountTypes(subTypes.Distinct().Select(_ => (short)_).ToArray());
        }

        public IList<IAccountLookup> GetDetailAccountLookupsForAssociatedBankFeeds()
        {
            return _repository.GetDetailAccountLookupsForAssociatedBankFeeds();
        }

        public IList<IAccountLookup> GetDetailAccountLookups()
        {
            return _repository.GetDetailAccountLookups();
        }
        public ICardLookup GetCardLookupById(int id)
        {
            return _repository.GetCardLookupById(id);
        }

        public IList<ICardLookup> GetAllCardLookups()
        {
            // Null range filter, as in the other parameterless GetAll methods that share a
            // repository method with GetAllLookups.
            return _repository.GetAllCardLookups(null);
        }

        public IList<ICardAddressLookup> GetAllCardAddressLookups()
        {
            return _repository.GetAllCardAddressLookups(null);
        }

        public IList<ICustomerSellingDetailsLookup> GetAllCustomerSellingDetailsLookups()
        {
            return _repository.GetAllCustomerSellingDetailsLookups(null);
        }

        public IList<ICustomerTermsLookup> GetAllCustomerTermsLookups()
        {
            return _repository.GetAllCustomerTermsLookups(null);
        }

        public IList<ICustomerPaymentDetailsLookup> GetAllCustomerPaymentDetailsLookups()
        {
            return _repository.GetAllCustomerPaymentDetailsLookups(null);
        }

        public IList<ISupplierBuyingDetailsLookup> GetAllSupplierBuyingDetailsLookups()
        {
            return _repository.GetAllSupplierBuyingDetailsLookups(null);
        }

        public IList<ICashPaymentCardExtras> GetCashPaymentCardExtras()
        {
            return _repository.GetCashPaymentCardExtras(null);
        }

        public IList<ICustomersWithQuotesAndOrdersLookup> GetCustomersWithQuotesAndOrdersLookup()
        {
            return _repository.GetCustomersWithQuotesAndOrdersLookup(null);
        }


        public IList<ICardLookup> GetAllCustomerLookups()
        {
            // The customer, supplier, employee and personal lists differ only in the CardType
            // passed; the employee-supplier list uses its own repository method.
            return _repository.GetCardLookupsByType(CardType.Customer);
        }

        public decimal GetCustomerCardTotalBalance()
        {
            // Totals balances for CardType.Customer only.
            return _repository.GetCardTotalBalanceByType(CardType.Customer);
        }

        public IList<ICardLookup> GetAllSupplierLookups()
        {
            return _repository.GetCardLookupsByType(CardType.Supplier);
        }

        public IList<ICardLookup> GetAllEmployeeLookups()
        {
            return _repository.GetCardLookupsByType(CardType.Employee);
        }

        public IList<IEmployeePayrollDetailsLookup> GetAllEmployeePayrollDetailsLookups()
        {
        	// The explicit type argument on ToList builds a list of the interface from the
        	// concrete direct-SQL results. IList<T> is invariant, so a list of the concrete class
        	// could not be returned as this type.
        	return _repository.GetManyByDirectSql<EmployeePayrollDetailsLookup>(SetType.EmployeePayrollDetailsId, null).ToList<IEmployeePayrollDetailsLookup>();
        }

        public IList<IInventoriedItemLookup> GetInventoriedItemLookups()
        {
            // Same pattern as the payroll details list: the direct-SQL set with no filter, copied
            // into a list typed by the interface.
            return _repository.GetManyByDirectSql<InventoriedItemLookup>(SetType.InventoriedItemCardId, null).ToList<IInventoriedItemLookup>();
        }

        public IList<ICardLookup> GetAllPersonalLookups()
        {
            return _repository.GetCardLookupsByType(CardType.Personal);
        }

        public IList<ICardLookup> GetAllEmployeeSupplierLookups()
        {
            // Not a CardType query; the repository method decides which cards are included.
            return _repository.GetEmployeeSupplierCardLookups();
        }

        public ITaxCodeLookup GetTaxCodeLookupById(int id)
        {
            return _repository.GetById<PTaxCode, ITaxCodeLookup>(id, LookupProjectionHelperExtensions.PTaxCodeToLookup());
        }

        public IList<ITaxCodeLookup> GetAllTaxCodeLookups()
        {
            // Null stands in the place where GetAllActivityLookups passes a filter predicate, so
            // no predicate is applied here and every row the repository returns is projected.
            return _repository.GetMany<PTaxCode, ITaxCodeLookup>(LookupProjectionHelperExtensions.PTaxCodeToLookup(), null).ToList();
        }

        public IJobLookup GetJobLookupById(int id)
        {
            return _repository.GetById<PJob, IJobLookup>(id, LookupProjectionHelperExtensions.PJobToLookup());
        }

        public IList<IJobLookup> GetAllJobLookups()
        {
            // The three job queries differ only in the two flags passed to the repository: (true,
            // true) here, (false, true) in GetDetailJobLookups and (true, false) in
            // GetHeaderJobLookups.
            return _repository.GetJobLookups(true, true).ToList();
        }

        public IList<IJobLookup> GetDetailJobLookups()
        {
            return _repository.GetJobLookups(false, true).ToList();
        }

        public IList<IJobLookup> GetHeaderJobLookups()
        {
            return _repository.GetJobLookups(true, false).ToList();
        }

        public IShippingMethodLookup GetShippingMethodLookupById(int id)
        {
            return _repository.GetById<PShippingMethod, IShippingMethodLookup>(id, LookupProjectionHelperExtensions.PShippingMethodToLookup());
        }

        public IList<IShippingMethodLookup> GetAllShippingMethodLookups()
        {
            return _repository.GetMany<PShippingMethod, IShippingMethodLookup>(LookupProjectionHelperExtensions.PShippingMethodToLookup(), null).ToList();
        }

        public IReferralSourceLookup GetReferralSourceLookupById(int id)
        {
            return _repository.GetById<PReferralSource, IReferralSourceLookup>(id, LookupProjectionHelperExtensions.PReferralSourceToLookup());
        }

        public IList<IReferralSourceLookup> GetAllReferralSourceLookups()
        {
            return _repository.GetMany<PReferralSource, IReferralSourceLookup>(LookupProjectionHelperExtensions.PReferralSourceToLookup(), null).ToList();
        }

        public IPriceLevelLookup GetNewPriceLevelLookup()
        {
            // Takes no id and no projection; the repository builds and returns the lookup.
            return _repository.GetNewPriceLevelLookup();
        }

        public IList<IPriceLevelLookup> GetAllPriceLevelLookups()
        {
            return _repository.GetMany<PPriceLevel, IPriceLevelLookup>(LookupProjectionHelperExtensions.PPriceLevelToLookup(), null).ToList();
        }

        public ICommentLookup GetCommentLookupById(int id)
        {
            return _repository.GetById<PComment, ICommentLookup>(id, LookupProjectionHelperExtensions.PCommentToLookup());
        }

        public IList<ICommentLookup> GetAllCommentLookups()
        {
            return _repository.GetMany<PComment, ICommentLookup>(LookupProjectionHelperExtensions.PCommentToLookup(), null).ToList();
        }

        public IPaymentMethodLookup GetPaymentMethodLookupById(int id)
        {
            return _repository.GetById<PPaymentMethod, IPaymentMethodLookup>(id, LookupProjectionHelperExtensions.PPaymentMethodToLookup());
        }

        public IList<IPaymentMethodLookup> GetAllPaymentMethodLookups()
        {
            return _repository.GetMany<PPaymentMethod, IPaymentMethodLookup>(LookupProjectionHelperExtensions.PPaymentMethodToLookup(), null).ToList();
        }

        public IList<IInvoiceLookup> GetAllInvoiceLookups()
        {
            return _repository.GetAllInvoiceLookups(null);
        }

        public IList<IInvoiceLookup> GetCustomerPOInvoiceLookups()
        {
            // A filtered invoice list from a dedicated repository query, unlike
            // GetAllInvoiceLookups, which uses the range-filter method with null.
            return _repository.GetCustomerPOInvoiceLookups();
        }

        public IInvoiceLookup GetInvoiceBySaleEventId(int saleEventId)
        {
            // The id goes to the repository's GetInvoiceLookupBySaleEventId; the sale order
            // variant below follows the same shape.
            return _repository.GetInvoiceLookupBySaleEventId(saleEventId);
        }

        public IInvoiceLookup GetInvoiceBySaleOrderId(int saleOrderId)
        {
            return _repository.GetInvoiceLookupBySaleOrderId(saleOrderId);
        }

        public IList<IBillLookup> GetAllBillLookups()
        {
            return _repository.GetAllBillLookups(null);
        }

        public IList<IBillLookup> GetSupplierInvoiceBillLookups()
        {
            return _repository.GetSupplierInvoiceBillLookups();
        }

        public decimal GetPurchaseEventBalanceDue(int purchaseEventId)
        {
            // The balance is computed in the repository and returned as is; there is no rounding
            // or sign handling here.
            return _repository.GetPurchaseEventBalanceDue(purchaseEventId);
        }

        public decimal GetPurchaseOrderBalanceDue(int purchaseOrderId)
        {
            return _repository.GetPurchaseOrderBalanceDue(purchaseOrderId);
        }

        public ITaxTableLookup GetTaxTableLookupById(int id)
        {
            return _repository.GetById<PTaxTable, ITaxTableLookup>(id, LookupProjectionHelperExtensions.PTaxTableToLookup());
        }

        public IList<ITaxTableLookup> GetAllTaxTableLookups()
        {
            return _repository.GetMany<PTaxTable, ITaxTableLookup>(LookupProjectionHelperExtensions.PTaxTableToLookup(), null).ToList();
        }

        public IEmploymentClassificationLookup GetEmploymentClassificationLookupById(int id)
        {
            return _repository.GetById<PEmploymentClassification, IEmploymentClassificationLookup>(id, LookupProjectionHelperExtensions.PEmploymentClassificationToLookup());
        }

        public IList<IEmploymentClassificationLookup> GetAllEmploymentClassificationLookups()
        {
            return _repository.GetMany<PEmploymentClassification, IEmploymentClassificationLookup>(LookupProjectionHelperExtensions.PEmploymentClassificationToLookup(), null).ToList();
        }

        public ISuperannuationFundLookup GetSuperannuationFundLookupById(int id)
        {
            return _repository.GetById<PSuperannuationFund, ISuperannuationFundLookup>(id, LookupProjectionHelperExtensions.PSuperannuationFundToLookup());
        }

        public IList<ISuperannuationFundLookup> GetAllSuperannuationFundLookups()
        {
            return _repository.GetMany<PSuperannuationFund, ISuperannuationFundLookup>(LookupProjectionHelperExtensions.PSuperannuationFundToLookup(), null).ToList();
        }

        public IPayrollCategoriesLookup GetPayrollCategoryLookupById(int id)
        {
            // PFPayrollCategory is the Flat entity type, so it goes through GetByIdFlat and
            // GetManyFlat instead of GetById and GetMany.
            return _repository.GetByIdFlat<PFPayrollCategory, IPayrollCategoriesLookup>(id, LookupProjectionHelperExtensions.PFPayrollCategoryToLookup());
        }

        public IList<IPayrollCategoriesLookup> GetAllPayrollCategoriesLookups()
        {
            // Payroll Category lookups are not applicable to New Zealand
            if (CompanyFile.ProductProfile.ComplianceRegion == ComplianceRegion.NewZealand)
            {
                // Callers get null rather than an empty list here and must check for it before
                // iterating or counting. The other payroll category methods in this class have no
                // region check.
                return null;
            }
            // Every region other than New Zealand gets the full flat query with no filter
            // predicate.
            return _repository.GetManyFlat<PFPayrollCategory, IPayrollCategoriesLookup>(LookupProjectionHelperExtensions.PFPayrollCategoryToLookup(), null).ToList();
        }

        public IList<IPayrollCategoriesLookup> GetAllPayrollCategoriesExceptGroupsLookups()
        {
            // The remaining payroll category lists each come from a dedicated repository query and
            // are copied into a new list with ToList.
            return _repository.GetAllPayrollCategoriesExceptGroupsLookups().ToList();
        }

        public IList<IPayrollCategoriesLookup> GetDeductionPayrollCategoryLookups()
        {
            return _repository.GetDeductionPayrollCategoryLookups().ToList();
        }

        public IList<IPayrollCategoriesLookup> GetExpensePayrollCategoryLookups()
        {
            return _repository.GetExpensePayrollCategoryLookups().ToList();
        }

        public IList<IPayrollCategoriesLookup> GetSuperannuationPayrollCategoryLookups()
        {
            return _repository.GetSuperannuationPayrollCategoryLookups().ToList();
        }

        public IList<IPayrollCategoriesLookup> GetTaxPayrollCategoryLookups()
        {
            return _repository.GetTaxPayrollCategoryLookups().ToList();
        }

        public IList<IPayrollCategoriesLookup> GetWagesSuperDeductionAndGroupsPayrollCategoriesLookups()
        {
            return _repository.GetWagesSuperDeductionAndGroupsPayrollCategoriesLookups().ToList();
        }

        public IList<IPayrollCategoriesLookup> GetHourlySalaryWagesAndGroupsPayrollCategoriesLookups()
        {
            return _repository.GetHourlySalaryWagesAndGroupsPayrollCategoriesLookups().ToList();
        }

        public IList<IPayrollCategoriesLookup> GetHourlyWagesAndGroupsPayrollCategoriesLookups()
        {
            return _repository.GetHourlyWagesAndGroupsPayrollCategoriesLookups().ToList();
        }

        public IList<IPayrollCategoriesLookup> GetHourlyWagesPayrollCategoryLookup()
        {
            return _repository.GetHourlyWagesPayrollCategoryLookup().ToList();
        }

        public IList<IPayrollCategoriesLookup> GetHourlyWagesPayrollCategoryLookupByEmployeeCard(int cardId)
        {
            // cardId is passed through without checking that it refers to an employee card.
            return _repository.GetHourlyWagesPayrollCategoryLookupByEmployeeCard(cardId).ToList();
        }

        public ILocationLookup GetLocationLookupById(int id)
        {
            return _repository.GetById<PLocation, ILocationLookup>(id, LookupProjectionHelperExtensions.PLocationToLookup());
        }

        public IList<ILocationLookup> GetAllLocationLookups()
        {
            // Same projection as GetLocationLookupById, applied to all locations with no
            // predicate.
            return _repository.GetMany<PLocation, ILocationLookup>(LookupProjectionHelperExtensions.PLocationToLookup(), null).ToList();
        }

        public IList<ILocationLookup> GetShipAndSellLocationLookups()
        {
            // The filtered location lists come from dedicated repository queries rather than a
            // GetMany predicate.
            return _repository.GetShipAndSellLocationLookups().ToList();
        }

        public IList<ILocationLookup> GetLocationLookupWithOnHand()
        {
            return _repository.GetLocationLookupWithOnHand().ToList();
        }

        public ICustomListValueLookup GetCustomListValueLookupById(int id)
        {
            return _repository.GetById<PCustomListValue, ICustomListValueLookup>(id, LookupProjectionHelperExtensions.PCustomListValueToLookup());
        }

        public IList<ICustomListValueLookup> GetAllCustomListValueLookups()
        {
            // Shares the repository method that GetAllLookups uses for CustomListValueId, here
            // with no range filter.
            return _repository.GetAllCustomListValueLookups(null);
        }

        public IList<ICustomListValueLookup> GetCustomListValueLookupsByTypeIndex(CustomListType listType, int index)
        {
            // listType and index are passed through unchanged; GetCustomListId takes the same pair
            // and returns a single id instead of the values.
            return _repository.GetCustomListValueLookupsByTypeIndex(listType, index).ToList();
        }

        public int GetCustomListId(CustomListType listType, int index)
        {
            return _repository.GetCustomListId(listType, index);
        }

        public ICurrencyLookup GetCurrencyLookupById(int id)
        {
            return _repository.GetCurrencyLookupById(id);
        }

        public IList<ICurrencyLookup> GetAllCurrencyLookups()
        {
            return _repository.GetAllCurrencyLookups(null);
        }

        public IItemLookup GetItemLookupById(int id)
        {
            return _repository.GetItemLookupById(id);
        }

        public IList<IItemLookup> GetAllItemLookups()
        {
            // Shares the repository method that GetAllLookups uses for ItemCardId; the purchased
            // and sold item lists below use the direct-SQL path instead.
            return _repository.GetAllItemLookups(null);
        }

        public IList<IPurchasedItemLookup> GetPurchasedItemLookups()
        {
            return _repository.GetManyByDirectSql<PurchasedItemLookup>(SetType.PurchasedItemCardId, null).ToList<IPurchasedItemLookup>();
        }

        public IList<ISoldItemLookup> GetSoldItemLookups()
        {
            return _repository.GetManyByDirectSql<SoldItemLookup>(SetType.SoldItemCardId, null).ToList<ISoldItemLookup>();
        }

        public IList<ISoldItemPriceMatrixLineLookup> GetSoldItemPriceMatrixLineLookups()
        {
            return _repository.GetManyByDirectSql<SoldItemPriceMatrixLineLookup>(SetType.SoldItemPriceMatrixLineId, null).ToList<ISoldItemPriceMatrixLineLookup>();
        }

        public IList<IActivityLookup> GetAllActivityLookups(bool getOnlyChargeable)
        {
            // The predicate keeps a row when getOnlyChargeable is false, or when the activity is
            // chargeable. With false every activity passes; with true an activity whose Chargeable
            // is false is dropped. The flag is captured, so it stays fixed for the whole query.
            return _repository.GetMany<PActivity, IActivityLookup>(LookupProjectionHelperExtensions.PActivityToLookup(),
                                                                  _ => !getOnlyChargeable || (getOnlyChargeable && _.Chargeable)).ToList();
        }

        public IActivityLookup GetActivityLookupById(int id)
        {
            return _repository.GetById<PActivity, IActivityLookup>(id, LookupProjectionHelperExtensions.PActivityToLookup());
        }

        public IList<IItemActivityLookup> GetItemActivityLookups()
        {
            return _repository.GetItemActivityLookups(null);
        }

        public IItemActivityLookup GetTimeBillingSaleItemLookupById(int id)
        {
            // Goes through the repository's own item-activity query, whereas the activity variant
            // below projects a PActivity into the same IItemActivityLookup shape.
            return _repository.GetItemActivityLookupById(id);
        }

        public IItemActivityLookup GetTimeBillingSaleActivityLookupById(int id)
        {
            // Uses a different projection from GetActivityLookupById on the same entity, so the
            // two methods return different interfaces for the same id.
            return _repository.GetById<PActivity, IItemActivityLookup>(id, LookupProjectionHelperExtensions.PActivityToItemActivityLookup());
        }

        public IList<IUserLookup> GetAllUserLookups()
        {
            // There is no single-user method in this class; this list uses the same null-predicate
            // GetMany pattern.
            return _repository.GetMany<PUser, IUserLookup>(LookupProjectionHelperExtensions.PUserToLookup(), null).ToList();
        }

        public IList<IItemLocationInventoryLookup> GetItemInventoryPerLocation()
        {
            return _repository.GetItemInventoryPerLocation();
        }

        public IList<ILookupKey> GetAllItemLookupKeys()
        {
            // Returns keys only, typed as ILookupKey, straight from a dedicated repository query
            // rather than through GetAllLookups.
            return _repository.GetAllItemLookupKeys();
        }

        public IList<ILocationDetailLookup> GetAllLocationDetailLookups()
        {
            return _repository.GetAllLocationDetailLookups();
        }
    }
}
