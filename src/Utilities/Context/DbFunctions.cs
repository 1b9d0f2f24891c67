using System;
using System.Linq;
using System.Reflection;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Query.SqlExpressions;
using Microsoft.EntityFrameworkCore.Storage;

namespace VALNEVIK.Huxley.Utilities.Context
{
    /// <summary>
    /// Database functions that LINQ queries of the presentation contexts may call. They run only
    /// inside a query, translated to SQL; each context registers them on its model.
    /// </summary>
    public static class DbFunctions
    {
        /// <summary>Position (from 1) of toFind in toSearch, 0 when it is not there.</summary>
        public static int CharIndex(string toFind, string toSearch)
        {
            throw new InvalidOperationException("CharIndex runs only inside a query.");
        }

        /// <summary>The value as a decimal with the given precision and scale.</summary>
        public static decimal ConvertToDecimal(decimal value, int precision, int scale)
        {
            throw new InvalidOperationException("ConvertToDecimal runs only inside a query.");
        }

        /// <summary>The floating-point value as a decimal with the given precision and scale.</summary>
        public static decimal ConvertToDecimal(double value, int precision, int scale)
        {
            throw new InvalidOperationException("ConvertToDecimal runs only inside a query.");
        }

        private static readonly RelationalTypeMapping NumericTypeMapping = new DecimalTypeMapping("numeric");

        public static void RegisterDbFunctions(ModelBuilder modelBuilder)
        {
            modelBuilder.HasDbFunction(Method(nameof(CharIndex)))
                .HasTranslation(args => SqlFunctionExpression.Create(
                    "strpos", new[] { args.ElementAt(1), args.ElementAt(0) }, typeof(int), null));

            modelBuilder.HasDbFunction(Method(nameof(ConvertToDecimal), typeof(decimal)))
                .HasTranslation(args => SqlFunctionExpression.Create(
                    "round", new[] { args.ElementAt(0), args.ElementAt(2) }, typeof(decimal), null));

            // A double precision value is made numeric first: PostgreSQL rounds to a scale only a
            // numeric.
            modelBuilder.HasDbFunction(Method(nameof(ConvertToDecimal), typeof(double)))
                .HasTranslation(args => SqlFunctionExpression.Create(
                    "round",
                    new[] { SqlFunctionExpression.Create("pg_catalog", "numeric", new[] { args.ElementAt(0) }, typeof(decimal), NumericTypeMapping), args.ElementAt(2) },
                    typeof(decimal),
                    NumericTypeMapping));
        }

        private static MethodInfo Method(string name, Type firstParameterType = null)
        {
            return typeof(DbFunctions).GetMethods(BindingFlags.Public | BindingFlags.Static)
                .Single(m => m.Name == name && (firstParameterType == null || m.GetParameters()[0].ParameterType == firstParameterType));
        }
    }
}
