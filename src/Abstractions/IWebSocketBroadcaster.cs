/*
 * Sends one payload object to clients and reports how many there are.
 */
namespace DralaTec.Core.Abstractions;

public interface IWebSocketBroadcaster
{
    Task BroadcastAsync(object payload, CancellationToken token = default);
    int ClientCount { get; }
}
