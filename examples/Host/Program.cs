using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using VALNEVIK.Huxley.BusinessLayer.Framework.Core;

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

            // After the method's arguments, ". Method [args...]" calls a method of the result.
            var end = Array.IndexOf(args, ".", 2);
            var arguments = args.Skip(2).Take((end < 0 ? args.Length : end) - 2).ToArray();
            var method = FindMethod(contract, args[1], arguments);
            if (method == null)
            {
                return 2;
            }

            object result;
            try
            {
                result = Invoke(method, application.CreateService(contract, companyFile), arguments);
                if (end >= 0)
                {
                    arguments = args.Skip(end + 2).ToArray();
                    method = FindMethod(method.ReturnType, args[end + 1], arguments);
                    if (method == null)
                    {
                        return 2;
                    }

                    result = Invoke(method, result, arguments);
                }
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

        /// <summary>
        /// The method of the type or its interfaces with the name and as many parameters as arguments;
        /// of two such, the one that takes a list where an argument holds a comma.
        /// </summary>
        private static MethodInfo FindMethod(Type type, string name, string[] arguments)
        {
            var method = type.GetMethods().Concat(type.GetInterfaces().SelectMany(i => i.GetMethods()))
                .Where(m => m.Name == name && m.GetParameters().Length == arguments.Length)
                .OrderByDescending(m => m.GetParameters().Where((p, i) => arguments[i].Contains(',') && ElementType(p.ParameterType) != null).Count())
                .FirstOrDefault();
            if (method == null)
            {
                Console.Error.WriteLine($"{type.Name} has no method {name} with {arguments.Length} parameters.");
            }

            return method;
        }

        /// <summary>Calls the method with the arguments converted to its parameter types.</summary>
        private static object Invoke(MethodInfo method, object target, string[] arguments)
        {
            return method.Invoke(target, method.GetParameters().Select((p, i) => Convert(arguments[i], p.ParameterType)).ToArray());
        }

        /// <summary>The item type of an array, IEnumerable, IList, ICollection or IReadOnlyList type; else null.</summary>
        private static Type ElementType(Type type)
        {
            return type.IsArray ? type.GetElementType()
                : type.IsGenericType && new[] { typeof(IEnumerable<>), typeof(IList<>), typeof(ICollection<>), typeof(IReadOnlyList<>) }.Contains(type.GetGenericTypeDefinition()) ? type.GetGenericArguments()[0] : null;
        }

        /// <summary>A command-line argument or filter value converted to the type.</summary>
        internal static object Convert(string value, Type type)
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

            // An object given as "TypeName:value" (a System type or a type of the services assembly)
            // is that type; any other stays a string.
            var parts = value.Split(':', 2);
            var named = type == typeof(object) && parts.Length == 2
                ? Type.GetType("System." + parts[0]) ?? typeof(RegisterProfiledTypeAttribute).Assembly.GetTypes().FirstOrDefault(t => t.Name == parts[0])
                : null;
            if (named != null)
            {
                return Convert(parts[1], named);
            }

            // A list is given as its items separated by commas.
            var element = ElementType(type);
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
        private static string Format(object value, bool nested = false)
        {
            if (value == null)
            {
                return "null";
            }

            if (IsScalar(value))
            {
                return System.Convert.ToString(value, CultureInfo.InvariantCulture);
            }

            return string.Join(" ", value.GetType().GetProperties(BindingFlags.Public | BindingFlags.Instance)
                .Where(p => p.GetIndexParameters().Length == 0)
                .Select(p => $"{p.Name}={FormatValue(p.GetValue(value), nested)}"));
        }

        /// <summary>
        /// A list value as its items separated by commas, in brackets; an object as {its public
        /// properties}, but a type, or one object within another, as it is (navigation properties lead back).
        /// </summary>
        private static string FormatValue(object value, bool nested)
        {
            return value is IEnumerable items && !(value is string)
                ? "[" + string.Join(",", items.Cast<object>().Select(i => FormatItem(i, nested))) + "]"
                : nested || value is ValueType || value is Type ? System.Convert.ToString(value, CultureInfo.InvariantCulture) : FormatItem(value, true);
        }

        /// <summary>A scalar item as it is; any other item as {its public properties}.</summary>
        private static string FormatItem(object item, bool nested)
        {
            return item == null || IsScalar(item)
                ? System.Convert.ToString(item, CultureInfo.InvariantCulture)
                : "{" + Format(item, nested) + "}";
        }

        /// <summary>Whether the value prints as it is: a primitive, an enum, a string, a decimal or a date.</summary>
        private static bool IsScalar(object value)
        {
            return value.GetType().IsPrimitive || value.GetType().IsEnum || value is string || value is decimal || value is DateTime;
        }
    }
}
