// Stand-in names: Photon and UnityEngine.UI, named in using lines.
namespace Photon { }
namespace UnityEngine.UI { }
