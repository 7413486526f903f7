/*
 * Begins receipt intake for one ScaleEntity, honouring a cancellation token.
 */
using DralaTec.Core.Models.Persistence;

namespace DralaTec.Core.Abstractions;

public interface IScaleReceiptSource
{
    Task StartReceivingAsync(ScaleEntity scale, CancellationToken token);
}
