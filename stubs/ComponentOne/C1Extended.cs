// Stand-in for ComponentOne's C1.Silverlight.Extended.C1CoverFlow: a list of items shown one after
// another (here: just the items).
using System.Windows.Controls;

namespace C1.Silverlight.Extended
{
    public class C1CoverFlow : ItemsControl
    {
    }
}
