/*
 * Async listing, fetching, saving and deleting of ReportDto records by Guid; fetching may return
 * null, saving returns a ReportDto, deleting returns a bool.
 */
using DralaTec.Core.Models.Persistence;

namespace DralaTec.Core.Abstractions;

public interface IReportStore
{
    Task<List<ReportDto>> GetReportsAsync(CancellationToken token = default);
    Task<ReportDto?> GetReportAsync(Guid id, CancellationToken token = default);
    Task<ReportDto> SaveReportAsync(ReportDto report, CancellationToken token = default);
    Task<bool> DeleteReportAsync(Guid id, CancellationToken token = default);
}
