namespace HouseClientHelper
{
    public enum TextType
    {
        Custom,
        Mobile,
        Company
    }

    public enum TextAlign
    {
        Horizontal,
        Vertical
    }
}
