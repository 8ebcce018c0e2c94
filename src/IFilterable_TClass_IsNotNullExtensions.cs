/*
 * Adds an is-not-null condition to a typed IFilterable<TClass> and keeps the entity type in every
 * result, either IFilterableConnection<TClass> or IFilterable<TClass>. Each of the eight overloads
 * creates a new IsNotNull operation and passes it to filter.Add with an empty TPropertyType array,
 * so no operand values are given. Options and connector are independent choices. Overloads that
 * take a connector return the filterable itself, and the rest return the connection so that And or
 * Or can follow.
 */
using System;
using System.Linq.Expressions;
using GaltaZa.ExpressionBuilder.Api;
using GaltaZa.ExpressionBuilder.Operations;

namespace GaltaZa.ExpressionBuilder
{
    public static class IFilterable_TClass_IsNotNullExtensions
    {
        /// <summary>
        /// When the lambda is untyped, TClass must be written alongside TPropertyType, because C#
        /// does not allow supplying only some type arguments.
        /// </summary>
        public static IFilterable<TClass> IsNotNull<TClass, TPropertyType>(this IFilterable<TClass> filter,
            Expression<Func<TClass, TPropertyType>> propertyExpression, IFilterStatementOptions? options, Connector connector) where TClass : class
        {
            IFilterableConnection<TClass> filterableConnection = filter.Add(propertyExpression, new IsNotNull(), Array.Empty<TPropertyType>(), options);
            // AndConnector maps to And(). Any other value of Connector maps to Or().
            return connector == Connector.AndConnector ? filterableConnection.And() : filterableConnection.Or();
        }

        public static IFilterableConnection<TClass> IsNotNull<TClass, TPropertyType>(
            this IFilterable<TClass> filter, Expression<Func<TClass,
                    TPropertyType>> propertyExpression, IFilterStatementOptions? options) where TClass : class
        {
            // The returned connection must be resolved with And or Or before another condition can
            // be added through IFilterable<TClass>.
            return filter.Add(propertyExpression, new IsNotNull(), Array.Empty<TPropertyType>(), options);
        }


        public static IFilterableConnection<TClass> IsNotNull<TClass, TPropertyType>(
            this IFilterable<TClass> filter, Expression<Func<TClass, TPropertyType>> propertyExpression) where TClass : class
        {
            return filter.Add(propertyExpression, new IsNotNull(), Array.Empty<TPropertyType>());
        }


        public static IFilterable<TClass> IsNotNull<TClass, TPropertyType>(
            this IFilterable<TClass> filter, Expression<Func<TClass, TPropertyType>> propertyExpression, Connector connector) where TClass : class
        {
            // The connector is handed to Add by name instead of being applied here, and Add's
            // IFilterable<TClass> is returned unchanged.
            return filter.Add(propertyExpression, new IsNotNull(), Array.Empty<TPropertyType>(), connector: connector);
        }


        public static IFilterable<TClass> IsNotNull<TClass, TPropertyType>(this IFilterable<TClass> filter,
            string propertyExpression, IFilterStatementOptions? options, Connector connector) where TClass : class
        {
            // TPropertyType is not inferable from a string, so the caller supplies it explicitly,
            // for example IsNotNull<Order, string>("Name", options, connector). It only types the
            // empty array and Add's generic argument.
            IFilterableConnection<TClass> filterableConnection = filter.Add<TPropertyType>(propertyExpression, new IsNotNull(), Array.Empty<TPropertyType>(), options);
            return connector == Connector.AndConnector ? filterableConnection.And() : filterableConnection.Or();
        }


        public static IFilterableConnection<TClass> IsNotNull<TClass, TPropertyType>(this IFilterable<TClass> filter,
            string propertyExpression, IFilterStatementOptions? options) where TClass : class
        {
            return filter.Add<TPropertyType>(propertyExpression, new IsNotNull(), Array.Empty<TPropertyType>(), options);
        }


        public static IFilterableConnection<TClass> IsNotNull<TClass, TPropertyType>(
            this IFilterable<TClass> filter, string propertyExpression) where TClass : class
        {
            // No options or connector are given, so the plain connection from Add is returned.
            return filter.Add<TPropertyType>(propertyExpression, new IsNotNull(), Array.Empty<TPropertyType>());
        }


        public static IFilterable<TClass> IsNotNull<TClass, TPropertyType>(this IFilterable<TClass> filter,
            string propertyExpression, Connector connector) where TClass : class
        {
            // The path is forwarded as written, and the connector is passed to Add as a named
            // argument.
            return filter.Add<TPropertyType>(propertyExpression, new IsNotNull(), Array.Empty<TPropertyType>(), connector: connector);
        }
    }
}
