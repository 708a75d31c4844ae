/*
 * Shared networking vocabulary as plain enums: the transport kinds a connection can use, bit flags
 * for how a packet is handled, the ordered stages of an internal packet parser, and HTTP request
 * header names keyed by number. It holds no logic; each enum's meaning lies in its members and
 * values, and the Description attributes on RequestHeaders carry each header's text as written in
 * HTTP.
 */
using System.Text;

namespace Common
{
    //网络协议类型
    public enum NetworkProtocol
    {
        NONE,           // 空协议
        TCP,            // TCP协议
        UDP,            // UDP协议
        KCP,            // KCP协议
        WEBSOCKET,      // 可靠连接websocket
        HTTP,           // http协议
        HTTPS,          // https协议
        /// <summary>
        /// Sentinel after the real protocols: with implicit numbering NONE is 0 and HTTPS is 6, so
        /// MAX_COUNT is 7, the number of members before it, and it stays equal to that count only
        /// while new protocols are inserted above it.
        /// </summary>
        MAX_COUNT,
    }

    // 报文标识
    [System.Flags]
    public enum PacketFlags
    {
        /// <summary>
        /// Each value is a distinct power of two, so flags combine with bitwise OR; for example
        /// Reliable | NoAllocate is 1 + 4 = 5, which the Flags attribute prints as "Reliable,
        /// NoAllocate", and None (0) is what remains when no bit is set.
        /// </summary>
        None = 0,
        Reliable = (1 << 0),
        Unsequenced = (1 << 1),
        NoAllocate = (1 << 2),
    }

    // 报文解析状态
    internal enum ParserState
    {
        /// <summary>
        /// Internal, so visible only inside this assembly; the four stages are numbered 0 to 3 in
        /// the order listed.
        /// </summary>
        PacketSize = 0,
        PacketSizeEx = 1,
        PacketMask = 2,
        PacketBody = 3,
    }

    /// <summary>
    /// 请求头信息类型，对应RFC2616
    /// </summary>
    public enum RequestHeaders
    {
        // 普通类型
        [System.ComponentModel.Description("Cache-Control")]
        CacheControl = 0, //通用缓存机制指令

        /// <summary>
        /// Values are explicit and grouped in ranges, 0 to 9 general headers, 10 to 19 entity
        /// headers and 20 to 40 request headers, so reordering the source lines changes no number.
        /// </summary>
        [System.ComponentModel.Description("Connection")]
        Connection = 1, //浏览器与服务器之间链接参数

        [System.ComponentModel.Description("Date")]
        Date = 2, //消息日期

        [System.ComponentModel.Description("Keep-Alive")]
        KeepAlive = 3, //HTTP连接参数

        [System.ComponentModel.Description("Pragma")]
        Pragma = 4, //消息指令

        [System.ComponentModel.Description("Trailer")]
        Trailer = 5, //消息头信息接收方

        [System.ComponentModel.Description("Transfer-Encoding")]
        TransferEncoding = 6, //传送消息格式

        [System.ComponentModel.Description("Upgrade")]
        Upgrade = 7, //请求升级为其他协议

        [System.ComponentModel.Description("Via")]
        Via = 8, //请求和响应传送链

        [System.ComponentModel.Description("Warning")]
        Warning = 9, //警告错误

        // 实体类型
        [System.ComponentModel.Description("Allow")]
        Allow = 10, //实体操作方式

        [System.ComponentModel.Description("Content-Length")]
        ContentLength = 11, //实体长度

        [System.ComponentModel.Description("Content-Type")]
        ContentType = 12, //实体媒体类型

        [System.ComponentModel.Description("Content-Encoding")]
        ContentEncoding = 13, //实体编码方式

        [System.ComponentModel.Description("Content-Language")]
        ContentLanguage = 14, //实体语言

        [System.ComponentModel.Description("Content-Location")]
        ContentLocation = 15, //实体位置

        /// <summary>
        /// The Description text can differ from the member name, as ContentMd5 maps to Content-MD5
        /// and Te to TE, so header text should be read from the DescriptionAttribute, not produced
        /// from the enum name.
        /// </summary>
        [System.ComponentModel.Description("Content-MD5")]
        ContentMd5 = 16, //实体MD5校验

        [System.ComponentModel.Description("Content-Range")]
        ContentRange = 17, //范围内容

        [System.ComponentModel.Description("Expires")]
        Expires = 18, //截止时间

        [System.ComponentModel.Description("Last-Modified")]
        LastModified = 19, //实体最后修改

        // 请求类型
        [System.ComponentModel.Description("Accept")]
        Accept = 20, //可接受响应媒体类型

        [System.ComponentModel.Description("Accept-Charset")]
        AcceptCharset = 21, //可接受响应内容集

        [System.ComponentModel.Description("Accept-Encoding")]
        AcceptEncoding = 22, //可接受响应内容编码

        [System.ComponentModel.Description("Accept-Language")]
        AcceptLanguage = 23, //可接受响应内容语言列表

        [System.ComponentModel.Description("Authorization")]
        Authorization = 24, //用于证明请求发送者身份

        [System.ComponentModel.Description("Cookie")]
        Cookie = 25, //客户端访问Cookie

        [System.ComponentModel.Description("Expect")]
        Expect = 26, //期待服务端指定行为

        [System.ComponentModel.Description("From")]
        From = 27, //请求方邮箱地址

        [System.ComponentModel.Description("Host")]
        Host = 28, //服务器域名

        [System.ComponentModel.Description("If-Match")]
        IfMatch = 29, //比较实例标记ETag

        [System.ComponentModel.Description("If-Modified-Since")]
        IfModifiedSince = 30, //如果请求的部分在指定时间之后被修改则请求成功，未被修改则返回304代码

        [System.ComponentModel.Description("If-None-Match")]
        IfNoneMatch = 31, //如果内容未改变返回304代码，参数为服务器先前发送的Etag，与服务器回应的Etag比较判断是否改变

        [System.ComponentModel.Description("If-Range")]
        IfRange = 32, //如果实体未改变，服务器发送客户端丢失的部分，否则发送整个实体。参数也为Etag

        [System.ComponentModel.Description("If-Unmodified-Since")]
        IfUnmodifiedSince = 33, //只在实体在指定时间之后未被修改才请求成功

        [System.ComponentModel.Description("Max-Forwards")]
        MaxForwards = 34, //限制信息通过代理和网关传送的时间

        [System.ComponentModel.Description("Proxy-Authorization")]
        ProxyAuthorization = 35, //用来让客户端对代理服务器自身认证

        [System.ComponentModel.Description("Referer")]
        Referer = 36, //请求的原始URL

        [System.ComponentModel.Description("Range")]
        Range = 37, //请求某个内容的一部分

        [System.ComponentModel.Description("TE")]
        Te = 38, //传输编码方式

        [System.ComponentModel.Description("Translate")]
        Translate = 39, //Web开发中的一个请求首部字段,因为历史原因而被定义，如今只在与WebDAV相关的请求中被使用

        /// <summary>
        /// UserAgent is the last member at 40, so the values form an unbroken run from 0 to 40.
        /// </summary>
        [System.ComponentModel.Description("User-Agent")]
        UserAgent = 40, //用户代理的浏览器类型,动态服务器页面会对其进行判断。返回给正确的操作系统的二进制文件，返回给不同浏览器不同的页面内容等。
    }
}
