/*
 * Defines a job budget-analysis row and an equality comparer that decides which rows count as the
 * same group. A flag fixed at construction chooses the key. In consolidated mode only
 * Account.ParentId is compared; otherwise the job's IEntity Id is compared together with
 * Account.ParentId. GetHashCode hashes the same key, which keeps it consistent with Equals, as
 * hash-based collections and Distinct require.
 */
using VALNEVIK.Huxley.Presentation.API.Reporting.Reports.Accounts;
using VALNEVIK.Huxley.Presentation.API.Reporting.Reports.Jobs;
using System.Collections.Generic;
using System;
using IEntity = VALNEVIK.Huxley.IAPI.Entities.IEntity;

namespace VALNEVIK.Huxley.Services.Presentation.Reporting.Reports.Jobs
{
    public class RptJobBudgetAnalysisComparer : IEqualityComparer<RptJobBudgetAnalysis>
    {
        private bool _isConsolidated;

        public RptJobBudgetAnalysisComparer(bool isConsolidated)
        {
            _isConsolidated = isConsolidated;
        }

        #region Implementation of IEqualityComparer<RptJobBudgetAnalysis>

        /// <summary>
        /// Both rows need a non-null Account, and also a non-null Job when not consolidated. Job is
        /// cast to IEntity, so its runtime object must implement that interface or the cast throws.
        /// </summary>
        public bool Equals(RptJobBudgetAnalysis x, RptJobBudgetAnalysis y)
        {
            if (_isConsolidated)
                return x.Account.ParentId == y.Account.ParentId;
            return ((IEntity)x.Job).Id == ((IEntity)y.Job).Id && x.Account.ParentId == y.Account.ParentId;                
        }

        public int GetHashCode(RptJobBudgetAnalysis x)
        {
            // XOR of the two hash codes. For int values 5 and 3 this gives 5 ^ 3 = 6. Swapping
            // which value is the parent and which is the job gives the same hash, which is allowed
            // because Equals still tells the rows apart.
            return _isConsolidated
                ? x.Account.ParentId.GetHashCode()
                : x.Account.ParentId.GetHashCode() ^ ((IEntity)x.Job).Id.GetHashCode();
        }

        #endregion
    }


    /// <summary>
    /// Budget, AdjustedBudget, Actual and Difference are all stored values; Difference is not
    /// computed from the others here.
    /// </summary>
    [Serializable]
    public class RptJobBudgetAnalysis : IRptJobBudgetAnalysis
    {
        #region Implementation of IRptJobBudgetAnalysis

        public int Id
        {
            get;
            set;
        }

        public IRptAccountSummary Account
        {
            get;
            set;
        }

        public IRptJob Job
        {
            get;
            set;
        }

        public decimal Budget
        {
            get;
            set;
        }

        public decimal AdjustedBudget
        {
            get;
            set;
        }

        public decimal Actual
        {
            get;
            set;
        }

        public decimal Difference
        {
            get;
            set;
        }

        #endregion
    }
}
