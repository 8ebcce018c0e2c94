/*
 * Typed builder contract. Its lambda overloads take one type parameter, so they overload
 * IFilterable's two-parameter ones and need no new; its string overloads match IFilterable's
 * signatures and hide them to return typed results.
 */
using System;
using System.Linq.Expressions;

namespace GaltaZa.ExpressionBuilder.Api
{
    public interface IFilterable<TClass> : IFilterable
        where TClass : class
    {
        IFilterableConnection<TClass> Add<TPropertyType>(Expression<Func<TClass, TPropertyType>> propertyExpression, IOperation operation, TPropertyType[] values, IFilterStatementOptions? options = null);

        IFilterable<TClass> Add<TPropertyType>(Expression<Func<TClass, TPropertyType>> propertyExpression, IOperation operation, TPropertyType[] values, Connector connector);

        new IFilterableConnection<TClass> Add<TPropertyType>(string propertyExpression, IOperation operation, TPropertyType[] values, IFilterStatementOptions? options = null);

        new IFilterable<TClass> Add<TPropertyType>(string propertyExpression, IOperation operation, TPropertyType[] values, Connector connector);
    }
}
