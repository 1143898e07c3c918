// Stand-ins for namespaces that src only imports (Facebook SDK, Vexe serialization, UI2D, Unity IAP's MiniJSON): nothing of them is used, so each holds one internal placeholder so that `using` compiles.
namespace Facebook.Unity { internal static class Placeholder { } }
namespace Vexe.Runtime.Serialization { internal static class Placeholder { } }
namespace UI2D { internal static class Placeholder { } }
namespace UnityEngine.Purchasing.MiniJSON { internal static class Placeholder { } }
