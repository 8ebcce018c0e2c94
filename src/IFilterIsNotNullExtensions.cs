/*
 * Adds an is-not-null condition on one property to a non-generic IFilter. The eight overloads
 * differ in how the property is named (a typed lambda or a string path), whether statement options
 * are passed, and whether a connector is applied. Every overload builds a new IsNotNull operation
 * and passes an empty value array to filter.Add, so no comparison values are supplied. Overloads
 * without a connector return the IFilterConnection from Add, and the caller then chooses And or
 * Or. Overloads with a connector return an IFilter that is ready for the next condition.
 */
using System;
using System.Linq.Expressions;
using GaltaZa.ExpressionBuilder.Api;
using GaltaZa.ExpressionBuilder.Operations;

namespace GaltaZa.ExpressionBuilder
{
    /// <summary>
    /// Extensions for <see cref="IFilter"/>
    /// </summary>
    public static class IFilterIsNotNullExtensions
    {
        /// <summary>
        /// TClass cannot be inferred from an untyped lambda, so callers name both type arguments,
        /// for example IsNotNull&lt;Order, string&gt;(o =&gt; o.Name, options,
        /// Connector.AndConnector).
        /// </summary>
        public static IFilter IsNotNull<TClass, TPropertyType>(this IFilter filter, Expression<Func<TClass, TPropertyType>> propertyExpression, IFilterStatementOptions? options, Connector connector)
            where TClass : class
        {
            IFilterConnection filterConnection = filter.Add(propertyExpression, new IsNotNull(), Array.Empty<TPropertyType>(), options);
            // The connector is applied here rather than inside Add. AndConnector calls And(), and
            // any other Connector value takes the Or() branch.
            return connector == Connector.AndConnector ? filterConnection.And() : filterConnection.Or();
        }

        public static IFilterConnection IsNotNull<TClass, TPropertyType>(this IFilter filter,
            Expression<Func<TClass, TPropertyType>> propertyExpression, IFilterStatementOptions? options)
            where TClass : class
        {
            // This returns the open connection, so the caller still has to choose And or Or before
            // adding another condition.
            return filter.Add(propertyExpression, new IsNotNull(), Array.Empty<TPropertyType>(), options);
        }


        public static IFilterConnection IsNotNull<TClass, TPropertyType>(this IFilter filter,
            Expression<Func<TClass, TPropertyType>> propertyExpression)
            where TClass : class
        {
            return filter.Add(propertyExpression, new IsNotNull(), Array.Empty<TPropertyType>());
        }


        public static IFilter IsNotNull<TClass, TPropertyType>(this IFilter filter,
            Expression<Func<TClass, TPropertyType>> propertyExpression, Connector connector)
            where TClass : class
        {
            // Without options, the connector goes to Add as a named argument, and Add's IFilter
            // result is returned directly with no And or Or call here.
            return filter.Add(propertyExpression, new IsNotNull(), Array.Empty<TPropertyType>(), connector: connector);
        }


        public static IFilter IsNotNull(this IFilter filter,
            string propertyExpression, IFilterStatementOptions? options, Connector connector)
        {
            // A string path carries no static property type, so object is the value type and the
            // empty array is an object[].
            IFilterConnection filterConnection = filter.Add<object>(propertyExpression, new IsNotNull(), Array.Empty<object>(), options);
            return connector == Connector.AndConnector ? filterConnection.And() : filterConnection.Or();
        }


        public static IFilterConnection IsNotNull(this IFilter filter,
            string propertyExpression, IFilterStatementOptions? options)
        {
            return filter.Add<object>(propertyExpression, new IsNotNull(), Array.Empty<object>(), options);
        }


        public static IFilterConnection IsNotNull(this IFilter filter,
            string propertyExpression)
        {
            return filter.Add<object>(propertyExpression, new IsNotNull(), Array.Empty<object>());
        }


        public static IFilter IsNotNull(this IFilter filter,
            string propertyExpression, Connector connector)
        {
            // As with the lambda form, the connector is passed to Add instead of being resolved
            // with And or Or here.
            return filter.Add<object>(propertyExpression, new IsNotNull(), Array.Empty<object>(), connector: connector);
        }
    }
}
