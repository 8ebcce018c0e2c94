/*
 * Typed front end of the builder: it fixes the element type to TClass and re-exposes Filterable's
 * Add, And and Or under the typed and untyped filter interfaces. Each explicit member forwards to
 * the public base member of the same shape, which records a statement or sets the pending
 * connector on this one instance, then returns this under the interface the caller chained from. A
 * chain started on IFilter<TClass> therefore stays typed, and BuildExpression turns the collected
 * statements into a predicate.
 */
using System;
using System.Linq.Expressions;
using GaltaZa.ExpressionBuilder.Api;

namespace GaltaZa.ExpressionBuilder
{
    /// <summary>
    /// The builder a user creates; it serves IFilter&lt;TClass&gt;, IFilter, IFilterable&lt;TClass&gt; and IFilterable.
    /// </summary>
    public class Filter<TClass> : Filterable, IFilter<TClass>, IFilterConnection<TClass>, IFilterConnection, IFilterableConnection<TClass>
        where TClass : class
    {
        /// <summary>
        /// Passing typeof(TClass) makes Build's parameter, and every member name resolved on it,
        /// use TClass.
        /// </summary>
        public Filter()
            : base(typeof(TClass))
        {
        }

        public Expression<Func<TClass, bool>> BuildExpression()
        {
            // Build returns a non-generic LambdaExpression; with one TClass parameter and a bool
            // body, Expression.Lambda infers Func<TClass, bool>, which makes this cast hold. Each
            // call builds a new tree from the statements recorded so far, and with none the body
            // is the constant true.
            return (Expression<Func<TClass, bool>>)Build();
        }

        /// <summary>
        /// Returning the connection view means the next Add follows And() or Or(); skipping them
        /// reuses whatever connector is pending, AndConnector at first.
        /// </summary>
        IFilterConnection<TClass> IFilter<TClass>.Add<TPropertyType>(Expression<Func<TClass, TPropertyType>> propertyExpression, IOperation operation, TPropertyType[] values, IFilterStatementOptions? options)
        {
            Add(propertyExpression, operation, values, options);
            return this;
        }

        /// <summary>
        /// The connector argument does not join this statement: Filterable records it as the join
        /// for the next Add.
        /// </summary>
        IFilter<TClass> IFilter<TClass>.Add<TPropertyType>(Expression<Func<TClass, TPropertyType>> propertyExpression, IOperation operation, TPropertyType[] values, Connector connector)
        {
            Add(propertyExpression, operation, values, connector);
            return this;
        }

        /// <summary>
        /// The name is kept as given, dotted for nested members, and is only checked against TClass
        /// when BuildExpression runs.
        /// </summary>
        IFilterConnection<TClass> IFilter<TClass>.Add<TPropertyType>(string propertyExpression, IOperation operation, TPropertyType[] values, IFilterStatementOptions? options)
        {
            Add(propertyExpression, operation, values, options);
            return this;
        }

        IFilter<TClass> IFilter<TClass>.Add<TPropertyType>(string propertyExpression, IOperation operation, TPropertyType[] values, Connector connector)
        {
            Add(propertyExpression, operation, values, connector);
            return this;
        }

        /// <summary>
        /// These mirror the IFilter&lt;TClass&gt; members but return the filterable interfaces.
        /// </summary>
        IFilterableConnection<TClass> IFilterable<TClass>.Add<TPropertyType>(Expression<Func<TClass, TPropertyType>> propertyExpression, IOperation operation, TPropertyType[] values, IFilterStatementOptions? options)
        {
            Add(propertyExpression, operation, values, options);
            return this;
        }

        IFilterable<TClass> IFilterable<TClass>.Add<TPropertyType>(Expression<Func<TClass, TPropertyType>> propertyExpression, IOperation operation, TPropertyType[] values, Connector connector)
        {
            Add(propertyExpression, operation, values, connector);
            return this;
        }

        IFilterableConnection<TClass> IFilterable<TClass>.Add<TPropertyType>(string propertyExpression, IOperation operation, TPropertyType[] values, IFilterStatementOptions? options)
        {
            Add(propertyExpression, operation, values, options);
            return this;
        }

        IFilterable<TClass> IFilterable<TClass>.Add<TPropertyType>(string propertyExpression, IOperation operation, TPropertyType[] values, Connector connector)
        {
            Add(propertyExpression, operation, values, connector);
            return this;
        }

        /// <summary>
        /// Untyped IFilter members forward the same way and return IFilter types.
        /// </summary>
        IFilterConnection IFilter.Add<TPropertyType>(string propertyExpression, IOperation operation, TPropertyType[] values, IFilterStatementOptions? options)
        {
            Add(propertyExpression, operation, values, options);
            return this;
        }

        IFilter IFilter.Add<TPropertyType>(string propertyExpression, IOperation operation, TPropertyType[] values, Connector connector)
        {
            Add(propertyExpression, operation, values, connector);
            return this;
        }

        /// <summary>
        /// TLambdaClass need not be TClass: only the lambda's member names are kept, and Build
        /// resolves them on TClass, so a class lacking those names fails at BuildExpression with an
        /// ArgumentException, not here.
        /// </summary>
        IFilterConnection IFilter.Add<TLambdaClass, TPropertyType>(Expression<Func<TLambdaClass, TPropertyType>> propertyExpression, IOperation operation, TPropertyType[] values, IFilterStatementOptions? options)
        {
            Add(propertyExpression, operation, values, options);
            return this;
        }

        IFilter IFilter.Add<TLambdaClass, TPropertyType>(Expression<Func<TLambdaClass, TPropertyType>> propertyExpression, IOperation operation, TPropertyType[] values, Connector connector)
        {
            Add(propertyExpression, operation, values, connector);
            return this;
        }

        /// <summary>
        /// The base And() result is discarded; only its effect of setting the pending connector
        /// matters before this is returned under the typed interface.
        /// </summary>
        IFilter<TClass> IFilterConnection<TClass>.And()
        {
            And();
            return this;
        }

        IFilter<TClass> IFilterConnection<TClass>.Or()
        {
            Or();
            return this;
        }

        IFilter IFilterConnection.And()
        {
            And();
            return this;
        }

        IFilter IFilterConnection.Or()
        {
            Or();
            return this;
        }

        /// <summary>
        /// Needed because the base class implements only the untyped IFilterableConnection.
        /// </summary>
        IFilterable<TClass> IFilterableConnection<TClass>.And()
        {
            And();
            return this;
        }

        IFilterable<TClass> IFilterableConnection<TClass>.Or()
        {
            Or();
            return this;
        }
    }
}
