/*
 * Filter-family copies of IFilterable's four Add overloads, redeclared with new so their results
 * stay IFilter or IFilterConnection. Options overloads return a connection, so And() or Or() comes
 * next; Connector overloads return IFilter and set the join for the following statement.
 */
using System;
using System.Linq.Expressions;

namespace GaltaZa.ExpressionBuilder.Api
{
    public interface IFilter : IFilterable
    {
        new IFilterConnection Add<TClass, TPropertyType>(Expression<Func<TClass, TPropertyType>> propertyExpression, IOperation operation, TPropertyType[] values, IFilterStatementOptions? options = null)
            where TClass : class;

        new IFilter Add<TClass, TPropertyType>(Expression<Func<TClass, TPropertyType>> propertyExpression, IOperation operation, TPropertyType[] values, Connector connector)
            where TClass : class;

        new IFilterConnection Add<TPropertyType>(string propertyExpression, IOperation operation, TPropertyType[] values, IFilterStatementOptions? options = null);

        new IFilter Add<TPropertyType>(string propertyExpression, IOperation operation, TPropertyType[] values, Connector connector);
    }
}
