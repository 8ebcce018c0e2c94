/*
 * Adds an is-not-null condition to a typed IFilter<TClass>, so the result stays bound to the same
 * entity type through IFilterConnection<TClass>. There are eight overloads: lambda or string
 * property, with or without options, and with or without a connector. Every overload passes a new
 * IsNotNull operation and an empty TPropertyType array to filter.Add. Overloads that take a
 * connector return IFilter<TClass>. The rest return the connection so the caller can chain And or
 * Or next.
 */
using System;
using System.Linq.Expressions;
using GaltaZa.ExpressionBuilder.Api;
using GaltaZa.ExpressionBuilder.Operations;

namespace GaltaZa.ExpressionBuilder
{
    public static class IFilter_TClass_IsNotNullExtensions
    {
        /// <summary>
        /// TClass is fixed by the filter, but it still has to be stated when the lambda is untyped,
        /// because C# infers all type arguments of a method or none of them.
        /// </summary>
        public static IFilter<TClass> IsNotNull<TClass, TPropertyType>(this IFilter<TClass> filter,
            Expression<Func<TClass, TPropertyType>> propertyExpression, IFilterStatementOptions? options, Connector connector) where TClass : class
        {
            IFilterConnection<TClass> filterConnection = filter.Add(propertyExpression, new IsNotNull(), Array.Empty<TPropertyType>(), options);
            // AndConnector selects And(). Any other connector value, including one outside the
            // named members, selects Or().
            return connector == Connector.AndConnector ? filterConnection.And() : filterConnection.Or();
        }

        public static IFilterConnection<TClass> IsNotNull<TClass, TPropertyType>(
            this IFilter<TClass> filter, Expression<Func<TClass,
                TPropertyType>> propertyExpression, IFilterStatementOptions? options) where TClass : class
        {
            return filter.Add(propertyExpression, new IsNotNull(), Array.Empty<TPropertyType>(), options);
        }


        public static IFilterConnection<TClass> IsNotNull<TClass, TPropertyType>(
            this IFilter<TClass> filter, Expression<Func<TClass, TPropertyType>> propertyExpression) where TClass : class
        {
            return filter.Add(propertyExpression, new IsNotNull(), Array.Empty<TPropertyType>());
        }

        public static IFilter<TClass> IsNotNull<TClass, TPropertyType>(
            this IFilter<TClass> filter, Expression<Func<TClass, TPropertyType>> propertyExpression, Connector connector) where TClass : class
        {
            // The connector is passed to Add as a named argument, and Add's IFilter<TClass> is
            // returned as is, unlike the options overload above, which calls And or Or itself.
            return filter.Add(propertyExpression, new IsNotNull(), Array.Empty<TPropertyType>(), connector: connector);
        }


        public static IFilter<TClass> IsNotNull<TClass, TPropertyType>(this IFilter<TClass> filter,
            string propertyExpression, IFilterStatementOptions? options, Connector connector) where TClass : class
        {
            // TPropertyType appears in no parameter of the string overloads, so callers must write
            // both type arguments explicitly, for example IsNotNull<Order, DateTime?>("ShippedAt",
            // options, connector). The type only shapes the empty value array passed to Add.
            IFilterConnection<TClass> filterConnection = filter.Add<TPropertyType>(propertyExpression, new IsNotNull(), Array.Empty<TPropertyType>(), options);
            return connector == Connector.AndConnector ? filterConnection.And() : filterConnection.Or();
        }


        public static IFilterConnection<TClass> IsNotNull<TClass, TPropertyType>(this IFilter<TClass> filter,
            string propertyExpression, IFilterStatementOptions? options) where TClass : class
        {
            return filter.Add<TPropertyType>(propertyExpression, new IsNotNull(), Array.Empty<TPropertyType>(), options);
        }


        public static IFilterConnection<TClass> IsNotNull<TClass, TPropertyType>(
            this IFilter<TClass> filter, string propertyExpression) where TClass : class
        {
            // The string path goes to Add as given, with no check here that it names a property of
            // TClass.
            return filter.Add<TPropertyType>(propertyExpression, new IsNotNull(), Array.Empty<TPropertyType>());
        }


        public static IFilter<TClass> IsNotNull<TClass, TPropertyType>(this IFilter<TClass> filter,
            string propertyExpression, Connector connector) where TClass : class
        {
            // Without options, the connector goes to Add by name, and its result is returned
            // directly.
            return filter.Add<TPropertyType>(propertyExpression, new IsNotNull(), Array.Empty<TPropertyType>(), connector: connector);
        }
    }
}
