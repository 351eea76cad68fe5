// 替身：DevExpress WinForms 的 SimpleButton、TextEdit 及其外观、掩码与枚举（DevExpress 不在任何包源中）。
// 只含本项目调用的成员：外观的颜色与字体直接显示在按钮和文本框上。
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.Utils
{
    public enum WordWrap { Default, Wrap, NoWrap }

    public enum ToolTipIconType { None, Application, Asterisk, Error, Exclamation, Hand, Information, Question, Warning }

    public class TextOptions
    {
        public WordWrap WordWrap { get; set; }
    }

    public class AppearanceOptions
    {
        public bool UseBackColor { get; set; }
        public bool UseFont { get; set; }
        public bool UseForeColor { get; set; }
        public bool UseBorderColor { get; set; }
    }

    /// <summary>外观：设置后立即作用到所属控件</summary>
    public class AppearanceObject
    {
        private readonly Control owner;
        private Color backColor;
        private Color foreColor;
        private Font font;

        public AppearanceObject(Control owner)
        {
            this.owner = owner;
        }

        public AppearanceOptions Options { get; } = new AppearanceOptions();
        public TextOptions TextOptions { get; } = new TextOptions();
        public Color BackColor2 { get; set; }
        public Color BorderColor { get; set; }

        public Color BackColor
        {
            get { return backColor; }
            set { backColor = value; owner.BackColor = value; }
        }

        public Color ForeColor
        {
            get { return foreColor; }
            set { foreColor = value; owner.ForeColor = value; }
        }

        public Font Font
        {
            get { return font; }
            set { font = value; owner.Font = value; }
        }
    }
}

namespace DevExpress.XtraEditors.Controls
{
    public enum BorderStyles { Default, NoBorder, Simple, Flat, HotFlat, UltraFlat, Style3D, Office2003 }
}

namespace DevExpress.XtraEditors.Mask
{
    public enum MaskType { None, DateTime, DateTimeAdvancingCaret, Numeric, RegEx, Regular, Simple, Custom }

    public class MaskProperties
    {
        public string EditMask { get; set; }
        public MaskType MaskType { get; set; }
    }
}

namespace DevExpress.XtraEditors
{
    using DevExpress.Utils;
    using DevExpress.XtraEditors.Controls;

    public class SimpleButton : Button
    {
        private BorderStyles buttonStyle;

        public SimpleButton()
        {
            Appearance = new AppearanceObject(this);
            FlatStyle = FlatStyle.Flat;
            FlatAppearance.BorderSize = 0;
        }

        public AppearanceObject Appearance { get; }
        /// <summary>
        /// AllowFocus is only stored, so this button still takes focus. A DevExpress button with
        /// AllowFocus false does not receive focus.
        /// </summary>
        public bool AllowFocus { get; set; } = true;
        public ToolTipIconType ToolTipIconType { get; set; }

        public BorderStyles ButtonStyle
        {
            get { return buttonStyle; }
            set
            {
                buttonStyle = value;
                FlatAppearance.BorderSize = value == BorderStyles.NoBorder ? 0 : 1;
            }
        }
    }

    public class RepositoryItemTextEdit : ISupportInitialize
    {
        private readonly TextBox owner;

        public RepositoryItemTextEdit(TextBox owner)
        {
            this.owner = owner;
            Appearance = new AppearanceObject(owner);
        }

        public AppearanceObject Appearance { get; }
        public bool AutoHeight { get; set; } = true;
        /// <summary>
        /// The mask settings are stored but never enforced on input. A DevExpress TextEdit
        /// restricts typing to its EditMask.
        /// </summary>
        public Mask.MaskProperties Mask { get; } = new Mask.MaskProperties();

        public int MaxLength
        {
            get { return owner.MaxLength; }
            set { owner.MaxLength = value; }
        }

        public void BeginInit() { }

        public void EndInit() { }
    }

    public class TextEdit : TextBox
    {
        public TextEdit()
        {
            Properties = new RepositoryItemTextEdit(this);
        }

        public RepositoryItemTextEdit Properties { get; }

        public object EditValue
        {
            // EditValue always reads back as the Text string. The DevExpress TextEdit returns the
            // value object that was assigned, which need not be a string.
            get { return Text; }
            set { Text = value == null ? "" : value.ToString(); }
        }
    }
}
