// Stand-in for FFImageLoading.Forms (not served here): its CachedImage, which the pages
// show, is a plain Xamarin.Forms Image with no caching.
namespace FFImageLoading.Forms
{
    public class CachedImage : Xamarin.Forms.Image
    {
    }
}
