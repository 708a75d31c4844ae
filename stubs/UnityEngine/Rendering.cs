// Stand-in for the engine's drawing components: Camera (the main camera maps world to screen points 1:1) and
// LineRenderer (keeps its colours and points). Nothing is drawn.
namespace UnityEngine
{
    public class Camera : Behaviour
    {
        /// <summary>The camera tagged MainCamera; the launch scene that held it is not written, so without one a
        /// placeholder "Main Camera" is made on demand.</summary>
        public static Camera main
        {
            get
            {
                foreach (Object o in SceneRunner.AllSceneObjects(typeof(Camera), false))
                    if (((Camera)o).gameObject.tag == "MainCamera") return (Camera)o;
                GameObject go = GameObject.NewPlaceholder("Main Camera", false);
                go.tag = "MainCamera";
                return go.AddComponent<Camera>();
            }
        }

        /// <summary>World and screen points are the same (a 1:1 camera).</summary>
        public Vector3 ScreenToWorldPoint(Vector3 position) { return position; }

        /// <summary>The point as a fraction of the screen (0..1 across, 0..1 up).</summary>
        public Vector3 WorldToViewportPoint(Vector3 position) { return new Vector3(position.x / Screen.width, position.y / Screen.height, position.z); }

        public Vector3 ScreenToViewportPoint(Vector3 position) { return WorldToViewportPoint(position); }
    }

    public sealed class LineRenderer : Component
    {
        Vector3[] m_kPositions = new Vector3[2];

        public Color startColor { get; set; } = Color.white;
        public Color endColor { get; set; } = Color.white;
        public bool useWorldSpace { get; set; } = true;

        public int positionCount
        {
            get { return m_kPositions.Length; }
            set { System.Array.Resize(ref m_kPositions, value); }
        }

        public void SetPosition(int index, Vector3 position) { m_kPositions[index] = position; }
    }
}
