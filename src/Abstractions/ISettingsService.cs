/*
 * Loads and saves the whole AgentSettings object synchronously.
 */
using DralaTec.Core.Models.Settings;

namespace DralaTec.Core.Abstractions;

public interface ISettingsService
{
    AgentSettings LoadSettings();
    void SaveSettings(AgentSettings settings);
}
