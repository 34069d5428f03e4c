// Stand-in for Android.Runtime.ResourceIdManager (Mono.Android, which needs the Android SDK):
// the head here has no resource ids to update.
namespace Android.Runtime
{
    public static class ResourceIdManager
    {
        public static void UpdateIdValues()
        {
        }
    }
}
