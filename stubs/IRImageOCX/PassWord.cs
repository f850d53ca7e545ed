// Stand-in for the vendor's PASSV2 library: the viewer encodes every path it hands to the
// infrared image control with Encryption, and the control decodes it with Decryption.
// This stand-in's encoding is plain Base64 of the UTF-8 text.
using System;
using System.Text;

namespace PASSV2
{
    public static class PassWord
    {
        public static string Encryption(string text)
        {
            return Convert.ToBase64String(Encoding.UTF8.GetBytes(text));
        }

        public static string Decryption(string text)
        {
            return Encoding.UTF8.GetString(Convert.FromBase64String(text));
        }
    }
}
