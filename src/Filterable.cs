/*
 * Collects statements as connector, member path, operation, values and options, and later turns
 * them into one lambda. Add records a statement with the connector pending at that moment, And and
 * Or only change that pending connector, and the Connector-taking Add overloads record first and
 * then set the connector for the next statement. Build walks the list in order, resolves each
 * dotted path by name on a parameter of the element type, asks the operation for a condition and
 * folds the conditions without precedence.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using GaltaZa.ExpressionBuilder.Api;

namespace GaltaZa.ExpressionBuilder
{
    /// <summary>
    /// Keeps the statements in the order added and builds one condition over the element type,
    /// joining each statement to all those before it by its connector.
    /// </summary>
    public abstract class Filterable : IFilterable, IFilterableConnection
    {
        /// <summary>
        /// Type of the lambda parameter; every path name is looked up on it.
        /// </summary>
        private readonly Type elementType;
        /// <summary>
        /// Build folds entries in list order, and the first entry's connector is never read.
        /// </summary>
        private readonly List<(Connector Connector, string Path, IOperation Operation, Array Values, IFilterStatementOptions? Options)> statements = new();
        /// <summary>
        /// Not reset by Add, so consecutive Adds without And or Or share it; starts as
        /// AndConnector.
        /// </summary>
        private Connector nextConnector = Connector.AndConnector;

        protected Filterable(Type elementType)
        {
            this.elementType = elementType;
        }

        public IFilterableConnection Add<TClass, TPropertyType>(Expression<Func<TClass, TPropertyType>> propertyExpression, IOperation operation, TPropertyType[] values, IFilterStatementOptions? options = null)
            where TClass : class
        {
            var path = new List<string>();
            // Walks from the outermost member inward: for p => p.Parent.Email it visits Email,
            // then Parent, inserting each at the front to give Parent.Email, and stops at the
            // parameter, which is not a MemberExpression.
            for (var member = propertyExpression.Body as MemberExpression; member != null; member = member.Expression as MemberExpression)
            {
                path.Insert(0, member.Member.Name);
            }
            return Add(string.Join(".", path), operation, values, options);
        }

        public IFilterable Add<TClass, TPropertyType>(Expression<Func<TClass, TPropertyType>> propertyExpression, IOperation operation, TPropertyType[] values, Connector connector)
            where TClass : class
        {
            // Records with the pending connector, then stores connector for the statement after;
            // Add(Name, ..., OrConnector) then Add(Email) yields Name || Email.
            Add(propertyExpression, operation, values);
            nextConnector = connector;
            return this;
        }

        public IFilterableConnection Add<TPropertyType>(string propertyExpression, IOperation operation, TPropertyType[] values, IFilterStatementOptions? options = null)
        {
            // No name is checked here; an unknown member surfaces as an ArgumentException from
            // Build.
            statements.Add((nextConnector, propertyExpression, operation, values, options));
            return this;
        }

        public IFilterable Add<TPropertyType>(string propertyExpression, IOperation operation, TPropertyType[] values, Connector connector)
        {
            Add(propertyExpression, operation, values);
            nextConnector = connector;
            return this;
        }

        /// <summary>
        /// And() or Or() with no later Add leaves the built condition unchanged.
        /// </summary>
        public IFilterable And()
        {
            nextConnector = Connector.AndConnector;
            return this;
        }

        public IFilterable Or()
        {
            nextConnector = Connector.OrConnector;
            return this;
        }

        protected LambdaExpression Build()
        {
            // A fresh parameter per call, so each Build returns an independent tree.
            ParameterExpression parameter = Expression.Parameter(elementType, "x");
            Expression? body = null;
            foreach (var statement in statements)
            {
                // Aggregate starts at the parameter and wraps one PropertyOrField per segment, so
                // Parent.Email becomes x.Parent.Email; the chain has no null checks, so a null
                // intermediate member throws when evaluated.
                Expression member = statement.Path.Split('.').Aggregate<string, Expression>(parameter, Expression.PropertyOrField);
                Expression condition = statement.Operation.GetExpression(member, statement.Values);
                // Left fold: A Or B And C becomes (A || B) && C, and any connector other than
                // AndConnector gives OrElse.
                body = body == null ? condition
                    : statement.Connector == Connector.AndConnector ? Expression.AndAlso(body, condition) : Expression.OrElse(body, condition);
            }
            // With no statements the body is the constant true, so every element passes.
            return Expression.Lambda(body ?? Expression.Constant(true), parameter);
        }
    }
}
