/*
 * Four languages numbered 0 to 3, with unknown at -1.
 */
namespace ServiceTool
{
    public enum Language1
    {
        unknown = -1,
        englisch = 0,
        german = 1,
        french = 2,
        swedish = 3
    }
}
