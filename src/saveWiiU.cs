/*
 * Writes PlayerPrefs to the Wii U save area for the account in WiiUSave.accountNo after checking
 * for free space, and logs each outcome. Nothing is returned to the caller.
 */
using UnityEngine;

public class SaveWiiU {
	
	public static void Save()
    {
		Debug.Log("!!! SAVE !!!");

        using (WiiUSave.SAVECommand command = WiiUSave.SaveCommand(WiiUSave.accountNo))
        {
            long freeSize = 0L;
            WiiUSave.FSStatus fsStatus = command.GetFreeSpaceSize(out freeSize, WiiUSave.FSRetFlag.All);
            Debug.Log("Save status = " + fsStatus);
            // Needed space is the length of WiiUPlayerPrefsHelper.rawData, capped at 1048576, so a
            // longer buffer still only needs 1048576 free.
            int needSize = Mathf.Min(1048576, WiiUPlayerPrefsHelper.rawData.Length);
            if (fsStatus == WiiUSave.FSStatus.Ok)
            {
                if (freeSize < needSize)
                {
                    Debug.Log("Not enough free space, freespace = " + freeSize + ", needspace = " + needSize);
                }
                else
                {
                    Debug.Log("Saving...");
                    PlayerPrefs.Save();
                    // The flush comes after PlayerPrefs.Save, and only its status decides whether
                    // success or failure is logged.
                    fsStatus = command.FlushQuota(WiiUSave.FSRetFlag.All);
                    if (fsStatus != WiiUSave.FSStatus.Ok)
                    {
                        Debug.Log("!!! Save failed: " + fsStatus);
                    }
                    else
                    {
                        Debug.Log("Savestatus OK: " + fsStatus);
                    }
                }
            }
            else
            {
                Debug.Log("Save failed after getting free space: " + fsStatus);
            }
        }
	}

}
