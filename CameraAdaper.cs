using UnityEngine;

/// <summary>
/// The size of the screen in UI units. The UI is laid out for 1334x750: the axis that limits the
/// screen keeps its reference size and the other grows with the aspect, as in
/// UILib.ScreenToUiPoint. Example: a 2000x1000 screen is 1500x750.
/// </summary>
public class CameraAdaper : MonoBehaviour
{
    private const float DesignWidth = 1334f;
    private const float DesignHeight = 750f;

    public static float RealWidth
    {
        get
        {
            if ((float)Screen.width / Screen.height < DesignWidth / DesignHeight)
            {
                return DesignWidth;
            }
            return DesignHeight * Screen.width / Screen.height;
        }
    }

    public static float RealHeight
    {
        get
        {
            if ((float)Screen.width / Screen.height < DesignWidth / DesignHeight)
            {
                return DesignWidth * Screen.height / Screen.width;
            }
            return DesignHeight;
        }
    }
}
