/*
 * Turns a raw RFID card reading into the set of string forms under which the same card may be
 * written, so differently formatted readings can be matched. Build trims, uppercases and strips
 * the input. Digit-only or 8-hex-digit readings are then read as a 32-bit UID, and AddUid writes
 * that UID in decimal, zero-padded decimal and hex, in both byte orders. NormalizeForStorage
 * produces a single form for saving.
 */
using System.Globalization;

namespace DralaTec.Core.Models.Sales;

public static class RfidCardKeys
{
    public static IReadOnlyCollection<string> Build(string? raw)
    {
        var keys = new HashSet<string>(StringComparer.Ordinal);
        if (string.IsNullOrWhiteSpace(raw))
        {
            return keys;
        }

        var normalized = raw.Trim().ToUpperInvariant();
        keys.Add(normalized);

        var visible = new string(normalized.Where(char.IsLetterOrDigit).ToArray());
        // Empty or all-zero readings are treated as no card, so the set comes back empty even
        // though the trimmed form was already added.
        if (visible.Length == 0 || visible.All(c => c == '0'))
        {
            keys.Clear();
            return keys;
        }
        keys.Add(visible);

        // An 8-digit string such as "12345678" passes both this check and the hex check below, so
        // it adds keys from both readings.
        if (visible.All(char.IsDigit) &&
            uint.TryParse(visible, NumberStyles.None, CultureInfo.InvariantCulture, out var decimalUid))
        {
            AddUid(keys, decimalUid);
        }

        // Example: "1A2B3C4D" parses to 439041101, and both 0x1A2B3C4D and its reversed 0x4D3C2B1A
        // get their four forms.
        if (visible.Length == 8 && visible.All(Uri.IsHexDigit))
        {
            var hexUid = uint.Parse(visible, NumberStyles.HexNumber, CultureInfo.InvariantCulture);
            AddUid(keys, hexUid);
            AddUid(keys, ReverseBytes(hexUid));
        }

        return keys;
    }

    public static string? NormalizeForStorage(string? raw)
    {
        if (string.IsNullOrWhiteSpace(raw))
        {
            return null;
        }

        var trimmed = raw.Trim();
        if (uint.TryParse(trimmed, NumberStyles.Integer, CultureInfo.InvariantCulture, out var decimalUid))
        {
            // The bytes follow the machine's byte order, so on little-endian hardware "1" becomes
            // "01000000".
            return Convert.ToHexString(BitConverter.GetBytes(decimalUid));
        }

        return trimmed.ToUpperInvariant();
    }

    /// <summary>
    /// For 5 this adds "5", "0000000005", "00000005" and "05000000".
    /// </summary>
    private static void AddUid(HashSet<string> keys, uint uid)
    {
        keys.Add(uid.ToString(CultureInfo.InvariantCulture));
        keys.Add(uid.ToString("D10", CultureInfo.InvariantCulture));
        keys.Add(uid.ToString("X8", CultureInfo.InvariantCulture));
        keys.Add(ReverseBytes(uid).ToString("X8", CultureInfo.InvariantCulture));
    }

    /// <summary>
    /// Swaps the four bytes, so 0x1A2B3C4D becomes 0x4D3C2B1A.
    /// </summary>
    private static uint ReverseBytes(uint value) =>
        ((value & 0x000000FFu) << 24) |
        ((value & 0x0000FF00u) << 8) |
        ((value & 0x00FF0000u) >> 8) |
        ((value & 0xFF000000u) >> 24);
}
