/*
 * Holds one tax code as read from storage: record id, code text, rate as a double, code type and a
 * nullable flag for inclusion in the GST return.
 */
using VALNEVIK.Huxley.API.Entities;

namespace VALNEVIK.Huxley.BusinessLayer.Taxes
{
    /// <summary>
    /// A tax code of the company file.
    /// </summary>
    public class TaxCode : ITaxCode
    {
        /// <summary>
        /// The rate is kept as the double it was given, with no rounding or scaling.
        /// </summary>
        public TaxCode(int id, string code, double rate, TaxCodeType codeType, bool? includeInGstReturn)
        {
            Id = id;
            Code = code;
            Rate = rate;
            CodeType = codeType;
            IncludeInGstReturn = includeInGstReturn;
        }

        public int Id { get; }

        public string Code { get; }

        public double Rate { get; }

        public TaxCodeType CodeType { get; }

        public bool? IncludeInGstReturn { get; }
    }
}
