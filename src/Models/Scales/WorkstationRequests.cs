namespace DralaTec.Core.Models.Scales;

/// <summary>
/// The payloads a driver receives for its workstation commands; their fields belong to the
/// application's drivers.
/// </summary>
public sealed class WorkstationStartRequest
{
}

public sealed class WorkstationMessageRequest
{
}

public sealed class WorkstationKeyboardAssignment
{
}

public sealed class WorkstationSimplePlu
{
}

public sealed class WorkstationLabelFormatRequest
{
}

public sealed class WorkstationBarcodeFormatRequest
{
}

public sealed class WorkstationPaperTypeRequest
{
}

public sealed class WorkstationLockRequest
{
}

public sealed class WorkstationSalesmanRequest
{
}

public sealed class WorkstationTextSettingRequest
{
}
