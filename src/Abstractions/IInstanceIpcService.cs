/*
 * Acquiring the primary role and forwarding a command each report success as bool; incoming
 * commands arrive through CommandReceived.
 */
namespace DralaTec.Core.Abstractions;

public interface IInstanceIpcService : IAsyncDisposable
{
    event EventHandler<string>? CommandReceived;
    Task<bool> TryAcquirePrimaryAsync(CancellationToken token = default);
    Task<bool> TryForwardAsync(string command, CancellationToken token = default);
}
