// Stand-in for WPF's System.Windows.Media.ImageSource (WPF does not exist on Linux): only the type
// of FeatureTypeDTO.SymbolImageSource; no member of it is used.
namespace System.Windows.Media
{
    public class ImageSource
    {
    }
}
