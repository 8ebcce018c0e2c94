/*
 * Typed join step that returns IFilterable<TClass>.
 */
namespace GaltaZa.ExpressionBuilder.Api
{
    public interface IFilterableConnection<TClass>
        where TClass : class
    {
        IFilterable<TClass> And();

        IFilterable<TClass> Or();
    }
}
