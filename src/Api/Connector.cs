/*
 * Join used between a statement and the condition built before it.
 */
namespace GaltaZa.ExpressionBuilder.Api
{
    public enum Connector
    {
        AndConnector,
        OrConnector
    }
}
