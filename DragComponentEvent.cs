/// <summary>
/// Event keys for EventLib broadcast by the dragged skill cards; the parameter is the card.
/// </summary>
public static class DragComponentEvent
{
    /// <summary>
    /// The card was let go.
    /// </summary>
    public static string DragUp = "DragComponentEvent_DragUp";

    /// <summary>
    /// The card moved with the pointer.
    /// </summary>
    public static string Draging = "DragComponentEvent_Draging";
}
