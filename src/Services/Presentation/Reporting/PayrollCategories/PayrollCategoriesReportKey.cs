/*
 * A composite key that pairs a payroll category id with an account id and compares by value, so
 * two separately built instances with the same ids count as equal and hash alike. The typed Equals
 * does the comparison. The == and != operators and the object override all route to it, and
 * GetHashCode mixes the same two ids.
 */
using System;

namespace VALNEVIK.Huxley.Services.Presentation.Reporting.PayrollCategories
{
    [Serializable]
    class PayrollCategoriesReportKey : IEquatable<PayrollCategoriesReportKey>
    {
        #region Constructors

        public PayrollCategoriesReportKey(Int32 payrollCategoryId, Int32 accountId)
        {
            PayrollCategoryId = payrollCategoryId;
            AccountId = accountId;
        }

        #endregion

        #region Properties

        /// <summary>
        /// The setters are private, so the pair fixed at construction never changes, which keeps a
        /// key's hash stable while it is stored in a hash-based collection.
        /// </summary>
        public Int32 PayrollCategoryId { get; private set; }

        public Int32 AccountId { get; private set; }

        #endregion

        #region Equality implementation

        public bool Equals(PayrollCategoriesReportKey other)
        {
            if (ReferenceEquals(other, null))
            {
                return false;
            }

            if (ReferenceEquals(this, other))
            {
                return true;
            }

            return other.PayrollCategoryId == PayrollCategoryId && other.AccountId == AccountId;
        }

        public static bool operator == (PayrollCategoriesReportKey k1, PayrollCategoriesReportKey k2)
        {
            if (ReferenceEquals(k1, null))
            {
                // Null on the left equals only null on the right, so null == null is true and
                // Equals is never called on a null reference.
                return ReferenceEquals(k2, null);
            }
            return k1.Equals(k2);
        }

        public static bool operator !=(PayrollCategoriesReportKey k1, PayrollCategoriesReportKey k2)
        {
            return !(k1 == k2);
        }

        public override bool Equals(object obj)
        {
            // An exact type check is used instead of an is-test, so an instance of a derived type
            // never equals a base key.
            if (obj == null || obj.GetType() != typeof(PayrollCategoriesReportKey))
            {
                return false;
            }
            return Equals((PayrollCategoriesReportKey)obj);
        }

        public override int GetHashCode()
        {
            unchecked
            {
                // Multiplying by 397 keeps swapped pairs apart: (1,2) gives 397 ^ 2 = 399, while
                // (2,1) gives 794 ^ 1 = 795. The unchecked block lets the product wrap on overflow
                // instead of throwing.
                return (PayrollCategoryId * 397) ^ AccountId;
            }
        }
        #endregion
    }
}
