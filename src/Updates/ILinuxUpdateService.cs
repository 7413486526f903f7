namespace DralaTec.Core.Updates;

/// <summary>
/// Abstracts the remote release check + download + install flow for the Linux build.
/// </summary>
public interface ILinuxUpdateService
{
    /// <summary>
    /// The flow runs in order: check, then download and verify to a staged file, then apply that
    /// file.
    /// </summary>
    Task<UpdateCheckResult> CheckForUpdateAsync(CancellationToken token = default);
    Task<string> DownloadAndVerifyAsync(UpdateManifest manifest, CancellationToken token = default);
    /// <summary>
    /// When restart is true, the agent restarts after the update is installed.
    /// </summary>
    Task<bool> ApplyAsync(string stagedFilePath, bool restart, CancellationToken token = default);
}

/// <summary>
/// What a release check found; the application's ILinuxUpdateService fills it.
/// </summary>
public class UpdateCheckResult
{
}

/// <summary>
/// The release to download and verify.
/// </summary>
public class UpdateManifest
{
}
