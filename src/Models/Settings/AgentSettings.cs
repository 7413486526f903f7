namespace DralaTec.Core.Models.Settings;

/// <summary>
/// The agent's settings, loaded and saved whole by the application's ISettingsService.
/// </summary>
public class AgentSettings
{
}
