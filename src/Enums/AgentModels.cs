/*
 * Declares four enums with explicit values, so reordering members keeps their numbers; ReportType
 * is short-backed and jumps from Sale at 5 to Other at 99.
 */
namespace DralaTec.Core.Enums;

public enum PosScaleType
{
    NoPosScale = 0,
    SadrKara = 1,
    TakinArka = 2,
    TozinElectronic = 3,
    Vista = 4,
    VistaU = 5,
    T7 = 6,
    Cs1200 = 7,
    OldTozin = 8,
    NewTakin = 9,
    ZEQB = 10,
    VistaBOld = 11,
    DigiM1 = 12,
    Simulator = 13
}

public enum CashDrawerType
{
    None = 0,
    Printer = 1,
    Usb = 2
}

public enum ReportType : short
{
    Accounting = 0,
    Inventory = 1,
    Treasury = 2,
    Customized = 3,
    Crm = 4,
    Sale = 5,
    Other = 99
}

/// <summary>
/// ScaleModel is the key under which scale drivers are registered.
/// </summary>
public enum ScaleModel
{
    Radin6700 = 0,
    RadinMk2 = 1,
    DibalM525 = 2,
    SadrLsg = 3,
    SadrTsg = 4,
    SadrPlus = 5,
    SadrLs6 = 6
}
