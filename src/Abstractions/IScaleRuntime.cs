/*
 * Controls scales by numeric scale id: a synchronous activity check plus async start, restart and
 * stop.
 */
namespace DralaTec.Core.Abstractions;

public interface IScaleRuntime
{
    bool IsActive(int scaleId);
    Task StartAsync(int scaleId, CancellationToken token = default);
    Task RestartAsync(int scaleId, CancellationToken token = default);
    Task StopAsync(int scaleId, CancellationToken token = default);
}
