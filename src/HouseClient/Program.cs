using System.Windows.Forms;
using Gipmis.Client.Utils;
using HouseClient.Updater;

namespace HouseClient
{
    class Program
    {

        #region Functions
        static void Main(string[] args)
        {
        }

        #endregion

    }
}
