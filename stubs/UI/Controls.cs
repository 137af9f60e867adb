// Host stand-in: the engineering host's WinForms controls, plain WinForms with the host's extra
// designer properties. Not the real host.
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using Siemens.Automation.Basics;

namespace Siemens.Automation.UI.Controls
{
  public enum GroupBoxStyles
  {
    Type2,
    Win95
  }

  public enum LabelLine
  {
    OneLine,
    Wrapped
  }

  public enum SchemaType
  {
    Default,
    Caption
  }

  public enum LabelStyle
  {
    Normal,
    MultiLanguage
  }

  public enum ComboBoxDropDownListWidth
  {
    ComboBoxWidth
  }

  public class UserControl : System.Windows.Forms.UserControl
  {
  }

  public class Panel : System.Windows.Forms.Panel
  {
  }

  public class GroupBox : System.Windows.Forms.GroupBox
  {
    private MultiLanguageString m_MultiLanguageText;

    public GroupBoxStyles GroupBoxStyle { get; set; }

    /// <summary>
    /// Sets the text from the resource it names.
    /// </summary>
    public MultiLanguageString MultiLanguageText
    {
      get { return m_MultiLanguageText; }
      set { m_MultiLanguageText = value; if (value != null) { Text = value.Text; } }
    }
  }

  public class Label : System.Windows.Forms.Label
  {
    private MultiLanguageString m_MultiLanguageText;

    public LabelLine LabelLines { get; set; }

    public SchemaType SchemaType { get; set; }

    public LabelStyle Style { get; set; }

    public MultiLanguageString MultiLanguageText
    {
      get { return m_MultiLanguageText; }
      set { m_MultiLanguageText = value; if (value != null) { Text = value.Text; } }
    }
  }

  /// <summary>
  /// A text box that the view adapter validates through the bound property when
  /// ShouldValidateValue is set.
  /// </summary>
  public class TextBox : System.Windows.Forms.TextBox, ISupportInitialize
  {
    public bool ShouldValidateValue { get; set; }

    public void BeginInit()
    {
      SuspendLayout();
    }

    public void EndInit()
    {
      ResumeLayout(false);
    }
  }

  public class RadioButton : System.Windows.Forms.RadioButton
  {
    private MultiLanguageString m_MultiLanguageText;

    public Rectangle AreaRectangle { get; set; }

    public LabelLine LabelLines { get; set; }

    public bool ReadOnly
    {
      get { return !AutoCheck; }
      set { AutoCheck = !value; }
    }

    public MultiLanguageString MultiLanguageText
    {
      get { return m_MultiLanguageText; }
      set { m_MultiLanguageText = value; if (value != null) { Text = value.Text; } }
    }
  }

  public class CheckBox : System.Windows.Forms.CheckBox
  {
    private MultiLanguageString m_MultiLanguageText;

    public Rectangle AreaRectangle { get; set; }

    public LabelLine LabelLines { get; set; }

    public bool ReadOnly
    {
      get { return !AutoCheck; }
      set { AutoCheck = !value; }
    }

    public MultiLanguageString MultiLanguageText
    {
      get { return m_MultiLanguageText; }
      set { m_MultiLanguageText = value; if (value != null) { Text = value.Text; } }
    }
  }

  public class ComboBox : System.Windows.Forms.ComboBox
  {
    private MultiLanguageString m_MultiLanguageText;

    public ComboBoxDropDownListWidth ComoBoxDropDownListWidth { get; set; }

    public bool DisplayContextMenu { get; set; }

    public System.Windows.Forms.ImageList ImageList { get; set; }

    /// <summary>
    /// Whether an item under the mouse is highlighted; kept as a flag by the stand-in.
    /// </summary>
    public new bool MouseHover { get; set; }

    /// <summary>
    /// The host's item height; kept as a plain value that the stand-in's drawing does not use.
    /// </summary>
    public new int ItemHeight { get; set; }

    public string PromptText { get; set; }

    public bool ShowPromptText { get; set; }

    public bool ShowUnitText { get; set; }

    public string UnitText { get; set; }

    /// <summary>
    /// Item indexes after which a separator is drawn; null for none.
    /// </summary>
    public List<int> SeparatorsList { get; set; }

    public MultiLanguageString MultiLanguageText
    {
      get { return m_MultiLanguageText; }
      set { m_MultiLanguageText = value; if (value != null) { Text = value.Text; } }
    }
  }
}
