using System;
using System.Linq.Expressions;

namespace VALNEVIK.Huxley.Services.Presentation.Reporting
{
    /// <summary>
    ///     Help to process Lambda expression 
    /// </summary> 
    public static class LambdaExtensions
    {
        /// <summary>
        ///     This method assigns the "value" to the member/property which is in "expression"
        /// </summary> 
        public static void SetPropertyValue<T, TValue>(this T target, Expression<Func<T, TValue>> memberLamda, TValue value)
        {
            // Only direct member access such as x => x.Name takes effect. Other lambda bodies and
            // fields are ignored with no error.
            if (memberLamda.Body is MemberExpression memberSelectorExpression)
            {
                if (memberSelectorExpression.Member is System.Reflection.PropertyInfo property)
                {
                    property.SetValue(target, value, null);
                }
            }
        }
    }
}
