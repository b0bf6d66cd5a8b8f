namespace Gipmis.Client.Controls
{
}
