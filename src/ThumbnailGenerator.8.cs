public partial class ThumbnailGenerator
{
}
