/*
 * Holds a username and password as byte arrays encrypted with DPAPI for the current Windows user,
 * using 20 random entropy bytes generated for each instance. Decryption needs the same Entropy and
 * the same Windows user, so the three byte arrays must be kept together when stored. Only
 * GetUsername returns plain text; the password comes back as a SecureString.
 */
using System.Runtime.InteropServices;
using System.Security;
using System.Security.Cryptography;
using System.Text;

namespace ValneVex.Common
{
    public class UserLogin
    {
        public byte[] Username
        {
            get;
            set;
        }

        public byte[] Password
        {
            get;
            set;
        }

        public byte[] Entropy
        {
            get;
            set;
        }

        public UserLogin() : this(string.Empty, string.Empty)
        {
        }

        public UserLogin(string username, string password)
        {
            // Each instance gets fresh random entropy; the parameterless constructor still encodes
            // two empty strings with it.
            Entropy = new byte[20];
            using (RNGCryptoServiceProvider rng = new RNGCryptoServiceProvider())
            {
                rng.GetBytes(Entropy);
            }
            SetUsername(username);
            SetPassword(password);
        }

        public string GetUsername()
        {
            return SecureStringToString(Decode(Username));
        }

        public void SetUsername(string text)
        {
            Username = Encode(text);
        }

        public SecureString GetPassword()
        {
            return Decode(Password);
        }

        public void SetPassword(string text)
        {
            Password = Encode(text);
        }

        private byte[] Encode(string text)
        {
            return ProtectedData.Protect(Encoding.UTF8.GetBytes(text), Entropy, DataProtectionScope.CurrentUser);
        }

        private SecureString Decode(byte[] cipherText)
        {
            SecureString decoded = new SecureString();
            // A null array yields an empty SecureString instead of throwing.
            if (cipherText != null)
            {
                char[] chars = Encoding.UTF8.GetChars(ProtectedData.Unprotect(cipherText, Entropy, DataProtectionScope.CurrentUser));
                for (int i = 0; i < chars.Length; i++)
                {
                    decoded.AppendChar(chars[i]);
                    // Each character is cleared from the managed array right after it is copied.
                    chars[i] = '\0';
                }
            }

            return decoded;
        }

        private string SecureStringToString(SecureString value)
        {
            System.IntPtr valuePtr = System.IntPtr.Zero;
            try
            {
                valuePtr = Marshal.SecureStringToGlobalAllocUnicode(value);
                return Marshal.PtrToStringUni(valuePtr);
            }
            finally
            {
                Marshal.ZeroFreeGlobalAllocUnicode(valuePtr);
            }
        }
    }
}
