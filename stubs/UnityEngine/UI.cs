// Stand-in for Unity's UI (UnityEngine.UI): MaskableGraphic, the base of drawn UI components.
namespace UnityEngine.UI
{
    public class MaskableGraphic : MonoBehaviour
    {
    }
}
