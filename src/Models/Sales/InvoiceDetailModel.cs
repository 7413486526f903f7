/*
 * Models one invoice line: item identity, unit, quantity, and whole-number prices and discounts.
 */
namespace DralaTec.Core.Models.Sales;

public class InvoiceDetailModel
{
    public string Name { get; set; } = string.Empty;
    public string ItemCode { get; set; } = string.Empty;
    public string Unit { get; set; } = string.Empty;
    public int Quantity { get; set; }
    public int Price { get; set; }
    public int TotalPrice { get; set; }
    public int Discount { get; set; }
    public int TotalDiscount { get; set; }
}
