/*
 * Filters an existing IQueryable whose element type is known only at run time. The constructor
 * hands the query's ElementType to Filterable, the inherited Add, And and Or collect statements,
 * and BuildQuery wraps the query's expression in a Queryable.Where call built from them, leaving
 * the original query unchanged. The explicit members only narrow return types for chaining.
 */
using System;
using System.Linq;
using System.Linq.Expressions;
using GaltaZa.ExpressionBuilder.Api;

namespace GaltaZa.ExpressionBuilder
{
    /// <summary>
    /// Applies the built condition to a query, through the query's own provider.
    /// </summary>
    public class QueryFilterable : Filterable, IQueryFilterable, IQueryFilterableConnection
    {
        /// <summary>
        /// Source query; each BuildQuery starts from its expression, so filters never stack across
        /// calls.
        /// </summary>
        private readonly IQueryable query;

        public QueryFilterable(IQueryable query)
            : base(query.ElementType)
        {
            this.query = query;
        }

        public IQueryable BuildQuery()
        {
            // Expression.Call finds Queryable.Where by name and type argument, and the
            // one-parameter lambda matches Where<T>(IQueryable<T>, Expression<Func<T, bool>>);
            // Quote keeps the lambda as a tree, as that parameter requires. The result is typed
            // only as IQueryable, so callers apply Cast.
            return query.Provider.CreateQuery(Expression.Call(typeof(Queryable), nameof(Queryable.Where), new[] { query.ElementType }, query.Expression, Expression.Quote(Build())));
        }

        /// <summary>
        /// Each forwards to the base member and returns this under the query interfaces.
        /// </summary>
        IQueryFilterableConnection IQueryFilterable.Add<TClass, TPropertyType>(Expression<Func<TClass, TPropertyType>> propertyExpression, IOperation operation, TPropertyType[] values, IFilterStatementOptions? options)
        {
            Add(propertyExpression, operation, values, options);
            return this;
        }

        IQueryFilterable IQueryFilterable.Add<TClass, TPropertyType>(Expression<Func<TClass, TPropertyType>> propertyExpression, IOperation operation, TPropertyType[] values, Connector connector)
        {
            Add(propertyExpression, operation, values, connector);
            return this;
        }

        IQueryFilterableConnection IQueryFilterable.Add<TPropertyType>(string propertyExpression, IOperation operation, TPropertyType[] values, IFilterStatementOptions? options)
        {
            Add(propertyExpression, operation, values, options);
            return this;
        }

        IQueryFilterable IQueryFilterable.Add<TPropertyType>(string propertyExpression, IOperation operation, TPropertyType[] values, Connector connector)
        {
            Add(propertyExpression, operation, values, connector);
            return this;
        }

        IQueryFilterable IQueryFilterableConnection.And()
        {
            And();
            return this;
        }

        IQueryFilterable IQueryFilterableConnection.Or()
        {
            Or();
            return this;
        }
    }
}
