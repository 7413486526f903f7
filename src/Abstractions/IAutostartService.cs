/*
 * Reads and writes one boolean autostart flag through two synchronous calls.
 */
namespace DralaTec.Core.Abstractions;

public interface IAutostartService
{
    bool IsEnabled();
    void SetEnabled(bool enabled);
}
