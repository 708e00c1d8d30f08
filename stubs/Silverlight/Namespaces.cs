// Stand-in for Silverlight namespaces that the module's using lines name but nothing in it uses:
// System.Windows.Documents, .Ink, .Resources and .Messaging. Each holds one type of the namespace
// it stands for, so that the using line resolves.
namespace System.Windows.Documents
{
    public sealed class LineBreak : DependencyObject { }
}

namespace System.Windows.Ink
{
    public sealed class Stroke { }
}

namespace System.Windows.Resources
{
    public class StreamResourceInfo { }
}

namespace System.Windows.Messaging
{
    public sealed class LocalMessageSender { }
}
