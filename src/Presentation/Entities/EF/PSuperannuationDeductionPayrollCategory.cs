/*
 * Intermediate superannuation deduction category. The parameterless constructor stamps type code
 * 15 and the loader constructor chains to it. A static list holds codes 8, 9 and 15, of which 8 is
 * PSuperannuationDeductionBeforeTaxPayrollCategory's and 15 this class's own.
 */
using System;
using System.Collections.Generic;

namespace VALNEVIK.Huxley.Presentation.Entities.EF
{
    using Microsoft.EntityFrameworkCore.Infrastructure;
    using VALNEVIK.Huxley.Utilities.Context;

    [Serializable]
    public class PSuperannuationDeductionPayrollCategory : PSuperannuationPayrollCategory
    {
        public PSuperannuationDeductionPayrollCategory() 
        {
            _Type = 15;
        }
        
        public PSuperannuationDeductionPayrollCategory(ILazyLoader lazyLoader, ILoadInvoker loadInvoker) : this()
        {
            _LazyLoader = lazyLoader;
            _LoadInvoker = loadInvoker;
        }

        [NonSerialized]
        public static IEnumerable<int> PSuperannuationDeductionPayrollCategory_TypeIds = new List<int>
        {
     		8,
     		9,
     		15,
        };
    }
}
