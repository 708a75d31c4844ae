/// <summary>
/// Frees what the previous game state left behind, between its UI being cleared and the next
/// state's managers starting.
/// </summary>
public static class GarbageCollectionHelper
{
    public static void ResetAll()
    {
        System.GC.Collect();
        System.GC.WaitForPendingFinalizers();
    }
}
