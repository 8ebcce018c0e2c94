/*
 * Typed filter surface whose overloads bind lambdas to TClass, so p => p.Name needs no declared
 * parameter type. Each overload uses new to hide a same-signature member inherited from IFilter or
 * IFilterable<TClass>, returning typed filter results.
 */
using System;
using System.Linq.Expressions;

namespace GaltaZa.ExpressionBuilder.Api
{
    public interface IFilter<TClass> : IFilter, IFilterable<TClass>
        where TClass : class
    {
        new IFilterConnection<TClass> Add<TPropertyType>(Expression<Func<TClass, TPropertyType>> propertyExpression, IOperation operation, TPropertyType[] values, IFilterStatementOptions? options = null);

        new IFilter<TClass> Add<TPropertyType>(Expression<Func<TClass, TPropertyType>> propertyExpression, IOperation operation, TPropertyType[] values, Connector connector);

        new IFilterConnection<TClass> Add<TPropertyType>(string propertyExpression, IOperation operation, TPropertyType[] values, IFilterStatementOptions? options = null);

        new IFilter<TClass> Add<TPropertyType>(string propertyExpression, IOperation operation, TPropertyType[] values, Connector connector);
    }
}
