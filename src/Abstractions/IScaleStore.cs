/*
 * Persists ScaleEntity records asynchronously: list all, find one by numeric scale id (the result
 * may be null), test whether an id exists, and create, update or delete by entity.
 */
using DralaTec.Core.Models.Persistence;

namespace DralaTec.Core.Abstractions;

public interface IScaleStore
{
    Task<List<ScaleEntity>> GetScalesAsync(CancellationToken token = default);
    Task<ScaleEntity?> GetScaleByScaleIdAsync(int scaleId, CancellationToken token = default);
    Task<bool> ScaleIdExistsAsync(int scaleId, CancellationToken token = default);
    Task CreateScaleAsync(ScaleEntity scale, CancellationToken token = default);
    Task UpdateScaleAsync(ScaleEntity scale, CancellationToken token = default);
    Task DeleteScaleAsync(ScaleEntity scale, CancellationToken token = default);
}
