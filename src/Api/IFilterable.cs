/*
 * Base builder contract: a statement names a member by lambda or by dotted name, with an operation
 * and its values. Options overloads return a connection offering And and Or; Connector overloads
 * return the builder and set the join of the following statement.
 */
using System;
using System.Linq.Expressions;

namespace GaltaZa.ExpressionBuilder.Api
{
    public interface IFilterable
    {
        IFilterableConnection Add<TClass, TPropertyType>(Expression<Func<TClass, TPropertyType>> propertyExpression, IOperation operation, TPropertyType[] values, IFilterStatementOptions? options = null)
            where TClass : class;

        IFilterable Add<TClass, TPropertyType>(Expression<Func<TClass, TPropertyType>> propertyExpression, IOperation operation, TPropertyType[] values, Connector connector)
            where TClass : class;

        IFilterableConnection Add<TPropertyType>(string propertyExpression, IOperation operation, TPropertyType[] values, IFilterStatementOptions? options = null);

        IFilterable Add<TPropertyType>(string propertyExpression, IOperation operation, TPropertyType[] values, Connector connector);
    }
}
