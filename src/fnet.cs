/*
 * Reports connectivity by trying to open a fixed public web address. Any exception, whatever its
 * cause, counts as offline.
 */
using System.Net;
using System.Windows.Forms;

namespace VbDnld
{
    public class fnet
    {
        public static bool AmNet()
        {
            try
            {
                using (var client = new WebClient())
                using (client.OpenRead("http://www.google.com"))
                    return true;
            }
            catch
            {
                return false;
            }
        }
    }
}
