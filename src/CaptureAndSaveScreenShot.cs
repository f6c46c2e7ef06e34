/*
 * Saves a screenshot to the device album through the CaptureAndSave object in the scene when its
 * button is clicked. While this component is enabled, it logs the success or error messages raised
 * by CaptureAndSaveEventListener.
 */
using UnityEngine;

public class CaptureAndSaveScreenShot : MonoBehaviour {

    private CaptureAndSave snapShot;

    void Start()
    {
        // Looked up once here. If the scene has no CaptureAndSave, a later button click throws.
        snapShot = FindObjectOfType<CaptureAndSave>();
    }

    void OnEnable()
    {
        CaptureAndSaveEventListener.onError += OnError;
        CaptureAndSaveEventListener.onSuccess += OnSuccess;
    }

    void OnDisable()
    {
        // Removes the handlers added in OnEnable, so a disabled or destroyed component no longer
        // receives these events.
        CaptureAndSaveEventListener.onError -= OnError;
        CaptureAndSaveEventListener.onSuccess -= OnSuccess;
    }

    void OnError(string error)
    {
        Debug.Log("Error : " + error);
    }

    void OnSuccess(string msg)
    {
        Debug.Log("Success : " + msg);
    }

    public void OnScreenShotBtnClicked()
    {
        snapShot.CaptureAndSaveToAlbum();
    }

    void Update()
    {
    }
}
