/*
 * Exposes the current language and its text direction, key lookups by indexer or Get, and a change
 * event.
 */
namespace DralaTec.Core.Abstractions;

public interface ILocalizationService
{
    string Language { get; }
    bool IsRightToLeft { get; }
    string this[string key] { get; }
    event EventHandler? LanguageChanged;
    string Get(string key);
    void SetLanguage(string language);
}
