using DralaTec.Core.Enums;

namespace DralaTec.Core.Models.Persistence;

/// <summary>
/// A stored scale, as the application's store hands it to drivers and the registry.
/// </summary>
public class ScaleEntity
{
    public int ScaleId { get; set; }
    public ScaleModel Model { get; set; }
}

/// <summary>
/// A stored invoice received from a scale; its columns belong to the application's store.
/// </summary>
public class InvoiceEntity
{
}

/// <summary>
/// A stored report; its fields belong to the application's report store.
/// </summary>
public class ReportDto
{
}
