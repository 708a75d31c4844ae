using UnityEngine;

/// <summary>
/// 加载资源
/// </summary>
public class GameStateLoading : GameStateBase
{
    /// <summary>
    /// No setup of its own; the current and next state fields keep their defaults.
    /// </summary>
    public GameStateLoading()
    {

    }
}
