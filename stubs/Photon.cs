// Stand-in for Photon's base class Photon.MonoBehaviour: a plain MonoBehaviour, as nothing of Photon's
// networking is called.
namespace Photon {
	public class MonoBehaviour : UnityEngine.MonoBehaviour { }
}
