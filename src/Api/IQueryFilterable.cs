/*
 * Query-builder copies of IFilterable's four Add overloads, hidden with new so chained calls stay
 * on the query interfaces. Options overloads lead to And or Or; Connector overloads return the
 * builder and set the join of the next statement.
 */
using System;
using System.Linq.Expressions;

namespace GaltaZa.ExpressionBuilder.Api
{
    public interface IQueryFilterable : IFilterable
    {
        new IQueryFilterableConnection Add<TClass, TPropertyType>(Expression<Func<TClass, TPropertyType>> propertyExpression, IOperation operation, TPropertyType[] values, IFilterStatementOptions? options = null)
            where TClass : class;

        new IQueryFilterable Add<TClass, TPropertyType>(Expression<Func<TClass, TPropertyType>> propertyExpression, IOperation operation, TPropertyType[] values, Connector connector)
            where TClass : class;

        new IQueryFilterableConnection Add<TPropertyType>(string propertyExpression, IOperation operation, TPropertyType[] values, IFilterStatementOptions? options = null);

        new IQueryFilterable Add<TPropertyType>(string propertyExpression, IOperation operation, TPropertyType[] values, Connector connector);
    }
}
