/*
 * Adds an is-not-null condition to a non-generic IQueryFilterable, following the same
 * eight-overload pattern as the other filter extensions, with IQueryFilterableConnection as the
 * connection type. The overloads combine a typed lambda or string property path with optional
 * statement options and an optional connector. Every overload passes a new IsNotNull operation and
 * an empty value array to filter.Add. Without a connector the connection is returned for the
 * caller to close with And or Or. With one, an IQueryFilterable comes back.
 */
using System;
using System.Linq.Expressions;
using GaltaZa.ExpressionBuilder.Api;
using GaltaZa.ExpressionBuilder.Operations;

namespace GaltaZa.ExpressionBuilder
{
    /// <summary>
    /// Extensions for <see cref="IQueryFilterable"/>
    /// </summary>
    public static class IQueryFilterableIsNotNullExtensions
    {
        /// <summary>
        /// An untyped lambda leaves TClass uninferable, so both type arguments are written out, for
        /// example IsNotNull&lt;Order, string&gt;(o =&gt; o.Name, options, Connector.AndConnector).
        /// </summary>
        public static IQueryFilterable IsNotNull<TClass, TPropertyType>(this IQueryFilterable filter, Expression<Func<TClass, TPropertyType>> propertyExpression, IFilterStatementOptions? options, Connector connector)
            where TClass : class
        {
            IQueryFilterableConnection filterableConnection = filter.Add(propertyExpression, new IsNotNull(), Array.Empty<TPropertyType>(), options);
            // AndConnector takes And(). Every other Connector value falls through to Or().
            return connector == Connector.AndConnector ? filterableConnection.And() : filterableConnection.Or();
        }

        public static IQueryFilterableConnection IsNotNull<TClass, TPropertyType>(this IQueryFilterable filter,
            Expression<Func<TClass, TPropertyType>> propertyExpression, IFilterStatementOptions? options)
            where TClass : class
        {
            // The caller decides the next join by calling And or Or on this connection.
            return filter.Add(propertyExpression, new IsNotNull(), Array.Empty<TPropertyType>(), options);
        }


        public static IQueryFilterableConnection IsNotNull<TClass, TPropertyType>(this IQueryFilterable filter,
            Expression<Func<TClass, TPropertyType>> propertyExpression)
            where TClass : class
        {
            return filter.Add(propertyExpression, new IsNotNull(), Array.Empty<TPropertyType>());
        }


        public static IQueryFilterable IsNotNull<TClass, TPropertyType>(this IQueryFilterable filter,
            Expression<Func<TClass, TPropertyType>> propertyExpression, Connector connector)
            where TClass : class
        {
            // Here the connector is a named argument to Add, and Add's IQueryFilterable is
            // returned directly instead of going through And or Or.
            return filter.Add(propertyExpression, new IsNotNull(), Array.Empty<TPropertyType>(), connector: connector);
        }


        public static IQueryFilterable IsNotNull(this IQueryFilterable filter,
            string propertyExpression, IFilterStatementOptions? options, Connector connector)
        {
            // The string form has no static property type, so object is used and the empty value
            // array is object[].
            IQueryFilterableConnection filterableConnection = filter.Add<object>(propertyExpression, new IsNotNull(), Array.Empty<object>(), options);
            return connector == Connector.AndConnector ? filterableConnection.And() : filterableConnection.Or();
        }


        public static IQueryFilterableConnection IsNotNull(this IQueryFilterable filter,
            string propertyExpression, IFilterStatementOptions? options)
        {
            return filter.Add<object>(propertyExpression, new IsNotNull(), Array.Empty<object>(), options);
        }


        public static IQueryFilterableConnection IsNotNull(this IQueryFilterable filter,
            string propertyExpression)
        {
            // Only the path is given, so options and connector fall to Add's defaults and the
            // connection is returned.
            return filter.Add<object>(propertyExpression, new IsNotNull(), Array.Empty<object>());
        }


        public static IQueryFilterable IsNotNull(this IQueryFilterable filter,
            string propertyExpression, Connector connector)
        {
            return filter.Add<object>(propertyExpression, new IsNotNull(), Array.Empty<object>(), connector: connector);
        }
    }
}
