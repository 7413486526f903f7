/*
 * Declares async access to counter records keyed by store id, business date and transaction type;
 * FindMostAdvancedAsync accepts a null type and may return null, while SaveChangesAsync is
 * separate.
 */
using DralaTec.Core.Models.DailyNumber;

namespace DralaTec.Core.Abstractions;

/// <summary>
/// Persistent counter store for the offline-safe daily-number allocator.
/// </summary>
public interface IDailyNumberCounterStore : IAsyncDisposable
{
    Task<DailyNumberCounterRecord> GetOrCreateAsync(string storeId, string businessDate, int transactionType, CancellationToken token);
    Task<DailyNumberCounterRecord?> FindMostAdvancedAsync(string storeId, string businessDate, int? transactionType, CancellationToken token);
    Task SaveChangesAsync(CancellationToken token);
}
