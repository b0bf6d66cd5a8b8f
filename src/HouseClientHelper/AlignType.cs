/*
 * Placement choices for a watermark, with fixed numeric values.
 */
namespace HouseClientHelper
{
    public enum AlignType
    {
        Left_Top = 0,
        Right_Top = 1,
        Left_Bottom = 2,
        Right_Bottom = 3,
        Horizontal_Center = 4,
        Vertical_Center = 5,
        Center = 6,
    }

}
