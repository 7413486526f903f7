namespace DralaTec.Core.Printing;

/// <summary>
/// The bool tells whether the report printed.
/// </summary>
public interface IReportPrintService
{
    Task<bool> PrintReportAsync(ReportPrintRequest request, CancellationToken token = default);
}

/// <summary>
/// A report to print; the application's IReportPrintService reads it.
/// </summary>
public class ReportPrintRequest
{
}
