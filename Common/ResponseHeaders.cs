namespace Common
{
    /// <summary>
    /// 响应头信息类型，对应RFC2616; the header text is the Description.
    /// </summary>
    public enum ResponseHeaders
    {
        [System.ComponentModel.Description("Content-Type")]
        ContentType = 0,

        [System.ComponentModel.Description("Server")]
        Server = 1,
    }
}
