namespace DralaTec.Core.Models.Scales;

/// <summary>
/// The command names a scale driver answers to, in the order ScaleDriverBase declares them; the
/// capability description lists them in this order.
/// </summary>
public static class ScaleCommands
{
    public static IReadOnlyList<string> All { get; } = new[]
    {
        "start",
        "stop",
        "ping",
        "start-reading",
        "stop-reading",
        "reset-invoice-number",
        "date-time",
        "message",
        "keyboard",
        "memory-map",
        "memory-map/enable",
        "plu/all-simple",
        "label-format",
        "barcode-format",
        "paper-type",
        "delete-all-plu",
        "lock",
        "salesman",
        "text-setting",
        "spec"
    };
}

/// <summary>
/// What a driver supports, keyed by the names in ScaleCommands.All. A command may carry the
/// driver's reason for not supporting it; without one, callers use their own wording.
/// </summary>
public sealed class ScaleCapabilities
{
    private readonly HashSet<string> _supported;
    private readonly IReadOnlyDictionary<string, string>? _reasons;

    public ScaleCapabilities(IEnumerable<string> supported, IReadOnlyDictionary<string, string>? reasons = null)
    {
        _supported = new HashSet<string>(supported, StringComparer.Ordinal);
        _reasons = reasons;
    }

    public bool Supports(string command) => _supported.Contains(command);

    /// <summary>
    /// Returns null where the driver gives no reason for the command.
    /// </summary>
    public string? ReasonFor(string command) =>
        _reasons is not null && _reasons.TryGetValue(command, out var reason) ? reason : null;
}

/// <summary>
/// The result of a driver command. A driver that runs a command sets the properties itself.
/// </summary>
public sealed class ScaleCommandOutcome : IOperationResult
{
    public bool Success { get; init; }
    public string Message { get; init; } = string.Empty;
    public object? Data { get; init; }

    /// <summary>
    /// Without a reason, the message uses the same wording as the registry's capability
    /// description.
    /// </summary>
    public static ScaleCommandOutcome NotSupported(string model, string command, string? reason) => new()
    {
        Success = false,
        Message = reason ?? $"Scale model '{model}' does not support the '{command}' command."
    };
}
