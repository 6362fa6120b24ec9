// Unity stand-in: receives a release; the host calls it directly (Unity can't run here).
namespace UnityEngine.EventSystems;

public interface IPointerUpHandler
{
	void OnPointerUp(PointerEventData eventData);
}
