namespace GaltaZa.ExpressionBuilder.Api
{
    /// <summary>
    /// Options of a statement, handed in by the library's caller and kept with the statement.
    /// </summary>
    public interface IFilterStatementOptions
    {
    }
}
