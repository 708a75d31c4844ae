// Stand-in for the ILRuntime interpreter's adaptor: a CLR object that wraps a script's instance.
namespace ILRuntime.Runtime.Enviorment
{
    public interface CrossBindingAdaptorType
    {
        object ILInstance { get; }
    }
}
