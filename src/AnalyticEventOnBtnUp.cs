/*
 * Sends a named analytics event when the pointer is released, optionally only once.
 * Once-per-session disables the component after sending. Once-per-user also stores a PlayerPrefs
 * flag for that event name and checks it on enable, so the component disables itself whenever the
 * flag is already set.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.EventSystems;

public class AnalyticEventOnBtnUp : MonoBehaviour, IPointerUpHandler
{


	[SerializeField]
	private bool _oncePerSession = false;

	[SerializeField]
	private bool _oncePerUser = false;

	[SerializeField]
	private string _eventName = "Open_Story";
	/// <summary>
	/// Static, so every instance sends this same dictionary with its event.
	/// </summary>
	public static Dictionary<string, object> dictionryForAnalityc = new Dictionary<string, object>();
    void OnEnable()
	{
		//если такой аналитик уже был - запрещаем взаимодействие с объектом

		if (_oncePerUser)
		{

			if (PlayerPrefs.GetInt("AnaliticBlocking" + _eventName, 0) == 1)
			{
				this.enabled = false;
            }
		}
	}

	public void OnPointerUp(PointerEventData eventData)
    {
		MediatorUnityAnalytics.SendEvent(_eventName, dictionryForAnalityc);

		if (_oncePerSession)
		{
			this.enabled = false;
		}

		if (_oncePerUser)
		{
			PlayerPrefs.SetInt("AnaliticBlocking" + _eventName, 1);
			this.enabled = false;
		}
    }
}
