// Stand-in for the Infragistics Windows Forms controls (no registry serves them), written from the code's use:
// Infragistics.Win (Appearance, FontData, UIElement, enums) and Infragistics.Shared.KeyedSubObjectBase.
using System;
using System.Drawing;

namespace Infragistics.Shared
{
    /// <summary>Base of keyed items (UltraTab): carries the string key.</summary>
    public class KeyedSubObjectBase
    {
        public KeyedSubObjectBase() { }
        public KeyedSubObjectBase(string key) { Key = key; }
        public virtual string Key { get; set; }
    }
}

namespace Infragistics.Win
{
    // Enums: the values the code uses, with Default as the unset value.
    public enum DefaultableBoolean { Default, True, False }
    public enum Alpha { Default, Transparent }
    public enum EmbeddableElementDisplayStyle { Default, Office2000 }
    public enum GradientAlignment { Default, Element }
    public enum GradientStyle { Default, None, Vertical, Horizontal, ForwardDiagonal }
    public enum HeaderStyle { Default, WindowsXPCommand }
    public enum TextTrimming { Default, Word, EllipsisCharacter, EllipsisWord }
    public enum UIElementBorderStyle { Default, None, Solid, Dotted, InsetSoft }
    public enum UIElementButtonStyle { Default, Flat, ButtonSoft, VisualStudio2005Button, WindowsVistaButton, Office2007RibbonButton }

    /// <summary>Font settings of an Appearance; only boldness is used.</summary>
    public class FontData
    {
        public DefaultableBoolean Bold { get; set; }

        /// <summary>"True"/"False" (any case) as in the designers; anything else means Default.</summary>
        public string BoldAsString
        {
            get { return Bold.ToString(); }
            set
            {
                DefaultableBoolean b;
                Bold = Enum.TryParse(value, true, out b) ? b : DefaultableBoolean.Default;
            }
        }
    }

    /// <summary>A bag of style values. Controls read what they honour; the rest is kept only.</summary>
    public class Appearance
    {
        private readonly FontData fontData = new FontData();

        public FontData FontData { get { return fontData; } }
        public Color BackColor { get; set; }
        public Color BackColor2 { get; set; }
        public Alpha BackColorAlpha { get; set; }
        public Color BackColorDisabled { get; set; }
        public Color BackColorDisabled2 { get; set; }
        public GradientAlignment BackGradientAlignment { get; set; }
        public GradientStyle BackGradientStyle { get; set; }
        public Color BorderColor { get; set; }
        public Color BorderColor3DBase { get; set; }
        public Color ForeColor { get; set; }
        public Color ForeColorDisabled { get; set; }
        public object Image { get; set; }
        public string TextHAlignAsString { get; set; }
        public string TextVAlignAsString { get; set; }
        public TextTrimming TextTrimming { get; set; }
    }

    /// <summary>A displayed element. Controls subclass it to answer GetDescendant for what they show.</summary>
    public class UIElement
    {
        /// <summary>The element of the given type inside this one, or null when none is shown.</summary>
        public virtual UIElement GetDescendant(Type type)
        {
            return type != null && type.IsInstanceOfType(this) ? this : null;
        }
    }
}
