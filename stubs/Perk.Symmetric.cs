// Stand-in for the maker's cipher library (Perk.Symmetric / Perk.Data), which is not part of the sources.
// It is a null cipher (NOTES.md decision 2): Encrypt and Decrypt give back the bytes they are given,
// so Cls_Extras.Encryptit yields the text in Base64 and Cls_Extras.DeCryptit the text of its Base64.
using System;
using System.Text;

namespace Perk
{
    internal class Symmetric
    {
        internal enum Provider { TripleDES }

        internal Symmetric(Provider provider, bool useDefaultInitializationVector)
        {
            Key = new Data();
        }

        internal Data Key { get; private set; }

        internal Data Encrypt(Data d)
        {
            return d;
        }

        internal Data Decrypt(Data encrypted, Data key)
        {
            return encrypted;
        }
    }

    /// <summary>A byte string, set and read as text (UTF-8) or as Base64.</summary>
    internal class Data
    {
        private byte[] bytes = new byte[0];

        internal Data() { }

        internal Data(string text)
        {
            Text = text;
        }

        internal string Text
        {
            get { return Encoding.UTF8.GetString(bytes); }
            set { bytes = Encoding.UTF8.GetBytes(value); }
        }

        internal string Base64
        {
            get { return ToBase64(); }
            set { bytes = Convert.FromBase64String(value); }
        }

        internal string ToBase64()
        {
            return Convert.ToBase64String(bytes);
        }

        public override string ToString()
        {
            return Text;
        }
    }
}
