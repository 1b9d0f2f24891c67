using VALNEVIK.Huxley.API.Enums;

namespace VALNEVIK.Huxley.Presentation.API
{
    /// <summary>
    /// A tax payroll category and its Single Touch Payroll category.
    /// </summary>
    public interface ITaxesPayrollCategorySummary
    {
        int Id { get; }

        string Description { get; }

        STPCategory StpCategory { get; }
    }
}
