/*
 * Models a payment sent to a POS terminal: a total, identifiers, receipt lines and optional
 * invoice numbering.
 */
namespace DralaTec.Core.Models.Pos;

public class PosPaymentRequest
{
    public Guid Id { get; set; }
    public decimal Total { get; set; }
    public int Number { get; set; }
    public string Code { get; set; } = string.Empty;
    /// <summary>
    /// Starts empty rather than null, so callers can add lines without checking for null.
    /// </summary>
    public List<PosReceiptItem> ReceiptItems { get; set; } = new();
    public bool ShowDialog { get; set; }
    public string? InvoiceNumber { get; set; }
    public int? DailyNumber { get; set; }
}

public class PosReceiptItem
{
    public string Description { get; set; } = string.Empty;
    public decimal Price { get; set; }
}
