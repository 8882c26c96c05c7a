// Stand-in for Unity's PostProcessing package (UnityEngine.PostProcessing): a profile's bloom
// settings, held and not rendered.
namespace UnityEngine.PostProcessing
{
    public class PostProcessingProfile : Object
    {
        public BloomModel bloom = new BloomModel();
    }

    public class BloomModel
    {
        public struct BloomSettings
        {
            public float intensity;
        }

        public struct Settings
        {
            public BloomSettings bloom;
        }

        public Settings settings { get; set; }
    }
}
