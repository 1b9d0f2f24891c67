/*
 * Loads every activity row as a time-billing summary and can narrow the result to one activity
 * type. It also holds static helpers that read a card's custom list value by list index, and that
 * decide from a weekly timesheet selection whether a slip date is selected. Further helpers build
 * card details and a display name from individual or company fields. The activity query opens its
 * own data context and disposes it within the same call. The two name helpers share one rule: an
 * individual becomes "Name, Name2", or just Name when Name2 is empty, and anything else uses the
 * company name.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;

using VALNEVIK.Huxley.API.Entities;


using VALNEVIK.Huxley.Presentation.API;
using VALNEVIK.Huxley.Presentation.API.Reporting.Reports.TimeBilling;

using VALNEVIK.Huxley.Presentation.Entities.EF;
using VALNEVIK.Huxley.Services.Presentation.Reporting.Reports.TimeBilling;

namespace VALNEVIK.Huxley.Services.Presentation.Reporting
{
    public partial class PresentationTimeBillingReportsRepository
    {
     
        internal IEnumerable<IRptTimeBillingSummary> GetOtherTimeBillingReportsActivitiesList(ActivityType activityType)
        {
            using (IEFPresentationContext context = CreateEfDataContext())
            {
                var activitiesQuery = context.GetTable<PActivity>();
                // ToList runs the query while the context is still open. A null UnitType becomes
                // type 0. A missing Account gives account type 0 and a null identifier, and a
                // missing TaxCode gives an empty GST code.
                List<IRptTimeBillingSummary> activities = activitiesQuery
                    .Select(activity => new RptTimeBillingSummary                     
                        {
                            Id = activity.RecordID, 
                            ActivityID = activity.RecordID,
                            ActivityIdentifier = activity.Identifier,
                            Activity = activity.Name,
                            ActivityType = (ActivityType)(activity.UnitType ?? 0),
                            UnitOfMeasure = activity.UnitDescription,
                            ActivityStatus = activity.Chargeable,
                            ActivityRateBasis = activity.Rate,
                            IncomeAccountType = activity.Account != null ? (AccountType)activity.Account.AcctType : 0,
                            IncomeAccountIdentifier = activity.Account != null ? activity.Account.Identifier: null,
                            Description = activity.Description,                 
                            Status =activity.IsVisible,
                            GSTCode =activity.TaxCode != null ? activity.TaxCode.Code: string.Empty,
                            ActivityRateToUse = activity.RateToUse
                        }).ToList<IRptTimeBillingSummary>();

                // Filtering happens in memory after all rows are loaded. Any activity type other
                // than Activity or Expense returns the whole list unfiltered.
                switch (activityType)
                {
                    case ActivityType.Activity:
                        return activities.Where(t => t.ActivityType == ActivityType.Activity).ToList();

                    case ActivityType.Expense:
                        return activities.Where(t => t.ActivityType == ActivityType.Expense).ToList();

                    default:
                        return activities.ToList(); 
                            
                }
                
            }
        
        }      

        /// <summary>
        /// Returns an empty string when the card has no custom list collection or no value whose
        /// list has the given ListIndex. If several values match, the first one wins.
        /// </summary>
        private static string GetCustomListNo(PCard card, int index)
        {
            
            ICollection<PCardCustomListValue> cardCustomLists = card.CardCustomListValue;
            if (cardCustomLists == null)
            {
                return string.Empty;
            }

            PCardCustomListValue cardCustomList = cardCustomLists.FirstOrDefault(a => a.CustomListValue != null && a.CustomListValue.CustomList != null && a.CustomListValue.CustomList.ListIndex == index);
            if (cardCustomList == null)
            {
                return string.Empty;
            }

            return cardCustomList.CustomListValue.Value;
        }

        private static string GetSelectedStatus(PCard card, DateTime activitySlipDate)
        {          
            // The ?? operator binds tighter than ?:, so this reads as (match ?? true) ? "YES" :
            // "NO". A selection matches when the slip date is on or after DateStart and before
            // DateStart plus 7 days, so a slip exactly seven days after DateStart falls in the
            // next week. When no selection matches, the result is "YES".
            return  card.PayRunTimesheetSelection.Where(selection => activitySlipDate >= selection.DateStart && activitySlipDate < selection.DateStart.AddDays(7)).Select(selection => (bool?)selection.Selected).FirstOrDefault() ?? true ? "YES" : "NO";     
          
        }

        /// <summary>
        /// A missing card id gives null rather than empty details. Otherwise the name comes from
        /// the nullable-field overload of GetCustomerName.
        /// </summary>
        private static RptCardDetails GetCardDetails(int? cardId, bool? isIndividual, string companyName, string name, string name2)
        {
            if (!cardId.HasValue)
            {
                return null;
            }
            
            return new RptCardDetails {Id = cardId.Value,  Name = GetCustomerName(cardId,isIndividual,name,name2,companyName) };
            
        }

        /// <summary>
        /// A null card yields an empty string. For an individual with Name "Smith" and Name2 "Ann",
        /// the result is "Smith, Ann".
        /// </summary>
        private static string GetCustomerName(PCard card)
        {
            string customerName = string.Empty;
            if (card != null)
            {
                if (card.IsIndividual)
                {
                    if (!string.IsNullOrEmpty(card.Name2))
                    {
                        customerName = card.Name + ", " + card.Name2;
                    }
                    else
                    {
                        customerName = card.Name;
                    }
                }
                else
                {
                    customerName = card.CompanyName;
                }
            }
            return customerName;
        }

        /// <summary>
        /// A missing recordID yields an empty string whatever names are passed. A null isIndividual
        /// is treated as a company, so companyName is returned.
        /// </summary>
        private static string GetCustomerName(int? recordID, bool? isIndividual, string name, string name2, string companyName)
        {
            string customerName = string.Empty;

            if (recordID.HasValue)
            {
                if (isIndividual.HasValue && isIndividual.Value)
                {
                    if (!string.IsNullOrEmpty(name2))
                    {
                        customerName = name + ", " + name2;
                    }
                    else
                    {
                        customerName = name;
                    }
                }
                else
                {
                    customerName = companyName;
                }
            } return customerName;
        }
    }
}
