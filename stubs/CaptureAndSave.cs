// Stand-in for the CaptureAndSave plug-in, which stands here for the renderer and the device's photo
// album: a capture writes a blank placeholder picture into an "album" folder under the system's temp
// folder and tells the listeners its path, or the reason it failed.
using System;
using System.IO;
using UnityEngine;

public class CaptureAndSave : MonoBehaviour
{
	public void CaptureAndSaveToAlbum()
	{
		try {
			string album = Path.Combine(Path.GetTempPath(), "album");
			Directory.CreateDirectory(album);
			string path = Path.Combine(album, "Screenshot_" + DateTime.Now.Ticks + ".ppm");
			File.WriteAllText(path, "P3\n1 1\n255\n255 255 255\n");
			if (CaptureAndSaveEventListener.onSuccess != null) {
				CaptureAndSaveEventListener.onSuccess(path);
			}
		} catch (Exception e) when (e is IOException || e is UnauthorizedAccessException) {
			if (CaptureAndSaveEventListener.onError != null) {
				CaptureAndSaveEventListener.onError(e.Message);
			}
		}
	}
}

public static class CaptureAndSaveEventListener
{
	public static Action<string> onError;
	public static Action<string> onSuccess;
}
