/*
 * Uniform result shape: success flag, message text and optional data payload.
 */
namespace DralaTec.Core.Models;

public interface IOperationResult
{
    bool Success { get; }
    string Message { get; }
    object? Data { get; }
}
