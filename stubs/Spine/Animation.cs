// Stand-in for the Spine runtime's animation: a named clip of a skeleton and its length in seconds.
namespace Spine
{
    public class Animation
    {
        public string Name { get; private set; }
        public float Duration { get; private set; }

        public Animation(string name, float duration)
        {
            Name = name;
            Duration = duration;
        }
    }
}
