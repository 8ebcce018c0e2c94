/*
 * Join step for query builders; returns IQueryFilterable for the next Add.
 */
namespace GaltaZa.ExpressionBuilder.Api
{
    public interface IQueryFilterableConnection
    {
        IQueryFilterable And();

        IQueryFilterable Or();
    }
}
