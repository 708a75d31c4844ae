// Stand-in for the ILRuntime interpreter's kinds of stack slot.
namespace ILRuntime.Runtime.Stack
{
    public enum ObjectTypes
    {
        Null,
        Integer,
        Long,
        Float,
        Double,
        // Value holds the index of the object in the managed stack.
        Object,
        // Value and ValueLow hold the address of the slot referred to (an out or ref argument).
        StackObjectReference,
    }
}
