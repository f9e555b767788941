/*
 * Holds two pairs of colours, one for the normal state and one for the hover state, each pair
 * being a border colour and a background colour. Each colour is a plain read/write property with
 * no checks and no change notification.
 */
using System.Windows.Forms;
using System.Drawing;

namespace CloudDocumentReader
{
    class BackgroundStyle
    {
        /// <summary>
        /// The defaults are a dark gray border on gray when normal, and a gray border on white when
        /// hovered.
        /// </summary>
        Color borderColor_Normal = Color.DarkGray;
        Color backColor_Normal = Color.Gray;

        Color borderColor_Hover = Color.Gray;
        Color backColor_Hover = Color.White;


        
        public Color BorderColor_Normal
        {
            set
            {
                borderColor_Normal = value;
            }
            get
            {
                return borderColor_Normal;
            }
        }

        public Color BackColor_Normal
        {
            set
            {
                backColor_Normal = value;
            }
            get
            {
                return backColor_Normal;
            }
        }

        public Color BorderColor_Hover
        {
            set
            {
                borderColor_Hover = value;
            }
            get
            {
                return borderColor_Hover;
            }
        }

        public Color BackColor_Hover
        {
            set
            {
                backColor_Hover = value;
            }
            get
            {
                return backColor_Hover;
            }
        }
    }
}
