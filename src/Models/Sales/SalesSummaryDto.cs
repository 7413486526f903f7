/*
 * Holds one scale's sales totals, with long sums for amount, weight and items, and its optional
 * most recent receipt.
 */
namespace DralaTec.Core.Models.Sales;

public class SalesSummaryDto
{
    public int ScaleId { get; set; }
    public string ScaleName { get; set; } = string.Empty;
    public int InvoiceCount { get; set; }
    public long TotalAmount { get; set; }
    public long TotalWeight { get; set; }
    public long TotalItems { get; set; }
    public DateTime? LastReceiptTime { get; set; }
    public int? LastReceiptNo { get; set; }
}
