/*
 * Declares a serializable superannuation deduction category that adds no members to its base
 * superannuation payroll category.
 */
using System;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using VALNEVIK.Huxley.API;
namespace VALNEVIK.Huxley.Presentation.Entities
{
[global::System.Serializable]
public class PSuperannuationDeductionPayrollCategory : PSuperannuationPayrollCategory
{
 public PSuperannuationDeductionPayrollCategory()
 {
 }
}
}
