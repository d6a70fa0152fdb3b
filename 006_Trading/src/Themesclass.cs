/*
 * Holds seven string theme settings (a background image, a theme image and five colour values) as
 * a plain property bag. Every property only stores or returns its own field, with no parsing,
 * defaults or validation, so each value stays null until set and callers must read the text back
 * in whatever format they wrote it.
 */
namespace Trading
{
    public class Themesclass
    {
        /// <summary>
        /// Each field backs exactly one public property below and is used nowhere else in the
        /// class.
        /// </summary>
        private string m_BackGroundImage;
        private string m_Backcolor;
        private string m_BackColorAlternate;
        private string m_BackColorFixed;
        private string m_ThemesImage;
        private string m_BackColorBkg;
        private string m_Backcolorsel;

        public string SetGetBackGroundImage
        {
            set { m_BackGroundImage = value; }
            get { return m_BackGroundImage; }
        }

        public string SetGetBackColor
        {
            get { return m_Backcolor; }
            set { m_Backcolor = value; }
        }

        public string SetGetBackColorAlternate
        {
            get { return m_BackColorAlternate; }
            set { m_BackColorAlternate = value; }
        }

        public string SetGetBackColorFixed
        {
            get { return m_BackColorFixed; }
            set { m_BackColorFixed = value; }
        }

        public string SetGetThemesImage
        {
            get { return m_ThemesImage; }
            set { m_ThemesImage = value; }
        }

        public string SetGetBackColorBkg
        {
            set { m_BackColorBkg = value; }
            get { return m_BackColorBkg; }
        }

        //22OCT08: COLOR SELECTION SOLUTION
        public string SetGetBackcolorsel
        {
            get { return m_Backcolorsel; }
            set { m_Backcolorsel = value; }
        }
    }
}
