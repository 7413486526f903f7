/*
 * Handles one named WebSocket action from a parsed JSON root, returning a nullable object.
 */
using System.Text.Json;

namespace DralaTec.Core.Abstractions;

public interface IWebSocketActionHandler
{
    string Action { get; }
    Task<object?> HandleAsync(JsonElement root, CancellationToken token);
}
