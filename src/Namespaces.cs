// Namespaces that a using directive names and that hold nothing of their own.
namespace RgzbSsaqKpGeLzKIEwGFqozAneJWA
{
}

namespace VideoThumbnailsMaker.Methods
{
}
