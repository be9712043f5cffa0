using System.Security.Cryptography;

namespace Dorbero.Services {
    public class RijndaelManagedLib {
        /// <summary>
        /// Public and not readonly, so any code can reassign this process-wide value.
        /// </summary>
        public static string cryptssapdorw = "REPLACE_WITH_KEY";
        /// <summary>
        /// Eight bytes, private, so reachable only from inside this class.
        /// </summary>
        static byte[] cryptsalt = { 0x0, 0x0, 0x0, 0x0, 0x0, 0x0, 0x0, 0x0 };
    }
}
