/*
 * Routes scale commands to per-model drivers. IScaleDriver is the contract each driver meets,
 * ScaleDriverBase answers every command with a not-supported outcome until a subclass overrides
 * it, and ScaleDriverRegistry maps each ScaleModel to the single driver that reports it. A caller
 * resolves a driver from the scale's model and invokes a command; an override does the work, while
 * a default reports the model name, the command key and the capability reason.
 * DescribeCapabilities checks each key in ScaleCommands.All against the resolved driver to
 * summarise one scale.
 */
using DralaTec.Core.Enums;
using DralaTec.Core.Models.Persistence;
using DralaTec.Core.Models.Scales;

namespace DralaTec.Core.Abstractions;

/// <summary>
/// Every method takes the target ScaleEntity and a cancellation token and reports through
/// ScaleCommandOutcome; Model is the key ScaleDriverRegistry stores the driver under.
/// </summary>
public interface IScaleDriver
{
    ScaleModel Model { get; }
    ScaleCapabilities Capabilities { get; }

    Task<ScaleCommandOutcome> StartAsync(ScaleEntity scale, WorkstationStartRequest request, CancellationToken token);
    Task<ScaleCommandOutcome> StopAsync(ScaleEntity scale, CancellationToken token);
    Task<ScaleCommandOutcome> PingAsync(ScaleEntity scale, CancellationToken token);
    Task<ScaleCommandOutcome> StartReadingAsync(ScaleEntity scale, CancellationToken token);
    Task<ScaleCommandOutcome> StopReadingAsync(ScaleEntity scale, CancellationToken token);
    Task<ScaleCommandOutcome> ResetInvoiceNumberAsync(ScaleEntity scale, CancellationToken token);
    Task<ScaleCommandOutcome> SendDateTimeAsync(ScaleEntity scale, DateTime value, CancellationToken token);
    Task<ScaleCommandOutcome> SendMessageAsync(ScaleEntity scale, WorkstationMessageRequest request, CancellationToken token);
    Task<ScaleCommandOutcome> SendKeyboardAsync(ScaleEntity scale, IReadOnlyList<WorkstationKeyboardAssignment> assignments, CancellationToken token);
    Task<ScaleCommandOutcome> SendMemoryMapAsync(ScaleEntity scale, IReadOnlyList<int> memories, CancellationToken token);
    Task<ScaleCommandOutcome> EnableMemoryMapAsync(ScaleEntity scale, bool enable, CancellationToken token);
    Task<ScaleCommandOutcome> SendPluAllSimpleAsync(ScaleEntity scale, IReadOnlyList<WorkstationSimplePlu> plus, CancellationToken token);
    Task<ScaleCommandOutcome> SendLabelFormatAsync(ScaleEntity scale, WorkstationLabelFormatRequest request, CancellationToken token);
    Task<ScaleCommandOutcome> SendBarcodeFormatAsync(ScaleEntity scale, WorkstationBarcodeFormatRequest request, CancellationToken token);
    Task<ScaleCommandOutcome> SetPaperTypeAsync(ScaleEntity scale, WorkstationPaperTypeRequest request, CancellationToken token);
    Task<ScaleCommandOutcome> DeleteAllPluAsync(ScaleEntity scale, CancellationToken token);
    Task<ScaleCommandOutcome> LockAsync(ScaleEntity scale, WorkstationLockRequest request, CancellationToken token);
    Task<ScaleCommandOutcome> SendSalesmanAsync(ScaleEntity scale, WorkstationSalesmanRequest request, CancellationToken token);
    Task<ScaleCommandOutcome> SendTextSettingAsync(ScaleEntity scale, WorkstationTextSettingRequest request, CancellationToken token);
    Task<ScaleCommandOutcome> SendSpecAsync(ScaleEntity scale, WorkstationSpecRequest request, CancellationToken token);
}

/// <summary>
/// Each virtual method returns an already completed task carrying a not-supported outcome, so a
/// concrete driver overrides only the commands it implements and still satisfies the full
/// interface.
/// </summary>
public abstract class ScaleDriverBase : IScaleDriver
{
    public abstract ScaleModel Model { get; }
    public abstract ScaleCapabilities Capabilities { get; }

    /// <summary>
    /// Makes no contact with the scale: it combines Model.ToString(), the command key and
    /// Capabilities.ReasonFor(command) into the outcome.
    /// </summary>
    protected ScaleCommandOutcome Unsupported(string command) =>
        ScaleCommandOutcome.NotSupported(Model.ToString(), command, Capabilities.ReasonFor(command));

    /// <summary>
    /// Returns a completed task without awaiting, so the defaults finish synchronously.
    /// </summary>
    protected Task<ScaleCommandOutcome> UnsupportedTask(string command) =>
        Task.FromResult(Unsupported(command));

    /// <summary>
    /// The literal each default passes, such as "memory-map/enable" for EnableMemoryMapAsync, is
    /// the key that ReasonFor looks up, which ties the method to its capability entry.
    /// </summary>
    public virtual Task<ScaleCommandOutcome> StartAsync(ScaleEntity scale, WorkstationStartRequest request, CancellationToken token) => UnsupportedTask("start");
    public virtual Task<ScaleCommandOutcome> StopAsync(ScaleEntity scale, CancellationToken token) => UnsupportedTask("stop");
    public virtual Task<ScaleCommandOutcome> PingAsync(ScaleEntity scale, CancellationToken token) => UnsupportedTask("ping");
    public virtual Task<ScaleCommandOutcome> StartReadingAsync(ScaleEntity scale, CancellationToken token) => UnsupportedTask("start-reading");
    public virtual Task<ScaleCommandOutcome> StopReadingAsync(ScaleEntity scale, CancellationToken token) => UnsupportedTask("stop-reading");
    public virtual Task<ScaleCommandOutcome> ResetInvoiceNumberAsync(ScaleEntity scale, CancellationToken token) => UnsupportedTask("reset-invoice-number");
    public virtual Task<ScaleCommandOutcome> SendDateTimeAsync(ScaleEntity scale, DateTime value, CancellationToken token) => UnsupportedTask("date-time");
    public virtual Task<ScaleCommandOutcome> SendMessageAsync(ScaleEntity scale, WorkstationMessageRequest request, CancellationToken token) => UnsupportedTask("message");
    public virtual Task<ScaleCommandOutcome> SendKeyboardAsync(ScaleEntity scale, IReadOnlyList<WorkstationKeyboardAssignment> assignments, CancellationToken token) => UnsupportedTask("keyboard");
    public virtual Task<ScaleCommandOutcome> SendMemoryMapAsync(ScaleEntity scale, IReadOnlyList<int> memories, CancellationToken token) => UnsupportedTask("memory-map");
    public virtual Task<ScaleCommandOutcome> EnableMemoryMapAsync(ScaleEntity scale, bool enable, CancellationToken token) => UnsupportedTask("memory-map/enable");
    public virtual Task<ScaleCommandOutcome> SendPluAllSimpleAsync(ScaleEntity scale, IReadOnlyList<WorkstationSimplePlu> plus, CancellationToken token) => UnsupportedTask("plu/all-simple");
    public virtual Task<ScaleCommandOutcome> SendLabelFormatAsync(ScaleEntity scale, WorkstationLabelFormatRequest request, CancellationToken token) => UnsupportedTask("label-format");
    public virtual Task<ScaleCommandOutcome> SendBarcodeFormatAsync(ScaleEntity scale, WorkstationBarcodeFormatRequest request, CancellationToken token) => UnsupportedTask("barcode-format");
    public virtual Task<ScaleCommandOutcome> SetPaperTypeAsync(ScaleEntity scale, WorkstationPaperTypeRequest request, CancellationToken token) => UnsupportedTask("paper-type");
    public virtual Task<ScaleCommandOutcome> DeleteAllPluAsync(ScaleEntity scale, CancellationToken token) => UnsupportedTask("delete-all-plu");
    public virtual Task<ScaleCommandOutcome> LockAsync(ScaleEntity scale, WorkstationLockRequest request, CancellationToken token) => UnsupportedTask("lock");
    public virtual Task<ScaleCommandOutcome> SendSalesmanAsync(ScaleEntity scale, WorkstationSalesmanRequest request, CancellationToken token) => UnsupportedTask("salesman");
    public virtual Task<ScaleCommandOutcome> SendTextSettingAsync(ScaleEntity scale, WorkstationTextSettingRequest request, CancellationToken token) => UnsupportedTask("text-setting");
    public virtual Task<ScaleCommandOutcome> SendSpecAsync(ScaleEntity scale, WorkstationSpecRequest request, CancellationToken token) => UnsupportedTask("spec");
}

/// <summary>
/// Resolves the driver implementation for a model. Populated by DI so new drivers are
/// added without touching any registry code.
/// </summary>
public sealed class ScaleDriverRegistry
{
    /// <summary>
    /// Filled once in the constructor and read afterwards only by Resolve and DescribeCapabilities.
    /// </summary>
    private readonly Dictionary<ScaleModel, IScaleDriver> _drivers;

    public ScaleDriverRegistry(IEnumerable<IScaleDriver> drivers)
    {
        // Enumerates the injected drivers once; ToDictionary throws ArgumentException if two of
        // them report the same Model, so each model has at most one driver.
        _drivers = drivers.ToDictionary(driver => driver.Model);
    }

    /// <summary>
    /// Null means that no registered driver reports this model; no exception is thrown, so callers
    /// must check for it.
    /// </summary>
    public IScaleDriver? Resolve(ScaleModel model) => _drivers.TryGetValue(model, out var driver) ? driver : null;

    /// <summary>
    /// Builds an anonymous object holding scaleId, the model as an int and as a name, and supported
    /// and unsupported lists over ScaleCommands.All. With a driver, Supports places each command in
    /// exactly one list; without one, supported is empty and every command is unsupported.
    /// </summary>
    public object DescribeCapabilities(ScaleEntity scale)
    {
        var driver = Resolve(scale.Model);
        return new
        {
            scaleId = scale.ScaleId,
            model = (int)scale.Model,
            modelName = scale.Model.ToString(),
            supported = driver is null ? new List<string>() : ScaleCommands.All.Where(driver.Capabilities.Supports).ToList(),
            unsupported = ScaleCommands.All
                .Where(command => driver is null || !driver.Capabilities.Supports(command))
                .Select(command => new
                {
                    command,
                    reason = driver?.Capabilities.ReasonFor(command)
                        ?? (driver is null
                            ? $"No driver is registered for scale model '{scale.Model}'."
                            : $"Scale model '{scale.Model}' does not support the '{command}' command.")
                })
                .ToList()
        };
    }
}
