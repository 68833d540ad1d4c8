/*
 * Names the transformations Program.Encode offers: case changes, markup escapes, checksums, hashes
 * and ciphers, each with its own switch case.
 */
using System;

namespace ZalreNia.Crypt
{
    [Serializable]
    public enum EncodeMethod
    {
        Base64,

        Crc32,

        Des,

        Html,

        LowerCase,

        Md2,

        Md4,

        Md5,

        RandomAscii,

        Sha1,

        Sha224,

        Sha256,

        Sha384,

        Sha512,

        TitleCase,


        TripleDes,

        UnixCrypt,

        UpperCase,


        Xml,
    }
}
