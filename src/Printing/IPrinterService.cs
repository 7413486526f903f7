namespace DralaTec.Core.Printing;

/// <summary>
/// Raw output can go to a CUPS printer, a network socket or a device path.
/// </summary>
public enum PrintTargetKind
{
    CupsPrinter,
    NetworkSocket,
    DevicePath
}

/// <summary>
/// Files are printed by printer name; raw bytes are sent to an explicit target.
/// </summary>
public interface IPrinterService
{
    Task<IReadOnlyList<string>> GetPrintersAsync(CancellationToken token = default);
    Task PrintFileAsync(string filePath, string printerName, int copies = 1, CancellationToken token = default);
    Task PrintRawAsync(byte[] data, PrintTarget target, CancellationToken token = default);
}

/// <summary>
/// Where raw bytes are sent; the application's IPrinterService reads it.
/// </summary>
public class PrintTarget
{
}
