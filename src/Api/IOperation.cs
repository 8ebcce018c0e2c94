/*
 * Turns a member access and its values into a condition expression.
 */
using System;
using System.Linq.Expressions;

namespace GaltaZa.ExpressionBuilder.Api
{
    public interface IOperation
    {
        Expression GetExpression(Expression member, Array values);
    }
}
