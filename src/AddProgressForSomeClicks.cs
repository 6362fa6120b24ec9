/*
 * Same ten-press gesture as the gold variant, with the last press held over a second, but it
 * raises game progress by one through the tournament adapter, saves, and restarts this object.
 */
using UnityEngine;
using UnityEngine.EventSystems;
public class AddProgressForSomeClicks : MonoBehaviour, IPointerUpHandler, IPointerDownHandler {
  private int _clicksCounter;

  private float _clickPushingCompliteTime;

  private float _clicksResetTime = 1.5f;

  private float _timeLastPushing = 1f;

  private void Update() 
  {
    if (_clicksCounter == 10 && Time.time > _clickPushingCompliteTime) 
    {
        _clicksCounter = 0;
		BattleGenerator.TournamentAdapterStatic.IncreaseGameProgress(1);
		GameData.GetGameData().Save();
		// Deactivating and then reactivating runs OnDisable and OnEnable again on this object's
		// components.
		gameObject.SetActive(false);
		gameObject.SetActive(true);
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
	  _clicksCounter ++;
    _clickPushingCompliteTime = Time.time + _timeLastPushing;
	// Each press restarts the 1.5-second idle timer that zeroes the count.
	CancelInvoke("Reset");
    Invoke("Reset", _clicksResetTime);
  }

  private void Reset() {
    _clicksCounter = 0;
  }
}
