using System.Globalization;
using System.Resources;

namespace Siemens.Welrator.Hmi.WinCCIDB.Common
{
  /// <summary>
  /// The texts of the resource Siemens.Welrator.Hmi.WinCCIDB.Common.Resources.
  /// </summary>
  public static class Resources
  {
    private static readonly ResourceManager m_ResourceManager =
      new ResourceManager("Siemens.Welrator.Hmi.WinCCIDB.Common.Resources", typeof(Resources).Assembly);

    public static ResourceManager ResourceManager
    {
      get { return m_ResourceManager; }
    }

    /// <summary>
    /// The connection name already exists.
    /// </summary>
    public static string IDBOPC_ConnectionDefaultNameResX
    {
      get { return m_ResourceManager.GetString("IDBOPC_ConnectionDefaultNameResX", CultureInfo.CurrentUICulture); }
    }
  }
}
