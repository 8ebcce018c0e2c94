/*
 * Adds an is-not-null condition to a non-generic IFilterable, mirroring the IFilter extensions but
 * returning IFilterableConnection and IFilterable. There are eight overloads: the property as a
 * typed lambda or a string path, with optional statement options and an optional connector. Every
 * overload passes a new IsNotNull operation and an empty value array to filter.Add. Overloads
 * without a connector hand back the connection so the caller picks And or Or. Connector overloads
 * return an IFilterable for further conditions.
 */
using System;
using System.Linq.Expressions;
using GaltaZa.ExpressionBuilder.Api;
using GaltaZa.ExpressionBuilder.Operations;

namespace GaltaZa.ExpressionBuilder
{
    /// <summary>
    /// Extensions for <see cref="IFilterable"/>
    /// </summary>
    public static class IFilterableIsNotNullExtensions
    {
        /// <summary>
        /// Both type arguments are needed with an untyped lambda because TClass cannot be inferred
        /// from it, for example IsNotNull&lt;Order, int?&gt;(o =&gt; o.Quantity, options,
        /// Connector.AndConnector).
        /// </summary>
        public static IFilterable IsNotNull<TClass, TPropertyType>(this IFilterable filter, Expression<Func<TClass, TPropertyType>> propertyExpression, IFilterStatementOptions? options, Connector connector)
            where TClass : class
        {
            IFilterableConnection filterableConnection = filter.Add(propertyExpression, new IsNotNull(), Array.Empty<TPropertyType>(), options);
            // Only AndConnector leads to And(). Every other Connector value produces Or().
            return connector == Connector.AndConnector ? filterableConnection.And() : filterableConnection.Or();
        }

        public static IFilterableConnection IsNotNull<TClass, TPropertyType>(this IFilterable filter,
            Expression<Func<TClass, TPropertyType>> propertyExpression, IFilterStatementOptions? options)
            where TClass : class
        {
            // The caller must still call And or Or on the returned connection to go on adding
            // conditions.
            return filter.Add(propertyExpression, new IsNotNull(), Array.Empty<TPropertyType>(), options);
        }


        public static IFilterableConnection IsNotNull<TClass, TPropertyType>(this IFilterable filter,
            Expression<Func<TClass, TPropertyType>> propertyExpression)
            where TClass : class
        {
            return filter.Add(propertyExpression, new IsNotNull(), Array.Empty<TPropertyType>());
        }


        public static IFilterable IsNotNull<TClass, TPropertyType>(this IFilterable filter,
            Expression<Func<TClass, TPropertyType>> propertyExpression, Connector connector)
            where TClass : class
        {
            // The connector reaches Add as a named argument, and Add's IFilterable is returned
            // without an And or Or step here.
            return filter.Add(propertyExpression, new IsNotNull(), Array.Empty<TPropertyType>(), connector: connector);
        }


        public static IFilterable IsNotNull(this IFilterable filter,
            string propertyExpression, IFilterStatementOptions? options, Connector connector)
        {
            // With a string path there is no compile-time property type, so Add<object> receives
            // an empty object array.
            IFilterableConnection filterableConnection = filter.Add<object>(propertyExpression, new IsNotNull(), Array.Empty<object>(), options);
            return connector == Connector.AndConnector ? filterableConnection.And() : filterableConnection.Or();
        }


        public static IFilterableConnection IsNotNull(this IFilterable filter,
            string propertyExpression, IFilterStatementOptions? options)
        {
            return filter.Add<object>(propertyExpression, new IsNotNull(), Array.Empty<object>(), options);
        }


        public static IFilterableConnection IsNotNull(this IFilterable filter,
            string propertyExpression)
        {
            // Statement options and connector are both left to Add's defaults, so the result is
            // the bare connection from Add.
            return filter.Add<object>(propertyExpression, new IsNotNull(), Array.Empty<object>());
        }


        public static IFilterable IsNotNull(this IFilterable filter,
            string propertyExpression, Connector connector)
        {
            return filter.Add<object>(propertyExpression, new IsNotNull(), Array.Empty<object>(), connector: connector);
        }
    }
}
