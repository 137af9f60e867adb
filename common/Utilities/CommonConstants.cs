using System.Globalization;

namespace Siemens.Welrator.Hmi.WinCCIDB.Common.Utilities
{
  /// <summary>
  /// Constants shared by the configuration views.
  /// </summary>
  public static class CommonConstants
  {
    /// <summary>
    /// Culture of the texts that are compared or stored, so that they do not depend on the user's
    /// locale; en-US, as the views use elsewhere.
    /// </summary>
    public static readonly CultureInfo FormatProviderCultureInfo = CultureInfo.CreateSpecificCulture("en-US");
  }
}
