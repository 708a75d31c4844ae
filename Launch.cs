using UnityEngine;

/// <summary>
/// Starting the game over, as after a data mismatch with the server.
/// </summary>
public static class Launch
{
    /// <summary>
    /// 等待fDelay秒（让提示先显示出来）后重启：结束当前状态，关闭所有界面，
    /// 再从版本检查开始走一遍启动流程
    /// </summary>
    public static void OnApplicationRestart(float fDelay)
    {
        UtilsLib.InvokeDelay(() =>
        {
            GameManager.Instance.End();
            UIManager.Instance.TryClear();
            App.Instance.Start();
        }, new WaitForSeconds(fDelay));
    }
}
