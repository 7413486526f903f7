/*
 * Length caps for hold fields: the receipt number is capped at 18, the reference number at 50, and
 * the other five at 255.
 */
namespace DralaTec.Core.Models.Persistence;

public static class TransactionHoldConsts
{
    public const int MaxReferenceNumberLength = 50;
    public const int MaxShippingTrackingNumberLength = 255;
    public const int MaxReasonCommentLength = 255;
    public const int MaxDefaultDiscountReasonCommentLength = 255;
    public const int MaxDefaultReturnReasonCommentLength = 255;
    public const int MaxDefaultTaxChangeReasonCommentLength = 255;
    public const int MaxReceiptNumberLength = 18;
}
