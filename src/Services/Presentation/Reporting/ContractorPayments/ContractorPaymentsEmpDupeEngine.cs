/*
 * Turns a contractor payments record set into one fixed-width text block. Each record object is
 * flattened by reflection: every property carrying ContractorPaymentsReportingAttribute is
 * rendered in FieldOrder to exactly FieldLength characters. Process writes the supplier, payer and
 * software records, then one record per payee, then the total record, whose count it sets just
 * before writing it, and upper-cases the result. GetValue picks a formatter from the attribute's
 * FieldFormat. Phone and ABN formats are first reshaped into plain alphanumeric text. A value of
 * the wrong type, or a field that ends up shorter than its width, throws.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Text.RegularExpressions;

namespace VALNEVIK.Huxley.Services.Presentation.Reporting.ContractorPayments
   {
   /// <summary>
   /// Exract Contractor Payments file engine.
   /// </summary>
   internal class ContractorPaymentsEmpDupeEngine
      {
      /// <summary>
      /// Record set being exported; set once in the constructor and guaranteed non-null by the
      /// check there.
      /// </summary>
      private readonly ContractorPaymentsDataRecord _contractorPaymentsData;
      /// <summary>
      /// Initializes a new instance of the <see cref="ContractorPaymentsEmpDupeEngine" /> class.
      /// </summary>
      /// <param name="contractorPaymentsData">The contractor payments data.</param>
      /// <exception cref="ArgumentNullException">contractorPaymentsData</exception>
      public ContractorPaymentsEmpDupeEngine(ContractorPaymentsDataRecord contractorPaymentsData)
         {
         if (contractorPaymentsData == null)
            {
            throw new ArgumentNullException("contractorPaymentsData");
            }

         this._contractorPaymentsData = contractorPaymentsData;
         }

      /// <summary>
      /// Processes this instance.
      /// </summary>
      public string Process()
         {
         // Records are appended with no separators, so record and field boundaries come only from
         // the fixed field widths.
         StringBuilder builder = new StringBuilder();

         Build(builder, this._contractorPaymentsData.SupplierData);
         Build(builder, this._contractorPaymentsData.PayerData);
         Build(builder, this._contractorPaymentsData.SoftwareData);

         foreach (PayeeDataRecord payeeDataRecord in this._contractorPaymentsData.PayeeData)
            {
            Build(builder, payeeDataRecord);
            }

         // Set before the total record is built so its count field carries the value: payee count
         // plus six, e.g. 5 payees give 5 + 3 + 1 + 1 + 1 = 11.
         this._contractorPaymentsData.TotalData.NumberOfRecords = this._contractorPaymentsData.PayeeData.Count + 3 + 1 + 1 + 1;
         Build(builder, this._contractorPaymentsData.TotalData);

         // Upper-casing is applied once to the whole output, after every field has been padded or
         // truncated.
         return builder.ToString().ToUpper();
         }

      internal static void Build(StringBuilder builder, object instance)
         {
         // Properties without the attribute are skipped entirely. Inherited attributes are
         // included because of the true flag, and the first attribute found supplies the order.
         var props = from propertyInfo in instance.GetType().GetProperties()
                     let attrs = propertyInfo.GetCustomAttributes(typeof(ContractorPaymentsReportingAttribute), true)
                     where attrs.Length > 0
                     orderby ((ContractorPaymentsReportingAttribute)attrs[0]).FieldOrder
                     select propertyInfo;

         foreach (PropertyInfo propertyInfo in props)
            {
            builder.Append(GetValue(propertyInfo, instance));
            }
         }

      internal static string GetValue(PropertyInfo propertyInfo, object instance)
         {
         var value = propertyInfo.GetValue(instance, null);
         ContractorPaymentsReportingAttribute attribute = (ContractorPaymentsReportingAttribute)propertyInfo.GetCustomAttributes(typeof(ContractorPaymentsReportingAttribute), true)[0];
         string formattedValue;

         // A null value with a null default stays null, and each formatter then decides: numeric
         // gives zero, left-aligned gives blanks, and date throws.
         if (value == null && attribute.DefaultValue != null)
            {
            value = attribute.DefaultValue;
            }
         
         ContractorPaymentsReportingFieldFormat fieldFormat = attribute.FieldFormat;

         switch (fieldFormat)
            {
            // The first switch reshapes the value and downgrades the format, so the second switch
            // pads it like any other alphanumeric field.
            case ContractorPaymentsReportingFieldFormat.AlphaNumericPhoneNumber:
               value = FormatPhoneNumber(value);
               fieldFormat = ContractorPaymentsReportingFieldFormat.AlphaNumeric;
               break;
            case ContractorPaymentsReportingFieldFormat.AlphaNumericABNNumber:
               value = FormatABNNumber(value);
               fieldFormat = ContractorPaymentsReportingFieldFormat.AlphaNumeric;
               break;
            }

         switch (fieldFormat)
            {
            case ContractorPaymentsReportingFieldFormat.Alpha:
            case ContractorPaymentsReportingFieldFormat.AlphaNumeric:
               formattedValue = FormatLeftAligned(value, attribute);
               break;

            case ContractorPaymentsReportingFieldFormat.Numeric:
               formattedValue = FormatNumeric(value, attribute);
               break;

            case ContractorPaymentsReportingFieldFormat.Date:
               formattedValue = FormatDate(value);
               break;

            case ContractorPaymentsReportingFieldFormat.RegexFilter:
               // FormatRegex returns null for a null value, which FormatLeftAligned then turns
               // into a blank field.
               formattedValue = FormatRegex(value, attribute);
               formattedValue = FormatLeftAligned(formattedValue, attribute);
               break;

            default:
               throw new ArgumentOutOfRangeException("instance", fieldFormat, "FieldFormat is not implemented.");
            }

         // Data longer then the attribute length should be truncated
         if (formattedValue.Length > attribute.FieldLength)
         {
            // Keeps the leading characters, e.g. a 12-character name in a 10-wide field keeps its
            // first 10.
            formattedValue = formattedValue.Substring(0, attribute.FieldLength);
         }

         // After padding and truncation only a too-short result can reach here. For example, a
         // date is always 8 characters, so a date field declared 10 wide throws.
         if (formattedValue.Length != attribute.FieldLength)
            {
            throw new InvalidOperationException(string.Format("The data must be legnth of {0}, instead of {1} for {2}.{3}." , attribute.FieldLength, formattedValue.Length , instance.GetType().Name , propertyInfo.Name));
         }

         return formattedValue;
         }

      internal static string FormatRegex(object value, ContractorPaymentsReportingAttribute contractorPaymentsReportingAttribute)
         {
         if (value == null)
            {
            return null;
            }

         var stringValue = value as string;

         if (stringValue == null)
            {
            throw new ArgumentException("Value must be of type String.", "value");
            }

         return ApplyRegexFilter(contractorPaymentsReportingAttribute.RegexFilter, stringValue);
         }

      internal static string FormatDate(object value)
         {
         if (!(value is DateTime))
            {
            throw new ArgumentOutOfRangeException("instance", value, "FieldFormat must be date type.");
            }

         // Day, month and four-digit year with no separators, always eight digits.
         return string.Format("{0:ddMMyyyy}", value);
         }

      internal static string FormatNumeric(object value, ContractorPaymentsReportingAttribute contractorPaymentsReportingAttribute)
         {
         if (value == null)
            {
            // Null counts as zero, and negatives are clamped to zero below, so the output never
            // carries a minus sign.
            value = 0L;
            }

         if (!(value is short) && !(value is int) && !(value is long))
            {
            throw new ArgumentOutOfRangeException("instance", value, "FieldFormat must be Int16, Int32 or Int64 type.");
            }

         if (Convert.ToInt64(value) < 0)
            {
            value = 0L;
            }

         // Builds a format such as {0:D6} for FieldLength 6, so 42 becomes 000042. A number with
         // more digits than the width is later cut to its leading digits by GetValue.
         return string.Format(string.Format("{{0:D{0}}}" , contractorPaymentsReportingAttribute.FieldLength), value);
         }

      internal static string FormatLeftAligned(object value, ContractorPaymentsReportingAttribute contractorPaymentsReportingAttribute)
         {
         if (value == null)
            {
            value = string.Empty;
            }

         if (!(value is string))
            {
            throw new ArgumentOutOfRangeException("instance", value, "FieldFormat must be string type.");
            }

         // Builds a format such as {0,-10}, which right-pads with spaces to the width; longer
         // strings pass through unchanged here and are truncated by GetValue.
         return string.Format(string.Format("{{0,-{0}}}" , contractorPaymentsReportingAttribute.FieldLength), value);
         }

      internal static object FormatABNNumber(object value)
         {
         if (value == null || string.IsNullOrWhiteSpace(value.ToString()))

            {
            // A missing or blank ABN becomes eleven zeros.
            return string.Empty.PadRight(11, '0'); // All zeros.
            }

         // Only spaces are removed; a non-string value fails the cast.
         return ((string)value).Replace(" " , string.Empty); 
         }

      internal static object FormatPhoneNumber(object value)
         {
         if (value == null)
            {
            return null;
            }

         var stringValue = value as string;

         if (stringValue == null)
            {
            throw new ArgumentException("FieldFormat must be string type.", "value");
            }

         // Keeps digits only, so brackets, dashes and spaces disappear.
         stringValue = Regex.Replace(stringValue, "[^0-9]", "", RegexOptions.Compiled);
         
         if (stringValue.Length == 10)
            {
            // Ten-digit numbers are grouped: those starting 04 as 4-3-3 (0412345678 becomes 0412
            // 345 678), others as 2-4-4 (0298765432 becomes 02 9876 5432). Other lengths stay as
            // bare digits.
            stringValue = ApplyRegexFilter(stringValue.StartsWith("04") ? @"(\d{4})(\d{3})(\d{3})" : @"(\d{2})(\d{4})(\d{4})", stringValue, "$1 $2 $3");
            }

         return stringValue;
         }

      internal static string ApplyRegexFilter(string regexFilter, string stringValue, string replacementValue = "")
      {
         // A blank pattern or empty input returns the input unchanged. Otherwise every match is
         // replaced, and the default empty replacement means the filter deletes whatever the
         // pattern matches.
         if (string.IsNullOrWhiteSpace(regexFilter))
         {
             return stringValue;
         }

         if (string.IsNullOrEmpty(stringValue))
         {
             return stringValue;
         }

         return Regex.Replace(stringValue, regexFilter, replacementValue, RegexOptions.Compiled);
      }
      }
   }
