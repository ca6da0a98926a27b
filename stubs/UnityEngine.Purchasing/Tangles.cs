// Stand-in for the obfuscated store keys Unity IAP generates (GooglePlayTangle, AppleTangle; not
// the real thing): they carry no key and hand back empty data.
namespace UnityEngine.Purchasing.Security
{
    public class GooglePlayTangle
    {
        public static byte[] Data()
        {
            return new byte[0];
        }
    }

    public class AppleTangle
    {
        public static byte[] Data()
        {
            return new byte[0];
        }
    }
}
