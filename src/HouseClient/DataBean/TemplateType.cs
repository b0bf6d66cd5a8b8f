/*
 * Declares the template type enum, which has no values.
 */
namespace HouseClient.DataBean
{
    public enum TemplateType
    {
    }
}
