namespace DralaTec.Core.Models.Pos;

/// <summary>
/// The result of a payment or cancellation on the application's POS terminal.
/// </summary>
public class PosPaymentResult
{
}
