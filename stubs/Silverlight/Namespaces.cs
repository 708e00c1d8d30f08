// Stand-in for Silverlight: the namespaces that the module's using lines name. Each holds one
// empty type of the Silverlight namespace it stands for, so that the using line resolves.
namespace System.Windows { public class DependencyObject { } }
namespace System.Windows.Controls { public class Panel { } }
namespace System.Windows.Ink { public class Stroke { } }
namespace System.Windows.Media.Animation { public class Timeline { } }
