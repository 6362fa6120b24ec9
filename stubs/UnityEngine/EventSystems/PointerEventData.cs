// Unity stand-in: a pointer event; the scripts read nothing of it (Unity can't run here).
namespace UnityEngine.EventSystems;

public class PointerEventData
{
}
