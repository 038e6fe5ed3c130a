/*
 * Creates two shared string formats once, neither wrapping nor clipping text. One centers text on
 * both axes; the other centers it only horizontally, so text stays at the top of its layout
 * rectangle. Callers share the instances and must not change them.
 */
using System.Drawing;

namespace Zenvitor.VideoDownloadCapture
{
    public static class StrFormat
    {
        static StringFormat _bothCentered;
        static StringFormat _hCentered;

        public static StringFormat BothCentered => _bothCentered;
        public static StringFormat HCentered => _hCentered;

        static StrFormat()
        {
            _bothCentered = new StringFormat(StringFormatFlags.NoWrap | StringFormatFlags.NoClip);
            _hCentered = new StringFormat(StringFormatFlags.NoWrap | StringFormatFlags.NoClip);

            _bothCentered.Alignment = StringAlignment.Center;
            _bothCentered.LineAlignment = StringAlignment.Center;

            _hCentered.Alignment = StringAlignment.Center;
        }
    }
}
