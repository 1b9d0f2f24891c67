using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;

namespace Host
{
    /// <summary>
    /// Calls one method of a service over the company file and prints what comes back:
    /// <c>Host &lt;ContractName&gt; &lt;Method&gt; [args...]</c>.
    /// </summary>
    public static class Program
    {
        public static int Main(string[] args)
        {
            if (args.Length < 2)
            {
                Console.Error.WriteLine("usage: Host <ContractName> <Method> [args...]");
                return 2;
            }

            var application = new HostApplication();
            var companyFile = new HostCompanyFile(HostCompanyFile.ConnectionString, application);
            var contract = application.FindContract(args[0]);
            if (contract == null)
            {
                Console.Error.WriteLine($"No contract is named {args[0]}.");
                return 2;
            }

            var method = contract.GetMethods().Concat(contract.GetInterfaces().SelectMany(i => i.GetMethods()))
                .FirstOrDefault(m => m.Name == args[1] && m.GetParameters().Length == args.Length - 2);
            if (method == null)
            {
                Console.Error.WriteLine($"{contract.Name} has no method {args[1]} with {args.Length - 2} parameters.");
                return 2;
            }

            var arguments = method.GetParameters().Select((p, i) => Convert(args[i + 2], p.ParameterType)).ToArray();
            object result;
            try
            {
                result = method.Invoke(application.CreateService(contract, companyFile), arguments);
            }
            catch (TargetInvocationException e)
            {
                Console.Error.WriteLine(e.InnerException);
                return 1;
            }

            if (method.ReturnType == typeof(void))
            {
                return 0;
            }

            if (result is IEnumerable items && !(result is string))
            {
                foreach (var item in items)
                {
                    Console.WriteLine(Format(item));
                }
            }
            else
            {
                Console.WriteLine(Format(result));
            }

            return 0;
        }

        private static object Convert(string value, Type type)
        {
            if (value == "null")
            {
                return null;
            }

            type = Nullable.GetUnderlyingType(type) ?? type;
            if (type.IsEnum)
            {
                return Enum.Parse(type, value, true);
            }

            if (type == typeof(DateTime))
            {
                return DateTime.Parse(value, CultureInfo.InvariantCulture);
            }

            // A list is given as its items separated by commas.
            var element = type.IsArray ? type.GetElementType()
                : type.IsGenericType && type.GetGenericTypeDefinition() == typeof(IEnumerable<>) ? type.GetGenericArguments()[0] : null;
            if (element != null)
            {
                var items = value.Split(',', StringSplitOptions.RemoveEmptyEntries).Select(v => Convert(v, element)).ToArray();
                var array = Array.CreateInstance(element, items.Length);
                Array.Copy(items, array, items.Length);
                return array;
            }

            // An interface is given in the form that the host's class for it parses.
            if (type.IsInterface)
            {
                var parser = typeof(Program).Assembly.GetTypes()
                    .FirstOrDefault(t => type.IsAssignableFrom(t) && t.GetMethod("Parse", new[] { typeof(string) }) != null);
                if (parser != null)
                {
                    return parser.GetMethod("Parse", new[] { typeof(string) }).Invoke(null, new object[] { value });
                }
            }

            return System.Convert.ChangeType(value, type, CultureInfo.InvariantCulture);
        }

        /// <summary>A scalar as it is; anything else as its public properties, name=value.</summary>
        private static string Format(object value)
        {
            if (value == null)
            {
                return "null";
            }

            var type = value.GetType();
            if (type.IsPrimitive || type.IsEnum || value is string || value is decimal || value is DateTime)
            {
                return System.Convert.ToString(value, CultureInfo.InvariantCulture);
            }

            return string.Join(" ", type.GetProperties(BindingFlags.Public | BindingFlags.Instance)
                .Where(p => p.GetIndexParameters().Length == 0)
                .Select(p => $"{p.Name}={FormatValue(p.GetValue(value))}"));
        }

        /// <summary>A list value as its items separated by commas, in brackets.</summary>
        private static string FormatValue(object value)
        {
            return value is IEnumerable items && !(value is string)
                ? "[" + string.Join(",", items.Cast<object>().Select(FormatItem)) + "]"
                : System.Convert.ToString(value, CultureInfo.InvariantCulture);
        }

        /// <summary>A scalar item as it is; any other item as {its public properties}.</summary>
        private static string FormatItem(object item)
        {
            var type = item?.GetType();
            return type == null || type.IsPrimitive || type.IsEnum || item is string || item is decimal || item is DateTime
                ? System.Convert.ToString(item, CultureInfo.InvariantCulture)
                : "{" + Format(item) + "}";
        }
    }
}
