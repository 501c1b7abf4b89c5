/*
 * A goal trigger with two modes. Normally, the object named Sphere staying inside sets isWin on
 * the first WINgui found. In win-screen mode, any collider inside sets inWhite on InDarkOutDark
 * and isDownSound on the soundTrack's ControlSound. It then loads scene "9" once endCC becomes
 * true.
 */
using UnityEngine;

public class TriggerTouch : MonoBehaviour
{
    public bool isWinScreen;
    private InDarkOutDark _iDoD;
    public Transform soundTrack;
    private ControlSound _csound;
    public WINgui _winGUI;
    void Start()
    {
        _winGUI = (WINgui)FindObjectOfType(typeof(WINgui));
        _iDoD = (InDarkOutDark)FindObjectOfType(typeof(InDarkOutDark));
       
    }

    void OnTriggerStay(Collider myCollider)
    {
        if (!isWinScreen)
        {
            if (myCollider.name == "Sphere")
            {
                _winGUI.isWin = true;
            }
        }
        else
        {
            _iDoD.inWhite = true;
            _csound = soundTrack.GetComponent<ControlSound>();
            _csound.isDownSound = true;
            if (_iDoD.endCC)
            {
                Application.LoadLevel("9");
            }
        }

    }
}
