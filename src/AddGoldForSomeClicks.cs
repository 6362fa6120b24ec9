/*
 * Hidden gesture that grants 10000 gold and saves: ten presses, each within 1.5 seconds of the one
 * before, with the tenth held down longer than one second. Releasing the tenth press early, or
 * pausing 1.5 seconds, zeroes the count.
 */
using UnityEngine;
using UnityEngine.EventSystems;

public class AddGoldForSomeClicks : MonoBehaviour, IPointerUpHandler, IPointerDownHandler
{
    private int _clicksCounter;

    private float _clickPushingCompliteTime;

    private float _clicksResetTime = 1.5f;

    private float _timeLastPushing = 1f;
    private void Start()
    {
           
      
    }

    private void Update()
    {
        // An eleventh press moves the count past 10, so nothing pays out until the idle reset
        // zeroes it.
        if (_clicksCounter == 10 && Time.time > _clickPushingCompliteTime)
        {
            _clicksCounter = 0;
			GameData.GetGameData().CurrentGold += 10000;
			GameData.GetGameData().Save();
        }
    }
    public void OnPointerUp(PointerEventData eventData)
    {
        if (_clicksCounter == 10)
        {
            _clicksCounter = 0;
        }
    }

    public void OnPointerDown(PointerEventData eventData)
    {
        _clicksCounter++;
        _clickPushingCompliteTime = Time.time + _timeLastPushing;
        CancelInvoke("Reset");
        Invoke("Reset", _clicksResetTime);
        Debug.Log(_clicksCounter);
    }

    private void Reset()
    {
        _clicksCounter = 0;
    }
}
