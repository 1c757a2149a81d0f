/*
 * Turns a PayBySquareDocument into the text for a PAY BY SQUARE code. Serialize lays the fields
 * out in a fixed order separated by tabs. EncodePayload prefixes the UTF-8 bytes with their CRC32,
 * compresses them through CompressLzmaRaw and adds a 4-byte header carrying the uncompressed
 * length. ToBase32Hex then renders the bytes with the digits and the letters A to V. Both
 * intermediate strings are written to the console.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO.Compression;
using System.IO.Hashing;
using System.Text;
using TangramLib.core;
using static TangramLib.PayBySquare.Payment;

namespace TangramLib.PayBySquare;

/// <summary>
/// Generates PAY BY SQUARE string from <see cref="PayBySquareDocument"/>.
/// Based on Slovak standard for bank payment codes
/// https://ebankovnictvo.sk/wp-content/uploads/2013/09/Tvorba-QR-kodu-Verzia-1.0.pdf
/// </summary>
public static partial class PayBySquareGenerator
{
    private const string SEPARATOR = "\t";

    /// <summary>
    /// Creates PAY BY SQUARE string.
    /// </summary>
    public static string GenerateString(PayBySquareDocument data)
    {
        var allData = Serialize(data);
        Console.WriteLine("PAY BY SQUARE serialized data: " + allData);
        var result = EncodePayload(allData);
        Console.WriteLine("PAY BY SQUARE encoded data: " + result);
        return result;
    }

    private static string Serialize(PayBySquareDocument data)
    {
        // Field positions matter, and the literals between values are fixed members of the layout,
        // so insert or drop nothing.
        var allData = new List<string?>();
        allData.Add(data.InvoiceId);
        var payment = data.Payment;
        allData.Add("1");
        allData.Add(((int)payment.PaymentOptions).ToString());
        // Invariant culture with two decimals turns 12.5 into '12.50' on any locale, and null
        // leaves the field empty.
        allData.Add(payment.Amount != null ? payment.Amount.Value.ToString("0.00", CultureInfo.InvariantCulture) : null);
        allData.Add(payment.CurrencyCode);
        allData.Add(Values.FormatDateData(payment.PaymentDueDate));
        allData.Add(payment.VariableSymbol);
        allData.Add(payment.ConstantSymbol);
        allData.Add(payment.SpecificSymbol);
        allData.Add(payment.OriginatorsReference);
        allData.Add(payment.PaymentNote);
        allData.Add("1");
        allData.Add(payment.Iban);
        allData.Add(payment.Bic);
        allData.Add("0");
        allData.Add("0");
        allData.Add(data.BeneficiaryName);
        allData.Add(data.BeneficiaryAddress1);
        allData.Add(data.BeneficiaryAddress2);
        // string.Join writes null as an empty field, and a tab closes the last one, so ['A', null,
        // 'B'] gives 'A', tab, tab, 'B', tab.
        return string.Join(SEPARATOR, allData) + SEPARATOR;
    }

    private static string EncodePayload(string tabDelimitedData)
    {
        byte[] data = Encoding.UTF8.GetBytes(tabDelimitedData);
        // Crc32.Hash returns the 4-byte checksum of the text, which is placed ahead of it.
        byte[] crc = Crc32.Hash(data);
        var contentData = new byte[crc.Length + data.Length];
        Buffer.BlockCopy(crc, 0, contentData, 0, crc.Length);
        Buffer.BlockCopy(data, 0, contentData, crc.Length, data.Length);
        byte[] compressed = CompressLzmaRaw(contentData);
        var output = new byte[4 + compressed.Length];
        // The length counts the CRC plus the text and is stored low byte first, so 300 bytes gives
        // 0x2C then 0x01.
        ushort uncompressedLength = (ushort)contentData.Length;
        output[0] = 0x00;
        output[1] = 0x00;
        output[2] = (byte)(uncompressedLength & 0xFF);
        output[3] = (byte)((uncompressedLength >> 8) & 0xFF);
        Buffer.BlockCopy(compressed, 0, output, 4, compressed.Length);
        return ToBase32Hex(output);
    }

    private static string ToBase32Hex(byte[] data)
    {
        const string ALPHABET = "0123456789ABCDEFGHIJKLMNOPQRSTUV";
        // There is one character per 5 bits, rounded up: 10 bytes are 80 bits, which makes 16
        // characters.
        var sb = new StringBuilder((data.Length * 8 + 4) / 5);

        int buffer = 0;
        int bitsInBuffer = 0;

        foreach (var b in data)
        {
            buffer = (buffer << 8) | b;
            bitsInBuffer += 8;

            while (bitsInBuffer >= 5)
            {
                // Take the top 5 unread bits, with stale higher bits masked off; byte 0xFF gives
                // index 31, 'V', and leaves 3 bits.
                int index = (buffer >> (bitsInBuffer - 5)) & 0b11111;
                sb.Append(ALPHABET[index]);
                bitsInBuffer -= 5;
            }
        }

        // Handle the remaining bits if they exist
        if (bitsInBuffer > 0)
        {
            // Leftover bits are padded with zeros on the right and no '=' is added, so 0xFF ends
            // as 0b11100, 'S', and encodes to 'VS'.
            int index = (buffer << (5 - bitsInBuffer)) & 0b11111;
            sb.Append(ALPHABET[index]);
        }

        return sb.ToString();
    }
}
