/*
 * Processes a payment request or cancels one by Guid, both returning PosPaymentResult;
 * IsConfigured is a read-only flag.
 */
using DralaTec.Core.Models.Pos;

namespace DralaTec.Core.Abstractions;

public interface IPosTerminalService
{
    Task<PosPaymentResult> ProcessPaymentAsync(PosPaymentRequest request, CancellationToken token = default);
    Task<PosPaymentResult> CancelAsync(Guid id, CancellationToken token = default);
    bool IsConfigured { get; }
}
