// Stand-in for the maker's cipher library (Perk.Symmetric / Perk.Data), which is not part of the sources.
// It does no cipher work: Encrypt and Decrypt return an empty Data, so Cls_Extras.Encryptit and
// Cls_Extras.DeCryptit both yield an empty string.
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
            return new Data();
        }

        internal Data Decrypt(Data encrypted, Data key)
        {
            return new Data();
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
