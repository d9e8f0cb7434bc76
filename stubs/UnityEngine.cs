// Stand-in for the Unity engine: CGameEncode names UnityEngine but calls nothing of it.
namespace UnityEngine
{
}
