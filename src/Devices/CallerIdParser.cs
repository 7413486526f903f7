/*
 * Turns one line of caller-ID receiver text into a typed event, or null when nothing matches.
 * ParseLine trims the line, then tries in order an exact RING, a number key, a name key, a date
 * key and finally a bare digit run, and the first match wins. Number values have spaces and
 * hyphens removed, while name and date values are only trimmed.
 */
using System.Text.RegularExpressions;

namespace DralaTec.Core.Devices;

public enum CallerIdEventKind
{
    Ring = 0,
    Number = 1,
    Name = 2,
    DateTime = 3
}

/// <summary>
/// Parses caller-ID receiver output. Receivers commonly emit either a "NMBR=0712345678" line style
/// or just a bare number on its own line after the ring cue.
/// </summary>
public static partial class CallerIdParser
{
    /// <summary>
    /// Letters are allowed in the value, so "CID: PRIVATE" yields a Number event whose value is
    /// PRIVATE.
    /// </summary>
    [GeneratedRegex(@"^\s*(NMBR|CID|CALLERID)\s*[:=]\s*(?<v>[0-9A-Za-z\-+ ]+)\s*$", RegexOptions.IgnoreCase)]
    private static partial Regex NumberRegex();

    [GeneratedRegex(@"^\s*(NAME|NAM)\s*[:=]\s*(?<v>.+?)\s*$", RegexOptions.IgnoreCase)]
    private static partial Regex NameRegex();

    [GeneratedRegex(@"^\s*(DATE|DATETIME|TIME)\s*[:=]\s*(?<v>[0-9/: ]+)\s*$", RegexOptions.IgnoreCase)]
    private static partial Regex DateRegex();

    /// <summary>
    /// Checked last: three or more digits, spaces, hyphens or plus signs, so "071 234-5678" becomes
    /// Number "0712345678" after Normalize.
    /// </summary>
    [GeneratedRegex(@"^\s*[0-9\-+ ]{3,}\s*$")]
    private static partial Regex BareNumberRegex();

    public static CallerIdEvent? ParseLine(string? line)
    {
        if (string.IsNullOrWhiteSpace(line)) return null;
        var trimmed = line.Trim();

        if (trimmed.Equals("RING", StringComparison.OrdinalIgnoreCase))
            return new CallerIdEvent(CallerIdEventKind.Ring, string.Empty);

        var numberMatch = NumberRegex().Match(trimmed);
        if (numberMatch.Success)
            return new CallerIdEvent(CallerIdEventKind.Number, Normalize(numberMatch.Groups["v"].Value));

        var nameMatch = NameRegex().Match(trimmed);
        if (nameMatch.Success)
            return new CallerIdEvent(CallerIdEventKind.Name, nameMatch.Groups["v"].Value.Trim());

        var dateMatch = DateRegex().Match(trimmed);
        if (dateMatch.Success)
            return new CallerIdEvent(CallerIdEventKind.DateTime, dateMatch.Groups["v"].Value.Trim());

        // some CID boxes emit just the number on its own line
        if (BareNumberRegex().IsMatch(trimmed))
            return new CallerIdEvent(CallerIdEventKind.Number, Normalize(trimmed));

        return null;
    }

    private static string Normalize(string raw) => raw.Replace(" ", string.Empty).Replace("-", string.Empty).Trim();
}
