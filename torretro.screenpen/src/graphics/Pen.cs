/*
 * Holds a pen's color, size and mode as plain get/set properties with no validation. The
 * parameterless constructor fills them from the static defaults: opaque red, SIZE1 and PEN mode.
 * The other constructor sets all three from its arguments through those same properties.
 */
using System.Drawing;

namespace torretro.screenpen.graphics
{
    public class Pen
    {
        private PenMode _penMode;
        private Color _penColor;
        private PenSize _penSize;

        public Pen()
        {
            _penMode = DefaultMode;
            _penColor = DefaultColor;
            _penSize = DefaultSize;
        }

        public Pen(Color color, PenSize size, PenMode mode)
        {
            Color = color;
            Size = size;
            Mode = mode;
        }

        public Color Color
        {
            get { return _penColor; }
            set { _penColor = value; }
        }
        
        public PenSize Size
        {
            get { return _penSize; }
            set { _penSize = value; }
        }
        
        public PenMode Mode
        {
            get { return _penMode; }
            set { _penMode = value; }
        }

        public static PenSize DefaultSize
        {
            get { return PenSize.SIZE1; }
        }

        public static Color DefaultColor
        {
            // The three-argument FromArgb gives alpha 255, so the default color is fully opaque
            // red.
            get { return Color.FromArgb(255, 0, 0); }
        }

        public static PenMode DefaultMode
        {
            get { return PenMode.PEN; }
        }
    }
}
