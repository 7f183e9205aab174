/*
 * Defines the contract for an image control that combines generic control behaviour with height,
 * width and CSS class attributes. It pairs getters and setters for the image source, alternative
 * source and text, tooltip, image map, cursor, tab order, drag enablement, and mouse-over,
 * mouse-out and click actions. Binary image data is read through its own accessors, and its format
 * is reported as one of the values of the nested Type class.
 */
using System;

namespace dramevel.ip.bi.@base.application.display.image
{
    public interface IImageCtrl : global::dramevel.ip.bi.@base.application.display.control.IGenericCtrl, global::dramevel.ip.bi.@base.application.display.attributes.IAttributeHeight, global::dramevel.ip.bi.@base.application.display.attributes.IAttributeWidth, global::dramevel.ip.bi.@base.application.display.attributes.IAttributeCssClass
    {
        global::dramevel.ip.bi.@base.parameter.IAction getOnImageMouseOverAction();

        void setOnImageMouseOverAction(global::dramevel.ip.bi.@base.parameter.IAction ia);

        global::dramevel.ip.bi.@base.parameter.IAction getOnImageMouseOutAction();

        void setOnImageMouseOutAction(global::dramevel.ip.bi.@base.parameter.IAction ia);

        global::dramevel.ip.bi.@base.parameter.IAction getOnImageClickAction();

        void setOnImageClickAction(global::dramevel.ip.bi.@base.parameter.IAction ia);

        void setEnableForDrag(bool b);

        bool isEnabledForDrag();

        string getSrc();

        void setSrc(string s);

        string getAlternativeSrc();

        void setAlternativeSrc(string s);

        void setAlternativeText(string s);

        string getAlternativeText();

        bool hasBinaryContent();

        byte[] getBinaryContent();

        global::dramevel.ip.bi.@base.application.display.image.IImageCtrl.Type getBinaryContentType();

        string getMap();

        void setMap(string s);

        bool isInTabIndex();

        void setIsInTabIndex(bool b);

        string getToolTip();

        void setToolTip(string s);

        void setCursorCSSValue(string s);

        string getCursorCSSValue();

        /// <summary>
        /// Type-safe set of image formats. Only code inside Type can call the private constructor,
        /// so the only instances are the three built by the static constructor, and callers can
        /// compare values by reference.
        /// </summary>
        public class Type : global::java.lang.Object
        {
            private Type(string constant)
            {
                m_constant = constant;
            }

            /// <summary>
            /// Runs once before any static member of Type is first used, so GIF, JPG and PNG never
            /// return null when read through the properties.
            /// </summary>
            static Type()
            {
                gif = new global::dramevel.ip.bi.@base.application.display.image.IImageCtrl.Type
                    ("gif");
                jpg = new global::dramevel.ip.bi.@base.application.display.image.IImageCtrl.Type
                    ("jpg");
                png = new global::dramevel.ip.bi.@base.application.display.image.IImageCtrl.Type
                    ("png");
            }

            /// <summary>
            /// Returns the lowercase constant given at construction, for example "png" for PNG.
            /// </summary>
            public override string ToString()
            {
                return m_constant;
            }

            public static global::dramevel.ip.bi.@base.application.display.image.IImageCtrl.Type GIF { get { return gif; } }

            public static global::dramevel.ip.bi.@base.application.display.image.IImageCtrl.Type JPG { get { return jpg; } }

            public static global::dramevel.ip.bi.@base.application.display.image.IImageCtrl.Type PNG { get { return png; } }

            private static global::dramevel.ip.bi.@base.application.display.image.IImageCtrl.Type gif;

            private static global::dramevel.ip.bi.@base.application.display.image.IImageCtrl.Type jpg;

            private static global::dramevel.ip.bi.@base.application.display.image.IImageCtrl.Type png;

            private readonly string m_constant;
        }
    }
}
