namespace UnityDI.SceneObjectBinding
{
    /// <summary>
    /// The builder that scene objects inject themselves through; the last one made is the current one.
    /// </summary>
    public class SceneObjectBuilder : Container
    {
        public static SceneObjectBuilder Current { get; private set; }

        public SceneObjectBuilder()
        {
            Current = this;
        }
    }
}
