// Host stand-in: the engineering host's view binding, error provider and message box. Not the real host.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using Siemens.Automation.Basics.DataBinding;

namespace Siemens.Automation.UI.Controls
{
  /// <summary>
  /// Binds the controls of a view whose Tag is a property path ("path##value" for a radio button)
  /// to the properties of a property container.
  /// </summary>
  public class ViewAdapter : IDisposable
  {
    private readonly List<Action> m_Unbind = new List<Action>();

    /// <summary>
    /// Binds every tagged control below <paramref name="view"/>: each shows its property and
    /// stores what the user enters, and shows the property again whenever it changes.
    /// </summary>
    public void CreateFacades(System.Windows.Forms.Control view, IPropertyContainer propertyContainer)
    {
      foreach (System.Windows.Forms.Control control in view.Controls)
      {
        string[] path = Convert.ToString(control.Tag, CultureInfo.InvariantCulture).Split(new string[] { "##" }, StringSplitOptions.None);
        PropertyAdapter adapter = propertyContainer[path[0]] as PropertyAdapter;
        if (adapter != null)
        {
          Bind(control, adapter, path.Length > 1 ? path[1] : null);
        }
        CreateFacades(control, propertyContainer);
      }
    }

    private void Bind(System.Windows.Forms.Control control, PropertyAdapter adapter, string radioValue)
    {
      Action show;
      EventHandler store;
      TextBox textBox = control as TextBox;
      ComboBox comboBox = control as ComboBox;
      CheckBox checkBox = control as CheckBox;
      RadioButton radioButton = control as RadioButton;
      if (textBox != null)
      {
        show = () => textBox.Text = Text(adapter.PropertyValue);
        CancelEventHandler validating = (sender, e) => StoreText(textBox, adapter);
        textBox.Validating += validating;
        m_Unbind.Add(() => textBox.Validating -= validating);
      }
      else if (comboBox != null)
      {
        if (adapter.TypeConverter != null && adapter.TypeConverter.GetStandardValuesSupported())
        {
          foreach (object item in adapter.TypeConverter.GetStandardValues())
          {
            comboBox.Items.Add(item);
          }
        }
        show = () => comboBox.Text = Text(adapter.PropertyValue);
        store = (sender, e) => Store(adapter, comboBox.SelectedItem, comboBox.SelectedItem != null);
        comboBox.SelectedIndexChanged += store;
        m_Unbind.Add(() => comboBox.SelectedIndexChanged -= store);
      }
      else if (checkBox != null)
      {
        show = () => checkBox.Checked = Convert.ToBoolean(adapter.PropertyValue, CultureInfo.InvariantCulture);
        store = (sender, e) => Store(adapter, checkBox.Checked, true);
        checkBox.CheckedChanged += store;
        m_Unbind.Add(() => checkBox.CheckedChanged -= store);
      }
      else if (radioButton != null)
      {
        show = () => radioButton.Checked = Text(adapter.PropertyValue) == radioValue;
        store = (sender, e) => Store(adapter, radioValue, radioButton.Checked);
        radioButton.CheckedChanged += store;
        m_Unbind.Add(() => radioButton.CheckedChanged -= store);
      }
      else
      {
        return;
      }
      show();
      EventHandler<PropertyAdapterUpdateEventArgs> changed = (sender, e) => show();
      adapter.PropertyChanged += changed;
      m_Unbind.Add(() => adapter.PropertyChanged -= changed);
    }

    private static string Text(object value)
    {
      return Convert.ToString(value, CultureInfo.CurrentCulture);
    }

    /// <summary>
    /// Stores <paramref name="value"/> when <paramref name="wanted"/> and it differs from the
    /// stored one, so that showing a value does not store it again.
    /// </summary>
    private static void Store(PropertyAdapter adapter, object value, bool wanted)
    {
      if (wanted && Text(adapter.PropertyValue) != Text(value))
      {
        adapter.PropertyValue = value;
      }
    }

    /// <summary>
    /// Stores the text of a text box that passes validation; a refusal shows its description
    /// through the text box's registered error provider and stores nothing.
    /// </summary>
    private static void StoreText(TextBox textBox, PropertyAdapter adapter)
    {
      ErrorInfo errorInfo = new ErrorInfo();
      bool valid = !textBox.ShouldValidateValue || adapter.ValidateValue(textBox.Text, errorInfo);
      ErrorProvider errorProvider = ErrorProvider.GetErrorProvider(textBox);
      if (errorProvider != null)
      {
        errorProvider.SetError(textBox, valid ? string.Empty : errorInfo.ErrorDescription);
      }
      Store(adapter, textBox.Text, valid);
    }

    /// <summary>
    /// Unbinds every control.
    /// </summary>
    public void Dispose()
    {
      m_Unbind.ForEach(unbind => unbind());
      m_Unbind.Clear();
    }
  }

  /// <summary>
  /// An error provider that a view registers for one of its controls.
  /// </summary>
  public class ErrorProvider : System.Windows.Forms.ErrorProvider
  {
    private static readonly Dictionary<System.Windows.Forms.Control, ErrorProvider> m_Registered = new Dictionary<System.Windows.Forms.Control, ErrorProvider>();

    public static void RegisterErrorProvider(System.Windows.Forms.Control control, ErrorProvider errorProvider)
    {
      m_Registered[control] = errorProvider;
      control.Disposed += (sender, e) => { m_Registered.Remove(control); errorProvider.Dispose(); };
    }

    /// <summary>
    /// The error provider registered for <paramref name="control"/>, else null.
    /// </summary>
    public static ErrorProvider GetErrorProvider(System.Windows.Forms.Control control)
    {
      ErrorProvider errorProvider;
      m_Registered.TryGetValue(control, out errorProvider);
      return errorProvider;
    }
  }

  /// <summary>
  /// Values match System.Windows.Forms.MessageBoxButtons.
  /// </summary>
  public enum MessageBoxButtons
  {
    OK = 0
  }

  /// <summary>
  /// Values match System.Windows.Forms.MessageBoxIcon.
  /// </summary>
  public enum MessageBoxIcon
  {
    Error = 16
  }

  public static class MessageBox
  {
    /// <summary>
    /// Shows <paramref name="text"/>, with <paramref name="details"/> below it when there are any.
    /// </summary>
    public static System.Windows.Forms.DialogResult Show(string text, string details, string caption, MessageBoxButtons buttons, MessageBoxIcon icon)
    {
      return System.Windows.Forms.MessageBox.Show(string.IsNullOrEmpty(details) ? text : text + Environment.NewLine + details, caption,
        (System.Windows.Forms.MessageBoxButtons)buttons, (System.Windows.Forms.MessageBoxIcon)icon);
    }
  }
}
