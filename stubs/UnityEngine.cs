// Stand-in for the Unity engine (UnityEngine, UnityEngine.EventSystems, UnityEngine.UI), which these
// machines lack: only the members the SDK, its example and tests call, with plain behaviour.
namespace UnityEngine
{
    public class Object
    {
        public static implicit operator bool(Object exists)
        {
            // Only a null reference gives false here; Unity's operator also gives false for a
            // destroyed object.
            return exists is not null;
        }
    }

    public class MonoBehaviour : Object
    {
    }

    public class ScriptableObject : Object
    {
    }

    public class CreateAssetMenuAttribute : System.Attribute
    {
        public string menuName;
    }

    public class RequireComponentAttribute : System.Attribute
    {
        public RequireComponentAttribute(System.Type requiredComponent)
        {
        }
    }

    public static class Debug
    {
        public static void LogWarning(object message)
        {
            // Writes to standard output, whereas Unity sends the warning to its own log.
            System.Console.WriteLine(message);
        }
    }

    public struct Vector3
    {
        public float x;
        public float y;
        public float z;

        public Vector3(float x, float y, float z)
        {
            this.x = x;
            this.y = y;
            this.z = z;
        }

        public override string ToString()
        {
            return $"({x}, {y}, {z})";
        }
    }
}

namespace UnityEngine.EventSystems
{
    public interface IPointerEnterHandler
    {
        void OnPointerEnter(PointerEventData eventData);
    }

    public interface IPointerClickHandler
    {
        void OnPointerClick(PointerEventData eventData);
    }

    public struct RaycastResult
    {
        public Vector3 worldPosition;
    }

    public class PointerEventData
    {
        public int pointerId;
        public RaycastResult pointerCurrentRaycast;
    }
}

namespace UnityEngine.UI
{
    public class Selectable : MonoBehaviour
    {
    }
}
