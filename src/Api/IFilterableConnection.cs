/*
 * Chooses how the next statement joins and returns the builder.
 */
namespace GaltaZa.ExpressionBuilder.Api
{
    public interface IFilterableConnection
    {
        IFilterable And();

        IFilterable Or();
    }
}
