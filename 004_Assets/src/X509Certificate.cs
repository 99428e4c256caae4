using System;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using Google.ProtocolBuffers;

public class X509Certificate
{
    public X509Certificate()
    {
    }

    public static RSACryptoServiceProvider Decode(ByteString x509key)
    {
        return Decode(x509key.ToByteArray());
    }

    /// <summary>
    /// Reads SEQUENCE { algorithm SEQUENCE { OID, parameters }, BIT STRING { SEQUENCE { modulus,
    /// exponent } } }. Any unexpected tag returns null.
    /// </summary>
    public static RSACryptoServiceProvider Decode(byte[] x509key)
    {
        // encoded OID sequence for  PKCS #1 rsaEncryption szOID_RSA_RSA = "1.2.840.113549.1.1.1"
        byte[] SeqOID = { 0x2A, 0x86, 0x48, 0x86, 0xF7, 0x0D, 0x01, 0x01, 0x01 };

        MemoryStream ms = new MemoryStream(x509key);
        BinaryReader reader = new BinaryReader(ms);

        if (reader.ReadByte() == 0x30)
            ReadASNLength(reader); //skip the size
        else
            return null;

        int identifierSize = 0; //total length of Object Identifier section
        if (reader.ReadByte() == 0x30)
            identifierSize = ReadASNLength(reader);
        else
            return null;

        if (reader.ReadByte() == 0x06) //is the next element an object identifier?
        {
            int oidLength = ReadASNLength(reader);
            byte[] oidBytes = new byte[oidLength];
            reader.Read(oidBytes, 0, oidBytes.Length);
            if (oidBytes.SequenceEqual(SeqOID) == false) //is the object identifier rsaEncryption PKCS#1?
                return null;

            // Skips the rest of the algorithm sequence, counting 2 bytes for the OID's tag and
            // length. A 13-byte sequence with a 9-byte OID skips 2 bytes.
            int remainingBytes = identifierSize - 2 - oidBytes.Length;
            reader.ReadBytes(remainingBytes);
        }

        if (reader.ReadByte() == 0x03) //is the next element a bit string?
        {
            ReadASNLength(reader); //skip the size
            reader.ReadByte(); //skip unused bits indicator

            if (reader.ReadByte() == 0x30)
            {
                ReadASNLength(reader); //skip the size

                if (reader.ReadByte() == 0x02) //is it an integer?
                {
                    int modulusSize = ReadASNLength(reader);
                    byte[] modulus = new byte[modulusSize];
                    reader.Read(modulus, 0, modulus.Length);

                    // DER adds a leading zero when the top bit is set, to keep the integer
                    // positive. RSAParameters wants the bare magnitude.
                    if (modulus[0] == 0x00) //strip off the first byte if it's 0
                    {
                        byte[] tempModulus = new byte[modulus.Length - 1];
                        Array.Copy(modulus, 1, tempModulus, 0, modulus.Length - 1);
                        modulus = tempModulus;
                    }

                    if (reader.ReadByte() == 0x02) //is it an integer?
                    {
                        int exponentSize = ReadASNLength(reader);
                        byte[] exponent = new byte[exponentSize];
                        reader.Read(exponent, 0, exponent.Length);

                        RSACryptoServiceProvider RSA = new RSACryptoServiceProvider();
                        RSAParameters RSAKeyInfo = new RSAParameters();
                        RSAKeyInfo.Modulus = modulus;
                        RSAKeyInfo.Exponent = exponent;
                        RSA.ImportParameters(RSAKeyInfo);

                        return RSA;
                    }
                }
            }
        }
        return null;
    }

    /// <summary>
    /// Short form: a single byte below 128 is the length. Long form: its low bits give how many
    /// big-endian length bytes follow.
    /// </summary>
    public static int ReadASNLength(BinaryReader reader)
    {
        int length = reader.ReadByte();
        if ((length & (1<<7)) == (1<<7)) //is the length greater than 127?
        {
            int lengthLength = length & 0xF;
            var lengthBytes = new byte[4];
            // Bytes fill the end of a 4-byte buffer, then get reversed for BitConverter on a
            // little-endian host. 0x82 0x01 0x0F reads as 0x010F, which is 271.
            reader.Read(lengthBytes, 4-lengthLength, lengthLength); //we only support integers for now
            Array.Reverse(lengthBytes);
			length = BitConverter.ToInt32(lengthBytes, 0);
		}
        return length;
    }
}
