/*
 * Immutable record of one POS terminal response: an integer result code and state, with every
 * other field optional text such as reference numbers, card data and amounts.
 */
namespace DralaTec.Core.Models.Pos;

public sealed record CerpPosResult(
    int ResultCode,
    int State,
    string? RefNum,
    string? NotSentAdviceRefNum,
    string? ResNum,
    string? ResultText,
    string? TerminalId,
    string? MerchantName,
    string? Pan,
    string? TraceNumber,
    string? DateTime,
    string? Amount,
    string? AmountAffective,
    string? AdditionalData,
    string? Credit,
    string? ScannerResult
);
