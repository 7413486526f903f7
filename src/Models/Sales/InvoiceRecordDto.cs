/*
 * Models a stored scale invoice with its totals, an optional RFID card value, timing, sync status
 * and line details. It also defines a request that names the invoices whose sync state is to
 * change.
 */
namespace DralaTec.Core.Models.Sales;

public class InvoiceRecordDto
{
    public int Id { get; set; }
    public int ScaleId { get; set; }
    public string ScaleName { get; set; } = string.Empty;
    public int ReceiptNo { get; set; }
    public int SerialNo { get; set; }
    public int TotalAmounts { get; set; }
    public int TotalWeights { get; set; }
    public int TotalItems { get; set; }
    public int Discount { get; set; }
    public int TotalTax { get; set; }
    public string? RFID { get; set; }
    /// <summary>
    /// Holds a second form of the card value next to RFID, as produced for storage.
    /// </summary>
    public string? RFIDNormalized { get; set; }
    public byte InvoiceType { get; set; }
    public string UserName { get; set; } = string.Empty;
    public string GorfehName { get; set; } = string.Empty;
    public DateTime ReceiptTime { get; set; }
    public int LastReceiptNo { get; set; }
    public DateTime? ScanTime { get; set; }
    public bool IsSynced { get; set; }
    /// <summary>
    /// Defaults to an empty list, so a record built without details still yields zero lines rather
    /// than null.
    /// </summary>
    public IReadOnlyList<InvoiceDetailModel> Details { get; set; } = new List<InvoiceDetailModel>();
}

public class InvoiceSyncUpdateRequest
{
    /// <summary>
    /// Null is allowed, so callers must handle a request that carries no id list at all.
    /// </summary>
    public IReadOnlyList<int>? InvoiceIds { get; set; }
}
