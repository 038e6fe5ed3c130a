/*
 * Gives the partial settings class the constructor that its generated default instance calls.
 */
namespace Zenvitor.VideoDownloadCapture.Properties
{
    internal sealed partial class Settings
    {
        public Settings()
        {
        }
    }
}
