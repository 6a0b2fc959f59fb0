using System.Reflection;

namespace ZenveNix
{
    internal static class StrongName
    {
        /// <summary>
        /// Tells whether this assembly carries a strong-name public key.
        /// </summary>
        internal static bool VerifyStrongName()
        {
            byte[] publicKey = Assembly.GetExecutingAssembly().GetName().GetPublicKey();
            return publicKey != null && publicKey.Length > 0;
        }
    }
}
