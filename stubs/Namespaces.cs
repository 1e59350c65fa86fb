// Namespaces that the project's files import and take nothing from. A namespace is seen from
// another assembly only through a type in it, so each holds one internal marker type.
namespace Hcl.Base { internal static class NamespaceMarker { } }
namespace Hcl.EApp { internal static class NamespaceMarker { } }
namespace Hcl.EDoc { internal static class NamespaceMarker { } }
namespace Hcl.UpdateList { internal static class NamespaceMarker { } }
namespace Hcl.Util { internal static class NamespaceMarker { } }
namespace HclCmnModule { internal static class NamespaceMarker { } }
namespace HclContext { internal static class NamespaceMarker { } }
namespace HclHostBase { internal static class NamespaceMarker { } }
namespace HclRange { internal static class NamespaceMarker { } }
namespace Hnc.Controls.Data { internal static class NamespaceMarker { } }
namespace Hnc.Controls.ExtendPane { internal static class NamespaceMarker { } }
namespace Hnc.Controls.Manager.DataManager { internal static class NamespaceMarker { } }
namespace Hnc.Controls.Model { internal static class NamespaceMarker { } }
namespace Hnc.Foundation { internal static class NamespaceMarker { } }
namespace Hnc.Frame.Actions { internal static class NamespaceMarker { } }
namespace Hnc.Office.EApp { internal static class NamespaceMarker { } }
namespace Hnc.Office.Loader { internal static class NamespaceMarker { } }
namespace HwpCtrlAppModule { internal static class NamespaceMarker { } }
namespace PageLayoutModule { internal static class NamespaceMarker { } }
