// Stand-in for namespaces of the GIS host that the module's using lines name but nothing in it
// uses: Zondy.MapGIS.CIVClient.Toolkit, .Toolkit.Editor, .Renderer, .SymbolElement,
// .SymbolElement.Fill, .Service, .Plot and .Layers, PanelManage.ViewItem and
// SessionManage.ServiceReference. Each holds one internal marker so that the using line resolves.
namespace Zondy.MapGIS.CIVClient.Toolkit { internal static class NamespaceMarker { } }
namespace Zondy.MapGIS.CIVClient.Toolkit.Editor { internal static class NamespaceMarker { } }
namespace Zondy.MapGIS.CIVClient.Renderer { internal static class NamespaceMarker { } }
namespace Zondy.MapGIS.CIVClient.SymbolElement { internal static class NamespaceMarker { } }
namespace Zondy.MapGIS.CIVClient.SymbolElement.Fill { internal static class NamespaceMarker { } }
namespace Zondy.MapGIS.CIVClient.Service { internal static class NamespaceMarker { } }
namespace Zondy.MapGIS.CIVClient.Plot { internal static class NamespaceMarker { } }
namespace Zondy.MapGIS.CIVClient.Layers { internal static class NamespaceMarker { } }
namespace PanelManage.ViewItem { internal static class NamespaceMarker { } }
namespace SessionManage.ServiceReference { internal static class NamespaceMarker { } }
