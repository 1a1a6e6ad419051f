/*
 * Lists seven Alignment values; None is first, so it is the default zero value.
 */
namespace SelleLix
{
    public enum Alignment
    {
        None,
        LeftTop,
        RightTop,
        LeftBot,
        RightBot,
        MiddleTop,
        MiddleBot
    }
}
