/*
 * Operation that tests a member against null and ignores the values.
 */
using System;
using System.Linq.Expressions;
using GaltaZa.ExpressionBuilder.Api;

namespace GaltaZa.ExpressionBuilder.Operations
{
    public class IsNotNull : IOperation
    {
        public Expression GetExpression(Expression member, Array values)
        {
            // The null constant takes the member's type so NotEqual compares like types.
            return Expression.NotEqual(member, Expression.Constant(null, member.Type));
        }
    }
}
