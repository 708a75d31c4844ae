using UnityEngine.UI;

/// <summary>
/// A text drawn with an outline (the names and levels on the main menu).
/// </summary>
public class OutLineText : Text
{
}
