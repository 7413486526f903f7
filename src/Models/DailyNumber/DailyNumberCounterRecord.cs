namespace DralaTec.Core.Models.DailyNumber;

/// <summary>
/// Tags telling how a daily number was allocated.
/// </summary>
public static class DailyNumberModes
{
    /// <summary>Number came from the normal online/synced allocator. Always unique.</summary>
    public const string OnlineSynced = "online-synced";

    /// <summary>Counter was jumped after a crash / offline recovery to guarantee uniqueness.</summary>
    public const string OfflineJumped = "offline-jumped";
}

/// <summary>
/// For example, a counter standing at 40 resumes at 50 after an offline jump.
/// </summary>
public static class DailyNumberConsts
{
    /// <summary>How far ahead the offline allocator jumps the counter so any number it hands
    /// out cannot collide with a number the online allocator already served.</summary>
    public const int OfflineSafetyJump = 10;
}

/// <summary>
/// One counter per store, business date and transaction type, kept by IDailyNumberCounterStore.
/// </summary>
public class DailyNumberCounterRecord
{
}
