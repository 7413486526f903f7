using DralaTec.Core.Models.Sales;
using DralaTec.Core.Models.Persistence;

namespace DralaTec.Core.Abstractions;

public interface IInvoiceStore
{
    /// <summary>
    /// Aggregated sales totals across invoices.
    /// </summary>
    Task<IReadOnlyList<SalesSummaryDto>> GetSalesSummaryAsync(CancellationToken token = default);
    /// <summary>
    /// An invoice is found by scale and serial together, so a serial number is unique only within
    /// one scale.
    /// </summary>
    Task<InvoiceRecordDto?> GetInvoiceBySerialAsync(int scaleId, int serialNo, CancellationToken token = default);
    /// <summary>
    /// Null filters leave that criterion out; take caps the number of rows returned.
    /// </summary>
    Task<IReadOnlyList<InvoiceRecordDto>> GetRecentInvoicesAsync(int? scaleId, DateTime? startDate, DateTime? endDate, int take, CancellationToken token = default);
    /// <summary>
    /// Returns at most take invoices not yet marked as synced, with their detail lines.
    /// </summary>
    Task<IReadOnlyList<InvoiceRecordDto>> GetUnsyncedInvoicesWithDetailsAsync(int take = 100, CancellationToken token = default);
    Task<IReadOnlyList<InvoiceDetailModel>> GetInvoiceDetailsAsync(int invoiceId, CancellationToken token = default);
    /// <summary>
    /// Returns the number of rows updated, which can be lower than the id count.
    /// </summary>
    Task<int> MarkInvoicesAsSyncedAsync(IReadOnlyCollection<int> invoiceIds, CancellationToken token = default);

    /// <summary>
    /// Returns every invoice carrying the given RFID, with its detail lines.
    /// When <paramref name="includeScanned"/> is false the query is restricted to
    /// invoices that have not yet been scanned.
    /// </summary>
    Task<IReadOnlyList<InvoiceRecordDto>> GetInvoicesByRfidAsync(string rfid, bool includeScanned, CancellationToken token = default);

    /// <summary>Flags the supplied invoice ids as scanned; returns the row count.</summary>
    Task<int> MarkInvoicesAsScannedAsync(IReadOnlyCollection<int> invoiceIds, CancellationToken token = default);

    /// <summary>
    /// Returns the invoices of the given scales within the date range for the receipts viewer.
    /// </summary>
    Task<List<InvoiceEntity>> GetReceiptsForViewerAsync(IReadOnlyCollection<int> scaleIds, DateTime from, DateTime to, CancellationToken token = default);
    /// <summary>Deletes synced invoices (with their details) older than <paramref name="cutoff"/>. Returns the invoice count removed.</summary>
    Task<int> PurgeSyncedInvoicesOlderThanAsync(DateTime cutoff, CancellationToken token = default);
    /// <summary>Permanently deletes ALL invoices and their details. Returns (invoices, details) removed.</summary>
    Task<(int Invoices, int Details)> ClearAllInvoicesAsync(CancellationToken token = default);

    /// <summary>
    /// Stores an invoice received from a scale. Returns null when the invoice was not saved.
    /// </summary>
    Task<int?> AddReceivedInvoiceAsync(int scaleId, InvoiceEntity invoice, CancellationToken token = default);
}
