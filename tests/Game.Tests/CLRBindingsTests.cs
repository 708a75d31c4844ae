/*
 * Registers four generated ILRuntime bindings for protobuf MapField into a new AppDomain. It then
 * calls MapField methods by name through the domain's Invoke and checks each result on real maps:
 * a set, a TryGetValue that finds its key, one that misses, and a Count.
 */
using Google.Protobuf.Collections;
using ILRuntime.Runtime.Generated;
using Xunit;
using AppDomain = ILRuntime.Runtime.Enviorment.AppDomain;

public class CLRBindingsTests
{
    [Fact]
    public void RegisteredMapFieldRedirectionsRunOnTheInterpreterStack()
    {
        var kDomain = new AppDomain();
        Google_Protobuf_Collections_MapField_2_Int32_Int32_Binding_Codec_Binding.Register(kDomain);
        Google_Protobuf_Collections_MapField_2_Int32_Int64_Binding.Register(kDomain);
        Google_Protobuf_Collections_MapField_2_Int32_Int64_Binding_Codec_Binding.Register(kDomain);
        Google_Protobuf_Collections_MapField_2_Int32_String_Binding.Register(kDomain);
        // Fifteen is the total number of redirections the four Register calls add. TryGetValue
        // must be among them for the out-argument checks below.
        Assert.Equal(15, kDomain.RedirectMap.Count);
        Assert.Contains(typeof(MapField<int, long>).GetMethod("TryGetValue"), kDomain.RedirectMap.Keys);

        string kType = typeof(MapField<int, long>).FullName;
        var kMap = (MapField<int, long>)kDomain.Invoke(typeof(MapField<int, long>).GetConstructor(new System.Type[0]), null);
        // 40000000000 is above int's maximum of 2147483647, so the value only survives if it is
        // carried as a 64-bit long end to end.
        kDomain.Invoke(kType, "set_Item", kMap, 3, 40000000000L);
        Assert.Equal(40000000000L, kMap[3]);

        // The out parameter travels in kArgs, and the call writes the result back there. For key
        // 3, kArgs[1] becomes 40000000000. For the missing key 4, the 7 passed in is replaced by
        // 0, the default for long.
        object[] kArgs = { 3, 0L };
        Assert.True((bool)kDomain.Invoke(kType, "TryGetValue", kMap, kArgs));
        Assert.Equal(40000000000L, kArgs[1]);
        kArgs = new object[] { 4, 7L };
        Assert.False((bool)kDomain.Invoke(kType, "TryGetValue", kMap, kArgs));
        Assert.Equal(0L, kArgs[1]);

        var kNames = new MapField<int, string> { { 1, "a" }, { 2, "b" } };
        Assert.Equal(2, kDomain.Invoke(typeof(MapField<int, string>).FullName, "get_Count", kNames));
    }
}
