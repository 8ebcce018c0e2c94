/*
 * Typed join step that keeps the chain on IFilter<TClass>.
 */
namespace GaltaZa.ExpressionBuilder.Api
{
    public interface IFilterConnection<TClass>
        where TClass : class
    {
        IFilter<TClass> And();

        IFilter<TClass> Or();
    }
}
