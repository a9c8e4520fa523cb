/*
 * A plain data holder for one caption's text, font, position, wrapping and column settings; the
 * defaults are an 8-point font, a line width of 25 and a length of 10 characters.
 */
namespace TelreTor
{
    public class clsPDFCaption
    {
        public int alignment;
        public double Left;
        public string FontName;
        public bool isLine;
        public double LineLeft;
        public bool isWrap;
        public double ColWidth;
        public int y;
        public int x;
        public double LineWidth = 25d;
        public string strToPrint = "";
        public int Fontsize = 8;
        public double LengthInChar = 10d;
    }
}
