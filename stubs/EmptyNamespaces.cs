// Namespaces that the game's scripts name only in `using` lines, declared empty: Unity's events
// (UnityEngine.Events), Unity's store (UnityEngine.Purchasing and its Extension and Security
// parts: nothing in src/ calls it, so no purchase completes), SimpleJSON and Utils. Compiled
// with src/, since an empty namespace leaves no trace in an assembly.
namespace UnityEngine.Events { }
namespace UnityEngine.Purchasing { }
namespace UnityEngine.Purchasing.Extension { }
namespace UnityEngine.Purchasing.Security { }
namespace SimpleJSON { }
namespace Utils { }
