/// <summary>
/// Names of the audio clips played through AudioManager.
/// </summary>
public static class AudioDefine
{
    public const string Yinxiao_ui04 = "Yinxiao_ui04";
    public const string Yinxiao_ui04_1 = "Yinxiao_ui04_1";
    public const string Yinxiao_wugong2 = "Yinxiao_wugong2";
}
