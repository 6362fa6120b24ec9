// Unity stand-in: receives a press; the host calls it directly (Unity can't run here).
namespace UnityEngine.EventSystems;

public interface IPointerDownHandler
{
	void OnPointerDown(PointerEventData eventData);
}
