/*
 * Holds the settings screen, its two tabs and the cloud-save overlay; InitToggles sets the toggles
 * from saved preferences.
 */
using UnityEngine;
using UnityEngine.UI;

public class Settings_Gui : MonoBehaviour
{
    public GameObject settings_Panel, settingsTab_Panel, levelstatsTab_Panel, cloudSave_Panel;
    public Button facebook_Btn, twitter_Btn, achievemetns_Btn, back_Btn, cloud_Btn, cloudSave_Btn, cloudLoad_Btn, cloudBack_Btn;
    public Toggle settings_Toggle, levelstats_Toggle, music_Toggle, sound_Toggle;
}
