namespace Morphing_V1
{
  using System.Windows;

  public partial class App : Application
  {
  }
}
