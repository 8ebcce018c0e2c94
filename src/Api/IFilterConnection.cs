/*
 * Join step after a filter statement; returns the filter for the next Add.
 */
namespace GaltaZa.ExpressionBuilder.Api
{
    public interface IFilterConnection
    {
        IFilter And();

        IFilter Or();
    }
}
