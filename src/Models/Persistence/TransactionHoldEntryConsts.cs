/*
 * Length caps for hold entry fields: entry key 10, serial and voucher numbers 20, description 128,
 * reason comment 255.
 */
namespace DralaTec.Core.Models.Persistence;

public static class TransactionHoldEntryConsts
{
    public const int MaxEntryKeyLength = 10;
    public const int MaxDescriptionLength = 128;
    public const int MaxSerialNumberLength = 20;
    public const int MaxVoucherNumberLength = 20;
    public const int MaxReasonCommentLength = 255;
}
