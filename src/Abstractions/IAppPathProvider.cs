/*
 * Exposes seven read-only string paths, one per kind of application storage.
 */
namespace DralaTec.Core.Abstractions;

public interface IAppPathProvider
{
    string SettingsPath { get; }
    string DataPath { get; }
    string DatabasePath { get; }
    string LogsPath { get; }
    string CachePath { get; }
    string ModelsPath { get; }
    string ReportsPath { get; }
}
