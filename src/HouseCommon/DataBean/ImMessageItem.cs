/*
 * Declares two classes, ImMessageItem and InputImageCodeArgs, both without members.
 */
namespace HouseCommon.DataBean
{
    public class ImMessageItem
    {
    }

    public class InputImageCodeArgs
    {
    }
}
